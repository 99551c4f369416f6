/*
 * An Entity Framework Core migration that retypes two non-nullable columns of the Equipo table: Up
 * changes FechaDeVerificacion and FechaDeInstalacion from datetime2 to int, and Down changes both
 * back to datetime2, so running Down after Up restores the earlier column types.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SeldaLin.Migrations
{
    /// <inheritdoc />
    public partial class EquipoDateColumnTypes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The oldClrType and oldType arguments describe the column as it was before this step,
            // and nullable stays false on both sides.
            migrationBuilder.AlterColumn<int>(
                name: "FechaDeVerificacion",
                table: "Equipo",
                type: "int",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "datetime2");

            migrationBuilder.AlterColumn<int>(
                name: "FechaDeInstalacion",
                table: "Equipo",
                type: "int",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldType: "datetime2");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up column by column, swapping the old and new types.
            migrationBuilder.AlterColumn<DateTime>(
                name: "FechaDeVerificacion",
                table: "Equipo",
                type: "datetime2",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int");

            migrationBuilder.AlterColumn<DateTime>(
                name: "FechaDeInstalacion",
                table: "Equipo",
                type: "datetime2",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
