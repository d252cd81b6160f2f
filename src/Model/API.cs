namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Representa la tabla API
    /// </summary>
    public class API
    {
        /// <summary>
        /// Campo que representa la columna url_gateway
        /// </summary>
        public string UrlGateway { get; set; }

        /// <summary>
        /// Campo que representa la columna apikey
        /// </summary>
        public string ApiKey { get; set; }
    }
}
