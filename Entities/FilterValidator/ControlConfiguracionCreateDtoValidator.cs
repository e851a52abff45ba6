/*
 * Uses FluentValidation to require a non-empty Nombre, a non-empty, well-formed Email and an Edad
 * above zero on a ControlConfiguracionCreateDto.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;

namespace GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

public class ControlConfiguracionCreateDtoValidator : AbstractValidator<ControlConfiguracionCreateDto>
{
    public ControlConfiguracionCreateDtoValidator()
    { 
        // Each WithMessage replaces the message of the check written right before it.
        RuleFor(x => x.Email).NotEmpty().WithMessage("El campo no puede ser vacío").EmailAddress().WithMessage("Formato de correo electrónico inválido");

        // Strict comparison: Edad 0 fails, 1 passes.
        RuleFor(x => x.Edad).GreaterThan(0).WithMessage("La edad debe ser mayor que cero");

        RuleFor(x => x.Nombre).NotEmpty().WithMessage("El campo no puede ser vacío");
    }
}
