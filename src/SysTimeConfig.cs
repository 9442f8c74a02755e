using System;
using System.Collections.Generic;

/// <summary>
/// One row of SysTimeConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class SysTimeConfig
{
	public int id;
	
	public static Dictionary<int, SysTimeConfig> dic = new Dictionary<int, SysTimeConfig>();
	
	public static List<SysTimeConfig> arr = new List<SysTimeConfig>();
	
	public static void Load()
	{
		SysTimeConfig.dic.Clear();
		SysTimeConfig.arr.Clear();
		ConfFact.ReqConf("SysTimeConfig.dk", OnLoaded);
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

				SysTimeConfig me= new SysTimeConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				SysTimeConfig.dic.Add(me.id, me);
				SysTimeConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
