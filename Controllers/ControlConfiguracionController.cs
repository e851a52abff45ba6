/*
 * Exposes ControlConfiguracion under api/ControlConfiguracion and passes each request straight to
 * ControlConfiguracionDomain. Bodies are checked first by BadRequestResponseFilter, using the
 * validators Program registers for each argument type.
 */
using GestorConfiguracionCalidadMicroservice.Domain;
using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.Model;
using GestorConfiguracionCalidadMicroservice.Entities.Response;
using Microsoft.AspNetCore.Mvc;

namespace GestorConfiguracionCalidadMicroservice.Controllers;

[ApiController]
[Route("api/[controller]")]
public class ControlConfiguracionController(ControlConfiguracionDomain domain) : ControllerBase
{
    [HttpPost]
    public Task<ControlConfiguracionItemResponse> Create(ControlConfiguracionCreateDto item) => domain.CreateControlConfiguracion(item);

    [HttpPut]
    public Task<ControlConfiguracionItemResponse> Edit(ControlConfiguracionEntity item) => domain.EditControlConfiguracion(item);

    /// <summary>
    /// Delete reads the row from the body, as Edit does, so the filter checks it with the same
    /// validator registered for ControlConfiguracionEntity. The tests send it as a DELETE with JSON
    /// content.
    /// </summary>
    [HttpDelete]
    public Task<ControlConfiguracionItemResponse> Delete(ControlConfiguracionEntity item) => domain.DeleteControlConfiguracion(item);

    [HttpGet("item")]
    public Task<ControlConfiguracionItemResponse> GetByItem([FromQuery] ControlConfiguracionFilter filter, ControlConfiguracionFilterItemType filterType) =>
        domain.GetByItem(filter, filterType);

    [HttpGet("list")]
    public Task<ControlConfiguracionLstItemResponse> GetByList([FromQuery] ControlConfiguracionFilter filter, ControlConfiguracionFilterListType filterType, [FromQuery] Pagination pagination) =>
        domain.GetByList(filter, filterType, pagination);

    /// <summary>
    /// Sedes and planes are POST so the filter can travel in the body while paging stays in the
    /// query. The list type is fixed by the route, not sent by the caller.
    /// </summary>
    [HttpPost("sedes")]
    public Task<ControlConfiguracionSedeLstItemResponse> GetSedesList(ControlConfiguracionSedes filter, [FromQuery] Pagination pagination) =>
        domain.GetSedesList(filter, ControlConfiguracionFilterListType.ListSede, pagination);

    [HttpPost("planes")]
    public Task<ControlConfiguracionPlanLstItemResponse> GetPlanesList(ControlConfiguracionPlanes filter, [FromQuery] Pagination pagination) =>
        domain.GetPlanesList(filter, ControlConfiguracionFilterListType.ListPlan, pagination);
}
