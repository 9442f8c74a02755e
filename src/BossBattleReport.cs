/// <summary>
/// Serializes a boss-fight record: a nested BossDamWrap, the boss id, HP as a double and a win
/// flag, then two arrays of report objects, each written as a short count followed by each
/// element's own Encode output. Decode mirrors that order and builds a fresh object for every
/// element.
/// </summary>
internal class BossBattleReport : Wrapper
{
	public BossDamWrap playerInfo;

	public long bossUID;

	public double bossHP;

	public bool isWin;

	public BattleReportSkill[] reportSkills;

	public BattleReportEffect[] reportEffect;

	public BossBattleReport()
	{
	}

	public override void Encode(Packet pack)
	{
		// playerInfo has no null check, so it must be set before Encode, or this call throws a
		// NullReferenceException.
		this.playerInfo.Encode(pack);
		pack.PutLong(this.bossUID);
		pack.PutDouble(this.bossHP);
		pack.PutBool(this.isWin);
		if (this.reportSkills == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.reportSkills.Length);
			for (int i = 0; i < this.reportSkills.Length; i++)
			{
				this.reportSkills[i].Encode(pack);
			}
		}
		if (this.reportEffect == null)
		{
			pack.PutShort(0);
		}
		else
		{
			pack.PutShort((short)this.reportEffect.Length);
			for (int j = 0; j < this.reportEffect.Length; j++)
			{
				this.reportEffect[j].Encode(pack);
			}
		}
	}

	public override void Decode(Packet pack)
	{
		this.playerInfo = new BossDamWrap();
		this.playerInfo.Decode(pack);
		this.bossUID = pack.GetLong();
		this.bossHP = pack.GetDouble();
		this.isWin = pack.GetBool();
		// Elements are decoded back to back from the same packet, so each element's Decode must
		// consume exactly what its Encode wrote before the next one starts.
		this.reportSkills = new BattleReportSkill[pack.GetShort()];
		for (int i = 0; i < this.reportSkills.Length; i++)
		{
			BattleReportSkill battleReportSkill = new BattleReportSkill();
			battleReportSkill.Decode(pack);
			this.reportSkills[i] = battleReportSkill;
		}
		this.reportEffect = new BattleReportEffect[pack.GetShort()];
		for (int j = 0; j < this.reportEffect.Length; j++)
		{
			BattleReportEffect battleReportEffect = new BattleReportEffect();
			battleReportEffect.Decode(pack);
			this.reportEffect[j] = battleReportEffect;
		}
	}
}
