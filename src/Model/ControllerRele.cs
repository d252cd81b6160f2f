namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Representa la tabla ControllerRele
    /// </summary>
    public class ControllerRele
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
        /// Campo que representa la columna port
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// Campo que representa la columna bits_per_second
        /// </summary>
        public int BitsPerSecond { get; set; }

        /// <summary>
        /// Campo que representa la columna fingerprint_reader_serial
        /// </summary>
        public string FingerprintReaderSerial { get; set; }

        /// <summary>
        /// Campo que representa la columna barcode_reader_vid
        /// </summary>
        public string BarcodeReaderVID { get; set; }

        /// <summary>
        /// Campo que representa la columna barcode_reader_pid
        /// </summary>
        public string BarcodeReaderPID { get; set; }

        /// <summary>
        /// Campo que representa la columna face_reader_ip_address
        /// </summary>
        public string FaceReaderIpAddress { get; set; }

        /// <summary>
        /// Campo que representa la columna face_reader_name
        /// </summary>
        public string FaceReaderName { get; set; }

        #endregion
    }
}
