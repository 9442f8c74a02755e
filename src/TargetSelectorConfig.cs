using System;
using System.Collections.Generic;

/// <summary>
/// One row of TargetSelectorConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TargetSelectorConfig
{
	public int id;
	
	public static Dictionary<int, TargetSelectorConfig> dic = new Dictionary<int, TargetSelectorConfig>();
	
	public static List<TargetSelectorConfig> arr = new List<TargetSelectorConfig>();
	
	public static void Load()
	{
		TargetSelectorConfig.dic.Clear();
		TargetSelectorConfig.arr.Clear();
		ConfFact.ReqConf("TargetSelectorConfig.dk", OnLoaded);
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

				TargetSelectorConfig me= new TargetSelectorConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TargetSelectorConfig.dic.Add(me.id, me);
				TargetSelectorConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
