using System;
using System.Collections.Generic;

/// <summary>
/// One row of RuneConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class RuneConfig
{
	public int id;
	
	public static Dictionary<int, RuneConfig> dic = new Dictionary<int, RuneConfig>();
	
	public static List<RuneConfig> arr = new List<RuneConfig>();
	
	public static void Load()
	{
		RuneConfig.dic.Clear();
		RuneConfig.arr.Clear();
		ConfFact.ReqConf("RuneConfig.dk", OnLoaded);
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

				RuneConfig me= new RuneConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				RuneConfig.dic.Add(me.id, me);
				RuneConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
