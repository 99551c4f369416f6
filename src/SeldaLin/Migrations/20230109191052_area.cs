/*
 * Moves area data from a text column on Equipo into its own Area table, where each row references
 * one Equipo. Down reverses this by dropping the table and restoring the nullable column.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class area : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No data is copied first, so any Area values already stored on Equipo rows are lost.
            migrationBuilder.DropColumn(
                name: "Area",
                table: "Equipo");

            // IdArea is an identity column starting at 1 and stepping by 1. EquipoID is
            // non-nullable, so every area row must point to an existing equipo.
            migrationBuilder.CreateTable(
                name: "Area",
                columns: table => new
                {
                    IdArea = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    areas = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    EquipoID = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Area", x => x.IdArea);
                    // With cascade, deleting an Equipo row also deletes its Area rows.
                    table.ForeignKey(
                        name: "FK_Area_Equipo_EquipoID",
                        column: x => x.EquipoID,
                        principalTable: "Equipo",
                        principalColumn: "IdEquipo",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Area_EquipoID",
                table: "Area",
                column: "EquipoID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back loses all area rows. The re-added column comes back empty (null) for
            // existing equipos.
            migrationBuilder.DropTable(
                name: "Area");

            migrationBuilder.AddColumn<string>(
                name: "Area",
                table: "Equipo",
                type: "nvarchar(max)",
                nullable: true);
        }
    }
}
