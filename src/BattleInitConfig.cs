using System;
using System.Collections.Generic;

/// <summary>
/// One row of BattleInitConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BattleInitConfig
{
	public int id;
	
	public static Dictionary<int, BattleInitConfig> dic = new Dictionary<int, BattleInitConfig>();
	
	public static List<BattleInitConfig> arr = new List<BattleInitConfig>();
	
	public static void Load()
	{
		BattleInitConfig.dic.Clear();
		BattleInitConfig.arr.Clear();
		ConfFact.ReqConf("BattleInitConfig.dk", OnLoaded);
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

				BattleInitConfig me= new BattleInitConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BattleInitConfig.dic.Add(me.id, me);
				BattleInitConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
