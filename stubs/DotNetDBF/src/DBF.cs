// Stand-in for the DotNetDBF library (not served by NuGet): writes and reads dBASE III (.dbf) files
// (header, field descriptors, fixed-width records, 0x1A end marker). Only the members the code calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DotNetDBF
{
    /// <summary>
    /// dBASE field types
    /// </summary>
    public enum NativeDbType : byte
    {
        Char = (byte)'C',
        Num = (byte)'N'
    }

    /// <summary>
    /// One field (column) of a .dbf table
    /// </summary>
    public class DBFField
    {
        public DBFField(string name, NativeDbType type, int fieldLength)
            : this(name, type, fieldLength, 0)
        {
        }

        public DBFField(string name, NativeDbType type, int fieldLength, int decimalCount)
        {
            if (string.IsNullOrEmpty(name) || name.Length > 10)
            {
                throw new ArgumentException("DBF field name must be 1-10 characters: " + name, "name");
            }
            if (fieldLength < 1 || fieldLength > 254)
            {
                throw new ArgumentException("DBF field length must be 1-254: " + fieldLength, "fieldLength");
            }
            Name = name;
            DataType = type;
            FieldLength = fieldLength;
            DecimalCount = decimalCount;
        }

        public string Name { get; private set; }
        public NativeDbType DataType { get; private set; }
        public int FieldLength { get; private set; }
        public int DecimalCount { get; private set; }
    }

    /// <summary>
    /// Collects records and writes header + records to a stream
    /// </summary>
    public class DBFWriter : IDisposable
    {
        private DBFField[] m_fields;
        private readonly List<object[]> m_records = new List<object[]>();

        public DBFWriter()
        {
            CharEncoding = Encoding.ASCII;
        }

        public Encoding CharEncoding { get; set; }

        public DBFField[] Fields
        {
            get { return m_fields; }
            set
            {
                if (m_fields != null)
                {
                    throw new InvalidOperationException("Fields can be set only once");
                }
                if (value == null || value.Length == 0)
                {
                    throw new ArgumentException("Fields must not be empty");
                }
                m_fields = value;
            }
        }

        public void AddRecord(object[] values)
        {
            if (m_fields == null)
            {
                throw new InvalidOperationException("Set Fields before adding records");
            }
            if (values == null || values.Length != m_fields.Length)
            {
                throw new ArgumentException("Record length does not match the fields");
            }
            m_records.Add(values);
        }

        public void Write(Stream stream)
        {
            if (m_fields == null)
            {
                throw new InvalidOperationException("Fields not set");
            }
            int recordLength = 1;
            foreach (DBFField f in m_fields) recordLength += f.FieldLength;
            int headerLength = 32 + 32 * m_fields.Length + 1;

            stream.SetLength(0);
            BinaryWriter bw = new BinaryWriter(stream);
            DateTime now = DateTime.Now;
            bw.Write((byte)0x03);
            bw.Write((byte)(now.Year - 1900));
            bw.Write((byte)now.Month);
            bw.Write((byte)now.Day);
            bw.Write(m_records.Count);
            bw.Write((short)headerLength);
            bw.Write((short)recordLength);
            bw.Write(new byte[20]);

            foreach (DBFField f in m_fields)
            {
                byte[] name = new byte[11];
                byte[] raw = Encoding.ASCII.GetBytes(f.Name);
                Array.Copy(raw, name, Math.Min(10, raw.Length));
                bw.Write(name);
                bw.Write((byte)f.DataType);
                bw.Write(0);
                bw.Write((byte)f.FieldLength);
                bw.Write((byte)f.DecimalCount);
                bw.Write(new byte[14]);
            }
            bw.Write((byte)0x0D);

            foreach (object[] rec in m_records)
            {
                bw.Write((byte)' ');
                for (int i = 0; i < m_fields.Length; i++)
                {
                    bw.Write(FormatValue(m_fields[i], rec[i]));
                }
            }
            bw.Write((byte)0x1A);
            bw.Flush();
        }

        private byte[] FormatValue(DBFField f, object value)
        {
            byte[] buf = new byte[f.FieldLength];
            for (int i = 0; i < buf.Length; i++) buf[i] = (byte)' ';
            if (value == null || value == DBNull.Value)
            {
                return buf;
            }
            if (f.DataType == NativeDbType.Num)
            {
                string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
                if (text.Length == 0) return buf;
                decimal d;
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                {
                    text = d.ToString("F" + f.DecimalCount, CultureInfo.InvariantCulture);
                }
                if (text.Length > f.FieldLength)
                {
                    throw new ArgumentException("Value " + text + " does not fit field " + f.Name);
                }
                byte[] num = Encoding.ASCII.GetBytes(text);
                Array.Copy(num, 0, buf, f.FieldLength - num.Length, num.Length);
                return buf;
            }
            byte[] chars = CharEncoding.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
            Array.Copy(chars, buf, Math.Min(chars.Length, buf.Length));
            return buf;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Reads a .dbf stream record by record
    /// </summary>
    public class DBFReader : IDisposable
    {
        private readonly BinaryReader m_reader;
        private readonly DBFField[] m_fields;
        private readonly int m_recordCount;
        private int m_recordsRead;

        public DBFReader(Stream stream)
        {
            CharEncoding = Encoding.ASCII;
            m_reader = new BinaryReader(stream);
            m_reader.ReadByte();
            m_reader.ReadBytes(3);
            m_recordCount = m_reader.ReadInt32();
            short headerLength = m_reader.ReadInt16();
            m_reader.ReadInt16();
            m_reader.ReadBytes(20);

            List<DBFField> fields = new List<DBFField>();
            int read = 32;
            while (read + 32 < headerLength)
            {
                byte[] name = m_reader.ReadBytes(11);
                byte type = m_reader.ReadByte();
                m_reader.ReadInt32();
                int length = m_reader.ReadByte();
                int dec = m_reader.ReadByte();
                m_reader.ReadBytes(14);
                read += 32;
                int n = Array.IndexOf(name, (byte)0);
                string fieldName = Encoding.ASCII.GetString(name, 0, n < 0 ? 11 : n);
                fields.Add(new DBFField(fieldName, (NativeDbType)type, length, dec));
            }
            m_reader.ReadBytes(headerLength - read);
            m_fields = fields.ToArray();
        }

        public Encoding CharEncoding { get; set; }

        public DBFField[] Fields
        {
            get { return m_fields; }
        }

        /// <summary>
        /// Next record's values (string for Char, decimal for Num; null when blank), or null at the end
        /// </summary>
        public object[] NextRecord()
        {
            while (m_recordsRead < m_recordCount)
            {
                byte flag = m_reader.ReadByte();
                object[] values = new object[m_fields.Length];
                for (int i = 0; i < m_fields.Length; i++)
                {
                    byte[] raw = m_reader.ReadBytes(m_fields[i].FieldLength);
                    if (m_fields[i].DataType == NativeDbType.Num)
                    {
                        string text = Encoding.ASCII.GetString(raw).Trim();
                        decimal d;
                        values[i] = decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (object)d : null;
                    }
                    else
                    {
                        values[i] = CharEncoding.GetString(raw).TrimEnd(' ', '\0');
                    }
                }
                m_recordsRead++;
                if (flag == (byte)'*')
                {
                    continue;
                }
                return values;
            }
            return null;
        }

        public void Dispose()
        {
        }
    }
}
