using System;
using System.Collections.Generic;

/// <summary>
/// One row of TeamConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TeamConfig
{
	public int id;
	
	public static Dictionary<int, TeamConfig> dic = new Dictionary<int, TeamConfig>();
	
	public static List<TeamConfig> arr = new List<TeamConfig>();
	
	public static void Load()
	{
		TeamConfig.dic.Clear();
		TeamConfig.arr.Clear();
		ConfFact.ReqConf("TeamConfig.dk", OnLoaded);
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

				TeamConfig me= new TeamConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TeamConfig.dic.Add(me.id, me);
				TeamConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
