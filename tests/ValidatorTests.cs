/*
 * Calls the FluentValidation validators directly, without HTTP. Their failures are compared as
 * 'Property: message' strings against the expected Spanish texts.
 */
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;

namespace GestorConfiguracionCalidadMicroservice.Tests;

public class ValidatorTests
{
    private static string[] Errors<T>(IValidator<T> validator, T item) =>
        validator.Validate(item).Errors.Select(e => $"{e.PropertyName}: {e.ErrorMessage}").ToArray();

    [Fact]
    public void CreateDtoRules()
    {
        var validator = new ControlConfiguracionCreateDtoValidator();
        var valid = new ControlConfiguracionCreateDto { Nombre = "Ana", Edad = 30, Email = "ana@upao.edu.pe" };

        Assert.Empty(Errors(validator, valid));
        // Contains lets an empty Email raise other messages beside this one, while the malformed
        // address below must raise exactly one.
        Assert.Contains("Email: El campo no puede ser vacío", Errors(validator, valid with { Email = "" }));
        Assert.Equal(["Email: Formato de correo electrónico inválido"], Errors(validator, valid with { Email = "ana.upao.edu.pe" }));
        Assert.Equal(["Edad: La edad debe ser mayor que cero"], Errors(validator, valid with { Edad = 0 }));
        // A name made only of a space counts as empty.
        Assert.Equal(["Nombre: El campo no puede ser vacío"], Errors(validator, valid with { Nombre = " " }));
    }

    [Fact]
    public void SedesAndPlanesRules()
    {
        var sedesValidator = new ControlConfiguracionSedesValidator();
        var sedes = new ControlConfiguracionSedes { VcPerCodigo = "P1", VnModuloId = 1, VnTipoCurricula = 100, DetalleConfiguracion = new DetalleConfiguracion() };

        Assert.Empty(Errors(sedesValidator, sedes));
        // 100 passes above and 101 fails here, so the range includes its upper end.
        Assert.Equal(["VnTipoCurricula: El tipo de currícula debe estar entre 0 y 100"], Errors(sedesValidator, sedes with { VnTipoCurricula = 101 }));

        var planes = new ControlConfiguracionPlanes { VcPerCodigo = "", VnModuloId = 0, VnEsAutorizado = -1 };
        // VnModuloId 0 fails two rules, both listed, and VnEsAutorizado -1 is reported as empty.
        // The unset DetalleConfiguracion stays null, and errors come in rule order.
        Assert.Equal([
            "VcPerCodigo: El código de persona no puede estar vacío",
            "VnModuloId: El modulo no puede estar vacío",
            "VnModuloId: El módulo debe ser mayor que cero",
            "VnEsAutorizado: El valor autorizado no puede estar vacío",
            "DetalleConfiguracion: La configuración detallada no puede ser nula"], Errors(new ControlConfiguracionPlanesValidator(), planes));
    }
}
