/*
 * Per-equipment row with one nullable text field for each period name from Diario to Cuatrianual,
 * plus Otro, keyed by IdL.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class Lubricacion
{
    [Key]
    public int IdL { get; set; }
    public string? Diario { get; set; }
    public string? Semanal { get; set; }
    public string? Quincenal { get; set; }
    public string? Mensual { get; set; }
    public string? Bimestral { get; set; }
    public string? Trimestral { get; set; }
    public string? Cuatrimestral { get; set; }
    public string? Semestral { get; set; }
    public string? Anual { get; set; }
    public string? Bianual { get; set; }
    public string? Trianual { get; set; }
    public string? Cuatrianual { get; set; }
    public string? Otro { get; set; }
    /// <summary>
    /// Holds the equipment id as a plain integer, with no navigation property or foreign key
    /// attribute linking it to Equipo.
    /// </summary>
    public int Equipoid { get; set; }
    
}
