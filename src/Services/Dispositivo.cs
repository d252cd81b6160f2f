/*
 * Wraps one zkemkeeper CZKEM device object for a single reader IP and tracks whether its network
 * connection is open.
 */
using zkemkeeper;

namespace DraleNor.Admin.Services
{
    public class Dispositivo
    {
        public string IP { get; }
        public CZKEM Device { get; }
        public bool Conectado { get; private set; }

        public Dispositivo(string ip)
        {
            IP = ip;
            Device = new CZKEM();
        }

        /// <summary>
        /// Se conecta al lector con su clave de comunicación.
        /// </summary>
        public bool Conectar(int port, int commKey)
        {
            // Setting the password before Connect_Net makes the connection attempt use it;
            // Conectado then mirrors the attempt's result.
            Device.SetCommPassword(commKey);
            Conectado = Device.Connect_Net(IP, port);
            return Conectado;
        }

        public void Desconectar()
        {
            if (Conectado)
            {
                Device.Disconnect();
                Conectado = false;
            }
        }

    }


}
