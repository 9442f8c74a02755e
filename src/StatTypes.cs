using System;
using System.Collections.Generic;

/// <summary>
/// One row of StatTypes.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class StatTypes
{
	public int id;
	
	public static Dictionary<int, StatTypes> dic = new Dictionary<int, StatTypes>();
	
	public static List<StatTypes> arr = new List<StatTypes>();
	
	public static void Load()
	{
		StatTypes.dic.Clear();
		StatTypes.arr.Clear();
		ConfFact.ReqConf("StatTypes.dk", OnLoaded);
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

				StatTypes me= new StatTypes();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				StatTypes.dic.Add(me.id, me);
				StatTypes.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
