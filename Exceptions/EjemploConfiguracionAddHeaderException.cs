/*
 * BadRequestResponseFilter turns it into a 400 carrying this message.
 */
namespace GestorConfiguracionCalidadMicroservice.Exceptions;

public class EjemploConfiguracionAddHeaderException() : Exception("No se pudo crear el registro");
