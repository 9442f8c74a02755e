using System;
using System.Collections.Generic;

/// <summary>
/// One row of PVEGroupConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class PVEGroupConfig
{
	public int id;
	
	public static Dictionary<int, PVEGroupConfig> dic = new Dictionary<int, PVEGroupConfig>();
	
	public static List<PVEGroupConfig> arr = new List<PVEGroupConfig>();
	
	public static void Load()
	{
		PVEGroupConfig.dic.Clear();
		PVEGroupConfig.arr.Clear();
		ConfFact.ReqConf("PVEGroupConfig.dk", OnLoaded);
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

				PVEGroupConfig me= new PVEGroupConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				PVEGroupConfig.dic.Add(me.id, me);
				PVEGroupConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
