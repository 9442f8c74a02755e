/// <summary>
/// Serializes a guild battle record: a uid and a group id, an int array of PVE ids and a double
/// array of progress values, then the guild uid, total hurt and two long time values. Arrays use a
/// short count prefix, and Decode mirrors the write order.
/// </summary>
internal class GuildBtRecordWrap : Wrapper
{
	public long uid;

	public int groupID;

	public int[] pveIDS;

	public double[] pveProgress;

	public long guildUID;

	public double allHurt;

	public long allTime;

	public long startTime;

	public GuildBtRecordWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.uid);
		pack.PutInt(this.groupID);
		if (this.pveIDS == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.pveIDS.Length);
			for (int i = 0; i < this.pveIDS.Length; i++)
			{
				pack.PutInt(this.pveIDS[i]);
			}
		}
		// pveIDS and pveProgress are separate sections, each with its own count and element type,
		// ints then doubles, and the code does not require their lengths to match.
		if (this.pveProgress == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.pveProgress.Length);
			for (int j = 0; j < this.pveProgress.Length; j++)
			{
				pack.PutDouble(this.pveProgress[j]);
			}
		}
		pack.PutLong(this.guildUID);
		pack.PutDouble(this.allHurt);
		pack.PutLong(this.allTime);
		pack.PutLong(this.startTime);
	}

	public override void Decode(Packet pack)
	{
		this.uid = pack.GetLong();
		this.groupID = pack.GetInt();
		this.pveIDS = new int[pack.GetShort()];
		for (int i = 0; i < this.pveIDS.Length; i++)
		{
			this.pveIDS[i] = pack.GetInt();
		}
		this.pveProgress = new double[pack.GetShort()];
		for (int j = 0; j < this.pveProgress.Length; j++)
		{
			this.pveProgress[j] = pack.GetDouble();
		}
		this.guildUID = pack.GetLong();
		this.allHurt = pack.GetDouble();
		this.allTime = pack.GetLong();
		this.startTime = pack.GetLong();
	}
}
