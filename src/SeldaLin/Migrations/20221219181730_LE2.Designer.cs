using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SeldaLin;

#nullable disable

namespace SeldaLin.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20221219181730_LE2")]
    partial class LE2
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            modelBuilder.Entity("SeldaLin.Entidades.Electrico", b =>
                {
                    b.Property<int>("IdE")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdE"), 1L, 1);

                    b.Property<int>("Anual")
                        .HasColumnType("int");

                    b.Property<int>("Bianual")
                        .HasColumnType("int");

                    b.Property<int>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int>("Diario")
                        .HasColumnType("int");

                    b.Property<int>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManEId")
                        .HasColumnType("int");

                    b.Property<int>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int>("Semanal")
                        .HasColumnType("int");

                    b.Property<int>("Semestral")
                        .HasColumnType("int");

                    b.Property<int>("Trianual")
                        .HasColumnType("int");

                    b.Property<int>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdE");

                    b.HasIndex("PlanDeManEId");

                    b.ToTable("Electrico");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Equipo", b =>
                {
                    b.Property<int>("IdEquipo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdEquipo"), 1L, 1);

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdIn"), 1L, 1);

                    b.Property<int>("Anual")
                        .HasColumnType("int");

                    b.Property<int>("Bianual")
                        .HasColumnType("int");

                    b.Property<int>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int>("Diario")
                        .HasColumnType("int");

                    b.Property<int>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManInId")
                        .HasColumnType("int");

                    b.Property<int>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int>("Semanal")
                        .HasColumnType("int");

                    b.Property<int>("Semestral")
                        .HasColumnType("int");

                    b.Property<int>("Trianual")
                        .HasColumnType("int");

                    b.Property<int>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdIn");

                    b.HasIndex("PlanDeManInId");

                    b.ToTable("Inspeccion");
                });

            modelBuilder.Entity("SeldaLin.Entidades.LiElectrica", b =>
                {
                    b.Property<int>("IdILE")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdILE"), 1L, 1);

                    b.Property<int>("Anual")
                        .HasColumnType("int");

                    b.Property<int>("Bianual")
                        .HasColumnType("int");

                    b.Property<int>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int>("Diario")
                        .HasColumnType("int");

                    b.Property<int>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManLEId")
                        .HasColumnType("int");

                    b.Property<int>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int>("Semanal")
                        .HasColumnType("int");

                    b.Property<int>("Semestral")
                        .HasColumnType("int");

                    b.Property<int>("Trianual")
                        .HasColumnType("int");

                    b.Property<int>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdILE");

                    b.HasIndex("PlanDeManLEId");

                    b.ToTable("LiElectrica");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Limpieza", b =>
                {
                    b.Property<int>("IdLi")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdLi"), 1L, 1);

                    b.Property<int>("Anual")
                        .HasColumnType("int");

                    b.Property<int>("Bianual")
                        .HasColumnType("int");

                    b.Property<int>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int>("Diario")
                        .HasColumnType("int");

                    b.Property<int>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManLiId")
                        .HasColumnType("int");

                    b.Property<int>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int>("Semanal")
                        .HasColumnType("int");

                    b.Property<int>("Semestral")
                        .HasColumnType("int");

                    b.Property<int>("Trianual")
                        .HasColumnType("int");

                    b.Property<int>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdLi");

                    b.HasIndex("PlanDeManLiId");

                    b.ToTable("Limpieza");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Lubricacion", b =>
                {
                    b.Property<int>("IdL")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdL"), 1L, 1);

                    b.Property<int>("Anual")
                        .HasColumnType("int");

                    b.Property<int>("Bianual")
                        .HasColumnType("int");

                    b.Property<int>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int>("Diario")
                        .HasColumnType("int");

                    b.Property<int>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManLId")
                        .HasColumnType("int");

                    b.Property<int>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int>("Semanal")
                        .HasColumnType("int");

                    b.Property<int>("Semestral")
                        .HasColumnType("int");

                    b.Property<int>("Trianual")
                        .HasColumnType("int");

                    b.Property<int>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdL");

                    b.HasIndex("PlanDeManLId");

                    b.ToTable("Lubricacion");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Mecanico", b =>
                {
                    b.Property<int>("IdM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdM"), 1L, 1);

                    b.Property<int>("Anual")
                        .HasColumnType("int");

                    b.Property<int>("Bianual")
                        .HasColumnType("int");

                    b.Property<int>("Bimestral")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrianual")
                        .HasColumnType("int");

                    b.Property<int>("Cuatrimestral")
                        .HasColumnType("int");

                    b.Property<int>("Diario")
                        .HasColumnType("int");

                    b.Property<int>("Mensual")
                        .HasColumnType("int");

                    b.Property<int>("PlanDeManId")
                        .HasColumnType("int");

                    b.Property<int>("Quincenal")
                        .HasColumnType("int");

                    b.Property<int>("Semanal")
                        .HasColumnType("int");

                    b.Property<int>("Semestral")
                        .HasColumnType("int");

                    b.Property<int>("Trianual")
                        .HasColumnType("int");

                    b.Property<int>("Trimestral")
                        .HasColumnType("int");

                    b.HasKey("IdM");

                    b.HasIndex("PlanDeManId");

                    b.ToTable("Mecanico");
                });

            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.Property<int>("IdPM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdPM"), 1L, 1);

                    b.Property<int>("EquipoID")
                        .HasColumnType("int");

                    b.Property<int>("IdE")
                        .HasColumnType("int");

                    b.HasKey("IdPM");

                    b.HasIndex("EquipoID");

                    b.ToTable("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Usuario", b =>
                {
                    b.Property<int>("IdUsuario")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdUsuario"), 1L, 1);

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
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Electrico")
                        .HasForeignKey("PlanDeManEId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Inspeccion", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Inspeccion")
                        .HasForeignKey("PlanDeManInId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.LiElectrica", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("LiElectrica")
                        .HasForeignKey("PlanDeManLEId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Limpieza", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Limpieza")
                        .HasForeignKey("PlanDeManLiId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Lubricacion", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Lubricacion")
                        .HasForeignKey("PlanDeManLId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Mecanico", b =>
                {
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Mecanico")
                        .HasForeignKey("PlanDeManId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.HasOne("SeldaLin.Entidades.Equipo", "Equipo")
                        .WithMany("PlanesDeMantenimientos")
                        .HasForeignKey("EquipoID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Equipo");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Equipo", b =>
                {
                    b.Navigation("PlanesDeMantenimientos");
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
