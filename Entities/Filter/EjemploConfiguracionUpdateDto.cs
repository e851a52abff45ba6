/*
 * Holds the same three init-only fields as the create record.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Filter;
public record EjemploConfiguracionUpdateDto
{
    public string? Nombre { get; init; }
    public int Edad { get; init; }
    public string? Email { get; init; }
}
