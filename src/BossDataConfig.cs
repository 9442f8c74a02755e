using System;
using System.Collections.Generic;

/// <summary>
/// One row of BossDataConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BossDataConfig
{
	public int id;
	
	public static Dictionary<int, BossDataConfig> dic = new Dictionary<int, BossDataConfig>();
	
	public static List<BossDataConfig> arr = new List<BossDataConfig>();
	
	public static void Load()
	{
		BossDataConfig.dic.Clear();
		BossDataConfig.arr.Clear();
		ConfFact.ReqConf("BossDataConfig.dk", OnLoaded);
	}

	private static void OnLoaded(string text)
	{	
		try{
			string line = null;
			string[] fields;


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

				BossDataConfig me= new BossDataConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BossDataConfig.dic.Add(me.id, me);
				BossDataConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
