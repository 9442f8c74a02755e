/// <summary>
/// Serializes a guild member's damage entry: rank, UID, level, name and icon, then a double array
/// of damage values and an array of HeroWrap records, each prefixed by a short count. Decode
/// follows the same order and creates a new HeroWrap for each hero.
/// </summary>
internal class GuildDamWrap : Wrapper
{
	public int rank;

	public long playerUID;

	public int playerLv;

	public string playerName = string.Empty;

	public string playerIcon = string.Empty;

	public double[] damage;

	public HeroWrap[] Heros;

	public GuildDamWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutInt(this.rank);
		pack.PutLong(this.playerUID);
		pack.PutInt(this.playerLv);
		pack.PutString(this.playerName);
		pack.PutString(this.playerIcon);
		if (this.damage == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.damage.Length);
			for (int i = 0; i < this.damage.Length; i++)
			{
				pack.PutDouble(this.damage[i]);
			}
		}
		// Heros is null-checked as a whole, but each element is encoded directly, so every entry
		// must be non-null. A null array becomes an empty one after decoding.
		if (this.Heros == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.Heros.Length);
			for (int j = 0; j < this.Heros.Length; j++)
			{
				this.Heros[j].Encode(pack);
			}
		}
	}

	public override void Decode(Packet pack)
	{
		this.rank = pack.GetInt();
		this.playerUID = pack.GetLong();
		this.playerLv = pack.GetInt();
		this.playerName = pack.GetString();
		this.playerIcon = pack.GetString();
		this.damage = new double[pack.GetShort()];
		for (int i = 0; i < this.damage.Length; i++)
		{
			this.damage[i] = pack.GetDouble();
		}
		this.Heros = new HeroWrap[pack.GetShort()];
		for (int j = 0; j < this.Heros.Length; j++)
		{
			HeroWrap heroWrap = new HeroWrap();
			heroWrap.Decode(pack);
			this.Heros[j] = heroWrap;
		}
	}
}
