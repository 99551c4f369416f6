/*
 * Drops the integer column LiElectrica from the planesDeMantenimiento table on upgrade, and Down
 * adds it back on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class LE2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Any values stored in this column are discarded, and rolling back cannot bring them
            // back.
            migrationBuilder.DropColumn(
                name: "LiElectrica",
                table: "planesDeMantenimiento");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; every row receives 0.
            migrationBuilder.AddColumn<int>(
                name: "LiElectrica",
                table: "planesDeMantenimiento",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
