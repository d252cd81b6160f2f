namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Representa la tabla FaceReader
    /// </summary>
    public class FaceReader
    {
        #region CAMPOS
        /// <summary>
        /// Campo que representa la columna Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Campo que representa la columna name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Campo que representa la columna ip_address
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Campo que representa la columna port
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Campo que representa la columna comm_key
        /// </summary>
        public int CommKey { get; set; }

        #endregion
    }
}
