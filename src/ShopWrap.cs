/// <summary>
/// No code reads this record's fields, so it has none and writes and reads nothing.
/// </summary>
internal class ShopWrap : Wrapper
{
	public ShopWrap()
	{
	}

	public override void Encode(Packet pack)
	{
	}

	public override void Decode(Packet pack)
	{
	}
}
