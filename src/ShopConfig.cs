using System;
using System.Collections.Generic;

/// <summary>
/// One row of ShopConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ShopConfig
{
	public int id;
	
	public static Dictionary<int, ShopConfig> dic = new Dictionary<int, ShopConfig>();
	
	public static List<ShopConfig> arr = new List<ShopConfig>();
	
	public static void Load()
	{
		ShopConfig.dic.Clear();
		ShopConfig.arr.Clear();
		ConfFact.ReqConf("ShopConfig.dk", OnLoaded);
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

				ShopConfig me= new ShopConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ShopConfig.dic.Add(me.id, me);
				ShopConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
