/*
 * Adds the Seguridad table when this migration is applied and drops it when it is rolled back. The
 * matching designer partial holds the model snapshot that Entity Framework compares against for
 * later migrations.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class seguridad : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The database numbers IdSeguridad itself, starting at 1 and stepping by 1. The six
            // text columns are nullable nvarchar(max), matching the model snapshot.
            migrationBuilder.CreateTable(
                name: "Seguridad",
                columns: table => new
                {
                    IdSeguridad = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Quimica = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Mecanica = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Neumatica = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Electrica = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Termica = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Hidraulica = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The key constraint is named PK_Seguridad over IdSeguridad alone.
                    table.PrimaryKey("PK_Seguridad", x => x.IdSeguridad);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting drops the whole table, so any rows already stored in Seguridad are lost.
            migrationBuilder.DropTable(
                name: "Seguridad");
        }
    }
}
