using System;
using System.Collections.Generic;

/// <summary>
/// One row of RuneCreateConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class RuneCreateConfig
{
	public int id;
	
	public static Dictionary<int, RuneCreateConfig> dic = new Dictionary<int, RuneCreateConfig>();
	
	public static List<RuneCreateConfig> arr = new List<RuneCreateConfig>();
	
	public static void Load()
	{
		RuneCreateConfig.dic.Clear();
		RuneCreateConfig.arr.Clear();
		ConfFact.ReqConf("RuneCreateConfig.dk", OnLoaded);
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

				RuneCreateConfig me= new RuneCreateConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				RuneCreateConfig.dic.Add(me.id, me);
				RuneCreateConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
