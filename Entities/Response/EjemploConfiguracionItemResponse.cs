/*
 * Single-item envelope for EjemploConfiguracion, with an untyped object Item.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Response
{
    public class EjemploConfiguracionItemResponse : ItemResponse<object>
    {
    }
}
