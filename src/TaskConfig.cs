using System;
using System.Collections.Generic;

/// <summary>
/// One row of TaskConfig.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TaskConfig
{
	public int id;
	
	public static Dictionary<int, TaskConfig> dic = new Dictionary<int, TaskConfig>();
	
	public static List<TaskConfig> arr = new List<TaskConfig>();
	
	public static void Load()
	{
		TaskConfig.dic.Clear();
		TaskConfig.arr.Clear();
		ConfFact.ReqConf("TaskConfig.dk", OnLoaded);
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

				TaskConfig me= new TaskConfig();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TaskConfig.dic.Add(me.id, me);
				TaskConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
