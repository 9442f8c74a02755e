/// <summary>
/// Serializes an apply record as five scalars in a fixed order: two long player UIDs, an int type,
/// a long value in system and an int item id. Decode reads them back in the same sequence.
/// </summary>
internal class GuildApplyRecordWrap : Wrapper
{
	public long sendPlayerUID;

	public long playerUID;

	public int type;

	public long system;

	public int itemID;

	public GuildApplyRecordWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.sendPlayerUID);
		pack.PutLong(this.playerUID);
		pack.PutInt(this.type);
		pack.PutLong(this.system);
		pack.PutInt(this.itemID);
	}

	public override void Decode(Packet pack)
	{
		this.sendPlayerUID = pack.GetLong();
		this.playerUID = pack.GetLong();
		this.type = pack.GetInt();
		this.system = pack.GetLong();
		this.itemID = pack.GetInt();
	}
}
