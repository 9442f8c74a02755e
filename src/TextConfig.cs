using System;
using System.Collections.Generic;

/// <summary>
/// One row of TextConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TextConfig
{
	public int id;
	
	public static Dictionary<int, TextConfig> dic = new Dictionary<int, TextConfig>();
	
	public static List<TextConfig> arr = new List<TextConfig>();
	
	public static void Load()
	{
		TextConfig.dic.Clear();
		TextConfig.arr.Clear();
		ConfFact.ReqConf("TextConfig.dk", OnLoaded);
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

				TextConfig me= new TextConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TextConfig.dic.Add(me.id, me);
				TextConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
