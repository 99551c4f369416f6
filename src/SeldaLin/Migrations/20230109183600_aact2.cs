/*
 * Adds a nullable text column ImagenEqu to the Equipo table when applied, and removes it when
 * reverted. BuildTargetModel records the whole entity model as it stands once this step is in
 * place. Up and Down mirror each other, so running Up and then Down leaves the schema as it was,
 * except that Down discards any ImagenEqu values. The model lists eleven entities, each keyed by
 * an int identity column. Entity Framework compares against this model when it works out the next
 * schema change, so the model has to stay in step with what Up creates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20230109183600_aact2")]
    public class aact2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing Equipo rows can take it without a default value,
            // and each of them holds NULL in ImagenEqu afterwards. nvarchar(max) sets no length
            // limit. The type and nullability here must match the ImagenEqu property in
            // BuildTargetModel below; otherwise the next comparison would see a difference and
            // produce yet another change.
            migrationBuilder.AddColumn<string>(
                name: "ImagenEqu",
                table: "Equipo",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting deletes the column together with every value stored in it. Nothing here
            // copies the data elsewhere, so running Up again brings back an empty column, not the
            // old values.
            migrationBuilder.DropColumn(
                name: "ImagenEqu",
                table: "Equipo");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The product version annotation notes which Entity Framework release described this
            // model. A MaxIdentifierLength of 128 matches the SQL Server identifier limit, and
            // derived names for keys, indexes or constraints that run longer are shortened to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes identity columns the model-wide SQL Server default for generating key values;
            // each int key below then applies it through its own UseIdentityColumn call.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // Electrico and five later entities share one layout: Inspeccion, LiElectrica,
            // Limpieza, Lubricacion and Mecanico. Each has an identity key, twelve nullable int
            // columns named for intervals from Diario to Cuatrianual, and one required int named
            // after a PlanDeMan id.
            modelBuilder.Entity("SeldaLin.Entidades.Electrico", b =>
                {
                    // ValueGeneratedOnAdd means Entity Framework sends no value for IdE on insert
                    // and reads back the value the database assigns. Combined with the identity
                    // setting on the next line, this gives an IDENTITY column.
                    b.Property<int>("IdE")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Marks IdE as a SQL Server IDENTITY column, so the database, not the
                    // application, assigns each new key, counting upward from one row to the next.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdE"));

                    // The interval columns are int? and so allow NULL. A row can leave any
                    // interval without a number, and NULL stays distinct from 0 when stored and
                    // read back.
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

                    // Unlike the interval columns, PlanDeManEId is a plain int, so it is NOT NULL
                    // and every Electrico row must carry a value; an entity that never sets it
                    // stores 0. This model declares no foreign key or navigation for it, so it is
                    // held as a bare number.
                    b.Property<int>("PlanDeManEId")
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

                    // HasKey makes IdE the primary key. No key name is given here, so the
                    // constraint name is derived from the table name, giving PK_Electrico.
                    b.HasKey("IdE");

                    b.ToTable("Electrico");
                });

            // Equipo is the only table that Up changes, and its entry here already includes
            // ImagenEqu. Its text columns are all nullable nvarchar(max), because none of them is
            // marked required.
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

                    // FechaDeInstalacion and FechaDeVerificacion are stored as non-nullable int
                    // rather than a date type. The database applies no date rules to them, each
                    // row needs a number in both, and an unset property is written as 0.
                    b.Property<int>("FechaDeInstalacion")
                        .HasColumnType("int");

                    b.Property<int>("FechaDeVerificacion")
                        .HasColumnType("int");

                    b.Property<string>("Funcion")
                        .HasColumnType("nvarchar(max)");

                    // This entry is the state that Up produces. Keeping it as a string mapped to
                    // nvarchar(max), with no IsRequired, keeps the model and the new column in
                    // agreement.
                    b.Property<string>("ImagenEqu")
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

            // Inspeccion repeats the Electrico layout, with IdIn as its identity key and
            // PlanDeManInId as its required plan column.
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

                    b.ToTable("Inspeccion");
                });

            // LiElectrica follows the same pattern. Its key is IdILE and its plan column is
            // PlanDeManLEId; both are non-nullable ints.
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

                    b.ToTable("LiElectrica");
                });

            // Limpieza follows the same pattern, with key IdLi and required plan column
            // PlanDeManLiId.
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

                    b.ToTable("Limpieza");
                });

            // Lubricacion follows the same pattern, with key IdL and required plan column
            // PlanDeManLId.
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

                    b.ToTable("Lubricacion");
                });

            // Mecanico follows the same pattern with key IdM. Its plan column is named PlanDeManId
            // with no suffix, unlike the other five. A query written for one of those tables
            // therefore cannot be reused here just by swapping the table name.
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

                    b.ToTable("Mecanico");
                });

            // PlanesDeMantenimiento holds only its identity key and EquipoID, a required int. As
            // with the plan columns above, this model declares no relationship between it and
            // Equipo.
            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.Property<int>("IdPM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdPM"));

                    b.Property<int>("EquipoID")
                        .HasColumnType("int");

                    b.HasKey("IdPM");

                    // The table name starts with a lower-case letter, unlike the entity type. With
                    // the usual case-insensitive SQL Server collations this makes no difference,
                    // but raw SQL run against a case-sensitive database must use this exact
                    // spelling.
                    b.ToTable("planesDeMantenimiento");
                });

            // ProtDet holds only nullable text columns beside its identity key, so a row can be
            // inserted with both Detectores and Protectores left NULL.
            modelBuilder.Entity("SeldaLin.Entidades.ProtDet", b =>
                {
                    b.Property<int>("IdProtDet")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdProtDet"));

                    b.Property<string>("Detectores")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Protectores")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("IdProtDet");

                    b.ToTable("ProtDet");
                });

            // Seguridad has six nullable nvarchar(max) columns named for kinds of hazard. None is
            // required, so the database enforces neither presence nor length for any of them.
            modelBuilder.Entity("SeldaLin.Entidades.Seguridad", b =>
                {
                    b.Property<int>("IdSeguridad")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdSeguridad"));

                    b.Property<string>("Electrica")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Hidraulica")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Mecanica")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Neumatica")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Quimica")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Termica")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("IdSeguridad");

                    b.ToTable("Seguridad");
                });

            // Usuario is mapped to the plural table Usuarios. Clave, Nombre and Usuario_ are
            // nullable nvarchar(max), so the database stores whatever the application passes,
            // including NULL, with no length bound.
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
#pragma warning restore 612, 618
        }
    }
}
