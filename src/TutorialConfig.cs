using System;
using System.Collections.Generic;

/// <summary>
/// One row of TutorialConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TutorialConfig
{
	public int id;
	
	public static Dictionary<int, TutorialConfig> dic = new Dictionary<int, TutorialConfig>();
	
	public static List<TutorialConfig> arr = new List<TutorialConfig>();
	
	public static void Load()
	{
		TutorialConfig.dic.Clear();
		TutorialConfig.arr.Clear();
		ConfFact.ReqConf("TutorialConfig.dk", OnLoaded);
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

				TutorialConfig me= new TutorialConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TutorialConfig.dic.Add(me.id, me);
				TutorialConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
