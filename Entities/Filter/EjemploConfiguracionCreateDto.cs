/*
 * Immutable record carrying name, age and email, set only at initialization.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Filter;
public record EjemploConfiguracionCreateDto
{
    public string? Nombre { get; init; }
    public int Edad { get; init; }
    public string? Email { get; init; }
}
