using System;
using System.Collections.Generic;

/// <summary>
/// One row of SkillUpCostConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class SkillUpCostConfig
{
	public int id;
	
	public static Dictionary<int, SkillUpCostConfig> dic = new Dictionary<int, SkillUpCostConfig>();
	
	public static List<SkillUpCostConfig> arr = new List<SkillUpCostConfig>();
	
	public static void Load()
	{
		SkillUpCostConfig.dic.Clear();
		SkillUpCostConfig.arr.Clear();
		ConfFact.ReqConf("SkillUpCostConfig.dk", OnLoaded);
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

				SkillUpCostConfig me= new SkillUpCostConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				SkillUpCostConfig.dic.Add(me.id, me);
				SkillUpCostConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
