using System;
using System.Collections.Generic;

/// <summary>
/// One row of RandNameConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class RandNameConfig
{
	public int id;
	
	public static Dictionary<int, RandNameConfig> dic = new Dictionary<int, RandNameConfig>();
	
	public static List<RandNameConfig> arr = new List<RandNameConfig>();
	
	public static void Load()
	{
		RandNameConfig.dic.Clear();
		RandNameConfig.arr.Clear();
		ConfFact.ReqConf("RandNameConfig.dk", OnLoaded);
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

				RandNameConfig me= new RandNameConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				RandNameConfig.dic.Add(me.id, me);
				RandNameConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
