/*
 * Single-item envelope whose Item is typed as object, so it accepts any payload.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    public class ControlConfiguracionItemResponse : ItemResponse<object>
    {
    }
}
