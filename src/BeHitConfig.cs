using System;
using System.Collections.Generic;

/// <summary>
/// One row of BeHitConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BeHitConfig
{
	public int id;
	
	public static Dictionary<int, BeHitConfig> dic = new Dictionary<int, BeHitConfig>();
	
	public static List<BeHitConfig> arr = new List<BeHitConfig>();
	
	public static void Load()
	{
		BeHitConfig.dic.Clear();
		BeHitConfig.arr.Clear();
		ConfFact.ReqConf("BeHitConfig.dk", OnLoaded);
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

				BeHitConfig me= new BeHitConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BeHitConfig.dic.Add(me.id, me);
				BeHitConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
