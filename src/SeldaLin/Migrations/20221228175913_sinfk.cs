/*
 * Moves the links from six task tables (Electrico, Inspeccion, LiElectrica, Limpieza, Lubricacion,
 * Mecanico) to planesDeMantenimiento off their per-table PlanDeMan…Id columns and onto a new
 * shared column PlanesDeMantenimientoIdPM. Up retires each old foreign key and index, then adds,
 * indexes and constrains the new column. Down reverses this in mirror order and restores the old
 * constraints with cascading delete. The old columns themselves are never dropped or altered here,
 * so both directions depend on them still existing.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    public partial class sinfk : Migration
    {
        /// <summary>
        /// Applies the change in three phases over all six tables: remove the old constraints and
        /// indexes, add the new nullable column, then index and constrain it. Each phase finishes
        /// for every table before the next one starts.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Constraints go before their indexes so that no index is removed while a foreign key
            // still depends on it. After this step the old PlanDeManEId values remain in place,
            // but the database no longer checks them against planesDeMantenimiento.
            migrationBuilder.DropForeignKey(
                name: "FK_Electrico_planesDeMantenimiento_PlanDeManEId",
                table: "Electrico");

            migrationBuilder.DropForeignKey(
                name: "FK_Inspeccion_planesDeMantenimiento_PlanDeManInId",
                table: "Inspeccion");

            migrationBuilder.DropForeignKey(
                name: "FK_LiElectrica_planesDeMantenimiento_PlanDeManLEId",
                table: "LiElectrica");

            migrationBuilder.DropForeignKey(
                name: "FK_Limpieza_planesDeMantenimiento_PlanDeManLiId",
                table: "Limpieza");

            migrationBuilder.DropForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_PlanDeManLId",
                table: "Lubricacion");

            migrationBuilder.DropForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanDeManId",
                table: "Mecanico");

            // The index removals run in the reverse table order of the constraint drops. Only the
            // index goes, so the PlanDeManId column and its data stay in Mecanico.
            migrationBuilder.DropIndex(
                name: "IX_Mecanico_PlanDeManId",
                table: "Mecanico");

            migrationBuilder.DropIndex(
                name: "IX_Lubricacion_PlanDeManLId",
                table: "Lubricacion");

            migrationBuilder.DropIndex(
                name: "IX_Limpieza_PlanDeManLiId",
                table: "Limpieza");

            migrationBuilder.DropIndex(
                name: "IX_LiElectrica_PlanDeManLEId",
                table: "LiElectrica");

            migrationBuilder.DropIndex(
                name: "IX_Inspeccion_PlanDeManInId",
                table: "Inspeccion");

            migrationBuilder.DropIndex(
                name: "IX_Electrico_PlanDeManEId",
                table: "Electrico");

            // The column is nullable, so every existing row gets NULL and starts with no plan
            // linked. Nothing copies the old PlanDeManId values across. Linked rows must be set
            // again afterwards, or they will read as having no plan.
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

            // Indexes the new column on each table before the foreign keys are added. Lookups of a
            // plan's task rows by IdPM can then use the index.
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

            // No onDelete is given, so the builder's default of ReferentialAction.NoAction
            // applies. Unlike the cascading keys this replaces, deleting a plan that still has
            // linked rows is refused by the database instead of removing those rows. A NULL value
            // never violates this constraint.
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

            // The last of the six new constraints. After it, each table carries two plan columns:
            // the constrained PlanesDeMantenimientoIdPM and the old unconstrained one.
            migrationBuilder.AddForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanesDeMantenimientoIdPM",
                table: "Mecanico",
                column: "PlanesDeMantenimientoIdPM",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM");
        }

        /// <summary>
        /// Undoes Up in mirror order: new constraints, new indexes, new columns, then the old
        /// indexes and the cascading foreign keys. It relies on the PlanDeMan…Id columns that Up
        /// left in every table.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new foreign keys have to go first, because their columns are dropped further
            // down and a constrained column cannot be removed while the constraint exists.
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

            // Each index is removed before its column is dropped, following the same rule of
            // dependents before what they depend on.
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

            // Dropping the column discards any plan links written to it after Up ran. Nothing
            // copies them back into PlanDeManId.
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

            migrationBuilder.DropColumn(
                name: "PlanesDeMantenimientoIdPM",
                table: "Electrico");

            // The old indexes are rebuilt before the foreign keys, which matches the order Up tore
            // them down in reverse.
            migrationBuilder.CreateIndex(
                name: "IX_Mecanico_PlanDeManId",
                table: "Mecanico",
                column: "PlanDeManId");

            migrationBuilder.CreateIndex(
                name: "IX_Lubricacion_PlanDeManLId",
                table: "Lubricacion",
                column: "PlanDeManLId");

            migrationBuilder.CreateIndex(
                name: "IX_Limpieza_PlanDeManLiId",
                table: "Limpieza",
                column: "PlanDeManLiId");

            migrationBuilder.CreateIndex(
                name: "IX_LiElectrica_PlanDeManLEId",
                table: "LiElectrica",
                column: "PlanDeManLEId");

            migrationBuilder.CreateIndex(
                name: "IX_Inspeccion_PlanDeManInId",
                table: "Inspeccion",
                column: "PlanDeManInId");

            migrationBuilder.CreateIndex(
                name: "IX_Electrico_PlanDeManEId",
                table: "Electrico",
                column: "PlanDeManEId");

            // Restores the original cascade: deleting a plan deletes its Electrico rows. Adding
            // the constraint checks existing data, so every non-NULL PlanDeManEId must still match
            // an IdPM. If a referenced plan was deleted while the key was absent, this step fails
            // and the rollback stops here.
            migrationBuilder.AddForeignKey(
                name: "FK_Electrico_planesDeMantenimiento_PlanDeManEId",
                table: "Electrico",
                column: "PlanDeManEId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Inspeccion_planesDeMantenimiento_PlanDeManInId",
                table: "Inspeccion",
                column: "PlanDeManInId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_LiElectrica_planesDeMantenimiento_PlanDeManLEId",
                table: "LiElectrica",
                column: "PlanDeManLEId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Limpieza_planesDeMantenimiento_PlanDeManLiId",
                table: "Limpieza",
                column: "PlanDeManLiId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Lubricacion_planesDeMantenimiento_PlanDeManLId",
                table: "Lubricacion",
                column: "PlanDeManLId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);

            // Last constraint restored. Once it succeeds, all six tables cascade-delete with their
            // plan again, as they did before Up.
            migrationBuilder.AddForeignKey(
                name: "FK_Mecanico_planesDeMantenimiento_PlanDeManId",
                table: "Mecanico",
                column: "PlanDeManId",
                principalTable: "planesDeMantenimiento",
                principalColumn: "IdPM",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
