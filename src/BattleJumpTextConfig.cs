using System;
using System.Collections.Generic;

/// <summary>
/// One row of BattleJumpTextConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BattleJumpTextConfig
{
	public int id;
	
	public static Dictionary<int, BattleJumpTextConfig> dic = new Dictionary<int, BattleJumpTextConfig>();
	
	public static List<BattleJumpTextConfig> arr = new List<BattleJumpTextConfig>();
	
	public static void Load()
	{
		BattleJumpTextConfig.dic.Clear();
		BattleJumpTextConfig.arr.Clear();
		ConfFact.ReqConf("BattleJumpTextConfig.dk", OnLoaded);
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

				BattleJumpTextConfig me= new BattleJumpTextConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BattleJumpTextConfig.dic.Add(me.id, me);
				BattleJumpTextConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
