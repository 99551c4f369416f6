/*
 * One flow reading: the area name, when it was taken, and its flow.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class Agua
{
    [Key]
    public int IdAgua { get; set; }
    public string? Area { get; set; }
    public DateTime Fecha { get; set; }
    public double Flujo { get; set; }
}
