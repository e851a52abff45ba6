/*
 * Drives the ControlConfiguracion endpoints over HTTP against a fresh database per test, seeding
 * rows with Sql and reading the JSON answers. Covered are lookup, paging, edit and delete with
 * their failures, the permission-filtered sede and plan lists, and the answer to a rejected body.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace GestorConfiguracionCalidadMicroservice.Tests;

public class ControlConfiguracionTests : ServiceTest
{
    private const string Url = "api/ControlConfiguracion";

    /// <summary>
    /// Three sedes, two of class 1006 and one of class 1950, shared by the list, edit and delete
    /// tests.
    /// </summary>
    private const string Sedes = """
        INSERT INTO UnidadOrganizacional (nUniOrgCodigo, nIntClase, cUniOrgNombre) VALUES
            ('10', 1006, 'Sede Trujillo'), ('20', 1006, 'Sede Piura'), ('30', 1950, 'Escuela de Posgrado');
        """;

    private static string[] Codes(JsonElement list, string property) =>
        list.GetProperty("lstItem").EnumerateArray().Select(item => item.GetProperty(property).ToString()).ToArray();

    /// <summary>
    /// ByList without PageSize returns every row in nUniOrgCodigo order, so index 1 is sede 20.
    /// </summary>
    private Task<JsonElement> ListAll() => Json(Client.GetAsync($"{Url}/list?filterType=ByList"));

    [Fact]
    public async Task CreateThenGetByItem()
    {
        JsonElement created = await Json(Client.PostAsJsonAsync(Url, new { Nombre = "Ana", Edad = 30, Email = "ana@upao.edu.pe" }));
        Assert.True(created.GetProperty("item").GetBoolean());

        // The database is new, so the first insert gets ID 1. The untyped row keeps its column
        // casing, 'Nombre', unlike the camelCased 'nombre' of the typed Ejemplo entity.
        JsonElement item = (await Json(Client.GetAsync($"{Url}/item?ID=1&filterType=ByItemxID"))).GetProperty("item");
        Assert.Equal("Ana", item.GetProperty("Nombre").GetString());
        Assert.Equal(JsonValueKind.Null, (await Json(Client.GetAsync($"{Url}/item?ID=2&filterType=ByItemxID"))).GetProperty("item").ValueKind);
    }

    [Fact]
    public async Task ListPagesAndCounts()
    {
        Sql(Sedes);

        JsonElement page = await Json(Client.GetAsync($"{Url}/list?filterType=ByPagination&PageIndex=2&PageSize=2"));
        // Page 2 of size 2 skips two of the three rows, leaving sede 30, while totalRows still
        // counts all three.
        Assert.Equal(["30"], Codes(page, "nUniOrgCodigo"));
        Assert.Equal(3, page.GetProperty("pagination").GetProperty("totalRows").GetInt32());
        Assert.Equal(["10", "20", "30"], Codes(await ListAll(), "nUniOrgCodigo"));
    }

    [Fact]
    public async Task EditChangesTheRowOrAnswersTheExceptionMessage()
    {
        Sql(Sedes);

        await Json(Client.PutAsJsonAsync(Url, new { nUniOrgCodigo = "20", cUniOrgNombre = "Sede Piura Norte" }));
        Assert.Equal("Sede Piura Norte", (await ListAll()).GetProperty("lstItem")[1].GetProperty("cUniOrgNombre").GetString());

        // No row has code 99, so nothing updates and the filter answers 400 with the edit
        // exception's message.
        JsonElement missing = await Json(Client.PutAsJsonAsync(Url, new { nUniOrgCodigo = "99" }), HttpStatusCode.BadRequest);
        Assert.False(missing.GetProperty("isSuccess").GetBoolean());
        Assert.Equal("No se pudo editar el registro, no existe", missing.GetProperty("lstError")[0].GetProperty("cDescripcion").GetString());
    }

    [Fact]
    public async Task DeleteRemovesThePassedRow()
    {
        Sql(Sedes);

        Assert.True((await Json(Delete(Url, new { nUniOrgCodigo = "20" }))).GetProperty("item").GetBoolean());
        Assert.Equal(["10", "30"], Codes(await ListAll(), "nUniOrgCodigo"));
        // The second delete finds no row and answers item false with status 200.
        Assert.False((await Json(Delete(Url, new { nUniOrgCodigo = "20" }))).GetProperty("item").GetBoolean());
    }

    [Fact]
    public async Task SedesFollowModuleGroupAndCurriculaClass()
    {
        Sql(Sedes + """
            INSERT INTO Configuracion VALUES
                ('P001', 29, 1063, 1006, '10', 1), ('P001', 28, 1063, 1006, '20', 1), ('P001', 28, 1063, 1950, '30', 1),
                ('P002', 29, 1063, 1006, '20', 1);
            """);
        Task<JsonElement> Ask(int modulo, int curricula) => Json(Client.PostAsJsonAsync($"{Url}/sedes?PageIndex=1&PageSize=10",
            new { VcPerCodigo = "P001", VnModuloId = modulo, VnEsAutorizado = 1, VnTipoCurricula = curricula, DetalleConfiguracion = new { } }));

        // Module 2 with curricula 0 must select group 29 and class 1006 to give only sede 10.
        // P002's sede 20 under that group is excluded by the person check.
        Assert.Equal(["10"], Codes(await Ask(2, 0), "nUniOrgCodigo"));
        // Module 1 with curricula 3 must select group 28 and class 1950. Sede 20's row, under
        // group 28 but class 1006, fails that.
        Assert.Equal(["30"], Codes(await Ask(1, 3), "nUniOrgCodigo"));
    }

    [Fact]
    public async Task PlanesFollowModuleClassAndParents()
    {
        Sql("""
            INSERT INTO Interface VALUES
                (2904, 1, 'Facultad de Ingeniería', 0, NULL), (2904, 2, 'Escuela de Sistemas', 0, 1), (1301, 101, 'Plan 2020', 1, 2),
                (1082, 5, 'Trilce', 0, NULL), (5020, 501, 'Plan Trilce 2024', 1, 5);
            INSERT INTO Configuracion VALUES ('P001', 29, 1063, 1301, '101', 1), ('P001', 16, 1063, 5020, '501', 1);
            """);
        Task<JsonElement> Ask(int modulo) => Json(Client.PostAsJsonAsync($"{Url}/planes",
            new { VcPerCodigo = "P001", VnModuloId = modulo, VnEsAutorizado = 1, DetalleConfiguracion = new { } }));

        JsonElement sca = (await Ask(2)).GetProperty("lstItem")[0];
        // Plan 101 in class 1301 has parent 2 and grandparent 1, both in class 2904, so module 2
        // must supply that parent class.
        Assert.Equal((101, "Escuela de Sistemas", "Facultad de Ingeniería"),
            (sca.GetProperty("nIntCodigo").GetInt32(), sca.GetProperty("cIntPadre").GetString(), sca.GetProperty("cIntPadre2").GetString()));
        JsonElement trilce = (await Ask(5)).GetProperty("lstItem")[0];
        // Trilce has no parent, so the second LEFT JOIN leaves nIntPadre2 null.
        Assert.Equal((501, "Trilce", JsonValueKind.Null),
            (trilce.GetProperty("nIntCodigo").GetInt32(), trilce.GetProperty("cIntPadre").GetString(), trilce.GetProperty("nIntPadre2").ValueKind));
        // Module 1 matches neither Configuracion row, so the list is empty.
        Assert.Empty(Codes(await Ask(1), "nIntCodigo"));
    }

    [Fact]
    public async Task RejectedBodyAnswersBadRequestResponse()
    {
        JsonElement response = await Json(Client.PostAsJsonAsync($"{Url}/sedes", new { VnModuloId = 2 }), HttpStatusCode.BadRequest);

        Assert.False(response.GetProperty("isSuccess").GetBoolean());
        // The relaxed JSON reader lets the incomplete body reach the validator. It reports both
        // failures in rule order, with the property name in info.
        Assert.Equal(["VcPerCodigo: El código de persona no puede estar vacío", "DetalleConfiguracion: La configuración detallada no puede ser nula"],
            response.GetProperty("lstError").EnumerateArray().Select(e => $"{e.GetProperty("info")}: {e.GetProperty("cDescripcion")}").ToArray());
    }
}
