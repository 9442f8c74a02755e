/*
 * Parses rank reward rows into the static dic keyed by id and the arr list in file order. Each row
 * holds a rank type and two integer lists, award ids and award counts. Load clears both and passes
 * OnLoaded to ConfFact.ReqConf. OnLoaded decrypts and parses each line and calls
 * ConfFact.OnConfLoaded only when none throws.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class GuildRankAwardConfig
{
	public int id;
	public int rankType;
	public int[] awardType;
	public int[] awardCount;
	
	public static Dictionary<int, GuildRankAwardConfig> dic = new Dictionary<int, GuildRankAwardConfig>();
	
	public static List<GuildRankAwardConfig> arr = new List<GuildRankAwardConfig>();
	
	public static void Load()
	{
		GuildRankAwardConfig.dic.Clear();
		GuildRankAwardConfig.arr.Clear();
		ConfFact.ReqConf("GuildRankAwardConfig.dk", OnLoaded);
	}

	/// <summary>
	/// Dictionary.Add throws on an id already present, so dic must not hold these ids when this
	/// runs.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (GuildRankAwardConfig me in GuildRankAwardConfig.arr)
		{
			GuildRankAwardConfig.dic.Add(me.id, me);
		}
	}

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

				GuildRankAwardConfig me= new GuildRankAwardConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				//rankType  排行榜类型，0：贡献榜，1：击杀榜，2：军团榜
				me.rankType = Convert.ToInt32(  (fields[1] == string.Empty) ? "0" : fields[1].Trim());
				//awardType  奖励类型
				strs=(fields[2] == string.Empty) ? new string[0] : fields[2].Split(',');
				me.awardType = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.awardType[j] = Convert.ToInt32(strs[j].Trim());
				}
				//awardCount  奖励数量
				strs=(fields[3] == string.Empty) ? new string[0] : fields[3].Split(',');
				me.awardCount = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					// An empty item leaves 0 at its index; an empty column gives an empty array.
					if(strs[j]==string.Empty) continue;
					me.awardCount[j] = Convert.ToInt32(strs[j].Trim());
				}
				// A repeated id throws here, which ends the load before this row reaches arr.
				GuildRankAwardConfig.dic.Add(me.id, me);
				GuildRankAwardConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
