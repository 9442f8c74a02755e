using System;
using System.Collections.Generic;

/// <summary>
/// One row of ArenaRobotConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ArenaRobotConfig
{
	public int id;
	
	public static Dictionary<int, ArenaRobotConfig> dic = new Dictionary<int, ArenaRobotConfig>();
	
	public static List<ArenaRobotConfig> arr = new List<ArenaRobotConfig>();
	
	public static void Load()
	{
		ArenaRobotConfig.dic.Clear();
		ArenaRobotConfig.arr.Clear();
		ConfFact.ReqConf("ArenaRobotConfig.dk", OnLoaded);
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

				ArenaRobotConfig me= new ArenaRobotConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ArenaRobotConfig.dic.Add(me.id, me);
				ArenaRobotConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
