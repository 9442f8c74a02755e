using System;
using System.Collections.Generic;

/// <summary>
/// One row of PlatFormConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class PlatFormConfig
{
	public int id;
	
	public static Dictionary<int, PlatFormConfig> dic = new Dictionary<int, PlatFormConfig>();
	
	public static List<PlatFormConfig> arr = new List<PlatFormConfig>();
	
	public static void Load()
	{
		PlatFormConfig.dic.Clear();
		PlatFormConfig.arr.Clear();
		ConfFact.ReqConf("PlatFormConfig.dk", OnLoaded);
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

				PlatFormConfig me= new PlatFormConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				PlatFormConfig.dic.Add(me.id, me);
				PlatFormConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
