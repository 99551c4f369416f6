/*
 * Moves the "Electrico" value off the maintenance plan table and into its own child table, and
 * drops the plan's "Otro" column. Up and Down are inverse schema scripts: Up drops the two int
 * columns, then creates the Electrico table with a foreign key and index back to
 * planesDeMantenimiento. Down drops that table and re-adds the columns. BuildTargetModel describes
 * the whole model as it stands once Up has run. Entity Framework compares that model with the next
 * migration's, so it must stay consistent with Up.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SeldaLin;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to ApplicationDbContext. The Migration id is the
    /// key recorded in the database's migrations history and the value that sets this migration's
    /// place in the apply order, so it must stay unique and unchanged once applied.
    /// </summary>
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20221216165509_Electrico")]
    public class Electrico : Migration
    {
        /// <summary>
        /// Instance property on the migration object, settable only from inside the assembly. It is
        /// not a column or entity property and plays no part in the schema operations below.
        /// </summary>
        public int Equipoid { get; internal set; }

        /// <summary>
        /// Applies the change. The steps run in order inside the migration, and whatever was stored
        /// in the two dropped columns is not carried over into the new table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Removes the plan's int Electrico column. The name is reused below for a table, which
            // is a separate kind of object, so the drop and the create do not clash.
            migrationBuilder.DropColumn(
                name: "Electrico",
                table: "planesDeMantenimiento");

            migrationBuilder.DropColumn(
                name: "Otro",
                table: "planesDeMantenimiento");

            // New child table. IdE is an identity column starting at 1 with step 1. Besides the
            // key, all thirteen columns are non-nullable ints: twelve frequency columns plus the
            // foreign key PlanDeManEId.
            migrationBuilder.CreateTable(
                name: "Electrico",
                columns: table => new
                {
                    IdE = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Anual = table.Column<int>(type: "int", nullable: false),
                    Bianual = table.Column<int>(type: "int", nullable: false),
                    Bimestral = table.Column<int>(type: "int", nullable: false),
                    Cuatrianual = table.Column<int>(type: "int", nullable: false),
                    Cuatrimestral = table.Column<int>(type: "int", nullable: false),
                    Diario = table.Column<int>(type: "int", nullable: false),
                    Mensual = table.Column<int>(type: "int", nullable: false),
                    PlanDeManEId = table.Column<int>(type: "int", nullable: false),
                    Quincenal = table.Column<int>(type: "int", nullable: false),
                    Semanal = table.Column<int>(type: "int", nullable: false),
                    Semestral = table.Column<int>(type: "int", nullable: false),
                    Trianual = table.Column<int>(type: "int", nullable: false),
                    Trimestral = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key constraint name must match what Down and later migrations
                    // expect if they refer to it by name.
                    table.PrimaryKey("PK_Electrico", x => x.IdE);
                    // Each Electrico row must point at an existing plan through IdPM. Cascade
                    // means deleting a plan deletes its Electrico rows in the database.
                    table.ForeignKey(
                        name: "FK_Electrico_planesDeMantenimiento_PlanDeManEId",
                        column: x => x.PlanDeManEId,
                        principalTable: "planesDeMantenimiento",
                        principalColumn: "IdPM",
                        onDelete: ReferentialAction.Cascade);
                });

            // Index on the foreign key column, matching HasIndex("PlanDeManEId") in the target
            // model. It serves lookups of a plan's Electrico rows and the cascade delete.
            migrationBuilder.CreateIndex(
                name: "IX_Electrico_PlanDeManEId",
                table: "Electrico",
                column: "PlanDeManEId");
        }

        /// <summary>
        /// Reverts Up. Electrico rows are lost when the table is dropped, and the restored columns
        /// do not get their old values back.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its foreign key and index, so they need no separate
            // drop calls.
            migrationBuilder.DropTable(
                name: "Electrico");

            // The restored column is non-nullable, so existing plan rows need a value. The
            // defaultValue of 0 fills every such row.
            migrationBuilder.AddColumn<int>(
                name: "Electrico",
                table: "planesDeMantenimiento",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Same treatment as Electrico: every existing plan row gets 0 in the re-added Otro
            // column.
            migrationBuilder.AddColumn<int>(
                name: "Otro",
                table: "planesDeMantenimiento",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Full model after this migration, not only the parts Up touched. Entity names are CLR
        /// type names given as strings, and navigation names are property names, so renaming an
        /// entity class or property leaves these strings out of step.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // 128 is the SQL Server identifier length limit. It bounds generated constraint and
            // index names such as FK_Electrico_planesDeMantenimiento_PlanDeManEId.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server identity columns the default key value strategy for the model. Each
            // key below also sets it explicitly.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // Model for the table that Up creates. Its properties, key, index and table name line
            // up with the CreateTable and CreateIndex calls.
            modelBuilder.Entity("SeldaLin.Entidades.Electrico", b =>
                {
                    b.Property<int>("IdE")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdE"));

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

            // Equipo is the top of the hierarchy: plans reference it through EquipoID. Its
            // date-named columns FechaDeInstalacion and FechaDeVerificacion are stored as int, not
            // as a date type.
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

            // Lubricacion has the same twelve frequency columns as Electrico. Its foreign key
            // column is named PlanDeManLId.
            modelBuilder.Entity("SeldaLin.Entidades.Lubricacion", b =>
                {
                    b.Property<int>("IdL")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdL"));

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

            // Mecanico repeats the same layout. Its foreign key column is PlanDeManId, without a
            // letter suffix, unlike the other two child tables.
            modelBuilder.Entity("SeldaLin.Entidades.Mecanico", b =>
                {
                    b.Property<int>("IdM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdM"));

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

            // After Up, a plan keeps only EquipoID, Inspeccion, LiElectrica and Limpieza as plain
            // columns. Electrico and Otro are absent here because Up dropped them.
            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.Property<int>("IdPM")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("IdPM"));

                    b.Property<int>("EquipoID")
                        .HasColumnType("int");

                    b.Property<int>("Inspeccion")
                        .HasColumnType("int");

                    b.Property<int>("LiElectrica")
                        .HasColumnType("int");

                    b.Property<int>("Limpieza")
                        .HasColumnType("int");

                    b.HasKey("IdPM");

                    b.HasIndex("EquipoID");

                    b.ToTable("planesDeMantenimiento");
                });

            // Usuario has no relationships in this model. Its table name "Usuarios" differs from
            // the entity name, and its property Usuario_ carries a trailing underscore that must
            // match the entity class.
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

            // Relationships come in a second pass after all entities are declared, so each
            // referenced type already exists in the model. The navigation "planesDeMantenimiento"
            // on Electrico pairs with the collection "Electrico" on the plan.
            modelBuilder.Entity("SeldaLin.Entidades.Electrico", b =>
                {
                    // Required, cascading many-to-one. It matches the foreign key created in Up.
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Electrico")
                        .HasForeignKey("PlanDeManEId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Lubricacion", b =>
                {
                    // Lubricacion follows the same required, cascading pattern through
                    // PlanDeManLId. Deleting a plan removes its Lubricacion rows as well.
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Lubricacion")
                        .HasForeignKey("PlanDeManLId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.Mecanico", b =>
                {
                    // Mecanico follows the same pattern through PlanDeManId.
                    b.HasOne("SeldaLin.Entidades.PlanesDeMantenimiento", "planesDeMantenimiento")
                        .WithMany("Mecanico")
                        .HasForeignKey("PlanDeManId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("planesDeMantenimiento");
                });

            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    // A plan requires an Equipo, and deletes cascade. Combined with the rules
                    // above, deleting one Equipo removes its plans and, through them, their
                    // Electrico, Lubricacion and Mecanico rows.
                    b.HasOne("SeldaLin.Entidades.Equipo", "Equipo")
                        .WithMany("PlanesDeMantenimientos")
                        .HasForeignKey("EquipoID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Equipo");
                });

            // Declares the collection side of the Equipo–plan relationship.
            // "PlanesDeMantenimientos" must match WithMany above.
            modelBuilder.Entity("SeldaLin.Entidades.Equipo", b =>
                {
                    b.Navigation("PlanesDeMantenimientos");
                });

            // The plan's three collection navigations, matching the WithMany names used by the
            // three child entities.
            modelBuilder.Entity("SeldaLin.Entidades.PlanesDeMantenimiento", b =>
                {
                    b.Navigation("Electrico");

                    b.Navigation("Lubricacion");

                    b.Navigation("Mecanico");
                });
#pragma warning restore 612, 618
        }
    }
}
