// A stand-in for SQL Server, for this project's tests and example: SQL Server can't be had here.
// It speaks just enough TDS (7.4, unencrypted) for SqlClient, accepts any login, and hands each
// stored-procedure call (a TDS RPC request) to PostgreSQL as a call of the function of the same
// name. That function returns SETOF refcursor; each cursor goes back as one result set.
// Usage: SqlServer [port] [PostgreSQL connection string]
//   (defaults: env SQLSERVER_PORT, else 14330; env PG_CONNECTION, else the string below)
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

var port = int.Parse(args.Length > 0 ? args[0] : Env("SQLSERVER_PORT") ?? "14330");
var pg = args.Length > 1 ? args[1] : Env("PG_CONNECTION") ?? "Host=/var/run/postgresql;Database=backend;Username=postgres";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, pg).Run()) { IsBackground = true }.Start();
}

static string? Env(string name) => Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : null;

// One client connection, served on its own thread with its own PostgreSQL connection.
sealed class Session(TcpClient client, string pg)
{
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly NetworkStream net = client.GetStream();
    NpgsqlConnection? db;

    public void Run()
    {
        try
        {
            while (ReadMessage() is { } m)
                Send(m.Type switch
                {
                    0x12 => [0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02], // PRELOGIN: VERSION, ENCRYPTION not supported
                    0x10 => LoginAnswer(),
                    0x03 => Rpc(m.Body),
                    0x06 => Done(0x20),  // ATTENTION: acknowledged (nothing runs in the background)
                    _ => Done(0),        // SQL batch and anything else: nothing is run
                });
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { } // client went away
        catch (Exception e) { Console.Error.WriteLine($"Connection dropped: {e}"); }
        finally { db?.Dispose(); client.Dispose(); }
    }

    // A message: the packets up to the one with the end-of-message bit (0x01), headers stripped.
    (byte Type, byte[] Body)? ReadMessage()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (net.ReadAtLeast(header, 8, throwOnEndOfStream: false) < 8) return null;
            var part = new byte[(header[2] << 8 | header[3]) - 8];
            net.ReadExactly(part);
            body.Write(part);
            if ((header[1] & 0x01) != 0) return (header[0], body.ToArray());
        }
    }

    // A reply (type 0x04, tabular result) in packets of at most 4096 bytes.
    void Send(byte[] message)
    {
        byte id = 1;
        for (int offset = 0; offset == 0 || offset < message.Length; id++)
        {
            int n = Math.Min(4096 - 8, message.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n == message.Length ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id;
            Array.Copy(message, offset, packet, 8, n);
            net.Write(packet);
            offset += n;
        }
    }

    static byte[] Done(ushort status)
    {
        var w = new TdsWriter();
        w.Done(0xFD, status, 0, 0);
        return w.ToArray();
    }

    // Any login is accepted: collation ENVCHANGE (SqlClient needs it for string parameters), LOGINACK, DONE.
    static byte[] LoginAnswer()
    {
        var w = new TdsWriter();
        w.Token(0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
        w.Token(0xAD, t => { t.Write((byte)1); t.Write([0x74, 0x00, 0x00, 0x04]); t.BVarchar("SQL Server stand-in"); t.Write([15, 0, 0, 0]); });
        w.Done(0xFD, 0, 0, 0);
        return w.ToArray();
    }

    // RPC request: ALL_HEADERS, procedure name, option flags, then the parameters.
    byte[] Rpc(byte[] body)
    {
        var w = new TdsWriter();
        ushort status = 0;
        string proc = "";
        try
        {
            var r = new BinaryReader(new MemoryStream(body));
            r.BaseStream.Position = r.ReadUInt32(); // ALL_HEADERS' total length counts itself
            int nameLength = r.ReadUInt16();
            if (nameLength == 0xFFFF) throw new NotSupportedException($"Procedure id {r.ReadUInt16()}: only calls by name are supported");
            proc = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16(); // option flags
            var arguments = new List<(string Name, string? Value)>();
            while (r.BaseStream.Position < body.Length)
            {
                var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                var flags = r.ReadByte();
                var value = ReadValue(r);
                if ((flags & 0x02) == 0) // 0x02: the default value is wanted, so the argument is left out
                    arguments.Add((name.TrimStart('@').ToLowerInvariant(), value));
            }
            Call(proc, arguments, w);
        }
        catch (Exception e)
        {
            w = new TdsWriter();
            status = 0x0002;
            var message = e is PostgresException p ? p.MessageText : e.Message;
            w.Token(0xAA, t =>
            {
                t.Write(50000); t.Write((byte)1); t.Write((byte)16);
                t.UsVarchar(message.Length > 4000 ? message[..4000] : message);
                t.BVarchar("SQLSERVER-STANDIN");
                t.BVarchar(proc.Length > 128 ? proc[..128] : proc);
                t.Write(1);
            });
        }
        w.Write((byte)0x79); w.Write(0);   // RETURNSTATUS 0
        w.Done(0xFE, status, 0xE0, 0);      // DONEPROC, final
        return w.ToArray();
    }

    // A parameter's TYPE_INFO and value, as invariant text for PostgreSQL to convert (null: NULL).
    static string? ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0xE7 or 0xA7 or 0xEF or 0xAF: // nvarchar, varchar, nchar, char
            {
                int max = r.ReadUInt16();
                r.ReadBytes(5); // collation
                var encoding = type is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.Latin1;
                if (max != 0xFFFF)
                {
                    int length = r.ReadUInt16();
                    return length == 0xFFFF ? null : encoding.GetString(r.ReadBytes(length));
                }
                if (r.ReadUInt64() == ulong.MaxValue) return null; // PLP: total length, then chunks, then 0
                var data = new MemoryStream();
                for (uint chunk; (chunk = r.ReadUInt32()) != 0;) data.Write(r.ReadBytes((int)chunk));
                return encoding.GetString(data.ToArray());
            }
            case 0x26 or 0x68 or 0x6D or 0x6F: // INTN, BITN, FLTN, DATETIMEN
            {
                r.ReadByte(); // max length
                int length = r.ReadByte();
                if (length == 0) return null;
                return (type, length) switch
                {
                    (0x26, 1) => r.ReadByte().ToString(Inv),
                    (0x26, 2) => r.ReadInt16().ToString(Inv),
                    (0x26, 4) => r.ReadInt32().ToString(Inv),
                    (0x26, 8) => r.ReadInt64().ToString(Inv),
                    (0x68, 1) => r.ReadByte() != 0 ? "1" : "0",
                    (0x6D, 4) => r.ReadSingle().ToString(Inv),
                    (0x6D, 8) => r.ReadDouble().ToString(Inv),
                    (0x6F, 4) => new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16()).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
                    (0x6F, 8) => new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddTicks(r.ReadUInt32() * 100_000L / 3).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
                    _ => throw new NotSupportedException($"Parameter type 0x{type:X2} of length {length} is not supported"),
                };
            }
            case 0x6A or 0x6C: // DECIMALN, NUMERICN: sign byte (1 = positive), then the unsigned integer, little-endian
            {
                r.ReadBytes(2); // max length, precision
                int scale = r.ReadByte(), length = r.ReadByte();
                if (length == 0) return null;
                bool negative = r.ReadByte() == 0;
                var digits = new BigInteger(r.ReadBytes(length - 1), isUnsigned: true).ToString(Inv).PadLeft(scale + 1, '0');
                return (negative ? "-" : "") + (scale == 0 ? digits : digits.Insert(digits.Length - scale, "."));
            }
            case 0x2A: // DATETIME2N: time in units of 10^-scale s, then 3 bytes of days since 0001-01-01
            {
                int scale = r.ReadByte(), length = r.ReadByte();
                if (length == 0) return null;
                var bytes = r.ReadBytes(length);
                long time = 0;
                for (int i = length - 4; i >= 0; i--) time = time << 8 | bytes[i];
                int days = bytes[^3] | bytes[^2] << 8 | bytes[^1] << 16;
                return DateTime.MinValue.AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale)).ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv);
            }
            default:
                throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported");
        }
    }

    // SELECT * FROM "proc"("name" => $1, ...) in a transaction; each cursor it returns, fetched in full, is a result set.
    void Call(string proc, List<(string Name, string? Value)> arguments, TdsWriter w)
    {
        if (db is not { State: ConnectionState.Open })
        {
            db?.Dispose();
            db = new NpgsqlConnection(pg);
            db.Open();
        }
        using var transaction = db.BeginTransaction();
        var cursors = new List<string>();
        var sql = $"SELECT * FROM {Quote(proc)}({string.Join(", ", arguments.Select((a, i) => $"{Quote(a.Name)} => ${i + 1}"))})";
        using (var command = new NpgsqlCommand(sql, db, transaction))
        {
            foreach (var a in arguments)
                command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object?)a.Value ?? DBNull.Value });
            using var reader = command.ExecuteReader();
            while (reader.Read())
                if (!reader.IsDBNull(0)) cursors.Add(reader.GetString(0));
        }
        foreach (var cursor in cursors)
        {
            using var command = new NpgsqlCommand($"FETCH ALL FROM {Quote(cursor)}", db, transaction);
            using var reader = command.ExecuteReader();
            WriteResultSet(reader, w);
        }
        transaction.Commit();
    }

    static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    // COLMETADATA, one ROW per row, DONEINPROC with the row count. Every column is nullable (flags 0x0009).
    static void WriteResultSet(NpgsqlDataReader reader, TdsWriter w)
    {
        int n = reader.FieldCount;
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
        }
        var kinds = new TypeCode[n];
        var scales = new byte[n];
        w.Write((byte)0x81);
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            w.Write(0); // user type
            w.Write((ushort)0x0009);
            var type = reader.GetFieldType(i);
            kinds[i] = type == typeof(DateOnly) ? TypeCode.DateTime : Type.GetTypeCode(type);
            switch (kinds[i])
            {
                case TypeCode.Int16: w.Write([0x26, 2]); break;
                case TypeCode.Int32: w.Write([0x26, 4]); break;
                case TypeCode.Int64: w.Write([0x26, 8]); break;
                case TypeCode.DateTime: w.Write([0x6F, 8]); break;
                case TypeCode.Boolean: w.Write([0x68, 1]); break;
                case TypeCode.Double or TypeCode.Single: kinds[i] = TypeCode.Double; w.Write([0x6D, 8]); break;
                case TypeCode.Decimal: // decimal(38, s), s the largest scale among the values
                    scales[i] = (byte)rows.Select(row => row[i] is decimal d ? d.Scale : 0).DefaultIfEmpty(0).Max();
                    w.Write([0x6A, 17, 38, scales[i]]);
                    break;
                default: // text and anything else: nvarchar(max)
                    kinds[i] = TypeCode.String;
                    w.Write([0xE7, 0xFF, 0xFF]); w.Write(Collation);
                    break;
            }
            w.BVarchar(reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) WriteValue(w, kinds[i], scales[i], row[i]);
        }
        w.Done(0xFF, 0x0011, 0x00C1, rows.Count); // DONEINPROC: more, count
    }

    static void WriteValue(TdsWriter w, TypeCode kind, byte scale, object value)
    {
        if (value is DBNull)
        {
            if (kind == TypeCode.String) w.Write(ulong.MaxValue); else w.Write((byte)0);
            return;
        }
        switch (kind)
        {
            case TypeCode.Int16: w.Write((byte)2); w.Write((short)value); break;
            case TypeCode.Int32: w.Write((byte)4); w.Write((int)value); break;
            case TypeCode.Int64: w.Write((byte)8); w.Write((long)value); break;
            case TypeCode.Boolean: w.Write((byte)1); w.Write((bool)value ? (byte)1 : (byte)0); break;
            case TypeCode.Double: w.Write((byte)8); w.Write(Convert.ToDouble(value, Inv)); break;
            case TypeCode.DateTime: // days since 1900-01-01, then 1/300 s since midnight
            {
                var t = value is DateOnly date ? date.ToDateTime(TimeOnly.MinValue) : (DateTime)value;
                int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (t.TimeOfDay.Ticks * 3 + 50_000) / 100_000;
                if (ticks == 300L * 86400) { days++; ticks = 0; }
                w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                break;
            }
            case TypeCode.Decimal: // sign byte, then the value times 10^scale as a 16-byte unsigned integer
            {
                var bits = decimal.GetBits((decimal)value);
                var units = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0])
                            * BigInteger.Pow(10, scale - ((bits[3] >> 16) & 0xFF));
                var bytes = units.ToByteArray(isUnsigned: true);
                if (bytes.Length > 16) throw new OverflowException($"{value} does not fit decimal(38, {scale})");
                w.Write((byte)17); w.Write((byte)(bits[3] < 0 ? 0 : 1)); w.Write(bytes); w.Write(new byte[16 - bytes.Length]);
                break;
            }
            default: // PLP: total length, one chunk, terminator
            {
                var bytes = Encoding.Unicode.GetBytes(value as string ?? Convert.ToString(value, Inv) ?? "");
                w.Write((ulong)bytes.Length);
                if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
                w.Write(0);
                break;
            }
        }
    }
}

// Little-endian token writer.
sealed class TdsWriter() : BinaryWriter(new MemoryStream())
{
    public byte[] ToArray() => ((MemoryStream)BaseStream).ToArray();
    public void BVarchar(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { Write((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void Done(byte token, ushort status, ushort command, long rows) { Write(token); Write(status); Write(command); Write(rows); }

    // A token whose body is preceded by its 2-byte length.
    public void Token(byte token, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        var bytes = inner.ToArray();
        Write(token); Write((ushort)bytes.Length); Write(bytes);
    }
}
