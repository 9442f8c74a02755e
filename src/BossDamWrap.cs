/// <summary>
/// Flat record of one player's standing against a boss: rank, UID, level, name, icon, figure and
/// damage, written and read as scalars and strings in a fixed order with no counts or nesting.
/// BossBattleReport and BossWrap embed it inline, so adding or reordering a field here shifts their
/// layouts too.
/// </summary>
internal class BossDamWrap : Wrapper
{
	public int rank;

	public long playerUID;

	public int playerLv;

	public string playerName = string.Empty;

	public string playerIcon = string.Empty;

	public int figureID;

	public double damage;

	public BossDamWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutInt(this.rank);
		pack.PutLong(this.playerUID);
		pack.PutInt(this.playerLv);
		pack.PutString(this.playerName);
		pack.PutString(this.playerIcon);
		pack.PutInt(this.figureID);
		pack.PutDouble(this.damage);
	}

	public override void Decode(Packet pack)
	{
		this.rank = pack.GetInt();
		this.playerUID = pack.GetLong();
		this.playerLv = pack.GetInt();
		this.playerName = pack.GetString();
		this.playerIcon = pack.GetString();
		this.figureID = pack.GetInt();
		this.damage = pack.GetDouble();
	}
}
