/*
 * Persists relay controllers in the SQLite table ControllerRele, links each one to a fingerprint
 * reader serial, a barcode reader VID/PID pair or a face reader name and IP, looks controllers up
 * by those values, and drives a turnstile through a controller's serial port. Every database
 * method opens its own connection from the shared static connection string. Save must create the
 * row first, because the Update methods only change reader columns of an existing id. A value
 * written by an Update is what the matching GetControllerBy method searches for, and a cleared
 * value is written as NULL, which no equality lookup matches.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using DraleNor.Admin.Model;

namespace DraleNor.Admin.Logic
{
    public class ControllerReleLogic
    {
        #region PROPIEDADES

        /// <summary>
        /// Read from the configuration entry "cadena" when the class is first used; a missing entry
        /// makes the static initializer throw, which surfaces as TypeInitializationException.
        /// </summary>
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;
        public ControllerReleLogic()
        {

        }

        #endregion

        /// <summary>
        /// Instancia de la clase ControllerReleLogic
        /// </summary>
        private static ControllerReleLogic _instance = null;

        /// <summary>
        /// Accede a los métodos contenidos en la clase ControllerReleLogic
        /// </summary>
        public static ControllerReleLogic Instance
        {
            get
            {
                // Created on the first access to Instance and reused on every later access.
                if (_instance == null)
                {
                    _instance = new ControllerReleLogic();
                }
                return _instance;
            }
        }

        #region METODOS 

        /// <summary>
        /// Método que se encarga de guardar un controlador
        /// </summary>
        /// <param name="obj">objeto controlador</param>
        public bool Save(ControllerRele obj)
        {
            // Becomes false only when the statement changes no row, for example an UPDATE whose id
            // no longer exists; otherwise the method returns true.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                string sql = "";
                // An Id above zero updates that row, while zero or a negative value inserts a new
                // row. With Id 0 the INSERT runs and the database assigns the id, but obj.Id stays
                // 0 because the new id is not read back.
                if (obj.Id > 0)
                {
                    sql = "UPDATE ControllerRele SET name = @name, port = @port, bits_per_second = @bits_per_second WHERE id = @id";
                }
                else
                {
                    sql = "INSERT INTO ControllerRele(name, port, bits_per_second) VALUES (@name, @port, @bits_per_second)";
                }

                SQLiteCommand command = new SQLiteCommand(sql, cnx);
                // @id is bound for both statements even though the INSERT text does not use it.
                // Neither statement touches the reader columns, so an update keeps the readers
                // already linked.
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.Parameters.Add(new SQLiteParameter("@name", obj.Name));
                command.Parameters.Add(new SQLiteParameter("@port", obj.Port));
                command.Parameters.Add(new SQLiteParameter("@bits_per_second", obj.BitsPerSecond));
                command.CommandType = CommandType.Text;
                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        /// <summary>
        /// Método que se encarga de actualizar el serial del lector de huellas
        /// </summary>
        /// <param name="obj">objeto controlador</param>
        public bool UpdateFingerprintReaderSerial(ControllerRele obj)
        {
            // Changes only the fingerprint column of the row with obj.Id; a controller that was
            // never saved matches no row, and the result is false.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();
                SQLiteCommand command = new SQLiteCommand("UPDATE ControllerRele SET fingerprint_reader_serial = @fingerprint_reader_serial WHERE id = @id", cnx);
                // A null or empty serial is stored as NULL rather than as an empty string, so the
                // controller stops matching in GetControllerByFingerprintReaderSerial, since NULL
                // never equals a bound value.
                if (string.IsNullOrEmpty(obj.FingerprintReaderSerial))
                {
                    command.Parameters.AddWithValue("fingerprint_reader_serial", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("fingerprint_reader_serial", obj.FingerprintReaderSerial);
                }
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.CommandType = CommandType.Text;
                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        /// <summary>
        /// Método que se encarga de actualizar el VID y PID del lector de códigos de barras
        /// </summary>
        /// <param name="obj">objeto controlador</param>
        public bool UpdateBarcodeReaderVIDPID(ControllerRele obj)
        {
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();
                SQLiteCommand command = new SQLiteCommand("UPDATE ControllerRele SET barcode_reader_vid = @barcode_reader_vid, barcode_reader_pid = @barcode_reader_pid WHERE id = @id", cnx);
                // Both columns are cleared to NULL only when VID and PID are both null or empty.
                // If just one is empty, both are bound as given: VID "0001" with PID "" stores an
                // empty PID, and GetAnyControllerByPIDVID then still treats the row as assigned.
                if (string.IsNullOrEmpty(obj.BarcodeReaderVID) && string.IsNullOrEmpty(obj.BarcodeReaderPID))
                {
                    command.Parameters.AddWithValue("barcode_reader_vid", DBNull.Value);
                    command.Parameters.AddWithValue("barcode_reader_pid", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("barcode_reader_vid", obj.BarcodeReaderVID);
                    command.Parameters.AddWithValue("barcode_reader_pid", obj.BarcodeReaderPID);
                }
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.CommandType = CommandType.Text;
                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        /// <summary>
        /// Método que se encarga de actualizar el VID y PID del lector de códigos de barras
        /// </summary>
        /// <param name="obj">objeto controlador</param>
        public bool UpdateCodebarReaderPIDVID(ControllerRele obj)
        {
            // Runs the same UPDATE with the same clearing rule as UpdateBarcodeReaderVIDPID, so
            // for the same input both methods leave the row in the same state.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();
                SQLiteCommand command = new SQLiteCommand("UPDATE ControllerRele SET barcode_reader_vid = @barcode_reader_vid, barcode_reader_pid = @barcode_reader_pid WHERE id = @id", cnx);
                if (string.IsNullOrEmpty(obj.BarcodeReaderVID) && string.IsNullOrEmpty(obj.BarcodeReaderPID))
                {
                    command.Parameters.AddWithValue("barcode_reader_vid", DBNull.Value);
                    command.Parameters.AddWithValue("barcode_reader_pid", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("barcode_reader_vid", obj.BarcodeReaderVID);
                    command.Parameters.AddWithValue("barcode_reader_pid", obj.BarcodeReaderPID);
                }
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.CommandType = CommandType.Text;
                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        /// <summary>
        /// Método que se encarga de actualizar el nombre y la IP del lector facial
        /// </summary>
        /// <param name="obj">objeto controlador</param>
        public bool UpdateFaceReaderIpAddress(ControllerRele obj)
        {
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();
                SQLiteCommand command = new SQLiteCommand("UPDATE ControllerRele SET face_reader_name = @face_reader_name, face_reader_ip_address = @face_reader_ip_address WHERE id = @id", cnx);
                // Name and IP are cleared together only when both are null or empty; once the IP
                // is NULL, GetControllerByFaceReaderIp can no longer return this controller.
                if (string.IsNullOrEmpty(obj.FaceReaderName) && string.IsNullOrEmpty(obj.FaceReaderIpAddress))
                {
                    command.Parameters.AddWithValue("face_reader_name", DBNull.Value);
                    command.Parameters.AddWithValue("face_reader_ip_address", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("face_reader_name", obj.FaceReaderName);
                    command.Parameters.AddWithValue("face_reader_ip_address", obj.FaceReaderIpAddress);
                }
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.CommandType = CommandType.Text;
                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        /// <summary>
        /// Método que se encarga de eliminar un controlador
        /// </summary>
        /// <param name="obj">objeto controlador</param>
        public bool Delete(ControllerRele obj)
        {
            // Only obj.Id is used; the result is true when a row was removed and false when no row
            // had that id.
            var error = true;
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                SQLiteCommand command = new SQLiteCommand("DELETE FROM ControllerRele WHERE id = @id", cnx);
                command.Parameters.Add(new SQLiteParameter("@id", obj.Id));
                command.CommandType = CommandType.Text;

                if (command.ExecuteNonQuery() < 1) error = false;
            }
            return error;
        }

        /// <summary>
        /// Metodo que se encarga de buscar el controlador por el serial del lector de huellas
        /// </summary>
        public ControllerRele GetControllerByFingerprintReaderSerial(string fingerprintReaderSerial)
        {
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                // Matches the serial exactly and builds an object from the first row read; with
                // several matches the choice is left to SQLite, because the query has no ORDER BY.
                // The id and bits_per_second columns must hold integer text, otherwise int.Parse
                // throws FormatException, and a NULL column, read as an empty string, causes that
                // too.
                using (var cmd = new SQLiteCommand("SELECT * FROM ControllerRele WHERE fingerprint_reader_serial = @fingerprint_reader_serial", cnx))
                {
                    cmd.Parameters.AddWithValue("@fingerprint_reader_serial", fingerprintReaderSerial);
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read() == true)
                        {
                            return new ControllerRele
                            {
                                Id = int.Parse(dr["id"].ToString()),
                                Name = dr["name"].ToString(),
                                Port = dr["port"].ToString(),
                                BitsPerSecond = int.Parse(dr["bits_per_second"].ToString()),
                                FingerprintReaderSerial = dr["fingerprint_reader_serial"].ToString(),
                            };
                        }
                    }
                }
            }
            // Reached when no row has that serial.
            return null;
        }

        /// <summary>
        /// Metodo que se encarga de buscar el controlador por el VID y PID del lector de códigos de barras
        /// </summary>
        public ControllerRele GetControllerByVIDPID(string VID, string PID)
        {
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                // VID and PID must both match. The result carries only id, name, port and speed,
                // so its reader properties stay null even though the row holds them.
                using (var cmd = new SQLiteCommand("SELECT * FROM ControllerRele WHERE barcode_reader_vid = @barcode_reader_vid AND barcode_reader_pid = @barcode_reader_pid", cnx))
                {
                    cmd.Parameters.AddWithValue("@barcode_reader_vid", VID);
                    cmd.Parameters.AddWithValue("@barcode_reader_pid", PID);
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read() == true)
                        {
                            return new ControllerRele
                            {
                                Id = int.Parse(dr["id"].ToString()),
                                Name = dr["name"].ToString(),
                                Port = dr["port"].ToString(),
                                BitsPerSecond = int.Parse(dr["bits_per_second"].ToString())
                            };
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Metodo que se encarga de buscar el controlador por la IP del lector facial
        /// </summary>
        public ControllerRele GetControllerByFaceReaderIp(string IpAddress)
        {
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                // Works like the VID/PID lookup but is keyed on the face reader IP; the face
                // reader name and the other reader columns are not copied into the result.
                using (var cmd = new SQLiteCommand("SELECT * FROM ControllerRele WHERE face_reader_ip_address = @face_reader_ip_address", cnx))
                {
                    cmd.Parameters.AddWithValue("@face_reader_ip_address", IpAddress);
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read() == true)
                        {
                            return new ControllerRele
                            {
                                Id = int.Parse(dr["id"].ToString()),
                                Name = dr["name"].ToString(),
                                Port = dr["port"].ToString(),
                                BitsPerSecond = int.Parse(dr["bits_per_second"].ToString())
                            };
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Metodo que se encarga de buscar algún controlador con lector de códigos de barras asignado
        /// </summary>
        public ControllerRele GetAnyControllerByPIDVID()
        {
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                // Returns the first controller whose VID and PID are both non-NULL, so an empty
                // string counts as assigned here. Only Id is filled in, so port and speed must be
                // read from the full row, for example through ControllerReleList.
                using (var cmd = new SQLiteCommand("SELECT * FROM ControllerRele WHERE barcode_reader_vid IS NOT NULL AND barcode_reader_pid IS NOT NULL", cnx))
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read() == true)
                        {
                            return new ControllerRele
                            {
                                Id = int.Parse(dr["id"].ToString()),
                            };
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Abre el torniquete: envía la secuencia para abrir, espera y envía la secuencia para cerrar por el
        /// puerto serie de la controladora.
        /// </summary>
        public async Task OpenTurnstileAsync(ControllerRele controller_rele, int delayMs = 1000, CancellationToken ct = default)
        {
            // Opens the controller's stored port at its stored speed with 8 data bits, no parity
            // and one stop bit. Open throws if the port is unknown or already in use, and then
            // nothing is written. The using block closes the port after both writes or on any
            // exception.
            using (var sp = new SerialPort(controller_rele.Port, controller_rele.BitsPerSecond, Parity.None, 8, StopBits.One))
            {
                sp.Handshake = Handshake.None;
                // A Write that cannot finish within 1000 ms throws TimeoutException instead of
                // blocking; no reads are made, so ReadTimeout has no effect here.
                sp.ReadTimeout = 1000;
                sp.WriteTimeout = 1000;

                sp.Open();

                // Secuencia para ABRIR
                byte[] openSeq = { 0xA0, 0x01, 0x01, 0xA2 };
                // Written immediately, and the port stays open for delayMs, 1000 ms by default,
                // before the second sequence follows on the same port.
                sp.Write(openSeq, 0, openSeq.Length);

                // Espera (no bloquea el thread de UI)
                await Task.Delay(delayMs, ct);

                // Secuencia para CERRAR
                byte[] closeSeq = { 0xA0, 0x01, 0x00, 0xA1 };
                // If ct is cancelled during the delay, Task.Delay throws TaskCanceledException, so
                // this write is skipped and the port closes after sending only the first sequence.
                sp.Write(closeSeq, 0, closeSeq.Length);
            }
        }

        /// <summary>
        /// Metodo que se encarga de listar los controladores
        /// </summary>
        public List<ControllerRele> ControllerReleList()
        {
            // Maps every column of every row, and an empty table gives an empty list, never null.
            // A reader column stored as NULL comes back as an empty string, which is the value the
            // Update methods turn back into NULL if it is saved again.
            List<ControllerRele> lista = new List<ControllerRele>();
            using (var cnx = new SQLiteConnection(connectionString))
            {
                cnx.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM ControllerRele", cnx);
                cmd.CommandType = CommandType.Text;

                using (var dr = cmd.ExecuteReader())
                    while (dr.Read() == true)
                    {
                        lista.Add(new ControllerRele
                        {
                            Id = int.Parse(dr["id"].ToString()),
                            Name = dr["name"].ToString(),
                            Port = dr["port"].ToString(),
                            BitsPerSecond = int.Parse(dr["bits_per_second"].ToString()),
                            FingerprintReaderSerial = dr["fingerprint_reader_serial"].ToString(),
                            BarcodeReaderVID = dr["barcode_reader_vid"].ToString(),
                            BarcodeReaderPID = dr["barcode_reader_pid"].ToString(),
                            FaceReaderName = dr["face_reader_name"].ToString(),
                            FaceReaderIpAddress = dr["face_reader_ip_address"].ToString()
                        });
                    }
            }
            return lista;
        }
        #endregion

    }
}
