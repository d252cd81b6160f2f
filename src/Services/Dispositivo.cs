using zkemkeeper;

namespace DraleNor.Admin.Services
{
    /// <summary>
    /// Wraps one zkemkeeper CZKEM device; Desconectar only calls Disconnect while Conectado is
    /// true.
    /// </summary>
    public class Dispositivo
    {
        public string IP { get; }
        public CZKEM Device { get; }
        public bool Conectado { get; private set; }

        public void Desconectar()
        {
            // Guard makes repeated calls harmless: a second call does nothing.
            if (Conectado)
            {
                Device.Disconnect();
                Conectado = false;
            }
        }

    }


}
