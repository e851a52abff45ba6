/*
 * Row shape for configuration control queries. Every column is a string, the code fields included,
 * and the class implements IControlConfiguracionEntity.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Model
{
    public class ControlConfiguracionEntity : IControlConfiguracionEntity
    {
        public string nUniOrgCodigo {get; set;}
        public string cPerJuridica {get; set;}
        public string cUniOrgNombre {get; set;}
        public string cPerApellido {get; set;}
        public string nFilCodigo {get; set;}
        public string NombreCorto {get; set;}
        public string DireccionPrincipal {get; set;}
        public string FilialPeople {get; set;}
    }
}
