namespace DraleNor.Admin.Model
{
    /// <summary>
    /// Maps one schedule row; day and times stay strings exactly as stored, with no parsing here.
    /// </summary>
    public class Schedulea
    {
        #region CAMPOS

        /// <summary>
        /// Campo que representa la columna day_of_week
        /// </summary>
        public string Day { get; set; }

        /// <summary>
        /// Campo que representa la columna start_time
        /// </summary>
        public string Start { get; set; }

        /// <summary>
        /// Campo que representa la columna end_time
        /// </summary>
        public string End { get; set; }

        /// <summary>
        /// Campo que representa la columna is_enabled
        /// </summary>
        public bool Is_enabled { get; set; }

        #endregion

    }
}
