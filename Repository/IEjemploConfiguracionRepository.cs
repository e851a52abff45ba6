/*
 * Data operations for EjemploConfiguracion, which Program binds to EjemploConfiguracionRepository
 * for each request scope.
 */
using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.Model;

namespace GestorConfiguracionCalidadMicroservice.Repository;

public interface IEjemploConfiguracionRepository
{
    Task<long> Insert(EjemploConfiguracionCreateDto item);
    /// <summary>
    /// Reports false when no row has item's ID.
    /// </summary>
    Task<bool> Update(EjemploConfiguracionEntity item);
    /// <summary>
    /// Takes the integer ID, unlike the string id of the ControlConfiguracion delete.
    /// </summary>
    Task<bool> Delete(int id);
    Task<EjemploConfiguracionEntity?> GetItem(EjemploConfiguracionFilter filter, EjemploConfiguracionFilterItemType filterType);
    Task<IEnumerable<EjemploConfiguracionEntity>> GetLstItem(EjemploConfiguracionFilter filter, EjemploConfiguracionFilterListType filterType, Pagination pagination);
}
