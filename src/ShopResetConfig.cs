using System;
using System.Collections.Generic;

/// <summary>
/// One row of ShopResetConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ShopResetConfig
{
	public int id;
	
	public static Dictionary<int, ShopResetConfig> dic = new Dictionary<int, ShopResetConfig>();
	
	public static List<ShopResetConfig> arr = new List<ShopResetConfig>();
	
	public static void Load()
	{
		ShopResetConfig.dic.Clear();
		ShopResetConfig.arr.Clear();
		ConfFact.ReqConf("ShopResetConfig.dk", OnLoaded);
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

				ShopResetConfig me= new ShopResetConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ShopResetConfig.dic.Add(me.id, me);
				ShopResetConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
