/*
 * Reads and writes the ControlConfiguracion, UnidadOrganizacional and Interface tables with Dapper
 * on the request's SqliteConnection. Lists are read whole and then cut by Page, which also fills
 * Pagination.TotalRows. The sede and plan queries share one EXISTS clause that keeps only objects
 * configured for the requesting person. Its @V parameters come from both the filter and its
 * DetalleConfiguracion.
 */
using Dapper;
using GestorConfiguracionCalidadMicroservice.Entities;
using GestorConfiguracionCalidadMicroservice.Entities.Filter;
using GestorConfiguracionCalidadMicroservice.Entities.Model;
using Microsoft.Data.Sqlite;

namespace GestorConfiguracionCalidadMicroservice.Repository;

public class ControlConfiguracionRepository(SqliteConnection connection) : IControlConfiguracionRepository
{
    /// <summary>
    /// The objects of type @VnObjTipo whose code is <paramref name="nObjCodigo"/> and that person
    /// @VcPerCodigo may configure in group (@VnSisGruCodigo, @VnSisGruTipo); an @VnObjCodigo of
    /// '0' takes any code.
    /// </summary>
    private static string Configurado(string nObjCodigo) =>
        $"""
        EXISTS (SELECT 1 FROM Configuracion c
                WHERE c.cPerCodigo = @VcPerCodigo AND c.nSisGruCodigo = @VnSisGruCodigo AND c.nSisGruTipo = @VnSisGruTipo
                  AND c.nEsAutorizado = @VnEsAutorizado AND c.nObjTipo = @VnObjTipo AND c.nObjCodigo = {nObjCodigo}
                  AND (@VnObjCodigo = '0' OR c.nObjCodigo = @VnObjCodigo))
        """;

    private static readonly string SedesSql =
        $"SELECT * FROM UnidadOrganizacional u WHERE u.nIntClase = @VnObjTipo AND {Configurado("u.nUniOrgCodigo")} ORDER BY u.nUniOrgCodigo";

    private static readonly string PlanesSql =
        $"""
        SELECT i.nIntClase, i.nIntCodigo, i.cIntDescripcion, i.nIntTipo,
               p.nIntCodigo AS nIntPadre, p.cIntDescripcion AS cIntPadre, p2.nIntCodigo AS nIntPadre2, p2.cIntDescripcion AS cIntPadre2
        FROM Interface i
        LEFT JOIN Interface p ON p.nIntClase = @VnPadreValor AND p.nIntCodigo = i.nIntPadre
        LEFT JOIN Interface p2 ON p2.nIntClase = @VnPadreValor AND p2.nIntCodigo = p.nIntPadre
        WHERE i.nIntClase = @VnObjTipo AND {Configurado("CAST(i.nIntCodigo AS TEXT)")}
        ORDER BY i.nIntCodigo
        """;

    /// <summary>
    /// RETURNING hands back the new row's ID as the scalar result.
    /// </summary>
    public async Task<long> Insert(ControlConfiguracionCreateDto item) =>
        await connection.ExecuteScalarAsync<long>(
            "INSERT INTO ControlConfiguracion (Nombre, Edad, Email) VALUES (@Nombre, @Edad, @Email) RETURNING ID", item);

    /// <summary>
    /// Every listed column is written from item, so a property the body leaves out still overwrites
    /// its column. The result is true when at least one row matched nUniOrgCodigo.
    /// </summary>
    public async Task<bool> Update(ControlConfiguracionEntity item) =>
        await connection.ExecuteAsync(
            """
            UPDATE UnidadOrganizacional SET cPerJuridica = @cPerJuridica, cUniOrgNombre = @cUniOrgNombre, cPerApellido = @cPerApellido,
                nFilCodigo = @nFilCodigo, NombreCorto = @NombreCorto, DireccionPrincipal = @DireccionPrincipal, FilialPeople = @FilialPeople
            WHERE nUniOrgCodigo = @nUniOrgCodigo
            """, item) > 0;

    public async Task<bool> Delete(string id) =>
        await connection.ExecuteAsync("DELETE FROM UnidadOrganizacional WHERE nUniOrgCodigo = @id", new { id }) > 0;

    public async Task<object?> GetItem(ControlConfiguracionFilter filter, ControlConfiguracionFilterItemType filterType) =>
        filterType == ControlConfiguracionFilterItemType.ByItemxID
            ? await connection.QuerySingleOrDefaultAsync("SELECT * FROM ControlConfiguracion WHERE ID = @ID", filter)
            : null;

    public async Task<IEnumerable<ControlConfiguracionEntity>> GetLstItem(ControlConfiguracionFilter filter, ControlConfiguracionFilterListType filterType, Pagination pagination)
    {
        // Other list types, including ListSede and ListPlan, yield an empty list here;
        // GetGenericLstItem serves those.
        if (filterType is not (ControlConfiguracionFilterListType.ByList or ControlConfiguracionFilterListType.ByPagination))
        {
            return [];
        }
        IEnumerable<ControlConfiguracionEntity> rows = await connection.QueryAsync<ControlConfiguracionEntity>("SELECT * FROM UnidadOrganizacional ORDER BY nUniOrgCodigo");
        // ByList returns every row and leaves pagination untouched. ByPagination with page 2 of
        // size 2 over three rows returns the third row and sets TotalRows to 3.
        return filterType == ControlConfiguracionFilterListType.ByPagination ? rows.Page(pagination) : rows;
    }

    public async Task<IEnumerable<IControlConfiguracionEntity>> GetGenericLstItem<T>(T filter, ControlConfiguracionFilterListType filterType, Pagination pagination) where T : IDetalleConfiguracion
    {
        // DetalleConfiguracion's properties go in first and the filter's own properties are added,
        // so the SQL's @V names can come from either object.
        DynamicParameters parameters = new DynamicParameters(filter.DetalleConfiguracion);
        parameters.AddDynamicParams(filter);
        return filterType switch
        {
            ControlConfiguracionFilterListType.ListSede => (await connection.QueryAsync<ControlConfiguracionEntity>(SedesSql, parameters)).Page(pagination),
            ControlConfiguracionFilterListType.ListPlan => (await connection.QueryAsync<PlanConfiguracionEntity>(PlanesSql, parameters)).Page(pagination),
            _ => []
        };
    }
}
