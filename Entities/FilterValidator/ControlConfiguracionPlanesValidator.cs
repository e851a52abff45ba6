/*
 * Validates ControlConfiguracionPlanes, requiring a person code, a positive module id, a
 * non-negative authorization value and a non-null DetalleConfiguracion.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;

namespace GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

public class ControlConfiguracionPlanesValidator : AbstractValidator<ControlConfiguracionPlanes>
{
    public ControlConfiguracionPlanesValidator()
    {
        RuleFor(x => x.VcPerCodigo)
            .NotEmpty().WithMessage("El código de persona no puede estar vacío");

        // NotEmpty rejects the property type's default value, so a zero VnModuloId fails both
        // checks and reports both messages under the default cascade.
        RuleFor(x => x.VnModuloId)
            .NotEmpty().WithMessage("El modulo no puede estar vacío")
            .GreaterThan(0).WithMessage("El módulo debe ser mayor que cero");

        // Zero and positive values pass; only a negative value triggers this message.
        RuleFor(x => x.VnEsAutorizado)
            .GreaterThanOrEqualTo(0).WithMessage("El valor autorizado no puede estar vacío");

        RuleFor(x => x.DetalleConfiguracion)
            .NotNull().WithMessage("La configuración detallada no puede ser nula");
    }
}
