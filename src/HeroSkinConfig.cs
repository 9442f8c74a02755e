/*
 * Loads HeroSkinConfig.dk into the static dic (by id) and arr (in file order). Load clears both
 * and has ConfFact.ReqConf call OnLoaded. OnLoaded runs each non-empty line through
 * DesUtil.Decrypt, splits it and fills three integers and one integer list per row.
 * ConfFact.OnConfLoaded follows only a complete parse. An exception is logged instead, and the
 * rows already added remain.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;

[Serializable]
public class HeroSkinConfig
{
	public int id;
	public int unlockSkinItemID;
	public int unlockSkinItemCount;
	public int[] skinStarIDs;
	
	public static Dictionary<int, HeroSkinConfig> dic = new Dictionary<int, HeroSkinConfig>();
	public static List<HeroSkinConfig> arr = new List<HeroSkinConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("HeroSkinConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Dictionary.Add throws if dic already holds one of arr's ids.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (HeroSkinConfig item in arr)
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
				// Skips a row when its raw last field starts with "1".
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				HeroSkinConfig config = new HeroSkinConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				config.unlockSkinItemID = Convert.ToInt32(splits[1] == string.Empty ? "0" : splits[1].Trim());
				config.unlockSkinItemCount = Convert.ToInt32(splits[2] == string.Empty ? "0" : splits[2].Trim());
				if( splits[3] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[3];
				}
				string[] split_config_skinStarIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.skinStarIDs = new int[split_config_skinStarIDs.Length];
				for( int j = 0; j < split_config_skinStarIDs.Length; j++ )
				{
					if(split_config_skinStarIDs[j] == string.Empty )
						continue;
					config.skinStarIDs[j] = Convert.ToInt32(split_config_skinStarIDs[j].Trim());
				}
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
