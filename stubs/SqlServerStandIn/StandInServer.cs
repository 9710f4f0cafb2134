// Stand-in for SQL Server: the loopback listener and one TDS 7.4 session per client connection.
// Logins are checked against the one user and password it was started with; every request is
// handed to SqlEngine, which runs it on that database's SQLite file.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class StandInServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _user;
        private readonly string _password;
        private readonly string _dataDir;

        public StandInServer(int port, string user, string password, string dataDir)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            _listener = new TcpListener(IPAddress.Loopback, port);
            _user = user;
            _password = password;
            _dataDir = dataDir;
            Directory.CreateDirectory(dataDir);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = await _listener.AcceptTcpClientAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => new TdsSession(client, this).Run());
                }
            });
        }

        internal bool Accepts(string user, string password) =>
            string.Equals(user, _user, StringComparison.OrdinalIgnoreCase) && password == _password;

        /// <summary>
        /// Characters other than letters, digits, '_' and '-' are dropped from the database name.
        /// Two databases whose names differ only in those characters therefore share one file,
        /// whereas SQL Server keeps them as separate databases.
        /// </summary>
        internal string DatabaseFile(string database) =>
            Path.Combine(_dataDir, string.Concat(database.Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '-')) + ".db");

        public void Dispose() => _listener.Stop();
    }

    internal sealed class TdsSession
    {
        private const int PacketSize = 4096;
        // Latin1_General_CI_AS: LCID 0x0409, sort id 52, code page 1252.
        internal static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly StandInServer _server;
        private SqlEngine? _engine;
        private long _transaction;

        public TdsSession(TcpClient client, StandInServer server)
        {
            _client = client;
            _stream = client.GetStream();
            _server = server;
        }

        public void Run()
        {
            try
            {
                while (ReadMessage(out var type, out var reset, out var payload))
                {
                    // A reset only rolls back an open transaction here. SQL Server also resets the
                    // rest of the session's state, such as temporary tables and SET options.
                    if (reset && _engine != null && _transaction != 0)
                    {
                        _engine.Execute("ROLLBACK", new());
                        _transaction = 0;
                    }
                    switch (type)
                    {
                        case 0x12: Send(PreLoginResponse()); break;
                        case 0x10: if (!Login(payload)) return; break;
                        case 0x01: Send(Batch(new Reader(payload))); break;
                        case 0x03: Send(Rpc(new Reader(payload))); break;
                        case 0x0E: Send(Transaction(new Reader(payload))); break;
                        // An attention gets only its acknowledging DONE and cancels nothing. Each
                        // earlier request has already run to completion before the next message is
                        // read, whereas SQL Server stops the running request.
                        case 0x06: Send(new Writer().Done(0x0020, 0, 0)); break;
                        default: return;
                    }
                }
            }
            catch (IOException) { }
            finally
            {
                _engine?.Dispose();
                _client.Dispose();
            }
        }

        private bool ReadMessage(out byte type, out bool reset, out byte[] payload)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            type = 0;
            reset = false;
            while (true)
            {
                if (!ReadExactly(header)) { payload = Array.Empty<byte>(); return false; }
                type = header[0];
                reset |= (header[1] & 0x08) != 0;
                var chunk = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExactly(chunk)) { payload = Array.Empty<byte>(); return false; }
                body.Write(chunk);
                if ((header[1] & 0x01) != 0) break;
            }
            payload = body.ToArray();
            return true;
        }

        private bool ReadExactly(byte[] buffer)
        {
            var read = 0;
            while (read < buffer.Length)
            {
                var n = _stream.Read(buffer, read, buffer.Length - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        private void Send(Writer message)
        {
            var data = message.ToArray();
            var offset = 0;
            byte id = 1;
            do
            {
                var size = Math.Min(PacketSize - 8, data.Length - offset);
                var last = offset + size >= data.Length;
                var packet = new byte[size + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                packet[6] = id++;
                Array.Copy(data, offset, packet, 8, size);
                _stream.Write(packet);
                offset += size;
            } while (offset < data.Length);
            _stream.Flush();
        }

        private static Writer PreLoginResponse()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, MARS, terminator, then their data.
            var w = new Writer();
            byte[][] options = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            var offset = tokens.Length * 5 + 1;
            for (var i = 0; i < tokens.Length; i++)
            {
                w.U8(tokens[i]).U16BE(offset).U16BE(options[i].Length);
                offset += options[i].Length;
            }
            w.U8(0xFF);
            foreach (var option in options) w.Bytes(option);
            return w;
        }

        private bool Login(byte[] login)
        {
            string Field(int at)
            {
                int offset = BitConverter.ToUInt16(login, at), chars = BitConverter.ToUInt16(login, at + 2);
                return Encoding.Unicode.GetString(login, offset, chars * 2);
            }
            var user = Field(40);
            int passwordAt = BitConverter.ToUInt16(login, 44), passwordLength = BitConverter.ToUInt16(login, 46) * 2;
            var passwordBytes = new byte[passwordLength];
            for (var i = 0; i < passwordLength; i++)
            {
                var b = login[passwordAt + i] ^ 0xA5;
                passwordBytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            var database = Field(68);
            if (database.Length == 0) database = "master";

            var w = new Writer();
            if (!_server.Accepts(user, Encoding.Unicode.GetString(passwordBytes)))
            {
                Send(w.Error(18456, 14, $"Login failed for user '{user}'.").Done(0x0002, 0, 0));
                return false;
            }
            _engine = new SqlEngine(_server.DatabaseFile(database));
            var name = Encoding.Unicode.GetBytes(database);
            w.U8(0xE3).U16(3 + name.Length).U8(1).U8(database.Length).Bytes(name).U8(0);
            w.U8(0xE3).U16(8).U8(7).U8(5).Bytes(Collation).U8(0);
            var program = Encoding.Unicode.GetBytes("SQL Server stand-in");
            w.U8(0xAD).U16(10 + program.Length).U8(1).Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 })
                .U8(program.Length / 2).Bytes(program).Bytes(new byte[] { 16, 0, 0x07, 0xD0 });
            Send(w.Done(0, 0, 0));
            return true;
        }

        private static void SkipAllHeaders(Reader r) => r.Skip((int)r.U32() - 4);

        private Writer Batch(Reader r)
        {
            SkipAllHeaders(r);
            return Results(r.UnicodeString(r.Remaining / 2), new());
        }

        private Writer Rpc(Reader r)
        {
            SkipAllHeaders(r);
            var nameLength = r.U16();
            var procId = nameLength == 0xFFFF ? r.U16() : -1;
            if (procId == -1) r.UnicodeString(nameLength);
            r.U16();
            var values = new List<(string Name, object? Value)>();
            while (r.Remaining > 0)
            {
                var name = r.UnicodeString(r.U8());
                r.U8();
                values.Add((name, r.TypedValue()));
            }
            if (procId != 10 || values.Count == 0 || values[0].Value is not string sql)
            {
                return new Writer().Error(2812, 16, "Only sp_executesql is supported by the stand-in.").Done(0x0002, 0, 0);
            }
            var parameters = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            foreach (var (name, value) in values.Skip(2)) parameters[name] = value;
            return Results(sql, parameters);
        }

        private Writer Results(string sql, Dictionary<string, object?> parameters)
        {
            var w = new Writer();
            try
            {
                var results = _engine!.Execute(sql, parameters);
                for (var i = 0; i < results.Count; i++)
                {
                    var result = results[i];
                    var more = i < results.Count - 1 ? 0x0001 : 0;
                    if (result.Columns != null) w.Rows(result);
                    w.Done((result.Count >= 0 ? 0x0010 : 0) | more, result.Command, Math.Max(result.Count, 0));
                }
                if (results.Count == 0) w.Done(0, 0, 0);
            }
            catch (Exception e)
            {
                // Every failure goes out with severity 16, and a failure that is not a
                // SqlEngineException goes out as number 50000. SQL Server reports each error's own
                // number and severity.
                w = new Writer().Error((e as SqlEngineException)?.Number ?? 50000, 16, e.Message).Done(0x0002, 0, 0);
            }
            return w;
        }

        private Writer Transaction(Reader r)
        {
            SkipAllHeaders(r);
            var request = r.U16();
            var w = new Writer();
            var old = BitConverter.GetBytes(_transaction);
            try
            {
                switch (request)
                {
                    case 5:
                        _engine!.Execute("BEGIN IMMEDIATE", new());
                        _transaction = Random.Shared.NextInt64(1, long.MaxValue);
                        w.U8(0xE3).U16(11).U8(8).U8(8).Bytes(BitConverter.GetBytes(_transaction)).U8(0);
                        break;
                    case 7:
                    case 8:
                        _engine!.Execute(request == 7 ? "COMMIT" : "ROLLBACK", new());
                        _transaction = 0;
                        w.U8(0xE3).U16(11).U8((byte)(request == 7 ? 9 : 10)).U8(0).U8(8).Bytes(old);
                        break;
                    default:
                        return w.Error(3902, 16, "Transaction request not supported by the stand-in.").Done(0x0002, 0, 0);
                }
            }
            catch (SqlEngineException e)
            {
                return w.Error(e.Number, 16, e.Message).Done(0x0002, 0, 0);
            }
            return w.Done(0, 0, 0);
        }
    }
}
