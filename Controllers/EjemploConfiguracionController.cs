/*
 * Exposes EjemploConfiguracion under api/EjemploConfiguracion as create, edit, delete, single-item
 * and list endpoints. Each forwards to EjemploConfiguracionDomain after BadRequestResponseFilter
 * has validated the body.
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
public class EjemploConfiguracionController(EjemploConfiguracionDomain domain) : ControllerBase
{
    [HttpPost]
    public Task<EjemploConfiguracionItemResponse> Create(EjemploConfiguracionCreateDto item) => domain.CreateEjemploConfiguracion(item);

    [HttpPut]
    public Task<EjemploConfiguracionItemResponse> Edit(EjemploConfiguracionEntity item) => domain.EditEjemploConfiguracion(item);

    [HttpDelete]
    public Task<EjemploConfiguracionItemResponse> Delete(EjemploConfiguracionEntity item) => domain.DeleteEjemploConfiguracion(item);

    /// <summary>
    /// Both the filter fields and filterType come from the query string, e.g.
    /// item?ID=1&amp;filterType=ByItemxID as the tests call it.
    /// </summary>
    [HttpGet("item")]
    public Task<EjemploConfiguracionItemResponse> GetByItem([FromQuery] EjemploConfiguracionFilter filter, EjemploConfiguracionFilterItemType filterType) =>
        domain.GetByItem(filter, filterType);

    /// <summary>
    /// With filterType=ByPagination, PageIndex and PageSize also come from the query, and the
    /// response reports totalRows.
    /// </summary>
    [HttpGet("list")]
    public Task<EjemploConfiguracionLstItemResponse> GetByList([FromQuery] EjemploConfiguracionFilter filter, EjemploConfiguracionFilterListType filterType, [FromQuery] Pagination pagination) =>
        domain.GetByList(filter, filterType, pagination);
}
