using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    /// <summary>
    /// List envelope over EjemploConfiguracionEntity, which declares no members.
    /// </summary>
    public class EjemploConfiguracionLstItemResponse : LstItemResponse<EjemploConfiguracionEntity>
    {
    }
}
