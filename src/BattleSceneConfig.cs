using System;
using System.Collections.Generic;

/// <summary>
/// One row of BattleSceneConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BattleSceneConfig
{
	public int id;
	
	public static Dictionary<int, BattleSceneConfig> dic = new Dictionary<int, BattleSceneConfig>();
	
	public static List<BattleSceneConfig> arr = new List<BattleSceneConfig>();
	
	public static void Load()
	{
		BattleSceneConfig.dic.Clear();
		BattleSceneConfig.arr.Clear();
		ConfFact.ReqConf("BattleSceneConfig.dk", OnLoaded);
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

				BattleSceneConfig me= new BattleSceneConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BattleSceneConfig.dic.Add(me.id, me);
				BattleSceneConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
