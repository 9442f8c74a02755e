/// <summary>
/// Base of every wire record: Encode writes its fields to a packet, and Decode reads them back in
/// the same order.
/// </summary>
internal abstract class Wrapper
{
    public abstract void Encode(Packet pack);

    public abstract void Decode(Packet pack);
}
