using System;
using System.Collections.Generic;

/// <summary>
/// One row of ArenaConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ArenaConfig
{
	public int id;
	
	public static Dictionary<int, ArenaConfig> dic = new Dictionary<int, ArenaConfig>();
	
	public static List<ArenaConfig> arr = new List<ArenaConfig>();
	
	public static void Load()
	{
		ArenaConfig.dic.Clear();
		ArenaConfig.arr.Clear();
		ConfFact.ReqConf("ArenaConfig.dk", OnLoaded);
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

				ArenaConfig me= new ArenaConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ArenaConfig.dic.Add(me.id, me);
				ArenaConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
