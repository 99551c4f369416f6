/*
 * Summed flow for one area, one row per area.
 */
namespace SeldaLin.Modelos;
public class GraficaAguaAreaDTO
{
    public string? Area { get; set; }
    public double SumaFlujo { get; set; }
}
