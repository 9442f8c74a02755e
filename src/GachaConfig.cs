/*
 * Parses rows of cost and free-use settings into the static dic keyed by id and the arr list in
 * file order. Each row has a cost item id, two cost amounts, a free count and cooldown, and a list
 * of vip levels. Load clears both and passes OnLoaded to ConfFact.ReqConf. OnLoaded decrypts and
 * parses each line, and it calls ConfFact.OnConfLoaded only when no line throws.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class GachaConfig
{
	public int id;
	public string name;
	public int costID;
	public int costOneCount;
	public int costTenCount;
	public int freeCount;
	public int freeCoolDown;
	public int[] vipLvRequired;
	
	public static Dictionary<int, GachaConfig> dic = new Dictionary<int, GachaConfig>();
	
	public static List<GachaConfig> arr = new List<GachaConfig>();
	
	public static void Load()
	{
		GachaConfig.dic.Clear();
		GachaConfig.arr.Clear();
		ConfFact.ReqConf("GachaConfig.dk", OnLoaded);
	}

	/// <summary>
	/// Adds each arr element to dic. Dictionary.Add throws on an id already present, so dic must
	/// not yet hold these ids.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (GachaConfig me in GachaConfig.arr)
		{
			GachaConfig.dic.Add(me.id, me);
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

				// Lines are decrypted one at a time. The skip test that follows drops any row
				// whose last column begins with "1".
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

				GachaConfig me= new GachaConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				// Columns 5 through 9 are never read, and the next value comes from column 10. A
				// row therefore needs at least 13 columns, or the index throws and the catch ends
				// the load.
				me.name = fields[1];
				//costID  查看成本的物品ID
				me.costID = Convert.ToInt32(  (fields[2] == string.Empty) ? "0" : fields[2].Trim());
				//costOneCount  扭一次的消耗
				me.costOneCount = Convert.ToInt32(  (fields[3] == string.Empty) ? "0" : fields[3].Trim());
				//costTenCount  10连次的消耗
				me.costTenCount = Convert.ToInt32(  (fields[4] == string.Empty) ? "0" : fields[4].Trim());
				//freeCount  免费次数
				me.freeCount = Convert.ToInt32(  (fields[10] == string.Empty) ? "0" : fields[10].Trim());
				//freeCoolDown  免费CD
				me.freeCoolDown = Convert.ToInt32(  (fields[11] == string.Empty) ? "0" : fields[11].Trim());
				//vipLvRequired  vip等级消耗
				strs=(fields[12] == string.Empty) ? new string[0] : fields[12].Split(',');
				me.vipLvRequired = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.vipLvRequired[j] = Convert.ToInt32(strs[j].Trim());
				}
				// A repeated id makes dic.Add throw, so loading stops here and this row is never
				// added to arr.
				GachaConfig.dic.Add(me.id, me);
				GachaConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
