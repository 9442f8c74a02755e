/*
 * Loads ImpSkillConfig.dk into the static dic (by id) and arr (in file order), each row holding 32
 * positional fields. Load clears both collections and passes OnLoaded to ConfFact.ReqConf.
 * OnLoaded runs each non-empty line through DesUtil.Decrypt and splits it. It then reads text
 * fields as they are, integer and double fields with empty read as 0, flags that are true only for
 * "1", and three integer lists. ConfFact.OnConfLoaded runs only after every row parses. Any
 * exception is logged instead, leaving the rows parsed before it in place.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;
using System.Globalization;

[Serializable]
public class ImpSkillConfig
{
	public int id;
	public int skillTypeId;
	public string name;
	public string desc;
	public bool triggerLimit;
	public int sinceFrameTrigger;
	public int[] bulletIds;
	public bool targetsToBullets;
	public double buffHitRate;
	public int[] buffIds;
	public int[] beHitIds;
	public bool targetsToBeHits;
	public int triggerToImpUnitSkillID;
	public bool isAdvanceImpSkill;
	public int targetSelectorId;
	public bool canBreak;
	public double skillConst;
	public double skillBaseHurt;
	public double skillPerValue;
	public double skillVam;
	public double skillEPRet;
	public double targetEPRet;
	public bool skillAddHp;
	public int ImpSkillTriggerCondtionId;
	public bool exceptTargets;
	public int callUnitFigureId;
	public double callUnitAttriFixed;
	public bool callUnitEpEqualCaller;
	public bool canReplaceCaller;
	public int triggerSkillId;
	public double triggerRate;
	public int triTriggerCond;
	
	public static Dictionary<int, ImpSkillConfig> dic = new Dictionary<int, ImpSkillConfig>();
	public static List<ImpSkillConfig> arr = new List<ImpSkillConfig>();
	
	/// <summary>
	/// Clears both collections before requesting the file, so a reload starts empty.
	/// </summary>
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("ImpSkillConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Rebuilds dic from arr with Dictionary.Add, which throws if any id is already in dic.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (ImpSkillConfig item in arr)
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
				// A row whose raw last field starts with "1" is skipped, so its id is never looked
				// up or added.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				ImpSkillConfig config = new ImpSkillConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				config.skillTypeId = Convert.ToInt32(splits[1] == string.Empty ? "0" : splits[1].Trim());
				// name and desc are stored untrimmed, and an empty field stays an empty string.
				config.name = splits[2];
				config.desc = splits[3];
				// True only when the trimmed field is exactly "1". Empty, "0", "true" or "2" give
				// false. The same rule holds for every bool field below.
				config.triggerLimit = (splits[4] == string.Empty ? 0 : splits[4].Trim() == "1" ? 1 : 0) == 1;
				config.sinceFrameTrigger = Convert.ToInt32(splits[5] == string.Empty ? "0" : splits[5].Trim());
				if( splits[6] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[6];
				}
				string[] split_config_bulletIds = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.bulletIds = new int[split_config_bulletIds.Length];
				for( int j = 0; j < split_config_bulletIds.Length; j++ )
				{
					if(split_config_bulletIds[j] == string.Empty )
						continue;
					config.bulletIds[j] = Convert.ToInt32(split_config_bulletIds[j].Trim());
				}
				config.targetsToBullets = (splits[7] == string.Empty ? 0 : splits[7].Trim() == "1" ? 1 : 0) == 1;
				// Doubles use the invariant culture, so "0.25" always reads as 0.25 and an empty
				// field reads as 0. The other double fields follow the same rule.
				config.buffHitRate = Convert.ToDouble(splits[8] == string.Empty ? "0" : splits[8].Trim(), CultureInfo.InvariantCulture);
				if( splits[9] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[9];
				}
				string[] split_config_buffIds = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.buffIds = new int[split_config_buffIds.Length];
				for( int j = 0; j < split_config_buffIds.Length; j++ )
				{
					if(split_config_buffIds[j] == string.Empty )
						continue;
					config.buffIds[j] = Convert.ToInt32(split_config_buffIds[j].Trim());
				}
				if( splits[10] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[10];
				}
				string[] split_config_beHitIds = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.beHitIds = new int[split_config_beHitIds.Length];
				for( int j = 0; j < split_config_beHitIds.Length; j++ )
				{
					if(split_config_beHitIds[j] == string.Empty )
						continue;
					config.beHitIds[j] = Convert.ToInt32(split_config_beHitIds[j].Trim());
				}
				config.targetsToBeHits = (splits[11] == string.Empty ? 0 : splits[11].Trim() == "1" ? 1 : 0) == 1;
				config.triggerToImpUnitSkillID = Convert.ToInt32(splits[12] == string.Empty ? "0" : splits[12].Trim());
				config.isAdvanceImpSkill = (splits[13] == string.Empty ? 0 : splits[13].Trim() == "1" ? 1 : 0) == 1;
				config.targetSelectorId = Convert.ToInt32(splits[14] == string.Empty ? "0" : splits[14].Trim());
				config.canBreak = (splits[15] == string.Empty ? 0 : splits[15].Trim() == "1" ? 1 : 0) == 1;
				config.skillConst = Convert.ToDouble(splits[16] == string.Empty ? "0" : splits[16].Trim(), CultureInfo.InvariantCulture);
				config.skillBaseHurt = Convert.ToDouble(splits[17] == string.Empty ? "0" : splits[17].Trim(), CultureInfo.InvariantCulture);
				config.skillPerValue = Convert.ToDouble(splits[18] == string.Empty ? "0" : splits[18].Trim(), CultureInfo.InvariantCulture);
				config.skillVam = Convert.ToDouble(splits[19] == string.Empty ? "0" : splits[19].Trim(), CultureInfo.InvariantCulture);
				config.skillEPRet = Convert.ToDouble(splits[20] == string.Empty ? "0" : splits[20].Trim(), CultureInfo.InvariantCulture);
				config.targetEPRet = Convert.ToDouble(splits[21] == string.Empty ? "0" : splits[21].Trim(), CultureInfo.InvariantCulture);
				config.skillAddHp = (splits[22] == string.Empty ? 0 : splits[22].Trim() == "1" ? 1 : 0) == 1;
				config.ImpSkillTriggerCondtionId = Convert.ToInt32(splits[23] == string.Empty ? "0" : splits[23].Trim());
				config.exceptTargets = (splits[24] == string.Empty ? 0 : splits[24].Trim() == "1" ? 1 : 0) == 1;
				config.callUnitFigureId = Convert.ToInt32(splits[25] == string.Empty ? "0" : splits[25].Trim());
				config.callUnitAttriFixed = Convert.ToDouble(splits[26] == string.Empty ? "0" : splits[26].Trim(), CultureInfo.InvariantCulture);
				config.callUnitEpEqualCaller = (splits[27] == string.Empty ? 0 : splits[27].Trim() == "1" ? 1 : 0) == 1;
				config.canReplaceCaller = (splits[28] == string.Empty ? 0 : splits[28].Trim() == "1" ? 1 : 0) == 1;
				config.triggerSkillId = Convert.ToInt32(splits[29] == string.Empty ? "0" : splits[29].Trim());
				config.triggerRate = Convert.ToDouble(splits[30] == string.Empty ? "0" : splits[30].Trim(), CultureInfo.InvariantCulture);
				// The row must have at least 32 fields. With fewer, indexing throws and the catch
				// ends the load.
				config.triTriggerCond = Convert.ToInt32(splits[31] == string.Empty ? "0" : splits[31].Trim());
				// A repeated id throws here, and rows added before it remain in both collections.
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
