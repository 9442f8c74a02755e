/// <summary>
/// Bundles a player's full state into one packet payload: a server time, the account and player
/// records, then fifteen arrays covering heroes, items, PVE groups, tasks, teams, mails, gacha, PVP
/// reports, shops, camp teams, recharge ids and amounts, runes, casting runes and hired heroes.
/// Encode writes each array as a short count followed by its elements, using each element type's
/// own Encode. Decode rebuilds them in the same sequence with a fresh object per element. Nothing
/// in the stream marks where one section ends, so the two methods must keep identical order.
/// </summary>
internal class FullPlayerWrap : Wrapper
{
	/// <summary>
	/// Written first, ahead of every nested record, so it is the first long Decode reads back.
	/// </summary>
	public long sysTime;

	public AccountWrap account;

	public PlayerWrap player;

	public HeroWrap[] heros;

	public ItemWrap[] items;

	public PVEGroupWrap[] pveGroups;

	public TaskWrap[] tasks;

	public TeamWrap[] teams;

	public MailWrap[] mails;

	public GachaWrap[] gachas;

	public BattleReportInfo[] pvpReports;

	public ShopWrap[] shops;

	public CampTeamWrap[] campTeams;

	public int[] rechargedIDs;

	public int[] rechargedAmounts;

	public RuneWrap[] runes;

	public RuneWrap[] castingRunes;

	public HireHeroWrap[] hireHeros;

	public FullPlayerWrap()
	{
	}

