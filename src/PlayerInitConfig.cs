using System;
using System.Collections.Generic;

/// <summary>
/// One row of PlayerInitConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class PlayerInitConfig
{
	public int id;
	
	public static Dictionary<int, PlayerInitConfig> dic = new Dictionary<int, PlayerInitConfig>();
	
	public static List<PlayerInitConfig> arr = new List<PlayerInitConfig>();
	
	public static void Load()
	{
		PlayerInitConfig.dic.Clear();
		PlayerInitConfig.arr.Clear();
		ConfFact.ReqConf("PlayerInitConfig.dk", OnLoaded);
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

				PlayerInitConfig me= new PlayerInitConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				PlayerInitConfig.dic.Add(me.id, me);
				PlayerInitConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
