using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using SeldaLin;

var builder = WebApplication.CreateBuilder(args);

// IgnoreCycles writes null for a reference already being serialized instead of throwing on looped
// entity graphs.
builder.Services.AddControllers().AddJsonOptions(x =>
    x.JsonSerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles);
builder.Services.AddDbContext<ApplicationDbContext>(options =>
    options.UseSqlServer(builder.Configuration.GetConnectionString("defaultConnection")));

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    var context = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
    context.Database.EnsureCreated();
    context.Database.ExecuteSqlRaw(
        "CREATE OR ALTER PROCEDURE SAP @Id INT AS SELECT IdEquipo AS idEquipo, SAP, Nombre FROM Equipo WHERE AreaId = @Id");
    context.Database.ExecuteSqlRaw(
        "CREATE OR ALTER PROCEDURE TODOSSAP AS SELECT IdEquipo AS idEquipo, SAP, Nombre FROM Equipo");
}

app.MapControllers();

app.Run();
