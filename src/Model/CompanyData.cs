namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Representa la tabla CompanyData
    /// </summary>
    public class CompanyData
    {
        #region CAMPOS

        /// <summary>
        /// Campo que representa la columna Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Campo que representa la columna welcome_message
        /// </summary>
        public string WelcomeMessage { get; set; }

        /// <summary>
        /// Campo que representa la columna image_path
        /// </summary>
        public string ImagenPath { get; set; }

        #endregion
    }
}
