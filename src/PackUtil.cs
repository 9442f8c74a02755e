using System;

/// <summary>
/// Reads a reply's payload off a packet by the type ClientInvoker asks for.
/// </summary>
internal class PackUtil
{
    /// <summary>
    /// An array is a short count and that many elements; an int or a long is read as one; a
    /// Wrapper type is created and decoded.
    /// </summary>
    public static object Unpack(Type type, Packet pack)
    {
        if (type.IsArray)
        {
            Type elementType = type.GetElementType();
            Array array = Array.CreateInstance(elementType, pack.GetShort());
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Unpack(elementType, pack), i);
            }
            return array;
        }
        if (type == typeof(int))
            return pack.GetInt();
        if (type == typeof(long))
            return pack.GetLong();
        Wrapper wrapper = (Wrapper)Activator.CreateInstance(type);
        wrapper.Decode(pack);
        return wrapper;
    }
}
