/// <summary>
/// Serializes a gacha result as six arrays in a fixed order: five int arrays for award types,
/// counts, items, item counts and heroes, then a bool array. Each is a short count followed by its
/// values, and Decode reads them back in that order into newly allocated arrays.
/// </summary>
internal class GachaResultWrap : Wrapper
{
	public int[] awardTypes;

	public int[] awardCounts;

	public int[] awardItems;

	public int[] awardItemCounts;

	public int[] awardHeros;

	public bool[] awardHeroExist;

	public GachaResultWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		// A null array writes a zero count and decodes as an empty array, so receivers see empty
		// rather than null.
		if (this.awardTypes == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardTypes.Length);
			// The six counts are independent. For example, two award types with three award counts
			// would still round-trip, since nothing here checks that parallel arrays match.
			for (int i = 0; i < this.awardTypes.Length; i++)
			{
				pack.PutInt(this.awardTypes[i]);
			}
		}
		if (this.awardCounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardCounts.Length);
			for (int j = 0; j < this.awardCounts.Length; j++)
			{
				pack.PutInt(this.awardCounts[j]);
			}
		}
		if (this.awardItems == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardItems.Length);
			for (int k = 0; k < this.awardItems.Length; k++)
			{
				pack.PutInt(this.awardItems[k]);
			}
		}
		if (this.awardItemCounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardItemCounts.Length);
			for (int l = 0; l < this.awardItemCounts.Length; l++)
			{
				pack.PutInt(this.awardItemCounts[l]);
			}
		}
		if (this.awardHeros == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardHeros.Length);
			for (int m = 0; m < this.awardHeros.Length; m++)
			{
				pack.PutInt(this.awardHeros[m]);
			}
		}
		// awardHeroExist is written element by element with PutBool, unlike the int arrays above,
		// so Decode must read it with GetBool rather than GetInt to stay aligned.
		if (this.awardHeroExist == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.awardHeroExist.Length);
			for (int n = 0; n < this.awardHeroExist.Length; n++)
			{
				pack.PutBool(this.awardHeroExist[n]);
			}
		}
	}

	public override void Decode(Packet pack)
	{
		this.awardTypes = new int[pack.GetShort()];
		for (int i = 0; i < this.awardTypes.Length; i++)
		{
			this.awardTypes[i] = pack.GetInt();
		}
		this.awardCounts = new int[pack.GetShort()];
		for (int j = 0; j < this.awardCounts.Length; j++)
		{
			this.awardCounts[j] = pack.GetInt();
		}
		this.awardItems = new int[pack.GetShort()];
		for (int k = 0; k < this.awardItems.Length; k++)
		{
			this.awardItems[k] = pack.GetInt();
		}
		this.awardItemCounts = new int[pack.GetShort()];
		for (int l = 0; l < this.awardItemCounts.Length; l++)
		{
			this.awardItemCounts[l] = pack.GetInt();
		}
		this.awardHeros = new int[pack.GetShort()];
		for (int m = 0; m < this.awardHeros.Length; m++)
		{
			this.awardHeros[m] = pack.GetInt();
		}
		this.awardHeroExist = new bool[pack.GetShort()];
		for (int n = 0; n < this.awardHeroExist.Length; n++)
		{
			this.awardHeroExist[n] = pack.GetBool();
		}
	}
}
