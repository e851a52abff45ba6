/*
 * Data operations for ControlConfiguracion, which Program binds to ControlConfiguracionRepository
 * for each request scope.
 */
using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Repository;

public interface IControlConfiguracionRepository
{
    Task<long> Insert(ControlConfiguracionCreateDto item);
    Task<bool> Update(ControlConfiguracionEntity item);
    Task<bool> Delete(string id);
    /// <summary>
    /// The return is object? because the item is an untyped row. It is null for a missing ID or
    /// another filter type.
    /// </summary>
    Task<object?> GetItem(ControlConfiguracionFilter filter, ControlConfiguracionFilterItemType filterType);
    Task<IEnumerable<ControlConfiguracionEntity>> GetLstItem(ControlConfiguracionFilter filter, ControlConfiguracionFilterListType filterType, Pagination pagination);
    /// <summary>
    /// T must expose DetalleConfiguracion, whose properties join the filter's own as query
    /// parameters.
    /// </summary>
    Task<IEnumerable<IControlConfiguracionEntity>> GetGenericLstItem<T>(T filter, ControlConfiguracionFilterListType filterType, Pagination pagination) where T : IDetalleConfiguracion;
}
