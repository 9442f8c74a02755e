using System;
using System.Collections.Generic;

/// <summary>
/// One row of TaskConditions.dk. No code reads its other columns, so only the id is kept.
/// </summary>
[System.Serializable]
public class TaskConditions
{
	public int id;
	
	public static Dictionary<int, TaskConditions> dic = new Dictionary<int, TaskConditions>();
	
	public static List<TaskConditions> arr = new List<TaskConditions>();
	
	public static void Load()
	{
		TaskConditions.dic.Clear();
		TaskConditions.arr.Clear();
		ConfFact.ReqConf("TaskConditions.dk", OnLoaded);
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

				TaskConditions me= new TaskConditions();

				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				TaskConditions.dic.Add(me.id, me);
				TaskConditions.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			Logger.LogException(e);
		}
	}

}
