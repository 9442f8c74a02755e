using System;
using System.Collections.Generic;

/// <summary>
/// One row of OperationActivityConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class OperationActivityConfig
{
	public int id;
	
	public static Dictionary<int, OperationActivityConfig> dic = new Dictionary<int, OperationActivityConfig>();
	
	public static List<OperationActivityConfig> arr = new List<OperationActivityConfig>();
	
	public static void Load()
	{
		OperationActivityConfig.dic.Clear();
		OperationActivityConfig.arr.Clear();
		ConfFact.ReqConf("OperationActivityConfig.dk", OnLoaded);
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

				OperationActivityConfig me= new OperationActivityConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				OperationActivityConfig.dic.Add(me.id, me);
				OperationActivityConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
