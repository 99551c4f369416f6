/*
 * Removes the integer IdE column from the planesDeMantenimiento table, and on rollback adds it
 * back as a non-null int.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class sinfk2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values stored in this column are lost, so rolling back with Down recreates the
            // column without its old data.
            migrationBuilder.DropColumn(
                name: "IdE",
                table: "planesDeMantenimiento");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0, since adding a non-null column to a table that already has rows
            // needs a default.
            migrationBuilder.AddColumn<int>(
                name: "IdE",
                table: "planesDeMantenimiento",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
