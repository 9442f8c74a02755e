using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// One growing byte buffer. A put appends at the end; a get reads on from a read position that
/// starts at the first byte, so a packet written by the server side reads back in order. Numbers
/// are big-endian, a bool is one byte, and a string is a short byte count and its UTF-8 bytes.
/// </summary>
internal class Packet
{
    private List<byte> bytes = new List<byte>();

    private int position;

    public void PutShort(short value)
    {
        Put(BitConverter.GetBytes(value));
    }

    public void PutInt(int value)
    {
        Put(BitConverter.GetBytes(value));
    }

    public void PutLong(long value)
    {
        Put(BitConverter.GetBytes(value));
    }

    public void PutDouble(double value)
    {
        Put(BitConverter.GetBytes(value));
    }

    public void PutBool(bool value)
    {
        bytes.Add(value ? (byte)1 : (byte)0);
    }

    public void PutString(string value)
    {
        byte[] data = Encoding.UTF8.GetBytes(value);
        PutShort((short)data.Length);
        bytes.AddRange(data);
    }

    public short GetShort()
    {
        return BitConverter.ToInt16(Get(2), 0);
    }

    public int GetInt()
    {
        return BitConverter.ToInt32(Get(4), 0);
    }

    public long GetLong()
    {
        return BitConverter.ToInt64(Get(8), 0);
    }

    public double GetDouble()
    {
        return BitConverter.ToDouble(Get(8), 0);
    }

    public bool GetBool()
    {
        return Take(1)[0] != 0;
    }

    public string GetString()
    {
        return Encoding.UTF8.GetString(Take(GetShort()));
    }

    private void Put(byte[] data)
    {
        if (BitConverter.IsLittleEndian)
            Array.Reverse(data);
        bytes.AddRange(data);
    }

    private byte[] Get(int count)
    {
        byte[] data = Take(count);
        if (BitConverter.IsLittleEndian)
            Array.Reverse(data);
        return data;
    }

    private byte[] Take(int count)
    {
        byte[] data = bytes.GetRange(position, count).ToArray();
        position += count;
        return data;
    }
}
