/*
 * Gives each test class instance its own temporary SQLite file and starts the application against
 * it through WebApplicationFactory. The file is deleted on Dispose. Helpers seed rows directly and
 * assert the status before parsing JSON.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Dapper;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace GestorConfiguracionCalidadMicroservice.Tests;

/// <summary>
/// The service as Program.cs joins it, over HTTP, on a database file of its own.
/// </summary>
public abstract class ServiceTest : IDisposable
{
    /// <summary>
    /// Pooling=False leaves no connection holding the file open, so Dispose can delete it.
    /// </summary>
    private readonly string _connectionString = $"Data Source={Path.GetTempFileName()};Pooling=False";
    private readonly WebApplicationFactory<Program> _factory;
    protected readonly HttpClient Client;

    protected ServiceTest()
    {
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            builder.UseSetting("ConnectionStrings:GestorConfiguracionCalidad", _connectionString));
        Client = _factory.CreateClient();
    }

    /// <summary>Loads rows by hand, as the README does with sqlite3.</summary>
    protected void Sql(string sql)
    {
        using SqliteConnection connection = new(_connectionString);
        connection.Execute(sql);
    }

    protected static async Task<JsonElement> Json(Task<HttpResponseMessage> request, HttpStatusCode status = HttpStatusCode.OK)
    {
        HttpResponseMessage response = await request;
        Assert.Equal(status, response.StatusCode);
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    protected Task<HttpResponseMessage> Delete(string url, object body) =>
        Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, url) { Content = JsonContent.Create(body) });

    public void Dispose()
    {
        _factory.Dispose();
        File.Delete(new SqliteConnectionStringBuilder(_connectionString).DataSource);
    }
}
