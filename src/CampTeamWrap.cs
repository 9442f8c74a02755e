/// <summary>
/// Serializes one camp team: an id, a name and an icon, a list of heroes encoded by HeroWrap, two
/// status flags, then five int arrays of award and item data. Each array is a short count followed
/// by its elements, and Decode reads exactly the order Encode writes, so a field added to one
/// method must be added at the same place in the other.
/// </summary>
internal class CampTeamWrap : Wrapper
{
	public int campID;

	public string name = string.Empty;

	public string icon = string.Empty;

	public HeroWrap[] heros;

	public bool cleared;

	public bool bonusGotten;

	public int[] awardIDs;

	public int[] awardCounts;

	public int[] itemIDs;

	public int[] itemCounts;

	public int[] awardHeroIDs;

	public CampTeamWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutInt(this.campID);
		pack.PutString(this.name);
		pack.PutString(this.icon);
		// A null heros array writes a zero count, which Decode turns into an empty array, so null
		// and empty cannot be told apart after a round trip.
		if (this.heros == null)
		{
			pack.PutShort(0);
		}
		else
		{
			// Each hero element must be non-null, since Encode is called on it directly.
			pack.PutShort((short)this.heros.Length);
			for (int i = 0; i < this.heros.Length; i++)
			{
				this.heros[i].Encode(pack);
			}
		}
		pack.PutBool(this.cleared);
		pack.PutBool(this.bonusGotten);
		// awardIDs and awardCounts each carry their own count. The code does not check that they
		// match, so any pairing by index is up to the code that fills them.
		if (this.awardIDs == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardIDs.Length);
			for (int j = 0; j < this.awardIDs.Length; j++)
			{
				pack.PutInt(this.awardIDs[j]);
			}
		}
		if (this.awardCounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardCounts.Length);
			for (int k = 0; k < this.awardCounts.Length; k++)
			{
				pack.PutInt(this.awardCounts[k]);
			}
		}
		if (this.itemIDs == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.itemIDs.Length);
			for (int l = 0; l < this.itemIDs.Length; l++)
			{
				pack.PutInt(this.itemIDs[l]);
			}
		}
		if (this.itemCounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.itemCounts.Length);
			for (int m = 0; m < this.itemCounts.Length; m++)
			{
				pack.PutInt(this.itemCounts[m]);
			}
		}
		if (this.awardHeroIDs == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardHeroIDs.Length);
			for (int n = 0; n < this.awardHeroIDs.Length; n++)
			{
				pack.PutInt(this.awardHeroIDs[n]);
			}
		}
	}

	public override void Decode(Packet pack)
	{
		this.campID = pack.GetInt();
		this.name = pack.GetString();
		this.icon = pack.GetString();
		this.heros = new HeroWrap[pack.GetShort()];
		for (int i = 0; i < this.heros.Length; i++)
		{
			HeroWrap heroWrap = new HeroWrap();
			heroWrap.Decode(pack);
			this.heros[i] = heroWrap;
		}
		this.cleared = pack.GetBool();
		this.bonusGotten = pack.GetBool();
		this.awardIDs = new int[pack.GetShort()];
		for (int j = 0; j < this.awardIDs.Length; j++)
		{
			this.awardIDs[j] = pack.GetInt();
		}
		this.awardCounts = new int[pack.GetShort()];
		for (int k = 0; k < this.awardCounts.Length; k++)
		{
			this.awardCounts[k] = pack.GetInt();
		}
		this.itemIDs = new int[pack.GetShort()];
		for (int l = 0; l < this.itemIDs.Length; l++)
		{
			this.itemIDs[l] = pack.GetInt();
		}
		this.itemCounts = new int[pack.GetShort()];
		for (int m = 0; m < this.itemCounts.Length; m++)
		{
			this.itemCounts[m] = pack.GetInt();
		}
		this.awardHeroIDs = new int[pack.GetShort()];
		for (int n = 0; n < this.awardHeroIDs.Length; n++)
		{
			this.awardHeroIDs[n] = pack.GetInt();
		}
	}
}
