using System;
using System.Collections.Generic;

/// <summary>
/// One row of PurchaseConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class PurchaseConfig
{
	public int id;
	
	public static Dictionary<int, PurchaseConfig> dic = new Dictionary<int, PurchaseConfig>();
	
	public static List<PurchaseConfig> arr = new List<PurchaseConfig>();
	
	public static void Load()
	{
		PurchaseConfig.dic.Clear();
		PurchaseConfig.arr.Clear();
		ConfFact.ReqConf("PurchaseConfig.dk", OnLoaded);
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

				PurchaseConfig me= new PurchaseConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				PurchaseConfig.dic.Add(me.id, me);
				PurchaseConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
