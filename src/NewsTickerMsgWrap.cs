/// <summary>
/// One pushed news message. time travels as a double, since the packet has no float.
/// </summary>
internal class NewsTickerMsgWrap : Wrapper
{
	public string content = string.Empty;

	public int precedence;

	public float time;

	public NewsTickerMsgWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutString(this.content);
		pack.PutInt(this.precedence);
		pack.PutDouble(this.time);
	}

	public override void Decode(Packet pack)
	{
		this.content = pack.GetString();
		this.precedence = pack.GetInt();
		this.time = (float)pack.GetDouble();
	}
}
