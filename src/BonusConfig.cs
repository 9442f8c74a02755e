using System;
using System.Collections.Generic;

/// <summary>
/// One row of BonusConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BonusConfig
{
	public int id;
	
	public static Dictionary<int, BonusConfig> dic = new Dictionary<int, BonusConfig>();
	
	public static List<BonusConfig> arr = new List<BonusConfig>();
	
	public static void Load()
	{
		BonusConfig.dic.Clear();
		BonusConfig.arr.Clear();
		ConfFact.ReqConf("BonusConfig.dk", OnLoaded);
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

				BonusConfig me= new BonusConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BonusConfig.dic.Add(me.id, me);
				BonusConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
