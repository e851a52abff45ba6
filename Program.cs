/*
 * Configures controllers with the global validation filter and a relaxed JSON reader, and gives
 * each request scope one SqliteConnection. It also registers the repository, domain and validators
 * for each of the two resources. At startup it runs schema.sql once on the configured database,
 * then serves the controllers.
 */
using Dapper;
using FluentValidation;
using GestorConfiguracionCalidadMicroservice.Controllers;
using GestorConfiguracionCalidadMicroservice.Domain;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.FilterValidator;
using GestorConfiguracionCalidadMicroservice.Entities.Model;
using GestorConfiguracionCalidadMicroservice.Repository;
using Microsoft.Data.Sqlite;
using System.Text.Json.Serialization.Metadata;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllers(options =>
{
    options.Filters.Add<BadRequestResponseFilter>();
    // The validators decide what a body needs, not MVC's implicit check on non-nullable properties.
    options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true;
}).AddJsonOptions(options => options.JsonSerializerOptions.TypeInfoResolver = new DefaultJsonTypeInfoResolver
{
    // Nor does the JSON reader refuse a body that lacks a required member: its validator answers.
    Modifiers = { typeInfo => { foreach (JsonPropertyInfo property in typeInfo.Properties) property.IsRequired = false; } }
});
// Each request scope gets its own connection built from the GestorConfiguracionCalidad connection
// string, which the tests override per test. Dapper opens the connection when a query needs it.
builder.Services.AddScoped(services => new SqliteConnection(services.GetRequiredService<IConfiguration>().GetConnectionString("GestorConfiguracionCalidad")));

builder.Services.AddScoped<IControlConfiguracionRepository, ControlConfiguracionRepository>();
builder.Services.AddScoped<ControlConfiguracionDomain>();
builder.Services.AddScoped<IValidator<ControlConfiguracionCreateDto>, ControlConfiguracionCreateDtoValidator>();
// ControlConfiguracionEntity is the body of both Edit and Delete, so this update validator checks
// deletions as well.
builder.Services.AddScoped<IValidator<ControlConfiguracionEntity>, ControlConfiguracionUpdateDtoValidator>();
builder.Services.AddScoped<IValidator<ControlConfiguracionSedes>, ControlConfiguracionSedesValidator>();
builder.Services.AddScoped<IValidator<ControlConfiguracionPlanes>, ControlConfiguracionPlanesValidator>();

builder.Services.AddScoped<IEjemploConfiguracionRepository, EjemploConfiguracionRepository>();
builder.Services.AddScoped<EjemploConfiguracionDomain>();
builder.Services.AddScoped<IValidator<EjemploConfiguracionCreateDto>, EjemploConfiguracionCreateDtoValidator>();
builder.Services.AddScoped<IValidator<EjemploConfiguracionEntity>, EjemploConfiguracionUpdateDtoValidator>();

var app = builder.Build();

using (IServiceScope scope = app.Services.CreateScope())
{
    // This runs once per start, before any request, on a scoped connection that is disposed with
    // the scope. Each test starts the app on a fresh file, so this is where that file gets its
    // tables.
    scope.ServiceProvider.GetRequiredService<SqliteConnection>().Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
}

app.MapControllers();

app.Run();
