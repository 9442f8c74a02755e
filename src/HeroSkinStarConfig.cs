/*
 * Loads HeroSkinStarConfig.dk into the static dic (by id) and arr (in file order). OnLoaded,
 * called back by ConfFact.ReqConf, decrypts each non-empty line and reads one text field and four
 * integers. ConfFact.OnConfLoaded is called only once all rows have parsed, and an exception is
 * logged instead.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;

[Serializable]
public class HeroSkinStarConfig
{
	public int id;
	public string desc;
	public int propGrow;
	public int upgradeItemID;
	public int upgradeItemCount;
	
	public static Dictionary<int, HeroSkinStarConfig> dic = new Dictionary<int, HeroSkinStarConfig>();
	public static List<HeroSkinStarConfig> arr = new List<HeroSkinStarConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("HeroSkinStarConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Dictionary.Add throws on an id already in dic.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (HeroSkinStarConfig item in arr)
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
			for (int i = 0; i < line.Length; i++)
			{
				string result = line[i];

				if( result.Length <= 0 )
					continue;
				
				splits = DesUtil.Decrypt(result).Split(',');
				// A row whose last raw field starts with "1" never reaches dic or arr.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				HeroSkinStarConfig config = new HeroSkinStarConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				config.desc = splits[1];
				config.propGrow = Convert.ToInt32(splits[2] == string.Empty ? "0" : splits[2].Trim());
				config.upgradeItemID = Convert.ToInt32(splits[3] == string.Empty ? "0" : splits[3].Trim());
				// An empty field reads as 0. A non-integer field or a repeated id at the Add below
				// throws and ends the load.
				config.upgradeItemCount = Convert.ToInt32(splits[4] == string.Empty ? "0" : splits[4].Trim());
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
