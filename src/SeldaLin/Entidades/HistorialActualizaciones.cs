/*
 * Log row holding a change description, a user name and a non-nullable DateTime, keyed by Id.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class HistorialActualizaciones
{
    [Key]
    public int Id { get; set; }
    public string? Modificacion { get; set; }
    public string? Usuario { get; set; }
    public DateTime Fecha { get; set; }
    
    
}
