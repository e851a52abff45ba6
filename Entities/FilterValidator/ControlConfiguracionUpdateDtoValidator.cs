/*
 * Declares no rules, so validating any ControlConfiguracionEntity produces a result with no
 * errors.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

public class ControlConfiguracionUpdateDtoValidator : AbstractValidator<ControlConfiguracionEntity>
{
    public ControlConfiguracionUpdateDtoValidator()
    {
        
    }
}
