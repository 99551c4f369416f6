/*
 * Carries a start date, an end date and an area list that starts empty.
 */
namespace SeldaLin.Helpers;
public class MiObjetoConFechasYAreas
{
    public DateTime FechaInicio { get; set; }
    public DateTime FechaFin { get; set; }
    public List<string> Areas { get; set; } = new List<string>();
}
