// Stand-in for the face reader SDK (not the vendor's library): a client that speaks over TCP to the
// face reader stand-in in stubs/FaceReaderDevice. Each request is one line of fields separated by
// U+001F; the device answers "OK" with fields, or "ERR" with an error code, and sends "EVENT" lines
// to the clients that registered for events.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace zkemkeeper
{
    public class CZKEM
    {
        public const char Separator = '\u001f';
        public const char RecordSeparator = '\u001e';
        private const int NoAnswer = -1;

        private int _commPassword;
        private int _lastError;
        private TcpClient _client;
        private StreamWriter _writer;
        private readonly BlockingCollection<string[]> _answers = new BlockingCollection<string[]>();
        private Queue<string[]> _users = new Queue<string[]>();

        public event _IZKEMEvents_OnAttTransactionExEventHandler OnAttTransactionEx;

        public bool SetCommPassword(int CommKey)
        {
            _commPassword = CommKey;
            return true;
        }

        public bool Connect_Net(string IPAdd, int Portl)
        {
            Disconnect();
            try
            {
                var client = new TcpClient();
                if (!client.ConnectAsync(IPAdd, Portl).Wait(3000))
                {
                    client.Close();
                    _lastError = NoAnswer;
                    return false;
                }
                _client = client;
                var stream = client.GetStream();
                _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                var reader = new StreamReader(stream, Encoding.UTF8);
                new Thread(() => Listen(reader)) { IsBackground = true }.Start();
            }
            catch (Exception)
            {
                _lastError = NoAnswer;
                Disconnect();
                return false;
            }

            if (Request("CONNECT", _commPassword.ToString()) == null)
            {
                Disconnect();
                return false;
            }
            return true;
        }

        public void Disconnect()
        {
            _client?.Close();
            _client = null;
            _writer = null;
        }

        public bool ReadAllUserID(int dwMachineNumber)
        {
            var answer = Request("USERS");
            if (answer == null) return false;
            _users = new Queue<string[]>();
            for (int i = 1; i < answer.Length; i++)
                _users.Enqueue(answer[i].Split(RecordSeparator));
            return true;
        }

        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            dwEnrollNumber = Name = Password = "";
            Privilege = 0;
            Enabled = false;
            if (_users.Count == 0) return false;
            var user = _users.Dequeue();
            dwEnrollNumber = user[0];
            Name = user[1];
            Password = user[2];
            Privilege = int.Parse(user[3]);
            Enabled = user[4] == "1";
            return true;
        }

        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            return Request("SETUSER", dwEnrollNumber, Name, Password, Privilege.ToString(), Enabled ? "1" : "0") != null;
        }

        public bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string TmpData, ref int TmpLength)
        {
            var answer = Request("FACE", dwEnrollNumber, dwFaceIndex.ToString());
            if (answer == null) return false;
            TmpData = answer[1];
            TmpLength = TmpData.Length;
            return true;
        }

        public bool SSR_DeleteEnrollDataExt(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            return Request("DELETE", dwEnrollNumber, dwBackupNumber.ToString()) != null;
        }

        public bool RefreshData(int dwMachineNumber)
        {
            return Request("REFRESH") != null;
        }

        public bool RegEvent(int dwMachineNumber, int EventMask)
        {
            return Request("REGEVENT", EventMask.ToString()) != null;
        }

        public bool GetLastError(ref int dwErrorCode)
        {
            dwErrorCode = _lastError;
            return true;
        }

        /// <summary>
        /// Sends one request and waits for its answer; null when the device refused it (GetLastError
        /// then gives the device's code) or did not answer.
        /// </summary>
        private string[] Request(params string[] fields)
        {
            try
            {
                while (_answers.TryTake(out _)) { }
                _writer.WriteLine(string.Join(Separator.ToString(), fields));
                if (_answers.TryTake(out var answer, 5000))
                {
                    if (answer[0] == "OK") return answer;
                    _lastError = int.Parse(answer[1]);
                    return null;
                }
            }
            catch (Exception)
            {
                // Not connected, or the connection broke.
            }
            _lastError = NoAnswer;
            return null;
        }

        private void Listen(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var fields = line.Split(Separator);
                    if (fields[0] != "EVENT")
                    {
                        _answers.Add(fields);
                        continue;
                    }
                    var n = new int[10];
                    for (int i = 0; i < n.Length; i++) n[i] = int.Parse(fields[i + 3]);
                    OnAttTransactionEx?.Invoke(fields[2], n[0], n[1], n[2], n[3], n[4], n[5], n[6], n[7], n[8], n[9]);
                }
            }
            catch (Exception)
            {
                // The connection was closed.
            }
        }
    }
}
