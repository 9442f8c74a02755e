/// <summary>
/// Serializes five int arrays to and from a Packet in a fixed order: bonusTypes, bonusCounts,
/// itemIDs, itemCounts, heroIDs. Each array goes out as a short count followed by that many ints,
/// and Decode reads them back in the same order, so the two methods must change together.
/// </summary>
internal class BonusWrap : Wrapper
{
	public int[] bonusTypes;

	public int[] bonusCounts;

	public int[] itemIDs;

	public int[] itemCounts;

	public int[] heroIDs;

	public BonusWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		// A null array is written as a zero count, so after a round trip it comes back as an empty
		// array rather than null. The length is cast to short, so it must stay within the short
		// range to be read back as the same count.
		if (this.bonusTypes == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.bonusTypes.Length);
			for (int i = 0; i < this.bonusTypes.Length; i++)
			{
				pack.PutInt(this.bonusTypes[i]);
			}
		}
		if (this.bonusCounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.bonusCounts.Length);
			for (int j = 0; j < this.bonusCounts.Length; j++)
			{
				pack.PutInt(this.bonusCounts[j]);
			}
		}
		if (this.itemIDs == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.itemIDs.Length);
			for (int k = 0; k < this.itemIDs.Length; k++)
			{
				pack.PutInt(this.itemIDs[k]);
			}
		}
		if (this.itemCounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.itemCounts.Length);
			for (int l = 0; l < this.itemCounts.Length; l++)
			{
				pack.PutInt(this.itemCounts[l]);
			}
		}
		if (this.heroIDs == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.heroIDs.Length);
			for (int m = 0; m < this.heroIDs.Length; m++)
			{
				pack.PutInt(this.heroIDs[m]);
			}
		}
	}

	public override void Decode(Packet pack)
	{
		// Each array is sized from its own count, so the five lengths are independent, and nothing
		// here makes bonusTypes and bonusCounts the same length.
		this.bonusTypes = new int[pack.GetShort()];
		for (int i = 0; i < this.bonusTypes.Length; i++)
		{
			this.bonusTypes[i] = pack.GetInt();
		}
		this.bonusCounts = new int[pack.GetShort()];
		for (int j = 0; j < this.bonusCounts.Length; j++)
		{
			this.bonusCounts[j] = pack.GetInt();
		}
		this.itemIDs = new int[pack.GetShort()];
		for (int k = 0; k < this.itemIDs.Length; k++)
		{
			this.itemIDs[k] = pack.GetInt();
		}
		this.itemCounts = new int[pack.GetShort()];
		for (int l = 0; l < this.itemCounts.Length; l++)
		{
			this.itemCounts[l] = pack.GetInt();
		}
		this.heroIDs = new int[pack.GetShort()];
		for (int m = 0; m < this.heroIDs.Length; m++)
		{
			this.heroIDs[m] = pack.GetInt();
		}
	}
}
