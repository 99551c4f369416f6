/*
 * Adds a cleaning-schedule table and renames a column on the maintenance-plan table; Up applies
 * both changes and Down undoes them in reverse order. Each Limpieza row holds non-null int values
 * per period and must reference an existing plan through PlanDeManLiId.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class limpieza : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // RenameColumn keeps the stored values, so data under Limpieza carries over into IdE
            // instead of being lost.
            migrationBuilder.RenameColumn(
                name: "Limpieza",
                table: "planesDeMantenimiento",
                newName: "IdE");

            // Identity "1, 1" means seed 1 and step 1, so the first inserted row gets IdLi 1 and
            // the next gets 2.
            migrationBuilder.CreateTable(
                name: "Limpieza",
                columns: table => new
                {
                    IdLi = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Semanal = table.Column<int>(type: "int", nullable: false),
                    Quincenal = table.Column<int>(type: "int", nullable: false),
                    Mensual = table.Column<int>(type: "int", nullable: false),
                    Bimestral = table.Column<int>(type: "int", nullable: false),
                    Trimestral = table.Column<int>(type: "int", nullable: false),
                    Cuatrimestral = table.Column<int>(type: "int", nullable: false),
                    Semestral = table.Column<int>(type: "int", nullable: false),
                    Anual = table.Column<int>(type: "int", nullable: false),
                    Trianual = table.Column<int>(type: "int", nullable: false),
                    Cuatrianual = table.Column<int>(type: "int", nullable: false),
                    Bianual = table.Column<int>(type: "int", nullable: false),
                    PlanDeManLiId = table.Column<int>(type: "int", nullable: false),
                    Diario = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Limpieza", x => x.IdLi);
                    // With cascade, deleting a plan row also deletes every Limpieza row that
                    // points at it, and inserting a row whose PlanDeManLiId matches no IdPM fails.
                    table.ForeignKey(
                        name: "FK_Limpieza_planesDeMantenimiento_PlanDeManLiId",
                        column: x => x.PlanDeManLiId,
                        principalTable: "planesDeMantenimiento",
                        principalColumn: "IdPM",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexing the foreign key speeds lookups of a plan's Limpieza rows, including the
            // ones a cascade delete performs.
            migrationBuilder.CreateIndex(
                name: "IX_Limpieza_PlanDeManLiId",
                table: "Limpieza",
                column: "PlanDeManLiId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards all its rows, so running Up again recreates it empty.
            migrationBuilder.DropTable(
                name: "Limpieza");

            // Restores the original column name while leaving the values in place.
            migrationBuilder.RenameColumn(
                name: "IdE",
                table: "planesDeMantenimiento",
                newName: "Limpieza");
        }
    }
}
