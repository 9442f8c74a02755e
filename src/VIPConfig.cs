using System;
using System.Collections.Generic;

/// <summary>
/// One row of VIPConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class VIPConfig
{
	public int id;
	
	public static Dictionary<int, VIPConfig> dic = new Dictionary<int, VIPConfig>();
	
	public static List<VIPConfig> arr = new List<VIPConfig>();
	
	public static void Load()
	{
		VIPConfig.dic.Clear();
		VIPConfig.arr.Clear();
		ConfFact.ReqConf("VIPConfig.dk", OnLoaded);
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

				VIPConfig me= new VIPConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				VIPConfig.dic.Add(me.id, me);
				VIPConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
