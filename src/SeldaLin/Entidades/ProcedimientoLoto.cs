/*
 * Row keyed by id holding one text step, paso, with an integer indice, an equipment id and an
 * integer desenergizar value.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class ProcedimientoLoto
{
    [Key]
    public int id { get; set; }
    public int indice { get; set; }
    public string paso { get; set; }
    public int equipoId { get; set; }
    public int desenergizar { get; set; }
}
