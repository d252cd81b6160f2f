/*
 * Stores administrator accounts in a SQLite UserAdmin table and checks their logins, keeping
 * passwords as salted PBKDF2 hashes. Each public method opens its own connection from the "cadena"
 * connection string and closes it before returning, so calls share no open connection. Save hashes
 * whatever password it is given, and Login reads the stored values back and recomputes them
 * through VerifyPassword. HashPlainPasswords lists the accounts and saves again any whose stored
 * password lacks the prefix, so those accounts can only log in after it has run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;
using DraleNor.Admin.Model;

namespace DraleNor.Admin.Logic
{
    public class UserAdminLogic
    {
        private static UserAdminLogic _instance = null;
        /// <summary>
        /// Read once per process, before first use; every method opens a fresh connection with it.
        /// </summary>
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;
        // Marca una contraseña guardada como hash PBKDF2 con sal; sin ella, la contraseña sigue en texto plano.
        private const string HashPrefix = "PBKDF2$";

        /// <summary>
        /// Created on first access and then reused; the public constructor still allows separate
        /// instances, which behave the same because every field is static.
        /// </summary>
        public static UserAdminLogic Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UserAdminLogic();
                }
                return _instance;
            }
        }

        public UserAdminLogic()
        {
              
        }

        /// <summary>
        /// An Id above zero updates that row, otherwise a new row is inserted; returns false when
        /// no row was affected, e.g. updating an Id that no longer exists.
        /// </summary>
        public Boolean Save(UserAdmin obj)
        {
            Boolean rspta = true;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                string query = "";

                if (obj.Id > 0)
                {
                    // On update an empty password leaves the stored hash untouched, so only the
                    // username changes; insert makes no such check and stores the hash of an empty
                    // string.
                    if (obj.Password != "")
                    {
                        query = "UPDATE UserAdmin SET username=@username, password=@password WHERE id = @id";
                    } else
                    {
                        query = "UPDATE UserAdmin SET username=@username WHERE id = @id";
                    }
                } else
                {
                    query = "INSERT INTO UserAdmin(username, password) VALUES (@username, @password)";
                }
                
                SQLiteCommand cmd = new SQLiteCommand(query, conn);
                cmd.Parameters.Add(new SQLiteParameter("id", obj.Id));
                cmd.Parameters.Add(new SQLiteParameter("username", obj.Username));
                // A fresh random salt is drawn on each call, even when the statement has no
                // @password, so saving the same password twice gives different stored strings.
                cmd.Parameters.Add(new SQLiteParameter("password", HashPassword(obj.Password)));
                cmd.CommandType = System.Data.CommandType.Text;

                if (cmd.ExecuteNonQuery() < 1)
                {
                    rspta = false;
                }
            }

            return rspta;
        }

        /// <summary>
        /// True only when exactly one row with this username holds a hash matching the given
        /// password; a missing user, a wrong password, a plain-text stored value or two matching
        /// duplicate rows all give false.
        /// </summary>
        public Boolean Login(UserAdmin obj)
        {
            bool rspta = false;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand("SELECT password FROM UserAdmin WHERE username=@username", conn))
                {
                    cmd.Parameters.AddWithValue("@username", obj.Username);

                    int found = 0;
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Plain-text rows fail VerifyPassword, so they never count here.
                            if (VerifyPassword(obj.Password, dr["password"].ToString())) found++;
                        }
                    }

                    if (found == 1) // Usuario encontrado
                    {
                        rspta = true;
                    }
                }
            }

            return rspta;
        }

        /// <summary>
        /// Refuses when the table holds one row or none, so the last administrator cannot be
        /// removed; the count ignores whether obj.Id exists, so with two rows an unknown Id reaches
        /// the delete and returns false.
        /// </summary>
        public Boolean Delete(UserAdmin obj)
        {
            Boolean rspta = true;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                // SQLite returns COUNT(*) as a 64-bit integer, hence the Int64 cast below.
                var cant = new SQLiteCommand("SELECT COUNT(*) FROM UserAdmin", conn).ExecuteScalar();
                if ( (Int64)cant <= 1 )
                {
                    rspta = false;
                    // Returning inside the using block still disposes the connection.
                    return rspta;
                }

                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM UserAdmin WHERE id = @id", conn);
                cmd.Parameters.Add(new SQLiteParameter("id", obj.Id));
                cmd.CommandType = System.Data.CommandType.Text;

                if (cmd.ExecuteNonQuery() < 1)
                {
                    rspta = false;
                }
            }

            return rspta;
        }

        /// <summary>
        /// Each item carries the stored password form, a hash or leftover plain text, not a usable
        /// password.
        /// </summary>
        public List<UserAdmin> UserAdminList()
        {
            List<UserAdmin> list = new List<UserAdmin>();

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM UserAdmin", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A NULL text column becomes an empty string through DBNull's ToString.
                        list.Add(new UserAdmin()
                        {
                            Id = int.Parse(dr["id"].ToString()),
                            Username = dr["username"].ToString(),
                            Password = dr["password"].ToString()
                        });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Guarda como hash las contraseñas que siguen en texto plano: la del primer administrador
        /// de schema.sql y las de una base de datos anterior.
        /// </summary>
        public void HashPlainPasswords()
        {
            // Prefixed rows are already hashed, so once every password is converted, further calls
            // change nothing.
            foreach (UserAdmin user in UserAdminList().Where(u => u.Password != "" && !u.Password.StartsWith(HashPrefix)))
            {
                // With Id above zero and a non-empty Password, Save takes the update that rewrites
                // the password, hashing the plain text read from the table.
                Save(user);
            }
        }

        /// <summary>
        /// La forma guardada: el prefijo y, en base64, una sal aleatoria seguida del hash PBKDF2
        /// (SHA-256) de la contraseña.
        /// </summary>
        private static string HashPassword(string password, byte[] salt = null)
        {
            // Verification passes in the stored salt; only new hashes draw a fresh 16-byte salt.
            if (salt == null)
            {
                salt = new byte[16];
                using (var random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(salt);
                }
            }

            // Changing the 100000 iterations, SHA-256 or the 32-byte length below makes every
            // existing hash fail verification.
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
            {
                // 16 salt bytes plus 32 hash bytes make 48 bytes, which encode to 64 base64
                // characters, so a stored value is 71 characters with the prefix.
                return HashPrefix + Convert.ToBase64String(salt.Concat(pbkdf2.GetBytes(32)).ToArray());
            }
        }

        /// <summary>
        /// Recomputes the hash with the salt recovered from the stored value and compares the whole
        /// strings.
        /// </summary>
        private static bool VerifyPassword(string password, string stored)
        {
            // Values without the prefix, including leftover plain text, never verify.
            if (!stored.StartsWith(HashPrefix))
                return false;

            // The first 16 decoded bytes are the salt written by HashPassword; the remaining 32
            // are only compared inside the rebuilt string.
            byte[] salt = Convert.FromBase64String(stored.Substring(HashPrefix.Length)).Take(16).ToArray();
            return HashPassword(password, salt) == stored;
        }
    }
}
