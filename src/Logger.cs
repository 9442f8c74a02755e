using System;

/// <summary>
/// The tables' error log: hands each exception to the engine's log.
/// </summary>
public class Logger
{
    public static void LogException(Exception e)
    {
        UnityEngine.Debug.LogException(e);
    }
}
