using System;
using System.Collections.Generic;

/// <summary>
/// One row of ShopGoodsConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class ShopGoodsConfig
{
	public int id;
	
	public static Dictionary<int, ShopGoodsConfig> dic = new Dictionary<int, ShopGoodsConfig>();
	
	public static List<ShopGoodsConfig> arr = new List<ShopGoodsConfig>();
	
	public static void Load()
	{
		ShopGoodsConfig.dic.Clear();
		ShopGoodsConfig.arr.Clear();
		ConfFact.ReqConf("ShopGoodsConfig.dk", OnLoaded);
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

				ShopGoodsConfig me= new ShopGoodsConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				ShopGoodsConfig.dic.Add(me.id, me);
				ShopGoodsConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
