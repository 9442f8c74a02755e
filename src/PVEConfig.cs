using System;
using System.Collections.Generic;

/// <summary>
/// One row of PVEConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class PVEConfig
{
	public int id;
	
	public static Dictionary<int, PVEConfig> dic = new Dictionary<int, PVEConfig>();
	
	public static List<PVEConfig> arr = new List<PVEConfig>();
	
	public static void Load()
	{
		PVEConfig.dic.Clear();
		PVEConfig.arr.Clear();
		ConfFact.ReqConf("PVEConfig.dk", OnLoaded);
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

				PVEConfig me= new PVEConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				PVEConfig.dic.Add(me.id, me);
				PVEConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
