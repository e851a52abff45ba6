namespace GestorConfiguracionCalidadMicroservice.Entities.Model
{
    /// <summary>
    /// Declares no members, so it serialises to an empty object.
    /// </summary>
    public class EjemploConfiguracionEntity
    {
    }
}
