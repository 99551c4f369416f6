/*
 * User row keyed by IdUsuario with name, username, password and role, all declared as non-nullable
 * strings.
 */
using System.ComponentModel.DataAnnotations;

namespace SeldaLin.Entidades;
public class Usuario
{
    [Key]
    public int IdUsuario { get; set; }
    public string Nombre { get; set; }
    public string Password { get; set; }
    public string Username { get; set; }
    public string Rol { get; set; }
}
