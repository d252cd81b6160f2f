using System.Configuration;
using System.Data;
using System.Data.SQLite;
using DraleNor.Admin.Model;


namespace DraleNor.Admin.Logic
{
    /// <summary>
    /// Reads and writes the single Api configuration row, which always uses Id 1.
    /// </summary>
    public class APILogic
    {
        public APILogic()
        {

        }

        /// <summary>
        /// Instancia de la clase APILogic
        /// </summary>
        private static APILogic _instance = null;

        /// <summary>
        /// Accede a los métodos contenidos en la clase
        /// </summary>
        public static APILogic Instance
        {
            get
            {
                // Lazy singleton without locking; two threads hitting it at once could each build
                // an instance, which is harmless here since the class holds no state.
                if (_instance == null)
                {
                    _instance = new APILogic();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Cadena de conexión a la base de datos
        /// </summary>
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;

        /// <summary>
        /// Método que se encarga de guardar la configuración de la API
        /// </summary>
        /// <param name="obj">objeto API</param>
        public bool Save(API obj)
        {
            // Despite its name, true means the row was written and false means nothing changed.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                // Upsert on fixed Id 1 keeps at most one Api row: the first save inserts it, later
                // saves overwrite both columns.
                using (var command = new SQLiteCommand(@"
                    INSERT INTO Api (Id, url_gateway, apikey)
                    VALUES (1, @url_gateway, @apikey)
                    ON CONFLICT(Id) DO UPDATE SET
                        url_gateway = excluded.url_gateway,
                        apikey = excluded.apikey;
                ", cnx))
                {
                    command.Parameters.AddWithValue("@url_gateway", obj.UrlGateway);
                    command.Parameters.AddWithValue("@apikey", obj.ApiKey);
                    command.CommandType = CommandType.Text;
                    // An upsert that succeeds reports one affected row, so a count below 1 means
                    // nothing was written.
                    if (command.ExecuteNonQuery() < 1) error = false;
                }
            }
            return error;
        }

        /// <summary>
        /// Método que se encarga de devolver un objeto API
        /// </summary>
        public API Get()
        {
            // Stays null when no row with id 1 exists yet, so callers must handle a missing
            // configuration.
            API obj = null;

            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();
                using (var command = new SQLiteCommand("SELECT url_gateway, apikey FROM Api WHERE id=1;", cnx))
                {
                    using (var dr = command.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // ToString turns a NULL column into an empty string rather than null.
                            obj = new API
                            {
                                UrlGateway = dr["url_gateway"].ToString(),
                                ApiKey = dr["apikey"].ToString(),
                            };
                        }
                    }
                }
            }
            return obj;
        }

    }
}
