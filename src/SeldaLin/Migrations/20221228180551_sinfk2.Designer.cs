using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SeldaLin;

#nullable disable

namespace SeldaLin.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20221228180551_sinfk2")]
    partial class sinfk2
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("SeldaLin.Entidades.Electrico", b =>
                {
                    b.Property<int>("IdE")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdE"));

                    b.Property<int?>("Anual")
                        .HasColumnType("int");

                    b.Property<int?>("Bianual")
                        .HasColumnType("int");

                    b.Property<int?>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Diario")
                        .HasColumnType("int");

                    b.Property<int?>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManEId")
                        .HasColumnType("int");

                    b.Property<int?>("PlanesDeMantenimientoIdPM")
                        .HasColumnType("int");

                    b.Property<int?>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int?>("Semanal")
                        .HasColumnType("int");

                    b.Property<int?>("Semestral")
                        .HasColumnType("int");

                    b.Property<int?>("Trianual")
                        .HasColumnType("int");

                    b.Property<int?>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdE");

                    b.HasIndex("PlanesDeMantenimientoIdPM");

                    b.ToTable("Electrico");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Equipo", b =>
                {
                    b.Property<int>("IdEquipo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdEquipo"));

                    b.Property<string>("Area")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Capacidad")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Fabricante")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("FechaDeInstalacion")
                        .HasColumnType("int");

                    b.Property<int>("FechaDeVerificacion")
                        .HasColumnType("int");

                    b.Property<string>("Funcion")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Marca")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Modelo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Nombre")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("VidaUtil")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("IdEquipo");

                    b.ToTable("Equipo");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Inspeccion", b =>
                {
                    b.Property<int>("IdIn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdIn"));

                    b.Property<int?>("Anual")
                        .HasColumnType("int");

                    b.Property<int?>("Bianual")
                        .HasColumnType("int");

                    b.Property<int?>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Diario")
                        .HasColumnType("int");

                    b.Property<int?>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManInId")
                        .HasColumnType("int");

                    b.Property<int?>("PlanesDeMantenimientoIdPM")
                        .HasColumnType("int");

                    b.Property<int?>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int?>("Semanal")
                        .HasColumnType("int");

                    b.Property<int?>("Semestral")
                        .HasColumnType("int");

                    b.Property<int?>("Trianual")
                        .HasColumnType("int");

                    b.Property<int?>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdIn");

                    b.HasIndex("PlanesDeMantenimientoIdPM");

                    b.ToTable("Inspeccion");
                });

            modelBuilder.Entity("SeldaLin.Entidades.LiElectrica", b =>
                {
                    b.Property<int>("IdILE")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdILE"));

                    b.Property<int?>("Anual")
                        .HasColumnType("int");

                    b.Property<int?>("Bianual")
                        .HasColumnType("int");

                    b.Property<int?>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Diario")
                        .HasColumnType("int");

                    b.Property<int?>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManLEId")
                        .HasColumnType("int");

                    b.Property<int?>("PlanesDeMantenimientoIdPM")
                        .HasColumnType("int");

                    b.Property<int?>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int?>("Semanal")
                        .HasColumnType("int");

                    b.Property<int?>("Semestral")
                        .HasColumnType("int");

                    b.Property<int?>("Trianual")
                        .HasColumnType("int");

                    b.Property<int?>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdILE");

                    b.HasIndex("PlanesDeMantenimientoIdPM");

                    b.ToTable("LiElectrica");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Limpieza", b =>
                {
                    b.Property<int>("IdLi")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdLi"));

                    b.Property<int?>("Anual")
                        .HasColumnType("int");

                    b.Property<int?>("Bianual")
                        .HasColumnType("int");

                    b.Property<int?>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Diario")
                        .HasColumnType("int");

                    b.Property<int?>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManLiId")
                        .HasColumnType("int");

                    b.Property<int?>("PlanesDeMantenimientoIdPM")
                        .HasColumnType("int");

                    b.Property<int?>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int?>("Semanal")
                        .HasColumnType("int");

                    b.Property<int?>("Semestral")
                        .HasColumnType("int");

                    b.Property<int?>("Trianual")
                        .HasColumnType("int");

                    b.Property<int?>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdLi");

                    b.HasIndex("PlanesDeMantenimientoIdPM");

                    b.ToTable("Limpieza");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Lubricacion", b =>
                {
                    b.Property<int>("IdL")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdL"));

                    b.Property<int?>("Anual")
                        .HasColumnType("int");

                    b.Property<int?>("Bianual")
                        .HasColumnType("int");

                    b.Property<int?>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Diario")
                        .HasColumnType("int");

                    b.Property<int?>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManLId")
                        .HasColumnType("int");

                    b.Property<int?>("PlanesDeMantenimientoIdPM")
                        .HasColumnType("int");

                    b.Property<int?>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int?>("Semanal")
                        .HasColumnType("int");

                    b.Property<int?>("Semestral")
                        .HasColumnType("int");

                    b.Property<int?>("Trianual")
                        .HasColumnType("int");

                    b.Property<int?>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdL");

                    b.HasIndex("PlanesDeMantenimientoIdPM");

                    b.ToTable("Lubricacion");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Mecanico", b =>
                {
                    b.Property<int>("IdM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdM"));

                    b.Property<int?>("Anual")
                        .HasColumnType("int");

                    b.Property<int?>("Bianual")
                        .HasColumnType("int");

                    b.Property<int?>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int?>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int?>("Diario")
                        .HasColumnType("int");

                    b.Property<int?>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManId")
                        .HasColumnType("int");

                    b.Property<int?>("PlanesDeMantenimientoIdPM")
                        .HasColumnType("int");

                    b.Property<int?>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int?>("Semanal")
                        .HasColumnType("int");

                    b.Property<int?>("Semestral")
                        .HasColumnType("int");

                    b.Property<int?>("Trianual")
                        .HasColumnType("int");

                    b.Property<int?>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdM");

                    b.HasIndex("PlanesDeMantenimientoIdPM");

                    b.ToTable("Mecanico");
                });

            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.Property<int>("IdPM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdPM"));

                    b.Property<int>("EquipoID")
                        .HasColumnType("int");

                    b.HasKey("IdPM");

                    b.ToTable("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Usuario", b =>
                {
                    b.Property<int>("IdUsuario")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdUsuario"));

                    b.Property<string>("Clave")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Nombre")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Usuario_")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("IdUsuario");

                    b.ToTable("Usuarios");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Electrico", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", null)
                        .WithMany("Electrico")
                        .HasForeignKey("PlanesDeMantenimientoIdPM");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Inspeccion", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", null)
                        .WithMany("Inspeccion")
                        .HasForeignKey("PlanesDeMantenimientoIdPM");
                });

            modelBuilder.Entity("SeldaLin.Entidades.LiElectrica", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", null)
                        .WithMany("LiElectrica")
                        .HasForeignKey("PlanesDeMantenimientoIdPM");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Limpieza", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", null)
                        .WithMany("Limpieza")
                        .HasForeignKey("PlanesDeMantenimientoIdPM");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Lubricacion", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", null)
                        .WithMany("Lubricacion")
                        .HasForeignKey("PlanesDeMantenimientoIdPM");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Mecanico", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", null)
                        .WithMany("Mecanico")
                        .HasForeignKey("PlanesDeMantenimientoIdPM");
                });

            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.Navigation("Electrico");

                    b.Navigation("Inspeccion");

                    b.Navigation("LiElectrica");

                    b.Navigation("Limpieza");

                    b.Navigation("Lubricacion");

                    b.Navigation("Mecanico");
                });
#pragma warning restore 612, 618
        }
    }
}
