// Stand-in for SQL Server: reading request values and writing result tokens in TDS 7.4 form.
// Dates go to SQLite as sortable text, decimals as doubles, binary as blobs; results are typed
// from the column's declared SQL Server type so that SqlClient's typed getters accept them.
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    internal sealed class Reader
    {
        private readonly byte[] _data;
        private int _pos;

        public Reader(byte[] data) => _data = data;
        public int Remaining => _data.Length - _pos;
        public void Skip(int n) => _pos += n;
        public byte U8() => _data[_pos++];
        public int U16() { var v = BitConverter.ToUInt16(_data, _pos); _pos += 2; return v; }
        public uint U32() { var v = BitConverter.ToUInt32(_data, _pos); _pos += 4; return v; }
        public byte[] Bytes(int n) { var v = _data.AsSpan(_pos, n).ToArray(); _pos += n; return v; }
        public string UnicodeString(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        /// <summary>Reads a parameter's TYPE_INFO and value.</summary>
        public object? TypedValue()
        {
            var type = U8();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6F: // DATETIMN
                    {
                        U8();
                        var length = U8();
                        if (length == 0) return null;
                        var b = Bytes(length);
                        return type switch
                        {
                            0x26 => length switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                            0x68 => (long)b[0],
                            _ => length == 4
                                ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3)),
                        };
                    }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    {
                        U8();
                        U8();
                        var scale = U8();
                        var length = U8();
                        if (length == 0) return null;
                        var positive = U8() == 1;
                        var magnitude = new BigInteger(Bytes(length - 1), isUnsigned: true);
                        var value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                        return positive ? value : -value;
                    }
                case 0x2B: // DATETIMEOFFSETN
                    {
                        var scale = U8();
                        var length = U8();
                        if (length == 0) return null;
                        var timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        var timeBytes = new byte[8];
                        Bytes(timeLength).CopyTo(timeBytes, 0);
                        var ticks = BitConverter.ToInt64(timeBytes) * (long)Math.Pow(10, 7 - scale);
                        var dateBytes = new byte[4];
                        Bytes(3).CopyTo(dateBytes, 0);
                        var utc = new DateTime(1, 1, 1).AddDays(BitConverter.ToInt32(dateBytes)).AddTicks(ticks);
                        var offset = TimeSpan.FromMinutes((short)U16());
                        return new DateTimeOffset(utc.Add(offset).Ticks, offset);
                    }
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                    {
                        var maxLength = U16();
                        if (type != 0xA5 && type != 0xAD) Skip(5);
                        byte[]? b;
                        if (maxLength == 0xFFFF)
                        {
                            b = Plp();
                        }
                        else
                        {
                            var length = U16();
                            b = length == 0xFFFF ? null : Bytes(length);
                        }
                        if (b == null) return null;
                        return type switch
                        {
                            0xE7 or 0xEF => Encoding.Unicode.GetString(b),
                            0xA7 or 0xAF => Encoding.GetEncoding(1252).GetString(b),
                            _ => b,
                        };
                    }
                case 0x63: // NTEXT
                    {
                        U32();
                        Skip(5);
                        var length = U32();
                        return length == 0xFFFFFFFF ? null : Encoding.Unicode.GetString(Bytes((int)length));
                    }
                // Parameter types not listed above fail with error 8016, even though SQL Server
                // accepts them. These include float, real, uniqueidentifier, date, time and
                // datetime2.
                default:
                    throw new SqlEngineException(8016, $"Parameter type 0x{type:X2} is not supported by the stand-in.");
            }
        }

        private byte[]? Plp()
        {
            var total = BitConverter.ToUInt64(Bytes(8));
            if (total == ulong.MaxValue) return null;
            var value = new MemoryStream();
            for (var chunk = U32(); chunk != 0; chunk = U32()) value.Write(Bytes((int)chunk));
            return value.ToArray();
        }
    }

    internal sealed class Writer
    {
        private readonly MemoryStream _data = new();

        public byte[] ToArray() => _data.ToArray();
        public Writer U8(int v) { _data.WriteByte((byte)v); return this; }
        public Writer U16(int v) { _data.Write(BitConverter.GetBytes((ushort)v)); return this; }
        public Writer U16BE(int v) => U8(v >> 8).U8(v);
        public Writer U32(long v) { _data.Write(BitConverter.GetBytes((uint)v)); return this; }
        public Writer U64(long v) { _data.Write(BitConverter.GetBytes(v)); return this; }
        public Writer Bytes(byte[] v) { _data.Write(v); return this; }
        public Writer BVarChar(string v) => U8(v.Length).Bytes(Encoding.Unicode.GetBytes(v));

        public Writer Done(int status, int command, long count) => U8(0xFD).U16(status).U16(command).U64(count);

        public Writer Error(int number, int severity, string message)
        {
            var text = Encoding.Unicode.GetBytes(message);
            var server = "standin";
            return U8(0xAA).U16(4 + 1 + 1 + 2 + text.Length + 1 + server.Length * 2 + 1 + 4)
                .U32(number).U8(1).U8(severity).U16(message.Length).Bytes(text).BVarChar(server).U8(0).U32(1);
        }

        /// <summary>COLMETADATA, then one ROW token a row.</summary>
        public void Rows(Result result)
        {
            var columns = result.Columns!;
            U8(0x81).U16(columns.Count);
            foreach (var c in columns)
            {
                // Every column goes out with user type 0 and is flagged as nullable. SQL Server
                // reports each column's real nullability.
                U32(0).U16(0x0001);
                switch (c.Kind)
                {
                    case ColumnKind.Int: U8(0x26).U8(c.Size); break;
                    case ColumnKind.Bit: U8(0x68).U8(1); break;
                    case ColumnKind.Float: U8(0x6D).U8(8); break;
                    // Decimal values are always sent with length 17, the longest form. SQL Server
                    // picks 5, 9, 13 or 17 bytes from the precision.
                    case ColumnKind.Decimal: U8(0x6C).U8(17).U8(c.Precision).U8(c.Scale); break;
                    case ColumnKind.DateTime: U8(0x6F).U8(8); break;
                    case ColumnKind.DateTimeOffset: U8(0x2B).U8(7); break;
                    case ColumnKind.Binary: U8(0xA5).U16(8000); break;
                    // Every text column goes out as nvarchar(max), whatever its declared length or
                    // whether it is varchar. SQL Server reports the column's actual type and
                    // length.
                    default: U8(0xE7).U16(0xFFFF).Bytes(TdsSession.Collation); break;
                }
                BVarChar(c.Name);
            }
            foreach (var row in result.Rows)
            {
                U8(0xD1);
                for (var i = 0; i < columns.Count; i++) Value(columns[i], row[i]);
            }
        }

        private void Value(Column c, object? v)
        {
            if (v == null)
            {
                switch (c.Kind)
                {
                    case ColumnKind.Binary: U16(0xFFFF); break;
                    case ColumnKind.Text: U64(-1); break;
                    default: U8(0); break;
                }
                return;
            }
            switch (c.Kind)
            {
                case ColumnKind.Int:
                    var n = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    U8(c.Size).Bytes(BitConverter.GetBytes(n).AsSpan(0, c.Size).ToArray());
                    break;
                case ColumnKind.Bit:
                    U8(1).U8(Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0 ? 1 : 0);
                    break;
                case ColumnKind.Float:
                    U8(8).Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                    break;
                case ColumnKind.Decimal:
                    var d = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), c.Scale, MidpointRounding.AwayFromZero);
                    var unscaled = new BigInteger(d * (decimal)Math.Pow(10, c.Scale));
                    var magnitude = new byte[16];
                    BigInteger.Abs(unscaled).TryWriteBytes(magnitude, out _, isUnsigned: true);
                    U8(17).U8(unscaled.Sign < 0 ? 0 : 1).Bytes(magnitude);
                    break;
                case ColumnKind.DateTime:
                    var t = SqlEngine.ParseDateTime(v);
                    var days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    var ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    U8(8).U32(days).U32(ticks);
                    break;
                case ColumnKind.DateTimeOffset:
                    var o = v as DateTimeOffset? ?? DateTimeOffset.Parse(v.ToString()!, CultureInfo.InvariantCulture);
                    var utc = o.UtcDateTime;
                    U8(10).Bytes(BitConverter.GetBytes(utc.TimeOfDay.Ticks).AsSpan(0, 5).ToArray())
                        .Bytes(BitConverter.GetBytes((utc.Date - DateTime.MinValue).Days).AsSpan(0, 3).ToArray())
                        .U16((short)o.Offset.TotalMinutes);
                    break;
                case ColumnKind.Binary:
                    var b = (byte[])v;
                    U16(b.Length).Bytes(b);
                    break;
                default:
                    var s = Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture)!);
                    U64(s.Length);
                    if (s.Length > 0) U32(s.Length).Bytes(s);
                    U32(0);
                    break;
            }
        }
    }
}
