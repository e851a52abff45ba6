using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    /// <summary>
    /// List envelope over EjemploConfiguracionEntity rows, with optional paging.
    /// </summary>
    public class EjemploConfiguracionLstItemResponse : LstItemResponse<EjemploConfiguracionEntity>
    {
    }
}
