/*
 * Integration tests that boot the whole web program in memory through WebApplicationFactory and
 * drive it over HTTP; only water rows are written straight into its database context. xUnit builds
 * a new instance for each test, so each test gets its own GUID-named database file and ids
 * starting at 1, which the expected ids rely on. Areas and equipos are seeded through the API,
 * then routes, status codes, error texts and water sums are checked against hand-counted figures.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using SeldaLin;
using SeldaLin.Entidades;
using SeldaLin.Modelos;
using Xunit;

namespace SeldaLin.Tests;

// Each test starts the real program on a fresh database file.
public class ApiTests : IDisposable
{
    readonly WebApplicationFactory<Program> factory;
    readonly HttpClient client;

    public ApiTests()
    {
        var file = Path.Combine(Path.GetTempPath(), $"seldalin-{Guid.NewGuid():N}.db");
        // Overrides only the defaultConnection setting, which points the program's context at this
        // file.
        factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
            b.UseSetting("ConnectionStrings:defaultConnection", $"Data Source={file}"));
        client = factory.CreateClient();
    }

    public void Dispose() => factory.Dispose();

    /// <summary>
    /// Parses a response body as JSON; the null-forgiving operator assumes the body is not the
    /// literal null.
    /// </summary>
    async Task<JsonNode> Get(string url) => JsonNode.Parse(await client.GetStringAsync(url))!;

    /// <summary>
    /// The area posts come first because the equipo bodies reference area ids 1 and 2. The
    /// responses are not checked, so a seeding failure shows up later as a wrong listing.
    /// </summary>
    async Task AddAreaAndEquipos()
    {
        await client.PostAsJsonAsync("api/area", new { areas = "Planta" });
        await client.PostAsJsonAsync("api/area", new { areas = "Pozos" });
        await client.PostAsJsonAsync("api/equipo", new { nombre = "Bomba 1", areaId = 1, sap = 1001 });
        await client.PostAsJsonAsync("api/equipo", new { nombre = "Bomba 2", areaId = 2, sap = 1002 });
    }

    [Fact]
    public async Task Areas_are_created_listed_updated_and_read_with_their_equipos()
    {
        await AddAreaAndEquipos();
        var update = await client.PutAsJsonAsync("api/area/2", new { idArea = 2, areas = "Pozos JAPAMA" });
        Assert.Equal(HttpStatusCode.OK, update.StatusCode);

        var areas = (await Get("api/area")).AsArray();
        Assert.Equal(new[] { "Planta", "Pozos JAPAMA" }, areas.Select(a => (string)a!["areas"]!));
        var area = await Get("api/area/1");
        // Area 1 carries only the first equipo, since the second was seeded into area 2.
        Assert.Equal("Bomba 1", (string)area["equipo"]![0]!["nombre"]!);
        Assert.Single(area["equipo"]!.AsArray());

        // Route id 1 against body id 2 is refused with this exact plain-text message.
        var mismatch = await client.PutAsJsonAsync("api/area/1", new { idArea = 2, areas = "Otra" });
        Assert.Equal(HttpStatusCode.BadRequest, mismatch.StatusCode);
        Assert.Equal("El id no coincide", await mismatch.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/area/9")).StatusCode);
        var missing = await client.PutAsJsonAsync("api/area/9", new { idArea = 9, areas = "Otra" });
        Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
    }

    [Fact]
    public async Task Equipos_are_created_listed_read_updated_by_SAP_and_deleted()
    {
        await AddAreaAndEquipos();
        // Area 9 was never created, so the equipo is refused with a message naming that id.
        var unknownArea = await client.PostAsJsonAsync("api/equipo", new { nombre = "X", areaId = 9, sap = 1 });
        Assert.Equal(HttpStatusCode.BadRequest, unknownArea.StatusCode);
        Assert.Equal("No existe el area de id:9", await unknownArea.Content.ReadAsStringAsync());

        var equipos = (await Get("api/equipo")).AsArray();
        Assert.Equal(new[] { "Planta", "Pozos" }, equipos.Select(e => (string)e!["area"]!["areas"]!));

        // This route addresses the equipo by SAP, not by id: 1002 picks equipo 2, which moves to
        // area 1 and gets SAP 2002 and a brand.
        var update = await client.PutAsJsonAsync("api/equipo/1002", new { nombre = "Bomba 2b", areaId = 1, sap = 2002, marca = "WEG" });
        Assert.Equal(HttpStatusCode.OK, update.StatusCode);
        var equipo = await Get("api/equipo/2");
        Assert.Equal(("Bomba 2b", 1, 2002, "WEG"),
            ((string)equipo["nombre"]!, (int)equipo["areaId"]!, (int)equipo["sap"]!, (string)equipo["marca"]!));
        // After that change no equipo has SAP 1002, and the expected answer is 400 rather than
        // 404.
        var unknownSap = await client.PutAsJsonAsync("api/equipo/1002", new { nombre = "Y", areaId = 1, sap = 3 });
        Assert.Equal(HttpStatusCode.BadRequest, unknownSap.StatusCode);

        // Delete is by id: the second delete and a read of id 1 both give 404, and the listing
        // then starts at id 2.
        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync("api/equipo/1")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.DeleteAsync("api/equipo/1")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("api/equipo/1")).StatusCode);
        Assert.Equal(2, (int)(await Get("api/equipo"))[0]!["idEquipo"]!);
    }

    [Fact]
    public async Task The_picture_of_an_equipo_is_set_by_its_SAP()
    {
        await AddAreaAndEquipos();
        // This route is also addressed by SAP, so only equipo 2 gets the picture and equipo 1
        // keeps none.
        await client.PutAsJsonAsync("api/equipo/img/1002", new { img = "data:image/png;base64,AAA" });
        Assert.Equal("data:image/png;base64,AAA", (string)(await Get("api/equipo/2"))["imagenEqu"]!);
        Assert.Null((await Get("api/equipo/1"))["imagenEqu"]);
    }

    [Fact]
    public async Task SAP_numbers_come_from_the_procedures_by_area_and_for_all()
    {
        await AddAreaAndEquipos();
        // Area 2 holds only the second equipo, so the result is one row: id 2, SAP 1002 and its
        // name.
        var area2 = await client.GetFromJsonAsync<List<numSap>>("api/area/SAP/2");
        Assert.Equal((2, 1002, "Bomba 2"), (area2!.Single().idEquipo, area2!.Single().SAP, area2!.Single().Nombre));
        var all = await client.GetFromJsonAsync<List<numSap>>("api/equipo/SAP");
        Assert.Equal(new[] { 1001, 1002 }, all!.Select(s => s.SAP).OrderBy(s => s));
    }

    [Theory]
    [InlineData("api/electrico")]
    [InlineData("api/inspeccion")]
    [InlineData("api/lielectricc")]
    [InlineData("api/limpieza")]
    [InlineData("api/lubricacion")]
    [InlineData("api/mecanico")]
    [InlineData("api/otros")]
    public async Task A_plan_is_created_read_by_equipo_listed_and_updated(string route)
    {
        await AddAreaAndEquipos();
        // Plan ids and equipo ids coincide here (1 and 2), so reading /2 yields Engrasar whichever
        // of the two the route looks up.
        await client.PostAsJsonAsync(route, new { diario = "Revisar", equipoid = 1 });
        await client.PostAsJsonAsync(route, new { diario = "Engrasar", equipoid = 2 });
        Assert.Equal("Engrasar", (string)(await Get($"{route}/2"))["diario"]!);

        // Updates plan 1 without sending equipoid; the listing then still shows it first, now with
        // anual set.
        var update = await client.PutAsJsonAsync($"{route}/1", new { diario = "Limpiar", anual = "Cambiar" });
        Assert.Equal(HttpStatusCode.OK, update.StatusCode);
        Assert.Equal("Limpiar", (string)(await Get($"{route}/1"))["diario"]!);
        var plans = (await Get(route)).AsArray();
        Assert.Equal(new[] { "Limpiar", "Engrasar" }, plans.Select(p => (string)p!["diario"]!));
        Assert.Equal("Cambiar", (string)plans[0]!["anual"]!);

        var missing = await client.PutAsJsonAsync($"{route}/9", new { diario = "X", equipoid = 9 });
        Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
    }

    /// <summary>
    /// Inserts water rows through a context taken from a scope of the running host; disposing the
    /// scope releases that context after SaveChanges.
    /// </summary>
    void AddWater(params object[] rows)
    {
        using var scope = factory.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
        context.AddRange(rows);
        context.SaveChanges();
    }

    [Fact]
    public async Task Flow_readings_are_summed_by_hour_and_by_area()
    {
        var today = DateTime.Today;
        // Today the first area reads at 08:12 and 08:42, so hour 8 sums 10 + 5 = 15, and its 09:00
        // reading forms hour 9. The rows from a day earlier fall outside today's views.
        AddWater(
            new Agua { Area = "JAPAMA", Fecha = today.AddHours(8.2), Flujo = 10 },
            new Agua { Area = "JAPAMA", Fecha = today.AddHours(8.7), Flujo = 5 },
            new Agua { Area = "TAXTES", Fecha = today.AddHours(8.5), Flujo = 7 },
            new Agua { Area = "JAPAMA", Fecha = today.AddHours(9), Flujo = 3 },
            new Agua { Area = "POZO3", Fecha = today.AddHours(8), Flujo = 100 },
            new Agua { Area = "JAPAMA", Fecha = today.AddDays(-1).AddHours(8), Flujo = 1000 },
            new Agua { Area = "TAXTES", Fecha = today.AddDays(-1).AddHours(8), Flujo = 1 });

        // The third area's 100, read today at 08:00, is expected to be absent from this hourly
        // view.
        var actual = await client.GetFromJsonAsync<List<GraficaAguaConsumoDTO>>("api/agua/ConsumoActual");
        Assert.Equal(new[] { (8, 15.0, "JAPAMA"), (8, 7.0, "TAXTES"), (9, 3.0, "JAPAMA") },
            actual!.Select(g => (g.Hora, g.Flujo, g.Area!)).OrderBy(g => g.Item1).ThenBy(g => g.Item3));

        // Per-area sums for today, in area-name order: 10 + 5 + 3 = 18 for the first area, then
        // 100 and 7.
        var byArea = await client.GetFromJsonAsync<List<GraficaAguaAreaDTO>>("api/agua/ConsumoActualArea");
        Assert.Equal(new[] { ("JAPAMA", 18.0), ("POZO3", 100.0), ("TAXTES", 7.0) },
            byArea!.Select(g => (g.Area!, g.SumaFlujo)));

        // The range ends at today's midnight, so only yesterday's rows count, and of those only
        // the first area is requested: one point, hour 8, flow 1000.
        var response = await client.PutAsJsonAsync("api/agua/ConsumoPorFechaYArea",
            new { fechaInicio = today.AddDays(-1), fechaFin = today, areas = new[] { "JAPAMA", "POZO3" } });
        var day = await response.Content.ReadFromJsonAsync<List<GraficaAguaConsumoDTO>>();
        Assert.Equal(new[] { (8, 1000.0) }, day!.Select(g => (g.Hora, g.Flujo)));
    }

    [Fact]
    public async Task Reported_totals_are_summed_by_hour_by_area_and_by_day_with_its_weekday()
    {
        var today = DateTime.Today;
        // A fixed Monday keeps the weekday numbers known, whatever day the test runs.
        var monday = new DateTime(2026, 12, 7);
        AddWater(
            new TotalizadoAgua { Area = "JAPAMA", Fecha = monday, FechaReporte = today.AddHours(6.25), ConsumoTotal = 500 },
            new TotalizadoAgua { Area = "JAPAMA", Fecha = monday, FechaReporte = today.AddHours(6.75), ConsumoTotal = 20 },
            new TotalizadoAgua { Area = "TAXTES", Fecha = monday, FechaReporte = today.AddHours(6), ConsumoTotal = 200 },
            new TotalizadoAgua { Area = "JAPAMA", Fecha = monday.AddDays(1), FechaReporte = today.AddHours(7), ConsumoTotal = 30 },
            new TotalizadoAgua { Area = "JAPAMA", Fecha = monday.AddDays(2), FechaReporte = today.AddDays(-3), ConsumoTotal = 60 },
            new TotalizadoAgua { Area = "JAPAMA", Fecha = monday.AddDays(-1), FechaReporte = today.AddDays(-3), ConsumoTotal = 400 },
            new TotalizadoAgua { Area = "POZO3", Fecha = monday.AddDays(-1), FechaReporte = today.AddDays(-3), ConsumoTotal = 50 });

        // Only today's reports of the named area count, grouped by report hour: 500 + 20 = 520 at
        // 6 and 30 at 7. The 60 and 400 reported three days ago drop out.
        var historico = await client.GetFromJsonAsync<List<GraficaAguaConsumoDTO>>("api/agua/ConsumoTotalizadoHistorico/JAPAMA");
        Assert.Equal(new[] { (6, 520.0), (7, 30.0) }, historico!.Select(g => (g.Hora, g.Flujo)));

        // Groups by the Fecha day rather than by report time. For the Monday this gives 520 for
        // the first area and 200 for the second, with the date as year-month-day text.
        var tabla = await client.GetFromJsonAsync<List<BusquedaTotalizadoDTO>>("api/agua/TablaTotalizado/2026-12-07");
        Assert.Equal(new[] { ("2026-12-07", "JAPAMA", 520.0), ("2026-12-07", "TAXTES", 200.0) },
            tabla!.Select(t => (t.Fecha!, t.Area!, t.Consumo)));

        // Covers Sunday to Tuesday afternoon for one area: the Tuesday row at midnight is inside
        // and the Wednesday row is outside. The other area's Sunday 50 is not requested.
        var response = await client.PutAsJsonAsync("api/agua/TablaTotalizadoArea",
            new { fechaInicio = monday.AddDays(-1), fechaFin = monday.AddDays(1).AddHours(15), areas = new[] { "JAPAMA" } });
        var dias = await response.Content.ReadFromJsonAsync<List<BusquedaTotalizadoAreaDTO>>();
        // Dia counts Monday as 1 and Sunday as 7, unlike DayOfWeek, where Sunday is 0.
        Assert.Equal(new[] { ("2026-12-06", 7, 400.0), ("2026-12-07", 1, 520.0), ("2026-12-08", 2, 30.0) },
            dias!.Select(d => (d.Fecha!, d.Dia, d.Consumo)));
    }

    [Fact]
    public async Task Real_time_figures_are_read_back_as_posted()
    {
        var posted = """{"flujoJapama":12.5,"areas":["A","B"],"ok":true,"detalle":{"x":1}}""";
        await client.PostAsync("api/agua", new StringContent(posted, System.Text.Encoding.UTF8, "application/json"));
        // The result is compared as exact text, so key order, number format and spacing must
        // survive the round trip.
        Assert.Equal(posted, await client.GetStringAsync("api/agua/ObtenerObjeto"));
    }
}
