using System;
using System.Collections.Generic;

/// <summary>
/// One row of SkillConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class SkillConfig
{
	public int id;
	
	public static Dictionary<int, SkillConfig> dic = new Dictionary<int, SkillConfig>();
	
	public static List<SkillConfig> arr = new List<SkillConfig>();
	
	public static void Load()
	{
		SkillConfig.dic.Clear();
		SkillConfig.arr.Clear();
		ConfFact.ReqConf("SkillConfig.dk", OnLoaded);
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

				SkillConfig me= new SkillConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				SkillConfig.dic.Add(me.id, me);
				SkillConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
