/*
 * Like its ControlConfiguracion twin, the filter answers it as 400.
 */
namespace GestorConfiguracionCalidadMicroservice.Exceptions;

public class EjemploConfiguracionEditHeaderException() : Exception("No se pudo editar el registro, no existe");
