/*
 * Applies FluentValidation rules to EjemploConfiguracionCreateDto identical to the
 * ControlConfiguracion create validator: non-empty Nombre, non-empty well-formed Email, Edad
 * greater than zero.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;

namespace GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

public class EjemploConfiguracionCreateDtoValidator : AbstractValidator<EjemploConfiguracionCreateDto>
{
    public EjemploConfiguracionCreateDtoValidator()
    { 
        RuleFor(x => x.Email).NotEmpty().WithMessage("El campo no puede ser vacío").EmailAddress().WithMessage("Formato de correo electrónico inválido");

        // A negative or zero Edad fails; the smallest accepted value is 1.
        RuleFor(x => x.Edad).GreaterThan(0).WithMessage("La edad debe ser mayor que cero");

        RuleFor(x => x.Nombre).NotEmpty().WithMessage("El campo no puede ser vacío");
    }
}
