/*
 * Loads HeroLevelConfig.dk, rows of two integers, into the static dic (by id) and arr (in file
 * order). ReqConf calls back OnLoaded, which decrypts and parses each line. ConfFact.OnConfLoaded
 * is called only if every row parses, and otherwise the exception is logged.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;

[Serializable]
public class HeroLevelConfig
{
	public int id;
	public int expRequire;
	
	public static Dictionary<int, HeroLevelConfig> dic = new Dictionary<int, HeroLevelConfig>();
	public static List<HeroLevelConfig> arr = new List<HeroLevelConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("HeroLevelConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Dictionary.Add throws if an id is already present in dic.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (HeroLevelConfig item in arr)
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
				// A row whose last raw field starts with "1" is skipped entirely.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				HeroLevelConfig config = new HeroLevelConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				// An empty field reads as 0. A non-integer field, a missing field or a repeated id
				// throws, and the catch logs it and ends the load.
				config.expRequire = Convert.ToInt32(splits[1] == string.Empty ? "0" : splits[1].Trim());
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
