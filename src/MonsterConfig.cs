using System;
using System.Collections.Generic;

/// <summary>
/// One row of MonsterConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class MonsterConfig
{
	public int id;
	
	public static Dictionary<int, MonsterConfig> dic = new Dictionary<int, MonsterConfig>();
	
	public static List<MonsterConfig> arr = new List<MonsterConfig>();
	
	public static void Load()
	{
		MonsterConfig.dic.Clear();
		MonsterConfig.arr.Clear();
		ConfFact.ReqConf("MonsterConfig.dk", OnLoaded);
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

				MonsterConfig me= new MonsterConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				MonsterConfig.dic.Add(me.id, me);
				MonsterConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
