/*
 * Holds the input shapes for configuration control: a lookup filter by ID, create and update DTOs
 * with the same fields, and two records for sede and plan authorization. Both records implement
 * IDetalleConfiguracion and carry a nested DetalleConfiguracion.
 */
namespace GestorConfiguracionCalidadMicroservice.Entities.Filter
{
    public record ControlConfiguracionFilter(int ID);
    public record ControlConfiguracionCreateDto
    {
        public string Nombre { get; init; }
        public int Edad { get; init; }
        public string Email { get; init; }
    }

    public record ControlConfiguracionUpdateDto
    {
        public string Nombre { get; init; }
        public int Edad { get; init; }
        public string Email { get; init; }
    }

    public record DetalleConfiguracion
    {
        /// <summary>
        /// VIdModulo is the only nullable field in the detail, so it may be absent while the other
        /// codes are present.
        /// </summary>
        public int? VIdModulo { get; set; }
        public int VnSisGruCodigo { get; set; }
        public int VnSisGruTipo { get; set; }
        public int VnObjTipo { get; set; }
        public string VnObjCodigo { get; set; }
    }
    public record ControlConfiguracionSedes : IDetalleConfiguracion
    {
        /// <summary>
        /// Because these members are required, every object initializer must set them or the code
        /// will not compile, and init stops them from changing afterward.
        /// </summary>
        public required string VcPerCodigo { get; init; }
        public required int VnModuloId { get; init; }
        public int VnEsAutorizado { get; init; }
        /// <summary>
        /// Unlike the keyed fields, this one stays settable after construction and defaults to 0.
        /// </summary>
        public int VnTipoCurricula { get; set; } = 0;
        public DetalleConfiguracion DetalleConfiguracion { get; set; }
    }

    public record ControlConfiguracionPlanes : IDetalleConfiguracion
    {
        public required string VcPerCodigo { get; init; }
        public required int VnModuloId { get; init; }
        public int VnEsAutorizado { get; init; }
        public int VnOpcionPadre { get; set; } = 0;
        public int VnPadreValor { get; set; } = 0;
        public DetalleConfiguracion DetalleConfiguracion { get; set; }
    }
}
