using System;
using System.Collections.Generic;

/// <summary>
/// One row of TutorialItemConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TutorialItemConfig
{
	public int id;
	
	public static Dictionary<int, TutorialItemConfig> dic = new Dictionary<int, TutorialItemConfig>();
	
	public static List<TutorialItemConfig> arr = new List<TutorialItemConfig>();
	
	public static void Load()
	{
		TutorialItemConfig.dic.Clear();
		TutorialItemConfig.arr.Clear();
		ConfFact.ReqConf("TutorialItemConfig.dk", OnLoaded);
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

				TutorialItemConfig me= new TutorialItemConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TutorialItemConfig.dic.Add(me.id, me);
				TutorialItemConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
