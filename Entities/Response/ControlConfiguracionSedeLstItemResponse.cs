/*
 * List envelope for sede results, whose items are untyped object values.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    public class ControlConfiguracionSedeLstItemResponse : LstItemResponse<object>
    {
    }
}
