/*
 * Its message becomes cDescripcion in the filter's 400 BadRequestResponse.
 */
namespace GestorConfiguracionCalidadMicroservice.Exceptions;

public class ControlConfiguracionAddHeaderException() : Exception("No se pudo crear el registro");
