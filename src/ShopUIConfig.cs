using System;
using System.Collections.Generic;

/// <summary>
/// One row of ShopUIConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ShopUIConfig
{
	public int id;
	
	public static Dictionary<int, ShopUIConfig> dic = new Dictionary<int, ShopUIConfig>();
	
	public static List<ShopUIConfig> arr = new List<ShopUIConfig>();
	
	public static void Load()
	{
		ShopUIConfig.dic.Clear();
		ShopUIConfig.arr.Clear();
		ConfFact.ReqConf("ShopUIConfig.dk", OnLoaded);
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

				ShopUIConfig me= new ShopUIConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ShopUIConfig.dic.Add(me.id, me);
				ShopUIConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
