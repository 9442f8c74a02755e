using System;
using System.Collections.Generic;

/// <summary>
/// One row of TrajectoryConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TrajectoryConfig
{
	public int id;
	
	public static Dictionary<int, TrajectoryConfig> dic = new Dictionary<int, TrajectoryConfig>();
	
	public static List<TrajectoryConfig> arr = new List<TrajectoryConfig>();
	
	public static void Load()
	{
		TrajectoryConfig.dic.Clear();
		TrajectoryConfig.arr.Clear();
		ConfFact.ReqConf("TrajectoryConfig.dk", OnLoaded);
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

				TrajectoryConfig me= new TrajectoryConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TrajectoryConfig.dic.Add(me.id, me);
				TrajectoryConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
