using System;
using System.Collections.Generic;

/// <summary>
/// One row of ItemConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ItemConfig
{
	public int id;
	
	public static Dictionary<int, ItemConfig> dic = new Dictionary<int, ItemConfig>();
	
	public static List<ItemConfig> arr = new List<ItemConfig>();
	
	public static void Load()
	{
		ItemConfig.dic.Clear();
		ItemConfig.arr.Clear();
		ConfFact.ReqConf("ItemConfig.dk", OnLoaded);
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

				ItemConfig me= new ItemConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ItemConfig.dic.Add(me.id, me);
				ItemConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
