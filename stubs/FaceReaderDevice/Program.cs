// Stand-in face reader device (not the vendor's firmware): plays one face reader on 127.0.0.1 for the
// face reader SDK stand-in in stubs/zkemkeeper, in that library's line protocol. It holds its users in
// memory and checks the communication key.
//   mono FaceReaderDevice.exe [--port 4370] [--key 0]      (port 0 takes a free port)
// Console commands:
//   users            lists the users held
//   face <enroll>    gives the user a face
//   att <enroll>     reports a verified face attendance of the user to the clients registered for events
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FaceReaderDevice
{
    internal class User
    {
        public string EnrollNumber, Name, Password, Privilege, Enabled, Face;
    }

    internal static class Program
    {
        private const char Separator = '\u001f';
        private const char RecordSeparator = '\u001e';
        // Error codes answered with ERR.
        private const string KeyRefused = "-2", NotConnected = "-3", NoSuchUser = "-4", NoFace = "-5", Unknown = "-6";

        /// <summary>
        /// Users live only in this dictionary, so every user is gone when the process ends; a real
        /// face reader keeps its users across a restart.
        /// </summary>
        private static readonly Dictionary<string, User> Users = new Dictionary<string, User>();
        private static readonly List<StreamWriter> EventClients = new List<StreamWriter>();
        private static string _key = "0";

        private static void Main(string[] args)
        {
            int port = 4370;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--key") _key = args[i + 1];
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(new[] { ' ' }, 2);
                lock (Users)
                    Console.WriteLine(Command(words[0], words.Length > 1 ? words[1].Trim() : ""));
            }
            // Without a console the device goes on serving its clients.
            Thread.Sleep(Timeout.Infinite);
        }

        private static string Command(string command, string enroll)
        {
            if (command == "users")
                return string.Join("\n", Users.Values.Select(u => $"{u.EnrollNumber}\t{u.Name}\tface: {(u.Face == null ? "no" : "yes")}"));
            if (command != "face" && command != "att")
                return "commands: users | face <enroll> | att <enroll>";
            if (!Users.TryGetValue(enroll, out var user))
                return "no user " + enroll;
            if (command == "face")
            {
                // A random value takes the place of a face here; a real face reader gets a face by
                // capturing it at the device during enrollment, not from a console command.
                user.Face = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
                return "face given to " + enroll;
            }
            if (user.Face == null)
                return "user " + enroll + " has no face";

            var now = DateTime.Now;
            var fields = new object[] { "EVENT", "ATT", enroll, 0, 1, 15, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, 0 };
            string line = string.Join(Separator.ToString(), fields);
            lock (EventClients)
            {
                foreach (var client in EventClients)
                {
                    try { client.WriteLine(line); } catch (IOException) { }
                }
                return $"attendance of {enroll} sent to {EventClients.Count} client(s)";
            }
        }

        private static void Serve(TcpClient client)
        {
            bool connected = false;
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.UTF8);
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var f = line.Split(Separator);
                    string answer;
                    if (f[0] == "CONNECT")
                    {
                        connected = f.Length > 1 && f[1] == _key;
                        answer = connected ? "OK" : "ERR" + Separator + KeyRefused;
                    }
                    else if (!connected)
                        answer = "ERR" + Separator + NotConnected;
                    else
                        lock (Users)
                            answer = Answer(f, writer);
                    lock (EventClients)
                        writer.WriteLine(answer);
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
            lock (EventClients)
                EventClients.Remove(writer);
            client.Close();
        }

        private static string Answer(string[] f, StreamWriter client)
        {
            string ok = "OK", error = "ERR" + Separator;
            switch (f[0])
            {
                case "USERS":
                    return ok + string.Concat(Users.Values.Select(u => Separator + string.Join(RecordSeparator.ToString(),
                        u.EnrollNumber, u.Name, u.Password, u.Privilege, u.Enabled)));
                case "SETUSER":
                    if (!Users.TryGetValue(f[1], out var user))
                        Users[f[1]] = user = new User { EnrollNumber = f[1] };
                    user.Name = f[2];
                    user.Password = f[3];
                    user.Privilege = f[4];
                    user.Enabled = f[5];
                    return ok;
                case "FACE":
                    if (!Users.TryGetValue(f[1], out user)) return error + NoSuchUser;
                    return user.Face == null ? error + NoFace : ok + Separator + user.Face;
                case "DELETE":
                    return Users.Remove(f[1]) ? ok : error + NoSuchUser;
                case "REFRESH":
                    return ok;
                case "REGEVENT":
                    lock (EventClients)
                        if (!EventClients.Contains(client)) EventClients.Add(client);
                    return ok;
                default:
                    return error + Unknown;
            }
        }
    }
}
