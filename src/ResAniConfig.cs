using System;
using System.Collections.Generic;

/// <summary>
/// One row of ResAniConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ResAniConfig
{
	public int id;
	
	public static Dictionary<int, ResAniConfig> dic = new Dictionary<int, ResAniConfig>();
	
	public static List<ResAniConfig> arr = new List<ResAniConfig>();
	
	public static void Load()
	{
		ResAniConfig.dic.Clear();
		ResAniConfig.arr.Clear();
		ConfFact.ReqConf("ResAniConfig.dk", OnLoaded);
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

				ResAniConfig me= new ResAniConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ResAniConfig.dic.Add(me.id, me);
				ResAniConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
