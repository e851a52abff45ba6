/*
 * Positional record that filters EjemploConfiguracion lookups by one integer ID.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Filter
{
    public record EjemploConfiguracionFilter(int ID);
}
