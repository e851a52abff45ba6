/*
 * Stores EjemploConfiguracion rows with Dapper on the request's SqliteConnection. Insert returns
 * the new ID, update and delete report whether a row changed, and the list reads every row ordered
 * by ID before Page trims it.
 */
using Dapper;
using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.Model;
using Microsoft.Data.Sqlite;

namespace GestorConfiguracionCalidadMicroservice.Repository;

public class EjemploConfiguracionRepository(SqliteConnection connection) : IEjemploConfiguracionRepository
{
    public async Task<long> Insert(EjemploConfiguracionCreateDto item) =>
        await connection.ExecuteScalarAsync<long>(
            "INSERT INTO EjemploConfiguracion (Nombre, Edad, Email) VALUES (@Nombre, @Edad, @Email) RETURNING ID", item);

    /// <summary>
    /// Every column is rewritten from item, keyed by ID. The result is false when no row has that
    /// ID.
    /// </summary>
    public async Task<bool> Update(EjemploConfiguracionEntity item) =>
        await connection.ExecuteAsync(
            "UPDATE EjemploConfiguracion SET Nombre = @Nombre, Edad = @Edad, Email = @Email WHERE ID = @ID", item) > 0;

    public async Task<bool> Delete(int id) =>
        await connection.ExecuteAsync("DELETE FROM EjemploConfiguracion WHERE ID = @id", new { id }) > 0;

    /// <summary>
    /// Any filterType but ByItemxID gives null without a query, and a missing ID also gives null.
    /// </summary>
    public async Task<EjemploConfiguracionEntity?> GetItem(EjemploConfiguracionFilter filter, EjemploConfiguracionFilterItemType filterType) =>
        filterType == EjemploConfiguracionFilterItemType.ByItemxID
            ? await connection.QuerySingleOrDefaultAsync<EjemploConfiguracionEntity>("SELECT * FROM EjemploConfiguracion WHERE ID = @ID", filter)
            : null;

    public async Task<IEnumerable<EjemploConfiguracionEntity>> GetLstItem(EjemploConfiguracionFilter filter, EjemploConfiguracionFilterListType filterType, Pagination pagination)
    {
        if (filterType is not (EjemploConfiguracionFilterListType.ByList or EjemploConfiguracionFilterListType.ByPagination))
        {
            return [];
        }
        IEnumerable<EjemploConfiguracionEntity> rows = await connection.QueryAsync<EjemploConfiguracionEntity>("SELECT * FROM EjemploConfiguracion ORDER BY ID");
        // ByList returns all rows and leaves pagination as sent. ByPagination sets TotalRows to
        // the full count before cutting the page.
        return filterType == EjemploConfiguracionFilterListType.ByPagination ? rows.Page(pagination) : rows;
    }
}
