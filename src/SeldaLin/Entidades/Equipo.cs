/*
 * Equipment row tied to one Area through AreaId, with descriptive text, two optional dates, an
 * image string and a SAP number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SeldaLin.Entidades;
public class Equipo
{
    [Key]
    public int? IdEquipo { get; set; }
    public string? Nombre { get; set; }



    [ForeignKey("AreaId")]
    public int AreaId { get; set; }
    public Area? Area { get; set; }



    public string? Fabricante { get; set; }
    public string? Ubicacion { get; set; }
    public DateTime?  FechaDeInstalacion { get; set; }
    public DateTime? FechaDeVerificacion { get; set; }

    public string? Modelo { get; set; }

    public string? Marca { get; set; }
    public string? VidaUtil { get; set; }
    public string? Capacidad { get; set; }
    public string? Funcion { get; set; }

    public string? ImagenEqu { get; set; }
    /// <summary>
    /// Kept apart from the key IdEquipo; both update actions in EquipoController look equipment up
    /// by this value.
    /// </summary>
    public int SAP { get; set; }
    
    
}
