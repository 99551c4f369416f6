/*
 * Entity Framework Core context with one set per stored entity: areas, equipos, the seven
 * maintenance plan kinds, water flow readings and reported water totals.
 */
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin;
public class ApplicationDbContext : DbContext
{
    /// <summary>
    /// Takes non-generic options, so whoever builds the context chooses the provider and connection
    /// string; the tests change only the connection string.
    /// </summary>
    public ApplicationDbContext(DbContextOptions options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);
        // Solo los procedimientos SAP y TODOSSAP llenan numSap: no tiene tabla.
        modelBuilder.Entity<numSap>().ToTable((string?)null);
    }

    public DbSet<Area> Area { get; set; }
    public DbSet<Equipo> Equipo { get; set; }
    public DbSet<Electrico> Electrico { get; set; }
    public DbSet<Inspeccion> Inspeccion { get; set; }
    public DbSet<LiElectrica> LiElectrica { get; set; }
    public DbSet<Limpieza> Limpieza { get; set; }
    public DbSet<Lubricacion> Lubricacion { get; set; }
    public DbSet<Mecanico> Mecanico { get; set; }
    public DbSet<Otros> Otros { get; set; }
    public DbSet<Agua> Agua { get; set; }
    public DbSet<TotalizadoAgua> TotalizadoAgua { get; set; }
}
