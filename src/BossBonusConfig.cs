using System;
using System.Collections.Generic;

/// <summary>
/// One row of BossBonusConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BossBonusConfig
{
	public int id;
	
	public static Dictionary<int, BossBonusConfig> dic = new Dictionary<int, BossBonusConfig>();
	
	public static List<BossBonusConfig> arr = new List<BossBonusConfig>();
	
	public static void Load()
	{
		BossBonusConfig.dic.Clear();
		BossBonusConfig.arr.Clear();
		ConfFact.ReqConf("BossBonusConfig.dk", OnLoaded);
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

				BossBonusConfig me= new BossBonusConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BossBonusConfig.dic.Add(me.id, me);
				BossBonusConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
