namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Maps one user row; FingerprintBase64 holds the fingerprint_hash column, so the property name
    /// and column name differ.
    /// </summary>
    public class User
    {
        #region CAMPOS

        /// <summary>
        /// Campo que representa la columna Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Campo que representa la columna uuid
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// Campo que representa la columna username
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Campo que representa la columna firstname
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Campo que representa la columna lastname
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Campo que representa la columna fingerprint_hash
        /// </summary>
        public string FingerprintBase64 { get; set; }

        /// <summary>
        /// Campo que representa la columna user_type
        /// </summary>
        public string UserType { get; set; }

        #endregion
    }
}
