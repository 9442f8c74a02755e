/*
 * Tests the table loader. Each test writes .dk files to a temporary folder, points ConfFact.Folder
 * there and calls a table's Load. It then checks the static arr list and dic map that Load fills.
 * The tests cover row skipping, escaped commas, bool and decimal parsing, and a bad number. The
 * shipped folder is restored after each test.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TableTests : IDisposable
{
    private readonly string shipped = ConfFact.Folder;
    /// <summary>
    /// A fresh GUID folder for each instance keeps test files apart and lets Dispose delete the
    /// folder whole.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "tables-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        ConfFact.Folder = shipped;
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    /// <summary>
    /// Writes one table file into a folder of its own and points ConfFact at it.
    /// </summary>
    private void Table(string name, string text)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, name), text);
        ConfFact.Folder = folder;
    }

    [Fact]
    public void EveryTableLoadsItsOwnShippedRow()
    {
        ConfFact.LoadedCount = 0;
        // Loads and Names are parallel arrays: entry i loads the file at Names[i].
        foreach (ConfFiles.LoadDelegate load in ConfFiles.Loads)
            load();

        Assert.Equal(72, ConfFiles.Names.Length);
        Assert.Equal(ConfFiles.Names.Length, ConfFact.LoadedCount);
        for (int i = 0; i < ConfFiles.Names.Length; i++)
        {
            Type table = ConfFiles.Loads[i].Method.DeclaringType;
            // Each file name is the loading class's name plus ".dk", so the class can be found by
            // reflection from its delegate.
            Assert.Equal(ConfFiles.Names[i], table.Name + ".dk");
            // The first comma field of each shipped file is its row id; the file must hold exactly
            // one row with that id, listed in arr and keyed in dic.
            int id = int.Parse(File.ReadAllText(Path.Combine(shipped, ConfFiles.Names[i])).Split(',')[0]);
            IList arr = (IList)table.GetField("arr").GetValue(null);
            Assert.Single(arr);
            Assert.Equal(id, table.GetField("id").GetValue(arr[0]));
            Assert.True(((IDictionary)table.GetField("dic").GetValue(null)).Contains(id), table.Name);
        }
    }

    [Fact]
    public void EmptyLinesAndRowsWhoseLastColumnStartsWithOneAreSkipped()
    {
        // The empty line is skipped, and so is every row whose last column starts with "1": "1",
        // "10" and "1st place" all count. Only ids 1 and 5 are left.
        Table("GuildLogFormat.dk", "1,kept,0\n\n2,disabled,1\n3,also disabled,10\n4,1st place\n5,kept too,0\n");
        GuildLogFormat.Load();

        Assert.Equal(new[] { 1, 5 }, GuildLogFormat.arr.ConvertAll(row => row.id));
        Assert.Equal("kept too", GuildLogFormat.dic[5].logInfo);
    }

    [Fact]
    public void EscapedCommasJoinFieldsAndSplitListColumns()
    {
        Table("DialogureGroupConfig.dk", "1,7\\u2c8\\u2c9,hello\\u2c world,0\n2,,empty,0\n3,7\\u2c\\u2c9,gap,0\n");
        DialogureGroupConfig.Load();

        Assert.Equal(new[] { 7, 8, 9 }, DialogureGroupConfig.dic[1].dialogues);
        Assert.Equal("hello, world", DialogureGroupConfig.dic[1].desc);
        Assert.Empty(DialogureGroupConfig.dic[2].dialogues);
        // An empty item between two separators parses as 0, while an empty column gives an empty
        // list.
        Assert.Equal(new[] { 7, 0, 9 }, DialogureGroupConfig.dic[3].dialogues);
    }

    [Fact]
    public void ABoolColumnIsTrueOnlyForOne()
    {
        // " 1 " is true despite the spaces; "true", an empty field and "2" are all false.
        Table("DialogueConfig.dk", "1,a, 1 ,true,0,t,0\n2,b,,2,0,t,0\n");
        DialogueConfig.Load();

        Assert.True(DialogueConfig.dic[1].isHero);
        Assert.False(DialogueConfig.dic[1].bRight);
        Assert.False(DialogueConfig.dic[2].isHero);
        Assert.False(DialogueConfig.dic[2].bRight);
    }

    [Fact]
    public void DecimalsReadWithADotUnderACommaLocale()
    {
        Table("CampConfig.dk", "1,camp,1.5,,,0,0,0,0.25,,,,,icon,2.5\\u2c-0.75,box,,0\n");
        CultureInfo device = CultureInfo.CurrentCulture;
        CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        comma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = comma;
        try
        {
            CampConfig.Load();
        }
        finally
        {
            // Restoring the culture in finally keeps a failed load from leaving later tests under
            // the comma locale.
            CultureInfo.CurrentCulture = device;
        }

        Assert.Equal(1.5, CampConfig.dic[1].combatParamA);
        Assert.Equal(0.25, CampConfig.dic[1].heroRate);
        Assert.Equal(new[] { 2.5f, -0.75f }, CampConfig.dic[1].stagePos);
    }

    [Fact]
    public void ABadNumberIsLoggedAndNotCountedAndEarlierRowsStay()
    {
        Table("HeroLevelConfig.dk", "1,10,0\n2,ten,0\n3,30,0\n");
        ConfFact.LoadedCount = 0;
        TextWriter stderr = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            HeroLevelConfig.Load();
        }
        finally
        {
            Console.SetError(stderr);
        }

        Assert.Contains("FormatException", log.ToString());
        Assert.Equal(0, ConfFact.LoadedCount);
        // Loading stops at "ten": row 1 stays, row 3 is never read, and the failed table is not
        // counted.
        Assert.Equal(new[] { 1 }, HeroLevelConfig.arr.ConvertAll(row => row.id));
        Assert.Equal(10, HeroLevelConfig.dic[1].expRequire);
    }
}
