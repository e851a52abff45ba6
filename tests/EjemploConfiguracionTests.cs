/*
 * Checks the EjemploConfiguracion endpoints over HTTP on a fresh database per test. Rows are
 * created through the API itself rather than with SQL.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace GestorConfiguracionCalidadMicroservice.Tests;

public class EjemploConfiguracionTests : ServiceTest
{
    private const string Url = "api/EjemploConfiguracion";

    /// <summary>
    /// Inserts in the given order, so on the empty table the names get IDs 1, 2 and 3. Each create
    /// must answer item true.
    /// </summary>
    private async Task Create(params string[] nombres)
    {
        foreach (string nombre in nombres)
        {
            Assert.True((await Json(Client.PostAsJsonAsync(Url, new { Nombre = nombre, Edad = 30, Email = "ana@upao.edu.pe" }))).GetProperty("item").GetBoolean());
        }
    }

    private async Task<JsonElement> Item(int id) => (await Json(Client.GetAsync($"{Url}/item?ID={id}&filterType=ByItemxID"))).GetProperty("item");

    [Fact]
    public async Task CreateThenGetByItem()
    {
        await Create("Ana");

        // Typed entities serialize camelCased, hence 'nombre'. ID 2 was never created, so it comes
        // back null.
        Assert.Equal("Ana", (await Item(1)).GetProperty("nombre").GetString());
        Assert.Equal(JsonValueKind.Null, (await Item(2)).ValueKind);
    }

    [Fact]
    public async Task ListPagesAndCounts()
    {
        await Create("Ana", "Luis", "Rosa");

        JsonElement page = await Json(Client.GetAsync($"{Url}/list?filterType=ByPagination&PageIndex=2&PageSize=2"));
        // Page 2 of size 2 over Ana, Luis and Rosa keeps only Rosa, while totalRows counts all
        // three.
        Assert.Equal("Rosa", page.GetProperty("lstItem").EnumerateArray().Single().GetProperty("nombre").GetString());
        Assert.Equal(3, page.GetProperty("pagination").GetProperty("totalRows").GetInt32());
        Assert.Equal(3, (await Json(Client.GetAsync($"{Url}/list?filterType=ByList"))).GetProperty("lstItem").GetArrayLength());
    }

    [Fact]
    public async Task EditChangesTheRecordOrAnswersBadRequest()
    {
        await Create("Ana");

        await Json(Client.PutAsJsonAsync(Url, new { ID = 1, Nombre = "Ana María", Edad = 31, Email = "ana@upao.edu.pe" }));
        Assert.Equal(31, (await Item(1)).GetProperty("edad").GetInt32());
        // ID 2 does not exist and the body omits Edad and Email. The test checks only the 400
        // status, not which error produced it.
        await Json(Client.PutAsJsonAsync(Url, new { ID = 2, Nombre = "Luis" }), HttpStatusCode.BadRequest);
    }

    [Fact]
    public async Task DeleteRemovesThePassedRecord()
    {
        await Create("Ana", "Luis");

        Assert.True((await Json(Delete(Url, new { ID = 2 }))).GetProperty("item").GetBoolean());
        Assert.Equal(JsonValueKind.Null, (await Item(2)).ValueKind);
        Assert.Equal("Ana", (await Item(1)).GetProperty("nombre").GetString());
        // Deleting ID 2 again changes nothing and answers item false.
        Assert.False((await Json(Delete(Url, new { ID = 2 }))).GetProperty("item").GetBoolean());
    }
}
