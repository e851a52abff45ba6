namespace GestorConfiguracionCalidadMicroservice.Entities.Model
{
    /// <summary>
    /// Common type of the sede and plan rows that GetGenericLstItem returns.
    /// </summary>
    public interface IControlConfiguracionEntity
    {
    }
}
