/// <summary>
/// Carries boss state: level, HP and a start flag, the killer's record, a ranked list of
/// BossDamWrap entries, then boost and timing values and the current player's damage, rank and
/// attack count. Encode and Decode walk the fields in one order, and killer is written inline with
/// no presence marker.
/// </summary>
internal class BossWrap : Wrapper
{
	public int bossLv;

	public double bossHP;

	public bool bossStarted;

	public BossDamWrap killer;

	public BossDamWrap[] topTen;

	public int boostLv;

	public long lastBoostTime;

	public long lastBattleTime;

	public int goldBoostCount;

	public double damage;

	public int rank;

	public int attackCount;

	public BossWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutInt(this.bossLv);
		pack.PutDouble(this.bossHP);
		pack.PutBool(this.bossStarted);
		// killer must be non-null before Encode. There is no flag for a missing killer, so Decode
		// always constructs one.
		this.killer.Encode(pack);
		if (this.topTen == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.topTen.Length);
			for (int i = 0; i < this.topTen.Length; i++)
			{
				this.topTen[i].Encode(pack);
			}
		}
		pack.PutInt(this.boostLv);
		pack.PutLong(this.lastBoostTime);
		pack.PutLong(this.lastBattleTime);
		pack.PutInt(this.goldBoostCount);
		pack.PutDouble(this.damage);
		pack.PutInt(this.rank);
		pack.PutInt(this.attackCount);
	}

	public override void Decode(Packet pack)
	{
		this.bossLv = pack.GetInt();
		this.bossHP = pack.GetDouble();
		this.bossStarted = pack.GetBool();
		this.killer = new BossDamWrap();
		this.killer.Decode(pack);
		// topTen's size comes from the packet count, not from a fixed ten. A null topTen encodes
		// as zero and decodes as an empty array.
		this.topTen = new BossDamWrap[pack.GetShort()];
		for (int i = 0; i < this.topTen.Length; i++)
		{
			BossDamWrap bossDamWrap = new BossDamWrap();
			bossDamWrap.Decode(pack);
			this.topTen[i] = bossDamWrap;
		}
		this.boostLv = pack.GetInt();
		this.lastBoostTime = pack.GetLong();
		this.lastBattleTime = pack.GetLong();
		this.goldBoostCount = pack.GetInt();
		this.damage = pack.GetDouble();
		this.rank = pack.GetInt();
		this.attackCount = pack.GetInt();
	}
}
