/*
 * Loads HeroStarConfig.dk into the static dic (by id) and arr (in file order). Load clears both
 * and passes OnLoaded to ConfFact.ReqConf. OnLoaded runs each non-empty line through
 * DesUtil.Decrypt and a comma split. It then reads a text field, an integer list, a float list and
 * three integers. ConfFact.OnConfLoaded is reached only when every row parses, and otherwise the
 * exception is logged with earlier rows kept.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;
using System.Globalization;

[Serializable]
public class HeroStarConfig
{
	public int id;
	public string desc;
	public int[] propIDs;
	public float[] propGrows;
	public int upgradeItemID;
	public int upgradeItemCount;
	public int upgradeCost;
	
	public static Dictionary<int, HeroStarConfig> dic = new Dictionary<int, HeroStarConfig>();
	public static List<HeroStarConfig> arr = new List<HeroStarConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("HeroStarConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Uses Dictionary.Add, so an id already present in dic throws.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (HeroStarConfig item in arr)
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
				// Rows whose raw last field starts with "1" are skipped before any parsing.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				HeroStarConfig config = new HeroStarConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				config.desc = splits[1];
				if( splits[2] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[2];
				}
				string[] split_config_propIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.propIDs = new int[split_config_propIDs.Length];
				for( int j = 0; j < split_config_propIDs.Length; j++ )
				{
					if(split_config_propIDs[j] == string.Empty )
						continue;
					config.propIDs[j] = Convert.ToInt32(split_config_propIDs[j].Trim());
				}
				if( splits[3] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[3];
				}
				string[] split_config_propGrows = tmp == string.Empty ? new string[0] : tmp.Split(',');
				// Sized to the item count, so an empty item such as the middle of "0.1,,0.3" stays
				// 0.
				config.propGrows = new float[split_config_propGrows.Length];
				for( int j = 0; j < split_config_propGrows.Length; j++ )
				{
					if(split_config_propGrows[j] == string.Empty )
						continue;
					// Parsed with the invariant culture: the decimal separator is a dot.
					config.propGrows[j] = Convert.ToSingle(split_config_propGrows[j].Trim(), CultureInfo.InvariantCulture);
				}
				config.upgradeItemID = Convert.ToInt32(splits[4] == string.Empty ? "0" : splits[4].Trim());
				config.upgradeItemCount = Convert.ToInt32(splits[5] == string.Empty ? "0" : splits[5].Trim());
				// An empty field reads as 0. A non-integer field or a short row throws, and the
				// catch below ends the load.
				config.upgradeCost = Convert.ToInt32(splits[6] == string.Empty ? "0" : splits[6].Trim());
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
