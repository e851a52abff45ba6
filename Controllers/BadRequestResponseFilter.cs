/*
 * Checks every action argument with the FluentValidation validator registered for its runtime type
 * before the action runs, then runs the action and converts its four add or edit header exceptions
 * afterwards. Both paths answer 400 with a BadRequestResponse built by the one helper at the end.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Exceptions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace GestorConfiguracionCalidadMicroservice.Controllers;

/// <summary>
/// Runs the validator registered for each action argument, and answers 400 with a
/// BadRequestResponse when one rejects it or when the action throws an add or edit header
/// exception.
/// </summary>
public class BadRequestResponseFilter : IAsyncActionFilter
{
    public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
    {
        foreach (object? argument in context.ActionArguments.Values)
        {
            // The validator is looked up by the argument's runtime type, e.g.
            // IValidator<ControlConfiguracionSedes>. Arguments with none registered, such as enums
            // or Pagination, pass unchecked.
            if (argument is null || context.HttpContext.RequestServices.GetService(typeof(IValidator<>).MakeGenericType(argument.GetType())) is not IValidator validator)
            {
                continue;
            }
            FluentValidation.Results.ValidationResult result = await validator.ValidateAsync(new ValidationContext<object>(argument));
            if (!result.IsValid)
            {
                context.Result = BadRequest(result.Errors.Select(error => new EResponse { cDescripcion = error.ErrorMessage, Info = error.PropertyName }));
                // Setting Result without calling next skips the action and any later arguments, so
                // only the first rejected argument's errors are reported.
                return;
            }
        }

        ActionExecutedContext executed = await next();
        if (executed.Exception is ControlConfiguracionAddHeaderException or ControlConfiguracionEditHeaderException
            or EjemploConfiguracionAddHeaderException or EjemploConfiguracionEditHeaderException)
        {
            // Info carries the exception's type name. Marking it handled makes MVC send this
            // result; any other exception still propagates.
            executed.Result = BadRequest([new EResponse { cDescripcion = executed.Exception.Message, Info = executed.Exception.GetType().Name }]);
            executed.ExceptionHandled = true;
        }
    }

    private static BadRequestObjectResult BadRequest(IEnumerable<EResponse> errors) =>
        new(new BadRequestResponse { IsSuccess = false, LstError = errors.ToList() });
}
