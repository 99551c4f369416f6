namespace SeldaLin.Modelos;
// Las cifras en tiempo real que envia el lector de medidores: se guardan tal como llegan.
public class dataConsumoRealTime : Dictionary<string, object>
{
}
