/*
 * Loads ImpSkillTriggerCondtionConfig.dk into the static dic (by id) and arr (in file order).
 * OnLoaded, handed to ConfFact.ReqConf by Load, decrypts each non-empty line and reads two
 * integers and one double per row. ConfFact.OnConfLoaded is called only if every row parses.
 * Otherwise the exception is logged and the rows added so far stay.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;
using System.Globalization;

[Serializable]
public class ImpSkillTriggerCondtionConfig
{
	public int id;
	public int hpOperator;
	public double hpValue;
	
	public static Dictionary<int, ImpSkillTriggerCondtionConfig> dic = new Dictionary<int, ImpSkillTriggerCondtionConfig>();
	public static List<ImpSkillTriggerCondtionConfig> arr = new List<ImpSkillTriggerCondtionConfig>();
	
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("ImpSkillTriggerCondtionConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Dictionary.Add throws if an id from arr is already in dic.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (ImpSkillTriggerCondtionConfig item in arr)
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
				// Skips any row whose raw last field starts with "1".
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				ImpSkillTriggerCondtionConfig config = new ImpSkillTriggerCondtionConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				config.hpOperator = Convert.ToInt32(splits[1] == string.Empty ? "0" : splits[1].Trim());
				// Read with the invariant culture, so "0.3" means 0.3 on any device locale, and an
				// empty field gives 0. A non-numeric value or a repeated id at the Add below
				// throws and ends the load.
				config.hpValue = Convert.ToDouble(splits[2] == string.Empty ? "0" : splits[2].Trim(), CultureInfo.InvariantCulture);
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
