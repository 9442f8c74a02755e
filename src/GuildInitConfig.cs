/*
 * Parses guild settings into the static dic keyed by id and the arr list in file order. Each row
 * holds an open flag, many integer limits and ratios, one double, and pairs of item-id and count
 * arrays for several reward kinds. Load clears both and passes OnLoaded to ConfFact.ReqConf.
 * OnLoaded decrypts each line, reads columns 0 to 35 in a fixed order, and calls
 * ConfFact.OnConfLoaded only when all lines parse.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

[System.Serializable]
public class GuildInitConfig
{
	public int id;
	public string desc;
	public bool IsGuildOpen;
	public int MemberLimit;
	public int ActiveLimit;
	public int SingleLimit;
	public int JoinLeastLv;
	public int NoticeLength;
	public int GuildNameLength;
	public int CreateDiamond;
	public int EldersNums;
	public int BackToAdd;
	public int BackToAddSame;
	public int SevenDaysAdd;
	public int ApplyNums;
	public int StrengthToActive;
	public int MercenaryRecall;
	/// <summary>
	/// This is the only double in the row; it is parsed with the invariant culture, so "0.5" reads
	/// the same whatever the device locale.
	/// </summary>
	public double PumpedInfo;
	public int DumpQueueMoney;
	public int GetDumpQueueMoney;
	public int[] AllotItemTimes;
	/// <summary>
	/// Each *Type array is read next to a *Count array from the following column. The loader parses
	/// them independently and does not compare their lengths, so index i of one matches index i of
	/// the other only if the table keeps them aligned.
	/// </summary>
	public int[] FirstHurtAwardsType;
	public int[] FirstHurtAwardsCount;
	public int[] FastKillAwardsType;
	public int[] FastKillAwardsCount;
	public int[] FirstKillAwardsType;
	public int[] FirstKillAwardsCount;
	public int[] PveGroupKillAwardType;
	public int[] PveGroupKillAwardCount;
	/// <summary>
	/// A single integer, read from column 29, between the array pairs around it.
	/// </summary>
	public int PveGroupKillExraAwardTime;
	public int[] PveGroupKillExraAwardType;
	public int[] PveGroupKillExraAwardCount;
	public int[] PveGroupLastKillerAwardType;
	public int[] PveGroupLastKillerAwardCount;
	public int ManuallTimes;
	public int PveGroupDailyTimes;
	
	/// <summary>
	/// Filled with Dictionary.Add, so ids must be unique across the table.
	/// </summary>
	public static Dictionary<int, GuildInitConfig> dic = new Dictionary<int, GuildInitConfig>();
	
	public static List<GuildInitConfig> arr = new List<GuildInitConfig>();
	
	public static void Load()
	{
		GuildInitConfig.dic.Clear();
		GuildInitConfig.arr.Clear();
		ConfFact.ReqConf("GuildInitConfig.dk", OnLoaded);
	}

	/// <summary>
	/// Adds each arr element to dic in list order. Dictionary.Add throws on an id already present,
	/// so dic must not yet hold these ids.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (GuildInitConfig me in GuildInitConfig.arr)
		{
			GuildInitConfig.dic.Add(me.id, me);
		}
	}

	/// <summary>
	/// A row needs at least 36 columns, since index 35 is read last. A shorter row, a bad number or
	/// a repeated id throws into the catch, which stops the load at that row and leaves earlier
	/// rows in dic and arr.
	/// </summary>
	private static void OnLoaded(string text)
	{	
		try{
			string line = null;
			string[] fields;
			string[] strs;


			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++) 
			{
				line = lines[i];
				if(line.Length <= 0)
				{//ignore empty lines
					continue;
				}

				// The skip test below looks at the last decrypted column before unescaping. Any
				// value starting with "1", such as "1" or "12", drops the row.
				fields = DesUtil.Decrypt(line).Split(',');
				//skip lines whose last item starts with '1'
				if(fields.Length > 0 && fields[fields.Length - 1].StartsWith("1"))
				{
					continue;
				}

				for(int localIndex = 0; localIndex < fields.Length; localIndex++)
				{
					fields[localIndex] = fields[localIndex].Replace("\\u2c", ",");
				}

				GuildInitConfig me= new GuildInitConfig();

				// An empty id column becomes 0 through the "0" substitute.
				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				//desc  文件说明
				me.desc = fields[1];
				//IsGuildOpen  军团功能开启
				me.IsGuildOpen = (fields[2] == string.Empty) ? false : ((fields[2].Trim()=="1")?true:false);
				//MemberLimit  成员上限
				me.MemberLimit = Convert.ToInt32(  (fields[3] == string.Empty) ? "0" : fields[3].Trim());
				//ActiveLimit  活跃度上限
				me.ActiveLimit = Convert.ToInt32(  (fields[4] == string.Empty) ? "0" : fields[4].Trim());
				//SingleLimit  贡献上限
				me.SingleLimit = Convert.ToInt32(  (fields[5] == string.Empty) ? "0" : fields[5].Trim());
				//JoinLeastLv  军团人数小于X,不需要申请
				me.JoinLeastLv = Convert.ToInt32(  (fields[6] == string.Empty) ? "0" : fields[6].Trim());
				// Like the other int columns, an empty value gives 0. Text such as "12a" throws
				// FormatException and ends the load.
				me.NoticeLength = Convert.ToInt32(  (fields[7] == string.Empty) ? "0" : fields[7].Trim());
				me.GuildNameLength = Convert.ToInt32(  (fields[8] == string.Empty) ? "0" : fields[8].Trim());
				//CreateDiamond  创建军团需要的钻石数量
				me.CreateDiamond = Convert.ToInt32(  (fields[9] == string.Empty) ? "0" : fields[9].Trim());
				//EldersNums  长老数量
				me.EldersNums = Convert.ToInt32(  (fields[10] == string.Empty) ? "0" : fields[10].Trim());
				//BackToAdd  玩家退会3天内再次加入，活跃度追回比率
				me.BackToAdd = Convert.ToInt32(  (fields[11] == string.Empty) ? "0" : fields[11].Trim());
				//BackToAddSame  玩家退会7天以前且与上次加入一个军团，活跃度追回比率
				me.BackToAddSame = Convert.ToInt32(  (fields[12] == string.Empty) ? "0" : fields[12].Trim());
				//SevenDaysAdd  玩家退会7天以前且加入不同军团，活跃度追回比率
				me.SevenDaysAdd = Convert.ToInt32(  (fields[13] == string.Empty) ? "0" : fields[13].Trim());
				//ApplyNums  军团申请上限人数
				me.ApplyNums = Convert.ToInt32(  (fields[14] == string.Empty) ? "0" : fields[14].Trim());
				//StrengthToActive  体力换活跃度的兑换比例
				me.StrengthToActive = Convert.ToInt32(  (fields[15] == string.Empty) ? "0" : fields[15].Trim());
				//MercenaryRecall  雇佣小兵每回合回收数量
				me.MercenaryRecall = Convert.ToInt32(  (fields[16] == string.Empty) ? "0" : fields[16].Trim());
				//PumpedInfo  体力控制条件(军团中体力为0，但体力上限>=此值)
				me.PumpedInfo = Convert.ToDouble(  (fields[17] == string.Empty) ? "0" : fields[17].Trim(), CultureInfo.InvariantCulture);
				//DumpQueueMoney  领取普通奖励要求的军团等级
				me.DumpQueueMoney = Convert.ToInt32(  (fields[18] == string.Empty) ? "0" : fields[18].Trim());
				//GetDumpQueueMoney  领取高级奖励需要的军团等级
				me.GetDumpQueueMoney = Convert.ToInt32(  (fields[19] == string.Empty) ? "0" : fields[19].Trim());
				//AllotItemTimes  分配宝物/代币次数
				strs=(fields[20] == string.Empty) ? new string[0] : fields[20].Split(',');
				me.AllotItemTimes = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					// Empty items leave the default 0, so 1,,3 gives [1, 0, 3] and keeps its
					// length of three.
					me.AllotItemTimes[j] = Convert.ToInt32(strs[j].Trim());
				}
				//FirstHurtAwardsType  最高贡献奖励 itemid
				strs=(fields[21] == string.Empty) ? new string[0] : fields[21].Split(',');
				me.FirstHurtAwardsType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.FirstHurtAwardsType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//FirstHurtAwardsCount  最高贡献奖励 数量
				strs=(fields[22] == string.Empty) ? new string[0] : fields[22].Split(',');
				me.FirstHurtAwardsCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.FirstHurtAwardsCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				//FastKillAwardsType  最快斩杀奖励 itemid
				strs=(fields[23] == string.Empty) ? new string[0] : fields[23].Split(',');
				me.FastKillAwardsType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.FastKillAwardsType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//FastKillAwardsCount  最快斩杀奖励 数量
				strs=(fields[24] == string.Empty) ? new string[0] : fields[24].Split(',');
				me.FastKillAwardsCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.FastKillAwardsCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				//FirstKillAwardsType  第一刀奖励 itemid
				strs=(fields[25] == string.Empty) ? new string[0] : fields[25].Split(',');
				me.FirstKillAwardsType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.FirstKillAwardsType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//FirstKillAwardsCount  第一刀奖励 数量
				strs=(fields[26] == string.Empty) ? new string[0] : fields[26].Split(',');
				me.FirstKillAwardsCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.FirstKillAwardsCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				//PveGroupKillAwardType  普通死亡奖励 itemid
				strs=(fields[27] == string.Empty) ? new string[0] : fields[27].Split(',');
				me.PveGroupKillAwardType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.PveGroupKillAwardType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//PveGroupKillAwardCount  普通死亡奖励 数量
				strs=(fields[28] == string.Empty) ? new string[0] : fields[28].Split(',');
				me.PveGroupKillAwardCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.PveGroupKillAwardCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				//PveGroupKillExraAwardTime  额外死亡奖励 第几次死亡
				me.PveGroupKillExraAwardTime = Convert.ToInt32(  (fields[29] == string.Empty) ? "0" : fields[29].Trim());
				//PveGroupKillExraAwardType  额外死亡奖励 itemid
				strs=(fields[30] == string.Empty) ? new string[0] : fields[30].Split(',');
				me.PveGroupKillExraAwardType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.PveGroupKillExraAwardType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//PveGroupKillExraAwardCount  额外死亡奖励 数量
				strs=(fields[31] == string.Empty) ? new string[0] : fields[31].Split(',');
				me.PveGroupKillExraAwardCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.PveGroupKillExraAwardCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				//PveGroupLastKillerAwardType  最后一击奖励 itemid
				strs=(fields[32] == string.Empty) ? new string[0] : fields[32].Split(',');
				me.PveGroupLastKillerAwardType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.PveGroupLastKillerAwardType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//PveGroupLastKillerAwardCount  最后一击奖励 数量
				strs=(fields[33] == string.Empty) ? new string[0] : fields[33].Split(',');
				me.PveGroupLastKillerAwardCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.PveGroupLastKillerAwardCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				//ManuallTimes  手动攻击次数累加次数
				me.ManuallTimes = Convert.ToInt32(  (fields[34] == string.Empty) ? "0" : fields[34].Trim());
				//PveGroupDailyTimes  每日军团PVE可挑战的次数
				me.PveGroupDailyTimes = Convert.ToInt32(  (fields[35] == string.Empty) ? "0" : fields[35].Trim());
				// dic.Add runs first, so a repeated id throws before the row is added to arr.
				GuildInitConfig.dic.Add(me.id, me);
				GuildInitConfig.arr.Add(me);
			}
			// Reached only after every line has parsed.
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			// The exception is logged and not rethrown, so Load's caller sees no error.
			Logger.LogException(e);
		}
	}

}
