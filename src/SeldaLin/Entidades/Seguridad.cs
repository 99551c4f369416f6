/*
 * Per-equipment row with one optional text field for each of six categories, from Electrica to
 * Hidraulica, linked by a plain Equipoid integer with no navigation property.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class Seguridad
{
    [Key]
    public int IdSeguridad { get; set; }
    public string? Electrica { get; set; }
    public string? Mecanica { get; set; }
    public string? Neumatica { get; set; }
    public string? Termica{ get; set; }
    public string? Quimica { get; set; }
    public string? Hidraulica { get; set; }
    
    public int Equipoid { get; set; }
    
}
