/*
 * Area row with a name field, areas, and its list of Equipo rows.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class Area
{
    [Key]
    public int IdArea { get; set; }
    public string? areas { get; set; }
    
    public List<Equipo>? Equipo { get; set; }

}
