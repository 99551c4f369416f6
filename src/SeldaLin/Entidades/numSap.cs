using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class numSap   // ESTA CLASE SIRVE PARA OBTENER LOS SAP
{
    /// <summary>
    /// The key is idEquipo, so there is at most one row per equipment id.
    /// </summary>
    [Key]
    public int idEquipo { get; set; }
    public int SAP { get; set; }

    [Required]
    public string Nombre { get; set; }
    
}
