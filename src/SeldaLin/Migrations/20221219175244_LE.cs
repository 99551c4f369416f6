/*
 * Entity Framework Core migration that adds a LiElectrica table of non-null integer columns, each
 * row tied to a planesDeMantenimiento row. Up creates the table and then indexes its foreign key
 * column, and Down drops the table again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class CreateLiElectricaTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQL Server generates IdILE, starting at 1 and adding 1 per row. Every column is
            // non-nullable, so each insert needs a value for all of them.
            migrationBuilder.CreateTable(
                name: "LiElectrica",
                columns: table => new
                {
                    IdILE = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Anual = table.Column<int>(type: "int", nullable: false),
                    Bianual = table.Column<int>(type: "int", nullable: false),
                    Bimestral = table.Column<int>(type: "int", nullable: false),
                    Cuatrianual = table.Column<int>(type: "int", nullable: false),
                    Cuatrimestral = table.Column<int>(type: "int", nullable: false),
                    Diario = table.Column<int>(type: "int", nullable: false),
                    Mensual = table.Column<int>(type: "int", nullable: false),
                    PlanDeManLEId = table.Column<int>(type: "int", nullable: false),
                    Quincenal = table.Column<int>(type: "int", nullable: false),
                    Semanal = table.Column<int>(type: "int", nullable: false),
                    Semestral = table.Column<int>(type: "int", nullable: false),
                    Trianual = table.Column<int>(type: "int", nullable: false),
                    Trimestral = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LiElectrica", x => x.IdILE);
                    // The planesDeMantenimiento table must already exist when this runs. Deleting
                    // a plan row also deletes every LiElectrica row whose PlanDeManLEId matches
                    // its IdPM.
                    table.ForeignKey(
                        name: "FK_LiElectrica_planesDeMantenimiento_PlanDeManLEId",
                        column: x => x.PlanDeManLEId,
                        principalTable: "planesDeMantenimiento",
                        principalColumn: "IdPM",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is not unique, so one plan can own several LiElectrica rows. It speeds up
            // lookups and cascade deletes by plan.
            migrationBuilder.CreateIndex(
                name: "IX_LiElectrica_PlanDeManLEId",
                table: "LiElectrica",
                column: "PlanDeManLEId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key, foreign key and index, and deletes its
            // stored rows.
            migrationBuilder.DropTable(
                name: "LiElectrica");
        }
    }
}
