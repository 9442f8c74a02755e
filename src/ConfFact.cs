using System;
using System.IO;

/// <summary>
/// Hands each table its file and counts the tables that finished loading.
/// </summary>
public class ConfFact
{
    /// <summary>
    /// The table folder. By default the Conf folder shipped beside the program.
    /// </summary>
    public static string Folder = Path.Combine(AppContext.BaseDirectory, "Conf");

    /// <summary>
    /// Tables that finished loading; all are in when it reaches ConfFiles.Names.Length.
    /// </summary>
    public static int LoadedCount;

    /// <summary>
    /// Reads the file name from the table folder and hands its whole text to onLoaded.
    /// </summary>
    public static void ReqConf(string name, Action<string> onLoaded)
    {
        onLoaded(File.ReadAllText(Path.Combine(Folder, name)));
    }

    public static void OnConfLoaded()
    {
        LoadedCount++;
    }
}
