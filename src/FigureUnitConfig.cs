/*
 * Parses unit definitions into the static dic keyed by id and the arr list in file order. Each
 * definition holds display text, resource names, scales, skill lists, layout anchor offsets,
 * positions and flags. Load clears both and passes OnLoaded to ConfFact.ReqConf. OnLoaded decrypts
 * each non-empty line, reads columns 0 to 23, turns list columns into arrays and stores the
 * record. ConfFact.OnConfLoaded is called only if every line parses.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

[System.Serializable]
public class FigureUnitConfig
{
	public int id;
	public string name;
	public string desc;
	public string[] icon;
	public string[] unitCollectionName;
	public int resType;
	public double uiScale;
	public double battleScale;
	public int[] skillIds;
	public double moveSpeed;
	public int[] unitSize;
	public float[] topAnchor;
	public float[] topLeftAnchor;
	public float[] topRightAnchor;
	public float[] leftAnchor;
	public float[] rightAnchor;
	public float[] midAnchor;
	public int[] unitInitPos;
	public bool canRevive;
	public bool canMove;
	public int[] onlySkillIds;
	public string deadSeName;
	public string heroVoice;
	public bool EPBarColor;
	
	/// <summary>
	/// Keyed by id and filled with Dictionary.Add, so each id may appear only once.
	/// </summary>
	public static Dictionary<int, FigureUnitConfig> dic = new Dictionary<int, FigureUnitConfig>();
	
	public static List<FigureUnitConfig> arr = new List<FigureUnitConfig>();
	
	public static void Load()
	{
		// Clearing before the request means that, until OnLoaded runs, lookups find nothing rather
		// than rows from an earlier Load.
		FigureUnitConfig.dic.Clear();
		FigureUnitConfig.arr.Clear();
		ConfFact.ReqConf("FigureUnitConfig.dk", OnLoaded);
	}

	/// <summary>
	/// Adds every element of arr to dic in list order. Dictionary.Add throws ArgumentException on
	/// an id already present, so dic must not hold any of these ids when this runs.
	/// </summary>
	public static void PostInitDic()
	{
		foreach (FigureUnitConfig me in FigureUnitConfig.arr)
		{
			FigureUnitConfig.dic.Add(me.id, me);
		}
	}

	/// <summary>
	/// Any exception from a row lands in the catch: a short row, an unparsable number or a repeated
	/// id. Loading stops at that row, the rows before it stay in dic and arr, and OnConfLoaded is
	/// not called.
	/// </summary>
	private static void OnLoaded(string text)
	{	
		try{
			string line = null;
			string[] fields;
			string[] strs;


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

				for(int localIndex = 0; localIndex < fields.Length; localIndex++)
				{
					fields[localIndex] = fields[localIndex].Replace("\\u2c", ",");
				}

				FigureUnitConfig me= new FigureUnitConfig();

				//id  英雄ID
				me.id = Convert.ToInt32(  (fields[0] == string.Empty) ? "0" : fields[0].Trim());
				//name  单位显示名
				me.name = fields[1];
				//desc  单位说明
				me.desc = fields[2];
				//icon  Item图资源名
				strs=(fields[3] == string.Empty) ? new string[0] : fields[3].Split(',');
				me.icon = new string[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.icon[j] = strs[j];
				}
				//unitCollectionName  战斗单位预设资源名
				strs=(fields[4] == string.Empty) ? new string[0] : fields[4].Split(',');
				me.unitCollectionName = new string[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.unitCollectionName[j] = strs[j];
				}
				//resType  资源类型（0：Sprite；1：表现性模型资源）
				me.resType = Convert.ToInt32(  (fields[5] == string.Empty) ? "0" : fields[5].Trim());
				//uiScale  UI界面的缩放倍乘
				me.uiScale = Convert.ToDouble(  (fields[6] == string.Empty) ? "0" : fields[6].Trim(), CultureInfo.InvariantCulture);
				//battleScale  战斗逻辑界面的缩放倍乘
				me.battleScale = Convert.ToDouble(  (fields[7] == string.Empty) ? "0" : fields[7].Trim(), CultureInfo.InvariantCulture);
				//skillIds  所携带技能列表
				strs=(fields[8] == string.Empty) ? new string[0] : fields[8].Split(',');
				me.skillIds = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					// An empty item between commas leaves the default 0 at that index: "5,,7"
					// gives [5, 0, 7]. A non-numeric item throws FormatException and ends the
					// load.
					if(strs[j]==string.Empty) continue;
					me.skillIds[j] = Convert.ToInt32(strs[j].Trim());
				}
				//moveSpeed  移动速度
				me.moveSpeed = Convert.ToDouble(  (fields[9] == string.Empty) ? "0" : fields[9].Trim(), CultureInfo.InvariantCulture);
				//unitSize  单位大小
				strs=(fields[10] == string.Empty) ? new string[0] : fields[10].Split(',');
				me.unitSize = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.unitSize[j] = Convert.ToInt32(strs[j].Trim());
				}
				//topAnchor  上侧对齐战场区域的锚点偏移
				strs=(fields[11] == string.Empty) ? new string[0] : fields[11].Split(',');
				me.topAnchor = new float[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					// Parsed with the invariant culture, so the decimal separator is a dot whatever
					// the device setting.
					me.topAnchor[j] = Convert.ToSingle(strs[j].Trim(), CultureInfo.InvariantCulture);
				}
				//topLeftAnchor  左上对齐战场区域的锚点偏移
				strs=(fields[12] == string.Empty) ? new string[0] : fields[12].Split(',');
				me.topLeftAnchor = new float[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.topLeftAnchor[j] = Convert.ToSingle(strs[j].Trim(), CultureInfo.InvariantCulture);
				}
				//topRightAnchor  右上对齐战场区域的锚点偏移
				strs=(fields[13] == string.Empty) ? new string[0] : fields[13].Split(',');
				me.topRightAnchor = new float[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.topRightAnchor[j] = Convert.ToSingle(strs[j].Trim(), CultureInfo.InvariantCulture);
				}
				//leftAnchor  左部对齐战场区域的锚点偏移
				strs=(fields[14] == string.Empty) ? new string[0] : fields[14].Split(',');
				me.leftAnchor = new float[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.leftAnchor[j] = Convert.ToSingle(strs[j].Trim(), CultureInfo.InvariantCulture);
				}
				//rightAnchor  右部对齐战场区域的锚点偏移
				strs=(fields[15] == string.Empty) ? new string[0] : fields[15].Split(',');
				me.rightAnchor = new float[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.rightAnchor[j] = Convert.ToSingle(strs[j].Trim(), CultureInfo.InvariantCulture);
				}
				//midAnchor  中部对齐战场区域的锚点偏移
				strs=(fields[16] == string.Empty) ? new string[0] : fields[16].Split(',');
				me.midAnchor = new float[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.midAnchor[j] = Convert.ToSingle(strs[j].Trim(), CultureInfo.InvariantCulture);
				}
				// Column 17 fills unitInitPos the same way as the other int lists, so an empty
				// column gives an empty array.
				strs=(fields[17] == string.Empty) ? new string[0] : fields[17].Split(',');
				me.unitInitPos = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.unitInitPos[j] = Convert.ToInt32(strs[j].Trim());
				}
				//canRevive  能否复活
				me.canRevive = (fields[18] == string.Empty) ? false : ((fields[18].Trim()=="1")?true:false);
				//canMove  移动
				me.canMove = (fields[19] == string.Empty) ? false : ((fields[19].Trim()=="1")?true:false);
				//onlySkillIds  通用技能列表
				strs=(fields[20] == string.Empty) ? new string[0] : fields[20].Split(',');
				me.onlySkillIds = new int[strs.Length];

				for (int j=0;j<strs.Length;j++)
				{
					if(strs[j]==string.Empty) continue;
					me.onlySkillIds[j] = Convert.ToInt32(strs[j].Trim());
				}
				//deadSeName  死亡播放的音效名称
				me.deadSeName = fields[21];
				//heroVoice  英雄台词
				me.heroVoice = fields[22];
				// Flag columns are true only when the trimmed text is exactly "1". Empty, "0", "2"
				// or "true" all give false.
				me.EPBarColor = (fields[23] == string.Empty) ? false : ((fields[23].Trim()=="1")?true:false);
				// dic.Add runs before arr.Add, so a repeated id throws before the row reaches the
				// list, and no later row is read.
				FigureUnitConfig.dic.Add(me.id, me);
				FigureUnitConfig.arr.Add(me);
			}
			ConfFact.OnConfLoaded();
		}
		catch(Exception e){
			// The exception is only logged, so nothing is thrown back up to the caller, and dic
			// and arr keep whatever rows came before the failing one.
			Logger.LogException(e);
		}
	}

}
