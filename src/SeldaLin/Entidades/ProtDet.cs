/*
 * Row pairing protectores and detectores text with an equipment id held as a plain integer.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class ProtDet
{
    [Key]
    public int IdProtDet { get; set; }
    public string? Protectores { get; set; }
    public string? Detectores { get; set; }
    
    public int Equipoid { get; set; }
    
}
