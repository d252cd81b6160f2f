/*
 * Inserts, lists and deletes person records in a SQLite User table, each holding a uuid, a
 * username, first and last names, a base64 fingerprint and a user type. Each method opens its own
 * connection from the "cadena" connection string, runs one statement and closes the connection, so
 * no state is shared between calls. No method updates an existing row.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using DraleNor.Admin.Model;

namespace DraleNor.Admin.Logic
{
    public class UserLogic
    {
        /// <summary>
        /// Read once per process, before first use; every method opens a fresh connection with it.
        /// </summary>
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;
        private static UserLogic _instance = null;

        /// <summary>
        /// Created on first access and then reused; the public constructor still allows separate
        /// instances, which behave the same because every field is static.
        /// </summary>
        public static UserLogic Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UserLogic();
                }
                return _instance;
            }
        }

        public UserLogic()
        {
              
        }

        /// <summary>
        /// Always inserts and never checks for an existing row; obj.Id is neither bound nor set
        /// afterwards, so the caller's object does not learn the new row's id. Returns false when
        /// no row was inserted.
        /// </summary>
        public Boolean Save(User obj)
        {
            Boolean rspta = true;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO User(uuid, username, first_name, last_name, fingerprint_base64, user_type) VALUES (@uuid, @username, @first_name, @last_name, @fingerprint_base64, @user_type)", conn);
                
                cmd.Parameters.Add(new SQLiteParameter("uuid", obj.UUID));
                cmd.Parameters.Add(new SQLiteParameter("username", obj.Username));
                cmd.Parameters.Add(new SQLiteParameter("first_name", obj.FirstName));
                cmd.Parameters.Add(new SQLiteParameter("last_name", obj.LastName));
                cmd.Parameters.Add(new SQLiteParameter("fingerprint_base64", obj.FingerprintBase64));
                cmd.Parameters.Add(new SQLiteParameter("user_type", obj.UserType));
                cmd.CommandType = System.Data.CommandType.Text;

                if (cmd.ExecuteNonQuery() < 1)
                {
                    rspta = false;
                }
            }

            return rspta;
        }

        /// <summary>
        /// Every column except id is read back as text, so UserType stays a string, and a NULL
        /// column comes back as an empty string through DBNull's ToString.
        /// </summary>
        public List<User> UserList()
        {
            List<User> list = new List<User>();

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM User", conn);
                cmd.CommandType = System.Data.CommandType.Text;

                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // id is parsed from its text form into an int.
                        list.Add(new User()
                        {
                            Id = int.Parse(dr["id"].ToString()),
                            UUID = dr["uuid"].ToString(),
                            Username = dr["username"].ToString(),
                            FirstName = dr["first_name"].ToString(),
                            LastName = dr["last_name"].ToString(),
                            FingerprintBase64 = dr["fingerprint_base64"].ToString(),
                            UserType = dr["user_type"].ToString()
                        });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Matches on Id alone; returns false when no row has that Id, which includes an object
        /// never read back from UserList, whose Id Save leaves unset.
        /// </summary>
        public Boolean Delete(User obj)
        {
            Boolean rspta = true;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM User WHERE id = @id", conn);
                cmd.Parameters.Add(new SQLiteParameter("id", obj.Id));
                cmd.CommandType = System.Data.CommandType.Text;

                if (cmd.ExecuteNonQuery() < 1)
                {
                    rspta = false;
                }
            }

            return rspta;
        }
    }
}