	public override void Encode(Packet pack)
	{
		pack.PutLong(this.sysTime);
		// account and player have no null checks and are encoded inline, so both must be set
		// before Encode is called.
		this.account.Encode(pack);
		this.player.Encode(pack);
		// Null arrays are written as a zero count. Decode always allocates, so every array field
		// is non-null afterwards, and empty wherever the sender had null.
		if (this.heros == null)
		{
			pack.PutShort(0);
		}
		else
		{
			// The count is cast to short, so each array must hold no more elements than a short
			// can express for the reader to get the same count back.
			pack.PutShort((short)this.heros.Length);
			for (int i = 0; i < this.heros.Length; i++)
			{
				// Elements are not null-checked, so a null entry in any of the object arrays
				// throws here.
				this.heros[i].Encode(pack);
			}
		}
		if (this.items == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.items.Length);
			for (int j = 0; j < this.items.Length; j++)
			{
				this.items[j].Encode(pack);
			}
		}
		if (this.pveGroups == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.pveGroups.Length);
			for (int k = 0; k < this.pveGroups.Length; k++)
			{
				this.pveGroups[k].Encode(pack);
			}
		}
		if (this.tasks == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.tasks.Length);
			for (int l = 0; l < this.tasks.Length; l++)
			{
				this.tasks[l].Encode(pack);
			}
		}
		if (this.teams == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.teams.Length);
			for (int m = 0; m < this.teams.Length; m++)
			{
				this.teams[m].Encode(pack);
			}
		}
		if (this.mails == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.mails.Length);
			for (int n = 0; n < this.mails.Length; n++)
			{
				this.mails[n].Encode(pack);
			}
		}
		if (this.gachas == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.gachas.Length);
			for (int o = 0; o < this.gachas.Length; o++)
			{
				this.gachas[o].Encode(pack);
			}
		}
		if (this.pvpReports == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.pvpReports.Length);
			for (int p = 0; p < this.pvpReports.Length; p++)
			{
				this.pvpReports[p].Encode(pack);
			}
		}
		if (this.shops == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.shops.Length);
			for (int q = 0; q < this.shops.Length; q++)
			{
				this.shops[q].Encode(pack);
			}
		}
		if (this.campTeams == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.campTeams.Length);
			for (int r = 0; r < this.campTeams.Length; r++)
			{
				this.campTeams[r].Encode(pack);
			}
		}
		// rechargedIDs and rechargedAmounts are written as two separate int arrays with separate
		// counts, and nothing here ties their lengths together.
		if (this.rechargedIDs == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.rechargedIDs.Length);
			for (int s = 0; s < this.rechargedIDs.Length; s++)
			{
				pack.PutInt(this.rechargedIDs[s]);
			}
		}
		if (this.rechargedAmounts == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.rechargedAmounts.Length);
			for (int t = 0; t < this.rechargedAmounts.Length; t++)
			{
				pack.PutInt(this.rechargedAmounts[t]);
			}
		}
		// runes and castingRunes share the RuneWrap element type but are distinct sections.
		// Swapping their order in only one method would still decode without error, but each list
		// would land in the other field.
		if (this.runes == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.runes.Length);
			for (int u = 0; u < this.runes.Length; u++)
			{
				this.runes[u].Encode(pack);
			}
		}
		if (this.castingRunes == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.castingRunes.Length);
			for (int v = 0; v < this.castingRunes.Length; v++)
			{
				this.castingRunes[v].Encode(pack);
			}
		}
		if (this.hireHeros == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.hireHeros.Length);
			for (int w = 0; w < this.hireHeros.Length; w++)
			{
				this.hireHeros[w].Encode(pack);
			}
		}
	}

	public override void Decode(Packet pack)
	{
		this.sysTime = pack.GetLong();
		// New AccountWrap and PlayerWrap objects are created before decoding, so Decode replaces
		// any existing references instead of filling them in place.
		this.account = new AccountWrap();
		this.account.Decode(pack);
		this.player = new PlayerWrap();
		this.player.Decode(pack);
		// Each array is sized from a short read just before its elements. For example, a count of
		// 3 allocates three slots and runs HeroWrap.Decode three times in a row.
		this.heros = new HeroWrap[pack.GetShort()];
		for (int i = 0; i < this.heros.Length; i++)
		{
			HeroWrap heroWrap = new HeroWrap();
			heroWrap.Decode(pack);
			this.heros[i] = heroWrap;
		}
		this.items = new ItemWrap[pack.GetShort()];
		for (int j = 0; j < this.items.Length; j++)
		{
			ItemWrap itemWrap = new ItemWrap();
			itemWrap.Decode(pack);
			this.items[j] = itemWrap;
		}
		this.pveGroups = new PVEGroupWrap[pack.GetShort()];
		for (int k = 0; k < this.pveGroups.Length; k++)
		{
			PVEGroupWrap pveGroupWrap = new PVEGroupWrap();
			pveGroupWrap.Decode(pack);
			this.pveGroups[k] = pveGroupWrap;
		}
		this.tasks = new TaskWrap[pack.GetShort()];
		for (int l = 0; l < this.tasks.Length; l++)
		{
			TaskWrap taskWrap = new TaskWrap();
			taskWrap.Decode(pack);
			this.tasks[l] = taskWrap;
		}
		this.teams = new TeamWrap[pack.GetShort()];
		for (int m = 0; m < this.teams.Length; m++)
		{
			TeamWrap teamWrap = new TeamWrap();
			teamWrap.Decode(pack);
			this.teams[m] = teamWrap;
		}
		this.mails = new MailWrap[pack.GetShort()];
		for (int n = 0; n < this.mails.Length; n++)
		{
			MailWrap mailWrap = new MailWrap();
			mailWrap.Decode(pack);
			this.mails[n] = mailWrap;
		}
		this.gachas = new GachaWrap[pack.GetShort()];
		for (int o = 0; o < this.gachas.Length; o++)
		{
			GachaWrap gachaWrap = new GachaWrap();
			gachaWrap.Decode(pack);
			this.gachas[o] = gachaWrap;
		}
		this.pvpReports = new BattleReportInfo[pack.GetShort()];
		for (int p = 0; p < this.pvpReports.Length; p++)
		{
			BattleReportInfo battleReportInfo = new BattleReportInfo();
			battleReportInfo.Decode(pack);
			this.pvpReports[p] = battleReportInfo;
		}
		this.shops = new ShopWrap[pack.GetShort()];
		for (int q = 0; q < this.shops.Length; q++)
		{
			ShopWrap shopWrap = new ShopWrap();
			shopWrap.Decode(pack);
			this.shops[q] = shopWrap;
		}
		this.campTeams = new CampTeamWrap[pack.GetShort()];
		for (int r = 0; r < this.campTeams.Length; r++)
		{
			CampTeamWrap campTeamWrap = new CampTeamWrap();
			campTeamWrap.Decode(pack);
			this.campTeams[r] = campTeamWrap;
		}
		// The two recharge arrays hold plain ints read with GetInt, unlike the object arrays
		// around them.
		this.rechargedIDs = new int[pack.GetShort()];
		for (int s = 0; s < this.rechargedIDs.Length; s++)
		{
			this.rechargedIDs[s] = pack.GetInt();
		}
		this.rechargedAmounts = new int[pack.GetShort()];
		for (int t = 0; t < this.rechargedAmounts.Length; t++)
		{
			this.rechargedAmounts[t] = pack.GetInt();
		}
		this.runes = new RuneWrap[pack.GetShort()];
		for (int u = 0; u < this.runes.Length; u++)
		{
			RuneWrap runeWrap = new RuneWrap();
			runeWrap.Decode(pack);
			this.runes[u] = runeWrap;
		}
		// castingRunes reads its own count right after the runes section, so an empty runes list
		// still leaves this count to be read.
		this.castingRunes = new RuneWrap[pack.GetShort()];
		for (int v = 0; v < this.castingRunes.Length; v++)
		{
			RuneWrap castingRuneWrap = new RuneWrap();
			castingRuneWrap.Decode(pack);
			this.castingRunes[v] = castingRuneWrap;
		}
		this.hireHeros = new HireHeroWrap[pack.GetShort()];
		for (int w = 0; w < this.hireHeros.Length; w++)
		{
			HireHeroWrap hireHeroWrap = new HireHeroWrap();
			hireHeroWrap.Decode(pack);
			this.hireHeros[w] = hireHeroWrap;
		}
	}
}
