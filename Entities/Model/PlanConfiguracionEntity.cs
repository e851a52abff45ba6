/*
 * Plan row shape that shares IControlConfiguracionEntity with ControlConfiguracionEntity. Because
 * nIntPadre2 is nullable, a row may lack that value.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Model
{
    public class PlanConfiguracionEntity : IControlConfiguracionEntity
    {
        public int nIntPadre {get; set;}
        public string cIntPadre {get; set;}
        public int nIntCodigo {get; set;}
        public int nIntClase {get; set;}
        public string cIntDescripcion {get; set;}
        public int nIntTipo {get; set;}
        public int? nIntPadre2 {get; set;}
        public string cIntPadre2 {get; set;}
    }
}
