using System;
using System.Collections.Generic;

/// <summary>
/// One row of LevelConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class LevelConfig
{
	public int id;
	
	public static Dictionary<int, LevelConfig> dic = new Dictionary<int, LevelConfig>();
	
	public static List<LevelConfig> arr = new List<LevelConfig>();
	
	public static void Load()
	{
		LevelConfig.dic.Clear();
		LevelConfig.arr.Clear();
		ConfFact.ReqConf("LevelConfig.dk", OnLoaded);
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

				LevelConfig me= new LevelConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				LevelConfig.dic.Add(me.id, me);
				LevelConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
