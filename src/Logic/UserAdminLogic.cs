using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using DraleNor.Admin.Model;

namespace DraleNor.Admin.Logic
{
    public class UserAdminLogic
    {
        private static UserAdminLogic _instance = null;
        private static string connectionString = ConfigurationManager.ConnectionStrings["cadena"].ConnectionString;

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

        public Boolean Save(UserAdmin obj)
        {
            Boolean rspta = true;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                string query = "";

                if (obj.Id > 0)
                {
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
                cmd.Parameters.Add(new SQLiteParameter("password", obj.Password));
                cmd.CommandType = System.Data.CommandType.Text;

                if (cmd.ExecuteNonQuery() < 1)
                {
                    rspta = false;
                }
            }

            return rspta;
        }

        public Boolean Login(UserAdmin obj)
        {
            bool rspta = false;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(1) FROM UserAdmin WHERE username=@username AND password=@password", conn))
                {
                    cmd.Parameters.AddWithValue("@username", obj.Username);
                    cmd.Parameters.AddWithValue("@password", obj.Password);

                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 1) // Usuario encontrado
                    {
                        rspta = true;
                    }
                }
            }

            return rspta;
        }

        public Boolean Delete(UserAdmin obj)
        {
            Boolean rspta = true;

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                var cant = new SQLiteCommand("SELECT COUNT(*) FROM UserAdmin", conn).ExecuteScalar();
                if ( (Int64)cant <= 1 )
                {
                    rspta = false;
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
    }
}
