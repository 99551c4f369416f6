/*
 * Flow or consumption summed for one area within one hour.
 */
namespace SeldaLin.Modelos;
public class GraficaAguaConsumoDTO
{
    public int Hora { get; set; }
    public double Flujo { get; set; }
    public string? Area { get; set; }
}
