/*
 * Removes the optional link from six maintenance-task tables (Electrico, Inspeccion, LiElectrica,
 * Limpieza, Lubricacion, Mecanico) to planesDeMantenimiento. Up drops each table's
 * PlanesDeMantenimientoIdPM foreign key, then its index, then the column itself, and Down rebuilds
 * them in the opposite order. The resulting model, described in BuildTargetModel, keeps each
 * table's own int plan column (such as PlanDeManEId) but declares no relationship or index on it.
 * From then on the database no longer checks those values against planesDeMantenimiento. Values
 * held in the dropped columns are lost on Up, and Down recreates the columns empty.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class sinfk3 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Constraints come off first because SQL Server refuses to drop a column that a
            // foreign key or index still references. Moving these steps after the DropColumn calls
            // would make the migration fail.
            migrationBuilder.DropForeignKey(
                name: "FK_Electrico_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Electrico");

            migrationBuilder.DropForeignKey(
                name: "FK_Inspeccion_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Inspeccion");

            migrationBuilder.DropForeignKey(
                name: "FK_LiElectrica_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "LiElectrica");

            migrationBuilder.DropForeignKey(
                name: "FK_Limpieza_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Limpieza");

            migrationBuilder.DropForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Lubricacion");

            migrationBuilder.DropForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Mecanico");

            // Each index covers only the column about to be dropped and would block that drop if
            // left in place, so all six go before any column is removed.
            migrationBuilder.DropIndex(
                name: "IX_Mecanico_PlanesDeMantenimientoIdPM",
                table: "Mecanico");

            migrationBuilder.DropIndex(
                name: "IX_Lubricacion_PlanesDeMantenimientoIdPM",
                table: "Lubricacion");

            migrationBuilder.DropIndex(
                name: "IX_Limpieza_PlanesDeMantenimientoIdPM",
                table: "Limpieza");

            migrationBuilder.DropIndex(
                name: "IX_LiElectrica_PlanesDeMantenimientoIdPM",
                table: "LiElectrica");

            migrationBuilder.DropIndex(
                name: "IX_Inspeccion_PlanesDeMantenimientoIdPM",
                table: "Inspeccion");

            migrationBuilder.DropIndex(
                name: "IX_Electrico_PlanesDeMantenimientoIdPM",
                table: "Electrico");

            // Dropping the column discards whatever plan ids it held. Down recreates the column
            // but cannot restore those values.
            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "Mecanico");

            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "Lubricacion");

            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "Limpieza");

            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "LiElectrica");

            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "Inspeccion");

            // Electrico is handled last here and first among the foreign keys above. The order
            // across the six tables is free, since no table's step depends on another table.
            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "Electrico");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Columns come back as nullable int, so existing rows get NULL. That lets the foreign
            // keys added below be created without any row holding a dangling reference.
            migrationBuilder.AddColumn<int>(
                name: "PlanesDeMantenimientoIdPM",
                table: "Mecanico",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PlanesDeMantenimientoIdPM",
                table: "Lubricacion",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PlanesDeMantenimientoIdPM",
                table: "Limpieza",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PlanesDeMantenimientoIdPM",
                table: "LiElectrica",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PlanesDeMantenimientoIdPM",
                table: "Inspeccion",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PlanesDeMantenimientoIdPM",
                table: "Electrico",
                type: "int",
                nullable: true);

            // Indexes are rebuilt before the constraints, the reverse of how Up removed them.
            // Their names match the ones Up dropped, so running Up again after Down finds them.
            migrationBuilder.CreateIndex(
                name: "IX_Mecanico_PlanesDeMantenimientoIdPM",
                table: "Mecanico",
                column: "PlanesDeMantenimientoIdPM");

            migrationBuilder.CreateIndex(
                name: "IX_Lubricacion_PlanesDeMantenimientoIdPM",
                table: "Lubricacion",
                column: "PlanesDeMantenimientoIdPM");

            migrationBuilder.CreateIndex(
                name: "IX_Limpieza_PlanesDeMantenimientoIdPM",
                table: "Limpieza",
                column: "PlanesDeMantenimientoIdPM");

            migrationBuilder.CreateIndex(
                name: "IX_LiElectrica_PlanesDeMantenimientoIdPM",
                table: "LiElectrica",
                column: "PlanesDeMantenimientoIdPM");

            migrationBuilder.CreateIndex(
                name: "IX_Inspeccion_PlanesDeMantenimientoIdPM",
                table: "Inspeccion",
                column: "PlanesDeMantenimientoIdPM");

            migrationBuilder.CreateIndex(
                name: "IX_Electrico_PlanesDeMantenimientoIdPM",
                table: "Electrico",
                column: "PlanesDeMantenimientoIdPM");

            // No onDelete is given, so the default NoAction applies. While any of the six tables
            // still references a planesDeMantenimiento row, deleting that row is refused instead
            // of cascading or setting the column to NULL.
            migrationBuilder.AddForeignKey(
                name: "FK_Electrico_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Electrico",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");

            migrationBuilder.AddForeignKey(
                name: "FK_Inspeccion_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Inspeccion",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");

            migrationBuilder.AddForeignKey(
                name: "FK_LiElectrica_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "LiElectrica",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");

            migrationBuilder.AddForeignKey(
                name: "FK_Limpieza_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Limpieza",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");

            migrationBuilder.AddForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Lubricacion",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");

            // Each AddForeignKey must come after its AddColumn. The constraint names equal those
            // dropped at the start of Up, so the two methods stay symmetric.
            migrationBuilder.AddForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Mecanico",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");
        }
    }
}
