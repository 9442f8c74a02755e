using System;
using System.Collections.Generic;

/// <summary>
/// One row of BuffStateFuncConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class BuffStateFuncConfig
{
	public int id;
	
	public static Dictionary<int, BuffStateFuncConfig> dic = new Dictionary<int, BuffStateFuncConfig>();
	
	public static List<BuffStateFuncConfig> arr = new List<BuffStateFuncConfig>();
	
	public static void Load()
	{
		BuffStateFuncConfig.dic.Clear();
		BuffStateFuncConfig.arr.Clear();
		ConfFact.ReqConf("BuffStateFuncConfig.dk", OnLoaded);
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

				BuffStateFuncConfig me= new BuffStateFuncConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				BuffStateFuncConfig.dic.Add(me.id, me);
				BuffStateFuncConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
