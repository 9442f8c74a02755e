/// <summary>
/// Writes a boss level, a name string, a double and a rank, then delegates to BonusWrap for the
/// reward arrays. bonusWrap must be non-null before Encode, and Decode reads the same order and
/// always creates a new BonusWrap.
/// </summary>
internal class BossBonusWrap : Wrapper
{
	public int bossLv;

	public string killerName = string.Empty;

	public double aPlayerToBossHurt;

	public int aPlayerRank;

	public BonusWrap bonusWrap;

	public BossBonusWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutInt(this.bossLv);
		pack.PutString(this.killerName);
		pack.PutDouble(this.aPlayerToBossHurt);
		pack.PutInt(this.aPlayerRank);
		this.bonusWrap.Encode(pack);
	}

	public override void Decode(Packet pack)
	{
		this.bossLv = pack.GetInt();
		this.killerName = pack.GetString();
		this.aPlayerToBossHurt = pack.GetDouble();
		this.aPlayerRank = pack.GetInt();
		this.bonusWrap = new BonusWrap();
		this.bonusWrap.Decode(pack);
	}
}
