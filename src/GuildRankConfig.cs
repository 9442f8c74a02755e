/*
 * Loads the GuildRankConfig.dk table into two static collections: dic, keyed by id, and arr, in
 * file order. Load empties both collections and hands OnLoaded to ConfFact.ReqConf. OnLoaded runs
 * each non-empty line through DesUtil.Decrypt, parses it into one object and adds that object to
 * both collections. Once every row has parsed, OnLoaded calls ConfFact.OnConfLoaded. Any exception
 * is logged instead, that call is skipped, and rows added before the failure stay in dic and arr.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;

[Serializable]
public class GuildRankConfig
{
	public int id;
	public int rankType;
	public int[] awardType;
	public int[] awardCount;
	public int rank;
	
	public static Dictionary<int, GuildRankConfig> dic = new Dictionary<int, GuildRankConfig>();
	public static List<GuildRankConfig> arr = new List<GuildRankConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("GuildRankConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Builds dic from arr with Dictionary.Add, which throws on a key that is already present, so
	/// dic must hold none of arr's ids when this runs.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (GuildRankConfig item in arr)
		{
			dic.Add(item.id, item);
		}
	}

	static void OnLoaded(string text)
	{
		try
		{
			string[]  line = text.Split('\n');

			string[] splits;
			string tmp;
			for (int i = 0; i < line.Length; i++)
			{
				string result = line[i];

				if( result.Length <= 0 )
					continue;
				
				splits = DesUtil.Decrypt(result).Split(',');
				// The check reads the raw last field: a row ending in "1" or "12" is dropped
				// before any parsing, while one ending in "0" is kept.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				GuildRankConfig config = new GuildRankConfig();
				// An empty field reads as 0. Any other text must be an integer after trimming, or
				// Convert throws and the catch ends the whole load.
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				config.rankType = Convert.ToInt32(splits[1] == string.Empty ? "0" : splits[1].Trim());
				if( splits[2] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[2];
				}
				string[] split_config_awardType = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.awardType = new int[split_config_awardType.Length];
				for( int j = 0; j < split_config_awardType.Length; j++ )
				{
					if(split_config_awardType[j] == string.Empty )
						continue;
					config.awardType[j] = Convert.ToInt32(split_config_awardType[j].Trim());
				}
				if( splits[3] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[3];
				}
				string[] split_config_awardCount = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.awardCount = new int[split_config_awardCount.Length];
				for( int j = 0; j < split_config_awardCount.Length; j++ )
				{
					if(split_config_awardCount[j] == string.Empty )
						continue;
					config.awardCount[j] = Convert.ToInt32(split_config_awardCount[j].Trim());
				}
				config.rank = Convert.ToInt32(splits[4] == string.Empty ? "0" : splits[4].Trim());
				// A repeated id makes Dictionary.Add throw, so the load stops there, with earlier
				// rows kept.
				dic.Add(config.id, config);
				arr.Add(config);
			}

			ConfFact.OnConfLoaded();
		}
		catch(Exception e)
		{
			Logger.LogException(e);
		}
	}
}
