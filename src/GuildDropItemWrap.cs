/// <summary>
/// Serializes a guild drop: a uid, an ItemWrap encoded inline, an array of long player UIDs with a
/// short count, a PVE id and a time value. item has no null check, so it must be set before Encode,
/// and Decode always replaces it with a new ItemWrap.
/// </summary>
internal class GuildDropItemWrap : Wrapper
{
	public long uid;

	public ItemWrap item;

	public long[] playerUID;

	public int pveID;

	public long lastDumpApplyTime;

	public GuildDropItemWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.uid);
		this.item.Encode(pack);
		if (this.playerUID == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.playerUID.Length);
			for (int i = 0; i < this.playerUID.Length; i++)
			{
				pack.PutLong(this.playerUID[i]);
			}
		}
		pack.PutInt(this.pveID);
		pack.PutLong(this.lastDumpApplyTime);
	}

	public override void Decode(Packet pack)
	{
		this.uid = pack.GetLong();
		this.item = new ItemWrap();
		this.item.Decode(pack);
		this.playerUID = new long[pack.GetShort()];
		for (int i = 0; i < this.playerUID.Length; i++)
		{
			this.playerUID[i] = pack.GetLong();
		}
		this.pveID = pack.GetInt();
		this.lastDumpApplyTime = pack.GetLong();
	}
}
