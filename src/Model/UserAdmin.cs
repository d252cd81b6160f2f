namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Maps one admin row; Password is carried as read from the password column, unchanged by this
    /// class.
    /// </summary>
    public class UserAdmin
    {
        #region CAMPOS

        /// <summary>
        /// Campo que representa la columna Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Campo que representa la columna username
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Campo que representa la columna password
        /// </summary>
        public string Password { get; set; }

        #endregion
    }
}
