using System;
using System.Collections.Generic;

/// <summary>
/// One row of WorshipConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class WorshipConfig
{
	public int id;
	
	public static Dictionary<int, WorshipConfig> dic = new Dictionary<int, WorshipConfig>();
	
	public static List<WorshipConfig> arr = new List<WorshipConfig>();
	
	public static void Load()
	{
		WorshipConfig.dic.Clear();
		WorshipConfig.arr.Clear();
		ConfFact.ReqConf("WorshipConfig.dk", OnLoaded);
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

				WorshipConfig me= new WorshipConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				WorshipConfig.dic.Add(me.id, me);
				WorshipConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
