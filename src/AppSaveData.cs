/*
 * Serializes the base class's int, float and string values, plus a save counter, into a byte image
 * guarded by a SHA-256 hash, and restores them from such an image. GetMemory builds the body first
 * and hashes it. It then puts a header in front: a code name, the save-data version, the hash
 * length and the hash. SetMemory walks the same layout with a private Reader, which keeps a read
 * position and records each failure as an Error value. Keys and values go through writeProtect,
 * which stores bytes reversed and inverted, and ProtectBytes undoes that.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;

public class AppSaveData : AppValue
{
    public uint saveCount = 0;
    private const string CodeName = "LiberA3";

    /// <summary>
    /// Because of the Conditional attribute, calls to this method are compiled away unless USE_LOG
    /// is defined.
    /// </summary>
    [Conditional("USE_LOG")]
    public void LogData()
    {
    }

    /// <summary>
    /// The hash covers only the body. CheckHash later hashes every byte after the stored hash, so
    /// nothing may follow buf. The code name has no length prefix, and the reader depends on
    /// knowing its length.
    /// </summary>
    public byte[] GetMemory()
    {
        byte[] buf = getMemoryBody();

        SHA256Managed sha = new SHA256Managed();
        byte[] hash = sha.ComputeHash(buf);
        ushort hashLen = (ushort)hash.Length;

        using (MemoryStream memory = new MemoryStream())
        {
            writeString(memory, CodeName);
            write(memory, BitConverter.GetBytes(App.SavedataVersion));
            write(memory, BitConverter.GetBytes(hashLen));
            write(memory, hash);
            memory.Write(buf, 0, buf.Length);
            
            return memory.ToArray();
        }
    }

    /// <summary>
    /// The body is a uint saveCount, then the ints, floats and strings in that order, each group as
    /// a ushort entry count followed by its entries. Each group must hold at most 65535 entries, or
    /// the cast count no longer matches what is written. BitConverter uses the machine's byte
    /// order, so reader and writer must run with the same order.
    /// </summary>
    private byte[] getMemoryBody()
    {
        using (MemoryStream memory = new MemoryStream())
        {
            write(memory, BitConverter.GetBytes(saveCount));

            ushort count = (ushort)m_ints.Count;
            write(memory, BitConverter.GetBytes(count));
            foreach (KeyValuePair<string, int> it in m_ints)
            {
                writeKeyInt(memory, it.Key, it.Value);
            }

            count = (ushort)m_floats.Count;
            write(memory, BitConverter.GetBytes(count));
            foreach (KeyValuePair<string, float> it in m_floats)
            {
                writeKeyFloat(memory, it.Key, it.Value);
            }

            count = (ushort)m_strings.Count;
            write(memory, BitConverter.GetBytes(count));
            foreach (KeyValuePair<string, string> it in m_strings)
            {
                writeKeyString(memory, it.Key, it.Value);
            }

            return memory.ToArray();
        }
    }

    private void writeKeyInt(MemoryStream memory, string key, int value)
    {
        writeStringByte(memory, key);
        writeProtect(memory, BitConverter.GetBytes(value));
    }
    
    private void writeKeyFloat(MemoryStream memory, string key, float value)
    {
        writeStringByte(memory, key);
        writeProtect(memory, BitConverter.GetBytes(value));
    }

    /// <summary>
    /// String values have a ushort length prefix, so each must encode to at most 65535 UTF-8 bytes.
    /// </summary>
    private void writeKeyString(MemoryStream memory, string key, string value)
    {
        writeStringByte(memory, key);
        writeStringUShort(memory, value);
    }

    private void writeString(MemoryStream memory, string value)
    {
        byte[] buf = Encoding.UTF8.GetBytes(value);
        write(memory, buf);
    }

    /// <summary>
    /// The length byte is written plain, and only the key bytes are protected. A key must encode to
    /// at most 255 bytes, because a longer one would get a wrapped length byte while all of its
    /// bytes are still written.
    /// </summary>
    private void writeStringByte(MemoryStream memory, string value)
    {
        byte[] buf = Encoding.UTF8.GetBytes(value);
        byte size = (byte)buf.Length;
        memory.WriteByte(size);
        writeProtect(memory, buf);
    }

    private void writeStringUShort(MemoryStream memory, string value)
    {
        byte[] buf = Encoding.UTF8.GetBytes(value);
        ushort size = (ushort)buf.Length;
        write(memory, BitConverter.GetBytes(size));
        writeProtect(memory, buf);
    }

    private void write(MemoryStream memory, byte[] buf)
    {
        int len = buf.Length;
        for (int i = 0; i < len; ++i)
        {
            memory.WriteByte(buf[i]);
        }
    }

    /// <summary>
    /// Writes the bytes last to first with every bit inverted. For example, {0x01, 0x02} is stored
    /// as {0xFD, 0xFE}.
    /// </summary>
    private void writeProtect(MemoryStream memory, byte[] buf)
    {
        int len = buf.Length;
        for (int i = len - 1; i >= 0; --i)
        {
            memory.WriteByte((byte)(~buf[i]));
        }
    }

    public bool SetMemory(byte[] buf)
    {
        Error res = setMemory(buf);
        if (res != Error.None)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Fields are read in the order GetMemory wrote them, and the first failed read returns its
    /// error. saveCount and each map are replaced when their section is reached. A failure partway
    /// therefore leaves the earlier sections loaded from buf and the later ones unchanged.
    /// </summary>
    private Error setMemory(byte[] buf)
    {
        Reader reader = new Reader(buf);
        string codeName;
        // Reads as many bytes as CodeName has characters. This equals its UTF-8 length only while
        // every character takes one byte.
        if (!reader.String(out codeName, CodeName.Length))
        {
            return reader.Error;
        }

        // CheckHash reads the hash length itself, so this ushort is the field GetMemory wrote
        // between the code name and the hash length. The two layouts line up only while
        // App.SavedataVersion converts to two bytes.
        ushort hashSize;
        if (!reader.UShort(out hashSize))
        {
            return reader.Error;
        }

        if (!reader.CheckHash())
        {
            return reader.Error;
        }

        uint count;
        if (!reader.UInt(out count))
        {
            return reader.Error;
        }
        saveCount = count;

        m_ints.Clear();
        ushort strLen;
        if (!reader.UShort(out strLen))
        {
            return reader.Error;
        }
        for (int i = 0; i < strLen; ++i)
        {
            if (!readKeyInt(reader))
            {
                return reader.Error;
            }
        }

        m_floats.Clear();
        if (!reader.UShort(out strLen))
        {
            return reader.Error;
        }
        for (int i = 0; i < strLen; ++i)
        {
            if (!readKeyFloat(reader))
            {
                return reader.Error;
            }
        }

        m_strings.Clear();
        if (!reader.UShort(out strLen))
        {
            return reader.Error;
        }
        for (int i = 0; i < strLen; ++i)
        {
            if (!readKeyString(reader))
            {
                return reader.Error;
            }
        }

        return Error.None;
    }

    private bool readKeyInt(Reader reader)
    {
        string key;
        int val;
        if (!reader.KeyInt(out key, out val))
        {
            return false;
        }
        m_ints[key] = val;
        return true;
    }

    private bool readKeyFloat(Reader reader)
    {
        string key;
        float val;
        if (!reader.KeyFloat(out key, out val))
        {
            return false;
        }
        m_floats[key] = val;
        return true;
    }

    private bool readKeyString(Reader reader)
    {
        string key, val;
        if(!reader.KeyString(out key, out val))
        {
            return false;
        }
        m_strings[key] = val;
        return true;
    }

    /// <summary>
    /// Size means too few bytes remain. Value means a conversion or decoding threw. HashSize and
    /// Hash mean the stored hash differs from the computed one in length or in content.
    /// </summary>
    private enum Error
    {
        None,
        Size,
        Value,
        HashSize,
        Hash
    }

    /// <summary>
    /// A forward-only cursor over the buffer. m_index starts at zero and moves past each value
    /// read, and m_error holds the code from the latest failure.
    /// </summary>
    private class Reader
    {
        private byte[] m_buf;
        private long m_size;
        private long m_index;

        private Error m_error;
        public Error Error
        { get { return m_error; } }

        public Reader(byte[] buf)
        {
            m_buf = buf;
            m_size = buf.Length;
        }

        /// <summary>
        /// Compares the bytes left after m_index with size. For example, with 10 bytes and m_index
        /// at 8, a request for 4 fails with Error.Size.
        /// </summary>
        public bool checkSize(int size)
        {
            if (m_size - m_index < size)
            {
                m_error = Error.Size;
                return false;
            }
            return true;
        }

        public bool String(out string val, int size)
        {
            val = null;

            if (!checkSize(size))
            {
                return false;
            }

            try
            {
                val = Encoding.UTF8.GetString(m_buf, (int)m_index, size);
                m_index += size;
                if (val == null)
                {
                    m_error = Error.Value;
                    return false;
                }
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }

            return true;
        }

        public bool UShort(out ushort val)
        {
            val = 0;
            int size = sizeof(ushort);

            if (!checkSize(size))
            {
                return false;
            }

            try
            {
                val = BitConverter.ToUInt16(m_buf, (int)m_index);
                m_index += size;
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }

            return true;
        }

        public bool UInt(out uint val)
        {
            val = 0;
            int size = sizeof(uint);

            if (!checkSize(size))
            {
                return false;
            }

            try
            {
                val = BitConverter.ToUInt32(m_buf, (int)m_index);
                m_index += size;
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the stored hash length, skips the hash bytes and hashes everything from there to
        /// the end. For example, with a 100-byte buffer and m_index at 9, the length takes bytes 9
        /// and 10, a 32-byte hash fills 11 to 42, and bytes 43 to 99 (57 bytes) are hashed. A
        /// length other than SHA-256's 32 bytes gives HashSize, and any differing byte gives Hash.
        /// On success m_index is left at the start of the body.
        /// </summary>
        public bool CheckHash()
        {
            ushort size;
            if (!UShort(out size))
            {
                return false;
            }

            if (!checkSize(size))
            {
                return false;
            }

            long hashIndex = m_index;
            m_index += size;
            long contentsSize = m_size - m_index;
            byte[] hash;
            try
            {
                SHA256Managed sha = new SHA256Managed();
                hash = sha.ComputeHash(m_buf, (int)m_index, (int)contentsSize);
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }

            if (size != hash.Length)
            {
                m_error = Error.HashSize;
                return false;
            }

            for (int i = 0; i < size; ++i)
            {
                if (hash[i] != m_buf[hashIndex + i])
                {
                    m_error = Error.Hash;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A key is one plain length byte followed by that many protected bytes.
        /// </summary>
        public bool Key(out string key)
        {
            key = null;
            int size = sizeof(byte);
            if (!checkSize(size))
            {
                return false;
            }

            byte b = m_buf[m_index];
            ++m_index;
            return ProtectString(out key, b);
        }

        /// <summary>
        /// Undoes writeProtect: buf[i] takes the inverted byte at m_index + size - 1 - i, so {0xFD,
        /// 0xFE} becomes {0x01, 0x02} again.
        /// </summary>
        public bool ProtectBytes(out byte[] buf, int size)
        {
            buf = null;
            if (!checkSize(size))
            {
                return false;
            }

            buf = new byte[size];
            for (int i = 0; i < size; ++i)
            {
                buf[i] = (byte)~m_buf[m_index + size - 1 - i];
            }
            m_index += size;
            return true;
        }

        public bool ProtectString(out string val, int size)
        {
            val = null;
            byte[] buf;
            if (!ProtectBytes(out buf, size))
            {
                return false;
            }

            try
            {
                val = Encoding.UTF8.GetString(buf, 0, size);
                if (val == null)
                {
                    m_error = Error.Value;
                    return false;
                }
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The value is the four protected bytes after the key, put back in their written order
        /// before BitConverter reads them.
        /// </summary>
        public bool KeyInt(out string key, out int val)
        {
            val = 0;
            if (!Key(out key))
            {
                return false;
            }

            int size = sizeof(int);
            byte[] buf;
            if (!ProtectBytes(out buf, size))
            {
                return false;
            }

            try
            {
                val = BitConverter.ToInt32(buf, 0);
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }

            return true;
        }

        public bool KeyFloat(out string key, out float val)
        {
            val = 0;
            if (!Key(out key))
            {
                return false;
            }

            int size = sizeof(float);
            byte[] buf;
            if (!ProtectBytes(out buf, size))
            {
                return false;
            }

            try
            {
                val = BitConverter.ToSingle(buf, 0);
            }
            catch (Exception)
            {
                m_error = Error.Value;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike a key, a string value's length is a plain ushort that sits between the key and
        /// the protected bytes.
        /// </summary>
        public bool KeyString(out string key, out string val)
        {
            val = null;
            if (!Key(out key))
            {
                return false;
            }

            ushort size;
            if (!UShort(out size))
            {
                return false;
            }

            return ProtectString(out val, size);
        }
    }
}
