/*
 * Stores and reads the single company-data row, a welcome message and an image path, in a SQLite
 * table. Both methods open their own connection from the shared static connection string and close
 * it before returning, so calls need no particular order. Save writes row 1 with an upsert, and
 * Get reads row 1 back or returns null while that row does not exist yet.
 */
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using DraleNor.Admin.Model;

namespace DraleNor.Admin.Logic
{
    public class CompanyDataLogic
    {
        #region PROPIEDADES

        /// <summary>
        /// Read from the configuration entry "cadena" when the class is first used; if that entry
        /// is missing, the lookup yields null and the static initializer throws, which surfaces as
        /// TypeInitializationException.
        /// </summary>
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;
        public CompanyDataLogic()
        {

        }

        #endregion

        /// <summary>
        /// Instancia de la clase CompanyDataLogic
        /// </summary>
        private static CompanyDataLogic _instance = null;

        /// <summary>
        /// Accede a los métodos contenidos en la clase CompanyDataLogic
        /// </summary>
        public static CompanyDataLogic Instance
        {
            get
            {
                // Created on first access and reused afterwards; the public constructor still
                // allows separate instances, which behave the same because the connection string
                // is static.
                if (_instance == null)
                {
                    _instance = new CompanyDataLogic();
                }
                return _instance;
            }
        }

        #region METODOS 

        /// <summary>
        /// Método que se encarga de guardar los datos de la empresa
        /// </summary>
        /// <param name="obj">objeto de datos de la empresa</param>
        public bool Save(CompanyData obj)
        {
            // Stays true unless no row is affected; the upsert on fixed Id 1 inserts on the first
            // save and updates that same row later, which needs Id to carry a unique constraint.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                using (var command = new SQLiteCommand(@"
                    INSERT INTO CompanyData (Id, welcome_message, image_path)
                    VALUES (1, @welcome_message, @image_path)
                    ON CONFLICT(Id) DO UPDATE SET
                        welcome_message = excluded.welcome_message,
                        image_path = excluded.image_path;
                ", cnx))
                {
                    command.Parameters.AddWithValue("@welcome_message", obj.WelcomeMessage);
                    command.Parameters.AddWithValue("@image_path", obj.ImagenPath);
                    command.CommandType = CommandType.Text;
                    if (command.ExecuteNonQuery() < 1) error = false;
                }
            }
            return error;
        }
        #endregion

        /// <summary>
        /// Método que se encarga de devolver un objeto CompanyData
        /// </summary>
        public CompanyData Get()
        {
            CompanyData obj = null;

            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();
                using (var command = new SQLiteCommand("SELECT welcome_message, image_path FROM CompanyData WHERE id=1;", cnx))
                {
                    using (var dr = command.ExecuteReader())
                    {
                        // A NULL column arrives as DBNull, whose ToString gives an empty string,
                        // so neither property is left null here.
                        if (dr.Read())
                        {
                            obj = new CompanyData
                            {
                                WelcomeMessage = dr["welcome_message"].ToString(),
                                ImagenPath = dr["image_path"].ToString(),
                            };
                        }
                    }
                }
            }
            return obj;
        }


    }
}
