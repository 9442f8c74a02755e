/*
 * Loads HeroGradeConfig.dk into the static dic (by id) and arr (in file order). Load clears both
 * and passes OnLoaded to ConfFact.ReqConf. OnLoaded turns each non-empty line, after
 * DesUtil.Decrypt and a comma split, into one object. That object has a text field and four list
 * fields, one of them a float list. ConfFact.OnConfLoaded runs only after every row parses. An
 * exception is logged instead, and earlier rows stay loaded.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;
using System.Globalization;

[Serializable]
public class HeroGradeConfig
{
	public int id;
	public string desc;
	public int[] propIDs;
	public float[] propValues;
	public int[] equipIDs;
	public int[] skillIDs;
	
	public static Dictionary<int, HeroGradeConfig> dic = new Dictionary<int, HeroGradeConfig>();
	public static List<HeroGradeConfig> arr = new List<HeroGradeConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("HeroGradeConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Uses Dictionary.Add, so an id already in dic throws ArgumentException.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (HeroGradeConfig item in arr)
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
				// Rows whose last raw field starts with "1" are dropped before parsing.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				HeroGradeConfig config = new HeroGradeConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				// The text is kept untrimmed and may contain restored commas.
				config.desc = splits[1];
				if( splits[2] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[2];
				}
				// An empty field gives a zero-length array, and an empty item such as the middle
				// of "4,,6" stays 0.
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
				string[] split_config_propValues = tmp == string.Empty ? new string[0] : tmp.Split(',');
				// The length matches the item count, so "0.5,,1.5" gives {0.5, 0, 1.5}.
				config.propValues = new float[split_config_propValues.Length];
				for( int j = 0; j < split_config_propValues.Length; j++ )
				{
					if(split_config_propValues[j] == string.Empty )
						continue;
					// Parsed with the invariant culture, so values like "0.5" read the same
					// whatever the device's locale.
					config.propValues[j] = Convert.ToSingle(split_config_propValues[j].Trim(), CultureInfo.InvariantCulture);
				}
				if( splits[4] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[4];
				}
				string[] split_config_equipIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.equipIDs = new int[split_config_equipIDs.Length];
				for( int j = 0; j < split_config_equipIDs.Length; j++ )
				{
					if(split_config_equipIDs[j] == string.Empty )
						continue;
					config.equipIDs[j] = Convert.ToInt32(split_config_equipIDs[j].Trim());
				}
				if( splits[5] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[5];
				}
				string[] split_config_skillIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.skillIDs = new int[split_config_skillIDs.Length];
				for( int j = 0; j < split_config_skillIDs.Length; j++ )
				{
					if(split_config_skillIDs[j] == string.Empty )
						continue;
					config.skillIDs[j] = Convert.ToInt32(split_config_skillIDs[j].Trim());
				}
				// A duplicate id throws here, which ends the load in the catch.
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
