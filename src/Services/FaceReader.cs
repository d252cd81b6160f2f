/*
 * Holds a face reader's id, name, IP address and port, but no communication key.
 */
namespace DraleNor.Admin.Services
{
    public class FaceReader
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
    }
}
