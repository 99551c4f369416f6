/*
 * Rewires how the Lubricacion and Mecanico tables point at their maintenance plan in
 * planesDeMantenimiento. Up removes each table's planesDeMantenimientoIdPM column, along with its
 * index and foreign key. It then links Lubricacion through its renamed PlanDeManLId column and
 * Mecanico through its existing PlanDeManId column, each with an index and a cascading foreign
 * key. Down undoes these steps in reverse order. Values held in the dropped columns are not
 * brought back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefiera las matrices dentadas a las multidimensionales

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class Lubricacion2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign keys must go first, since SQL Server will not drop an index or column
            // that a constraint still uses.
            migrationBuilder.DropForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_planesDeMantenimientoIdPM",
                table: "Lubricacion");

            migrationBuilder.DropForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_planesDeMantenimientoIdPM",
                table: "Mecanico");

            // Each index is dropped before its column, because SQL Server refuses to drop a column
            // that an index covers.
            migrationBuilder.DropIndex(
                name: "IX_Mecanico_planesDeMantenimientoIdPM",
                table: "Mecanico");

            migrationBuilder.DropIndex(
                name: "IX_Lubricacion_planesDeMantenimientoIdPM",
                table: "Lubricacion");

            migrationBuilder.DropColumn(
                name: "planesDeMantenimientoIdPM",
                table: "Mecanico");

            migrationBuilder.DropColumn(
                name: "planesDeMantenimientoIdPM",
                table: "Lubricacion");

            // Only Lubricacion is renamed, to PlanDeManLId, while Mecanico keeps PlanDeManId. The
            // index and foreign key below target the new name, so the rename has to come first.
            migrationBuilder.RenameColumn(
                name: "PlanDeManId",
                table: "Lubricacion",
                newName: "PlanDeManLId");

            // The indexes are built before the foreign keys that use the same columns.
            migrationBuilder.CreateIndex(
                name: "IX_Mecanico_PlanDeManId",
                table: "Mecanico",
                column: "PlanDeManId");

            migrationBuilder.CreateIndex(
                name: "IX_Lubricacion_PlanDeManLId",
                table: "Lubricacion",
                column: "PlanDeManLId");

            // With cascade, deleting a plan row also deletes its Lubricacion rows. Existing
            // PlanDeManLId values must already match an IdPM, or adding the key fails.
            migrationBuilder.AddForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_PlanDeManLId",
                table: "Lubricacion",
                column: "PlanDeManLId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);

            // Mecanico rows cascade the same way, keyed on PlanDeManId.
            migrationBuilder.AddForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanDeManId",
                table: "Mecanico",
                column: "PlanDeManId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down begins by removing what Up added last, the foreign keys, so the indexes and
            // renamed column can be changed.
            migrationBuilder.DropForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_PlanDeManLId",
                table: "Lubricacion");

            migrationBuilder.DropForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanDeManId",
                table: "Mecanico");

            migrationBuilder.DropIndex(
                name: "IX_Mecanico_PlanDeManId",
                table: "Mecanico");

            migrationBuilder.DropIndex(
                name: "IX_Lubricacion_PlanDeManLId",
                table: "Lubricacion");

            // The rename is undone before the old columns return, leaving the table as it was
            // before Up.
            migrationBuilder.RenameColumn(
                name: "PlanDeManLId",
                table: "Lubricacion",
                newName: "PlanDeManId");

            // The column is added back as nullable, so existing rows get NULL rather than needing
            // a default value.
            migrationBuilder.AddColumn<int>(
                name: "planesDeMantenimientoIdPM",
                table: "Mecanico",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "planesDeMantenimientoIdPM",
                table: "Lubricacion",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Mecanico_planesDeMantenimientoIdPM",
                table: "Mecanico",
                column: "planesDeMantenimientoIdPM");

            migrationBuilder.CreateIndex(
                name: "IX_Lubricacion_planesDeMantenimientoIdPM",
                table: "Lubricacion",
                column: "planesDeMantenimientoIdPM");

            // No onDelete is passed, so these restored keys use the library default instead of the
            // cascade that Up sets.
            migrationBuilder.AddForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_planesDeMantenimientoIdPM",
                table: "Lubricacion",
                column: "planesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");

            migrationBuilder.AddForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_planesDeMantenimientoIdPM",
                table: "Mecanico",
                column: "planesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");
        }
    }
}
