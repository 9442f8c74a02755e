using System;
using System.Collections.Generic;

/// <summary>
/// One row of BuffConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BuffConfig
{
	public int id;
	
	public static Dictionary<int, BuffConfig> dic = new Dictionary<int, BuffConfig>();
	
	public static List<BuffConfig> arr = new List<BuffConfig>();
	
	public static void Load()
	{
		BuffConfig.dic.Clear();
		BuffConfig.arr.Clear();
		ConfFact.ReqConf("BuffConfig.dk", OnLoaded);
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

				BuffConfig me= new BuffConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BuffConfig.dic.Add(me.id, me);
				BuffConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
