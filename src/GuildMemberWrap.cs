/// <summary>
/// Serializes a guild member: ids, account and display strings, level, position and login time,
/// then arrays and scalars interleaved for activity, award and application data. Arrays are a short
/// count followed by their values. Because scalars sit between arrays, Decode must read in exactly
/// the Encode order, or a misplaced read shifts every later field.
/// </summary>
internal class GuildMemberWrap : Wrapper
{
	public long uid;

	public long guildUID;

	public long playerUID;

	public string accountName = string.Empty;

	public string playerIcon = string.Empty;

	public int playerLevel;

	public string playerName = string.Empty;

	public int position;

	public long lastLoginTime;

	public long[] activityTime;

	public int[] activity;

	public int teamDareTimes;

	public int[] getAwardType;

	public int[] getAwardCount;

	public int worshipTimes;

	public long systime;

	public int status;

	public long lastManuallyApplyTime;

	public int manuallyApplyCount;

	public GuildMemberWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.uid);
		pack.PutLong(this.guildUID);
		pack.PutLong(this.playerUID);
		pack.PutString(this.accountName);
		pack.PutString(this.playerIcon);
		pack.PutInt(this.playerLevel);
		pack.PutString(this.playerName);
		pack.PutInt(this.position);
		pack.PutLong(this.lastLoginTime);
		// activityTime holds longs and activity holds ints. They are separate sections with
		// separate counts, and nothing here checks that their lengths agree.
		if (this.activityTime == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.activityTime.Length);
			for (int i = 0; i < this.activityTime.Length; i++)
			{
				pack.PutLong(this.activityTime[i]);
			}
		}
		if (this.activity == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.activity.Length);
			for (int j = 0; j < this.activity.Length; j++)
			{
				pack.PutInt(this.activity[j]);
			}
		}
		// teamDareTimes sits between the activity arrays and the award arrays, so it is read only
		// after both activity counts and their elements have been consumed.
		pack.PutInt(this.teamDareTimes);
		// getAwardType and getAwardCount, like the arrays above, turn null into a zero count and
		// come back from Decode as empty arrays.
		if (this.getAwardType == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.getAwardType.Length);
			for (int k = 0; k < this.getAwardType.Length; k++)
			{
				pack.PutInt(this.getAwardType[k]);
			}
		}
		if (this.getAwardCount == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.getAwardCount.Length);
			for (int l = 0; l < this.getAwardCount.Length; l++)
			{
				pack.PutInt(this.getAwardCount[l]);
			}
		}
		// The five trailing scalars follow the last array. For example, with a getAwardCount of
		// length 2, Decode reads its count and two ints, then worshipTimes.
		pack.PutInt(this.worshipTimes);
		pack.PutLong(this.systime);
		pack.PutInt(this.status);
		pack.PutLong(this.lastManuallyApplyTime);
		pack.PutInt(this.manuallyApplyCount);
	}

	public override void Decode(Packet pack)
	{
		this.uid = pack.GetLong();
		this.guildUID = pack.GetLong();
		this.playerUID = pack.GetLong();
		this.accountName = pack.GetString();
		this.playerIcon = pack.GetString();
		this.playerLevel = pack.GetInt();
		this.playerName = pack.GetString();
		this.position = pack.GetInt();
		this.lastLoginTime = pack.GetLong();
		this.activityTime = new long[pack.GetShort()];
		for (int i = 0; i < this.activityTime.Length; i++)
		{
			this.activityTime[i] = pack.GetLong();
		}
		this.activity = new int[pack.GetShort()];
		for (int j = 0; j < this.activity.Length; j++)
		{
			this.activity[j] = pack.GetInt();
		}
		this.teamDareTimes = pack.GetInt();
		this.getAwardType = new int[pack.GetShort()];
		for (int k = 0; k < this.getAwardType.Length; k++)
		{
			this.getAwardType[k] = pack.GetInt();
		}
		this.getAwardCount = new int[pack.GetShort()];
		for (int l = 0; l < this.getAwardCount.Length; l++)
		{
			this.getAwardCount[l] = pack.GetInt();
		}
		this.worshipTimes = pack.GetInt();
		this.systime = pack.GetLong();
		this.status = pack.GetInt();
		this.lastManuallyApplyTime = pack.GetLong();
		this.manuallyApplyCount = pack.GetInt();
	}
}
