/*
 * Consumption summed per area for one day, with the date as text.
 */
namespace SeldaLin.Modelos;
public class BusquedaTotalizadoDTO
{
    public string? Fecha { get; set; }
    public string? Area { get; set; }
    public double Consumo { get; set; }
}
