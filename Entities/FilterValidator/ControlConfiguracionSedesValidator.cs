/*
 * Checks ControlConfiguracionSedes with the same four rules as the Planes validator and
 * additionally bounds VnTipoCurricula to 0 through 100.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;

namespace GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

public class ControlConfiguracionSedesValidator : AbstractValidator<ControlConfiguracionSedes>
{
    public ControlConfiguracionSedesValidator()
    {
        RuleFor(x => x.VcPerCodigo)
            .NotEmpty().WithMessage("El código de persona no puede estar vacío");

        // NotEmpty fails on the type's default, so 0 reports both messages, while a negative id
        // fails only GreaterThan.
        RuleFor(x => x.VnModuloId)
            .NotEmpty().WithMessage("El modulo no puede estar vacío")
            .GreaterThan(0).WithMessage("El módulo debe ser mayor que cero");

        // Accepts 0 upward; a negative value is the only failure.
        RuleFor(x => x.VnEsAutorizado)
            .GreaterThanOrEqualTo(0).WithMessage("El valor autorizado no puede estar vacío");

        RuleFor(x => x.DetalleConfiguracion)
            .NotNull().WithMessage("La configuración detallada no puede ser nula");
        
        // Both ends are inclusive: 0 and 100 pass, 101 fails.
        RuleFor(x => x.VnTipoCurricula)
            .InclusiveBetween(0, 100)
            .WithMessage("El tipo de currícula debe estar entre 0 y 100");
    }
}
