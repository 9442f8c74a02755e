using System;
using System.Collections.Generic;

/// <summary>
/// One row of AwardTypes.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class AwardTypes
{
	public int id;
	
	public static Dictionary<int, AwardTypes> dic = new Dictionary<int, AwardTypes>();
	
	public static List<AwardTypes> arr = new List<AwardTypes>();
	
	public static void Load()
	{
		AwardTypes.dic.Clear();
		AwardTypes.arr.Clear();
		ConfFact.ReqConf("AwardTypes.dk", OnLoaded);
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

				AwardTypes me= new AwardTypes();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				AwardTypes.dic.Add(me.id, me);
				AwardTypes.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
