using System;
using System.Collections.Generic;

/// <summary>
/// One row of BattleSceneAtlasConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BattleSceneAtlasConfig
{
	public int id;
	
	public static Dictionary<int, BattleSceneAtlasConfig> dic = new Dictionary<int, BattleSceneAtlasConfig>();
	
	public static List<BattleSceneAtlasConfig> arr = new List<BattleSceneAtlasConfig>();
	
	public static void Load()
	{
		BattleSceneAtlasConfig.dic.Clear();
		BattleSceneAtlasConfig.arr.Clear();
		ConfFact.ReqConf("BattleSceneAtlasConfig.dk", OnLoaded);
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

				BattleSceneAtlasConfig me= new BattleSceneAtlasConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BattleSceneAtlasConfig.dic.Add(me.id, me);
				BattleSceneAtlasConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
