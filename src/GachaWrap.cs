/// <summary>
/// Writes and reads one gacha's state as four scalars in a fixed order, with no arrays or nesting:
/// an id, a daily count, a long time value and a first-use flag.
/// </summary>
internal class GachaWrap : Wrapper
{
	public int gachaID;

	public int dailyCount;

	public long lastTime;

	public bool isFirst;

	public GachaWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutInt(this.gachaID);
		pack.PutInt(this.dailyCount);
		pack.PutLong(this.lastTime);
		pack.PutBool(this.isFirst);
	}

	public override void Decode(Packet pack)
	{
		this.gachaID = pack.GetInt();
		this.dailyCount = pack.GetInt();
		this.lastTime = pack.GetLong();
		this.isFirst = pack.GetBool();
	}
}
