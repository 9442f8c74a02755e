using System;
using System.Collections.Generic;

/// <summary>
/// One row of RuneChestConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class RuneChestConfig
{
	public int id;
	
	public static Dictionary<int, RuneChestConfig> dic = new Dictionary<int, RuneChestConfig>();
	
	public static List<RuneChestConfig> arr = new List<RuneChestConfig>();
	
	public static void Load()
	{
		RuneChestConfig.dic.Clear();
		RuneChestConfig.arr.Clear();
		ConfFact.ReqConf("RuneChestConfig.dk", OnLoaded);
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

				RuneChestConfig me= new RuneChestConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				RuneChestConfig.dic.Add(me.id, me);
				RuneChestConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
