/*
 * Loads HeroConfig.dk into the static dic (by id) and arr (in file order), the largest row layout
 * in this set, at 21 positional fields. Load clears both collections and passes OnLoaded to
 * ConfFact.ReqConf. OnLoaded runs each non-empty line through DesUtil.Decrypt, splits it on commas
 * and fills one HeroConfig from fields 0 to 20 by position. Text fields are copied as they are.
 * Number and flag fields default to 0 or false when empty. Several fields are comma lists turned
 * into arrays. ConfFact.OnConfLoaded runs only if every row parses. Otherwise Logger records the
 * exception and the rows parsed so far remain.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityFramework.Entity;
using UnityFramework.Resource;
using System;

[Serializable]
public class HeroConfig
{
	public int id;
	public string name;
	public string desc;
	public string text;
	public string[] card;
	public string cardName;
	public bool gender;
	public int figureID;
	public int propType;
	public int rowType;
	public int mainSkillID;
	public int[] otherSkillIDs;
	public int initStar;
	public int unlockItemID;
	public int unlockItemCount;
	public int[] heroSkinId;
	public int returnCount;
	public int[] gradeIDs;
	public int[] starIDs;
	public int[] runeType;
	public int[] runeLvRequired;
	
	public static Dictionary<int, HeroConfig> dic = new Dictionary<int, HeroConfig>();
	public static List<HeroConfig> arr = new List<HeroConfig>();
	
	/// <summary>
	/// Clears dic and arr before the request, so a reload does not mix old and new rows.
	/// </summary>
	public static void Load()
	{
		dic.Clear();
		arr.Clear();
		ConfFact.ReqConf("HeroConfig.dk", OnLoaded);
	}
	
	/// <summary>
	/// Rebuilds dic from arr with Dictionary.Add, which throws ArgumentException if an id is
	/// already in dic or appears twice in arr.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (HeroConfig item in arr)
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
				// A row whose last raw field starts with "1" is skipped whole and never reaches
				// dic or arr.
				if(splits.Length > 0 && splits[splits.Length-1].StartsWith("1"))
					continue;
				for( int k = 0; k < splits.Length; k++ )
				{
					splits[k] = splits[k].Replace("\\u2c", ",");
				}
				
				HeroConfig config = new HeroConfig();
				config.id = Convert.ToInt32(splits[0] == string.Empty ? "0" : splits[0].Trim());
				// Text fields keep the field exactly, untrimmed, and an empty field stays an empty
				// string.
				config.name = splits[1];
				config.desc = splits[2];
				config.text = splits[3];
				if( splits[4] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[4];
				}
				// Unlike the int lists, card is a string array, so an empty item such as the
				// middle of "a,,b" is left null rather than empty. An empty field gives a
				// zero-length array.
				string[] split_config_card = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.card = new string[split_config_card.Length];
				for( int j = 0; j < split_config_card.Length; j++ )
				{
					if(split_config_card[j] == string.Empty )
						continue;
					config.card[j] = split_config_card[j];
				}
				config.cardName = splits[5];
				// The flag is true only when the trimmed field is exactly "1". An empty field,
				// "0", "true" or "2" all give false.
				config.gender = (splits[6] == string.Empty ? 0 : splits[6].Trim() == "1" ? 1 : 0) == 1;
				// An empty field reads as 0. Text that is not an integer, or a row with fewer than
				// 21 fields, throws and ends the load in the catch below.
				config.figureID = Convert.ToInt32(splits[7] == string.Empty ? "0" : splits[7].Trim());
				config.propType = Convert.ToInt32(splits[8] == string.Empty ? "0" : splits[8].Trim());
				config.rowType = Convert.ToInt32(splits[9] == string.Empty ? "0" : splits[9].Trim());
				config.mainSkillID = Convert.ToInt32(splits[10] == string.Empty ? "0" : splits[10].Trim());
				if( splits[11] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[11];
				}
				string[] split_config_otherSkillIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.otherSkillIDs = new int[split_config_otherSkillIDs.Length];
				for( int j = 0; j < split_config_otherSkillIDs.Length; j++ )
				{
					if(split_config_otherSkillIDs[j] == string.Empty )
						continue;
					config.otherSkillIDs[j] = Convert.ToInt32(split_config_otherSkillIDs[j].Trim());
				}
				config.initStar = Convert.ToInt32(splits[12] == string.Empty ? "0" : splits[12].Trim());
				config.unlockItemID = Convert.ToInt32(splits[13] == string.Empty ? "0" : splits[13].Trim());
				config.unlockItemCount = Convert.ToInt32(splits[14] == string.Empty ? "0" : splits[14].Trim());
				if( splits[15] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[15];
				}
				string[] split_config_heroSkinId = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.heroSkinId = new int[split_config_heroSkinId.Length];
				for( int j = 0; j < split_config_heroSkinId.Length; j++ )
				{
					if(split_config_heroSkinId[j] == string.Empty )
						continue;
					config.heroSkinId[j] = Convert.ToInt32(split_config_heroSkinId[j].Trim());
				}
				config.returnCount = Convert.ToInt32(splits[16] == string.Empty ? "0" : splits[16].Trim());
				if( splits[17] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[17];
				}
				string[] split_config_gradeIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.gradeIDs = new int[split_config_gradeIDs.Length];
				for( int j = 0; j < split_config_gradeIDs.Length; j++ )
				{
					if(split_config_gradeIDs[j] == string.Empty )
						continue;
					config.gradeIDs[j] = Convert.ToInt32(split_config_gradeIDs[j].Trim());
				}
				if( splits[18] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[18];
				}
				string[] split_config_starIDs = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.starIDs = new int[split_config_starIDs.Length];
				for( int j = 0; j < split_config_starIDs.Length; j++ )
				{
					if(split_config_starIDs[j] == string.Empty )
						continue;
					config.starIDs[j] = Convert.ToInt32(split_config_starIDs[j].Trim());
				}
				if( splits[19] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[19];
				}
				string[] split_config_runeType = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.runeType = new int[split_config_runeType.Length];
				for( int j = 0; j < split_config_runeType.Length; j++ )
				{
					if(split_config_runeType[j] == string.Empty )
						continue;
					config.runeType[j] = Convert.ToInt32(split_config_runeType[j].Trim());
				}
				if( splits[20] == string.Empty )
				{
					tmp = string.Empty;
				}
				else
				{
					tmp = splits[20];
				}
				string[] split_config_runeLvRequired = tmp == string.Empty ? new string[0] : tmp.Split(',');
				config.runeLvRequired = new int[split_config_runeLvRequired.Length];
				for( int j = 0; j < split_config_runeLvRequired.Length; j++ )
				{
					if(split_config_runeLvRequired[j] == string.Empty )
						continue;
					config.runeLvRequired[j] = Convert.ToInt32(split_config_runeLvRequired[j].Trim());
				}
				// Each row goes into both collections. A repeated id throws here and stops the
				// load.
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
