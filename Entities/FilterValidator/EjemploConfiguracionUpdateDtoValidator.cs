/*
 * Has no rules; every EjemploConfiguracionEntity passes validation with an empty error list.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

public class EjemploConfiguracionUpdateDtoValidator : AbstractValidator<EjemploConfiguracionEntity>
{
    public EjemploConfiguracionUpdateDtoValidator()
    {
        
    }
}
