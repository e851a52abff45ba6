/*
 * List envelope for plan results, whose items are untyped object values.
 */
using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    public class ControlConfiguracionPlanLstItemResponse : LstItemResponse<object>
    {
    }
}
