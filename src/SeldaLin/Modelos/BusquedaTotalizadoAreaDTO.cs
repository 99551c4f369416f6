/*
 * Daily consumption with a weekday number, Monday 1 through Sunday 7.
 */
namespace SeldaLin.Modelos;
public class BusquedaTotalizadoAreaDTO
{
    public string? Fecha { get; set; }
    public int Dia { get; set; }
    public double Consumo { get; set; }
}
