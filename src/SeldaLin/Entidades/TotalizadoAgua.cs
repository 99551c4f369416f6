/*
 * An area consumption total; the tested routes sum it per day of Fecha and per hour of
 * FechaReporte.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class TotalizadoAgua
{
    [Key]
    public int IdTotalizadoAgua { get; set; }
    public string? Area { get; set; }
    public DateTime Fecha { get; set; }
    public DateTime FechaReporte { get; set; }
    public double ConsumoTotal { get; set; }
}
