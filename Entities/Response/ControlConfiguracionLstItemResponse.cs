/*
 * List envelope whose LstItem holds ControlConfiguracionEntity rows, with optional Pagination.
 */
using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    public class ControlConfiguracionLstItemResponse : LstItemResponse<ControlConfiguracionEntity>
    {
    }
}
