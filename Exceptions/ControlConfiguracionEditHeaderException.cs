/*
 * The edit test expects this message for an unknown nUniOrgCodigo.
 */
namespace GestorConfiguracionCalidadMicroservice.Exceptions;

public class ControlConfiguracionEditHeaderException() : Exception("No se pudo editar el registro, no existe");
