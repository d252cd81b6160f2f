/*
 * Manages face readers in the SQLite table FaceReader: it lists them all, finds one by IP, inserts
 * or updates one, and deletes one by id. Each method opens its own connection from the shared
 * static connection string and closes it before returning, so no call depends on another having
 * run first. Port and communication key are stored as numbers and read back with int.Parse, so
 * those columns need integer values in every row.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using DraleNor.Admin.Model;

namespace DraleNor.Admin.Logic
{
    public class FaceReaderLogic
    {
        #region PROPIEDADES

        /// <summary>
        /// Read from the configuration entry "cadena" on first use of the class; a missing entry
        /// makes the static initializer throw.
        /// </summary>
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;
        public FaceReaderLogic()
        {

        }

        #endregion

        /// <summary>
        /// Instancia de la clase FaceReaderLogic
        /// </summary>
        private static FaceReaderLogic _instance = null;

        /// <summary>
        /// Accede a los métodos contenidos en la clase FaceReaderLogic
        /// </summary>
        public static FaceReaderLogic Instance
        {
            get
            {
                // Built on the first access and reused on every later one.
                if (_instance == null)
                {
                    _instance = new FaceReaderLogic();
                }
                return _instance;
            }
        }

        #region METODOS 

        /// <summary>
        /// Metodo que se encarga de listar los lectores faciales
        /// </summary>
        public List<FaceReader> FaceReaderList()
        {
            // Builds one object per row in the order SQLite returns the rows, and an empty table
            // gives an empty list. A NULL or non-numeric id, port or comm_key makes int.Parse
            // throw FormatException, and then no list is returned at all.
            List<FaceReader> lista = new List<FaceReader>();
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM FaceReader", cnx);
                cmd.CommandType = CommandType.Text;

                using (var dr = cmd.ExecuteReader())
                    while (dr.Read() == true)
                    {
                        lista.Add(new FaceReader
                        {
                            Id = int.Parse(dr["id"].ToString()),
                            Name = dr["name"].ToString(),
                            IpAddress = dr["ip_address"].ToString(),
                            Port = int.Parse(dr["port"].ToString()),
                            CommKey = int.Parse(dr["comm_key"].ToString()),
                        });
                    }
            }
            return lista;
        }


        /// <summary>
        /// Metodo que se encarga de buscar un lector facial por su IP
        /// </summary>
        public FaceReader GetFaceReaderByIp(FaceReader obj)
        {
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                // Only obj.IpAddress is used; the first matching row comes back, or null when
                // there is none, so two readers sharing an IP cannot be told apart here.
                using (var command = new SQLiteCommand("SELECT * FROM FaceReader WHERE ip_address = @ip_address", cnx))
                {
                    command.Parameters.AddWithValue("@ip_address", obj.IpAddress);

                    using (var dr = command.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            return new FaceReader
                            {
                                Id = int.Parse(dr["id"].ToString()),
                                Name = dr["name"].ToString(),
                                IpAddress = dr["ip_address"].ToString(),
                                Port = int.Parse(dr["port"].ToString()),
                                CommKey = int.Parse(dr["comm_key"].ToString()),
                            };
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Método que se encarga de guardar un lector facial
        /// </summary>
        /// <param name="obj">objeto lector facial</param>
        public bool Save(FaceReader obj)
        {
            var error = true;

            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                string sql = "";

                // An Id above zero updates that row, and the result is false if the row no longer
                // exists; otherwise a new row is inserted and its generated id is not copied into
                // obj. For example, calling Save twice with the same object whose Id is 0 inserts
                // two rows.
                if (obj.Id > 0)
                {
                    sql = "UPDATE FaceReader SET name = @name, ip_address = @ip_address, port = @port, comm_key = @comm_key WHERE id = @id";
                }
                else
                {
                    sql = "INSERT INTO FaceReader(name, ip_address, port, comm_key) VALUES (@name, @ip_address, @port, @comm_key)";
                }

                SQLiteCommand command = new SQLiteCommand(sql, cnx);
                // Bound for both statements, although the INSERT text never references @id.
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.Parameters.Add(new SQLiteParameter("@name", obj.Name));
                command.Parameters.Add(new SQLiteParameter("@ip_address", obj.IpAddress));
                command.Parameters.Add(new SQLiteParameter("@port", obj.Port));
                command.Parameters.Add(new SQLiteParameter("@comm_key", obj.CommKey));

                command.CommandType = CommandType.Text;
                if (command.ExecuteNonQuery() < 1) error = false;
            }

            return error;
        }
        /// <summary>
        /// Método que se encarga de eliminar un lector facial
        /// </summary>
        /// <param name="obj">objeto lector facial</param>
        public bool Delete(FaceReader obj)
        {
            // Only obj.Id is used; the result is true when a row was removed and false when no row
            // had that id.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                SQLiteCommand command = new SQLiteCommand("DELETE FROM FaceReader WHERE id = @id", cnx);
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.CommandType = CommandType.Text;

                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        #endregion

    }
}
