using System;
using System.Collections.Generic;

/// <summary>
/// One row of RobotConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class RobotConfig
{
	public int id;
	
	public static Dictionary<int, RobotConfig> dic = new Dictionary<int, RobotConfig>();
	
	public static List<RobotConfig> arr = new List<RobotConfig>();
	
	public static void Load()
	{
		RobotConfig.dic.Clear();
		RobotConfig.arr.Clear();
		ConfFact.ReqConf("RobotConfig.dk", OnLoaded);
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

				RobotConfig me= new RobotConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				RobotConfig.dic.Add(me.id, me);
				RobotConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
