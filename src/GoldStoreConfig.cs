/*
 * Parses store entries into the static dic keyed by id and the arr list in file order. Each entry
 * holds an id, a group, display text, an icon name, a price, a bonus list and four flags. Load
 * clears both and passes OnLoaded to ConfFact.ReqConf. OnLoaded decrypts and parses the text line
 * by line, then calls ConfFact.OnConfLoaded if no line threw.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class GoldStoreConfig
{
	public int id;
	public int group;
	public string name;
	public string desc;
	public string icon;
	public int price;
	public bool isCent;
	public int[] bonusCounts;
	public int firstChargeID;
	public bool isFirstCharge;
	public bool isMonthCard;
	public bool isDisplay;
	
	public static Dictionary<int, GoldStoreConfig> dic = new Dictionary<int, GoldStoreConfig>();
	
	public static List<GoldStoreConfig> arr = new List<GoldStoreConfig>();
	
	public static void Load()
	{
		GoldStoreConfig.dic.Clear();
		GoldStoreConfig.arr.Clear();
		ConfFact.ReqConf("GoldStoreConfig.dk", OnLoaded);
	}

	/// <summary>
	/// Dictionary.Add throws ArgumentException on an id already in dic, so this expects dic not to
	/// hold the ids in arr.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (GoldStoreConfig me in GoldStoreConfig.arr)
		{
			GoldStoreConfig.dic.Add(me.id, me);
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

				// Each line is decrypted separately and split on commas before the skip-flag test
				// on its last column.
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

				GoldStoreConfig me= new GoldStoreConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				me.group = Convert.ToInt32(  (fields[1] == string.Empty) ? "0" : fields[1].Trim());
				me.name = fields[2];
				me.desc = fields[3];
				me.icon = fields[4];
				me.price = Convert.ToInt32(  (fields[5] == string.Empty) ? "0" : fields[5].Trim());
				// Flags are true only for a trimmed "1"; empty, "0" or any other text gives false.
				me.isCent = (fields[6] == string.Empty) ? false : ((fields[6].Trim()=="1")?true:false);
				// Column 7 is not read, and bonusCounts comes from column 8. An empty column gives
				// an empty array, and 10,,30 gives [10, 0, 30].
				strs=(fields[8] == string.Empty) ? new string[0] : fields[8].Split(',');
				me.bonusCounts = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.bonusCounts[j] = Convert.ToInt32(strs[j].Trim());
				}
				me.firstChargeID = Convert.ToInt32(  (fields[9] == string.Empty) ? "0" : fields[9].Trim());
				me.isFirstCharge = (fields[10] == string.Empty) ? false : ((fields[10].Trim()=="1")?true:false);
				me.isMonthCard = (fields[11] == string.Empty) ? false : ((fields[11].Trim()=="1")?true:false);
				// The highest column read is 12, so a row with fewer than 13 columns throws
				// IndexOutOfRangeException and the catch ends the load.
				me.isDisplay = (fields[12] == string.Empty) ? false : ((fields[12].Trim()=="1")?true:false);
				// A repeated id throws here, so the row never reaches arr and later rows are not
				// parsed.
				GoldStoreConfig.dic.Add(me.id, me);
				GoldStoreConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
