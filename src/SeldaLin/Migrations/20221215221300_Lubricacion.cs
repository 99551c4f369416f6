/*
 * Up moves lubrication data out of the planesDeMantenimiento table into a new Lubricacion table.
 * It drops the old Frecuencia and Lubricacion columns from that table. It then creates Lubricacion
 * with an identity key, thirteen non-null int columns, and a nullable link back to a plan row.
 * Down reverses this: it drops the table and adds the two columns back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class Lubricacion : Migration
    {
        public int PlanDeManLId { get; internal set; }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column throws away its stored values, and Down cannot bring them back.
            // Down only re-adds the column filled with zeros.
            migrationBuilder.DropColumn(
                name: "Frecuencia",
                table: "planesDeMantenimiento");

            migrationBuilder.DropColumn(
                name: "Lubricacion",
                table: "planesDeMantenimiento");

            // The "1, 1" identity annotation makes the database assign IdL values, starting at 1
            // and counting up by 1.
            migrationBuilder.CreateTable(
                name: "Lubricacion",
                columns: table => new
                {
                    IdL = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Anual = table.Column<int>(type: "int", nullable: false),
                    Bianual = table.Column<int>(type: "int", nullable: false),
                    Bimestral = table.Column<int>(type: "int", nullable: false),
                    Cuatrianual = table.Column<int>(type: "int", nullable: false),
                    Cuatrimestral = table.Column<int>(type: "int", nullable: false),
                    Diario = table.Column<int>(type: "int", nullable: false),
                    Mensual = table.Column<int>(type: "int", nullable: false),
                    PlanDeManId = table.Column<int>(type: "int", nullable: false),
                    Quincenal = table.Column<int>(type: "int", nullable: false),
                    Semanal = table.Column<int>(type: "int", nullable: false),
                    Semestral = table.Column<int>(type: "int", nullable: false),
                    Trianual = table.Column<int>(type: "int", nullable: false),
                    Trimestral = table.Column<int>(type: "int", nullable: false),
                    planesDeMantenimientoIdPM = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lubricacion", x => x.IdL);
                    // No onDelete argument is given, so the constraint uses NoAction. A plan row
                    // still referenced by Lubricacion rows cannot be deleted. Because the column
                    // is nullable, a Lubricacion row can exist without any plan.
                    table.ForeignKey(
                        name: "FK_Lubricacion_planesDeMantenimiento_planesDeMantenimientoIdPM",
                        column: x => x.planesDeMantenimientoIdPM,
                        principalTable: "planesDeMantenimiento",
                        principalColumn: "IdPM");
                });

            // This index lets the database find all Lubricacion rows for a given plan without
            // scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Lubricacion_planesDeMantenimientoIdPM",
                table: "Lubricacion",
                column: "planesDeMantenimientoIdPM");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its foreign key and index, so neither needs its own
            // drop step.
            migrationBuilder.DropTable(
                name: "Lubricacion");

            // The default of 0 lets a non-null column be added to a table that already has rows.
            // Every existing row gets 0.
            migrationBuilder.AddColumn<int>(
                name: "Frecuencia",
                table: "planesDeMantenimiento",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "Lubricacion",
                table: "planesDeMantenimiento",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
