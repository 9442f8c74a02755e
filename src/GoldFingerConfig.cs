/*
 * Parses rows of three integers, an id and two reward settings, into the static dic keyed by id
 * and the arr list in file order. Load clears both and passes OnLoaded to ConfFact.ReqConf.
 * OnLoaded turns each decrypted line into one record and calls ConfFact.OnConfLoaded only if no
 * line throws.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class GoldFingerConfig
{
	public int id;
	public int goldReward;
	public int rewardLvEx;
	
	public static Dictionary<int, GoldFingerConfig> dic = new Dictionary<int, GoldFingerConfig>();
	
	public static List<GoldFingerConfig> arr = new List<GoldFingerConfig>();
	
	public static void Load()
	{
		GoldFingerConfig.dic.Clear();
		GoldFingerConfig.arr.Clear();
		ConfFact.ReqConf("GoldFingerConfig.dk", OnLoaded);
	}

	public static void PostInitDic()
	{
		foreach (GoldFingerConfig me in GoldFingerConfig.arr)
		{
			GoldFingerConfig.dic.Add(me.id, me);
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

				GoldFingerConfig me= new GoldFingerConfig();

				// An empty column becomes 0 through the "0" substitute. Non-numeric text throws
				// FormatException, which the catch logs, and that ends the load at this row.
				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				//goldReward  奖励金币数量
				me.goldReward = Convert.ToInt32(  (fields[1] == string.Empty) ? "0" : fields[1].Trim());
				//rewardLvEx  等级额外倍率
				me.rewardLvEx = Convert.ToInt32(  (fields[2] == string.Empty) ? "0" : fields[2].Trim());
				// Dictionary.Add throws on a repeated id before arr is touched.
				GoldFingerConfig.dic.Add(me.id, me);
				GoldFingerConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
