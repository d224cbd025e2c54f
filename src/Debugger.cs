/*
 * Formats messages with string.Format and passes them to the taurus Logger at info, warning or
 * error level. The overloads of each level differ only in how many format arguments they take.
 */
using taurus.client;

public static class Debugger
{

    public static void Log(string str)
    {
        Logger.info(str);
    }
    /// <summary>
    /// Goes through the single-string overload, so the result is the same as calling Logger.info
    /// directly.
    /// </summary>
    public static void Log(string str, object arg0)
    {
        Debugger.Log(string.Format(str, arg0));
    }

    public static void Log(string str, object arg0, object arg1)
    {
        Logger.info(string.Format(str, arg0, arg1));
    }


    public static void Log(string str, object arg0, object arg1, object arg2)
    {
        Logger.info(string.Format(str, arg0, arg1, arg2));
    }

    /// <summary>
    /// Takes any object and logs its ToString text.
    /// </summary>
    public static void LogWarning(object str)
    {
        Logger.warn(str.ToString());
    }
    public static void LogWarning(string str, object arg0)
    {
        Logger.warn(string.Format(str, arg0));
    }

    public static void LogWarning(string str, object arg0, object arg1)
    {
        Logger.warn(string.Format(str, arg0, arg1));
    }

    public static void LogWarning(string str, object arg0, object arg1, object arg2)
    {
        Logger.warn(string.Format(str, arg0, arg1, arg2));
    }


    public static void LogError(object str)
    {
        Logger.error(str.ToString());
    }
    /// <summary>
    /// If a placeholder index is higher than the number of arguments given, string.Format throws
    /// FormatException before anything is logged.
    /// </summary>
    public static void LogError(string str, object arg0)
    {
        Logger.error(string.Format(str, arg0));
    }

    public static void LogError(string str, object arg0, object arg1)
    {
        Logger.error(string.Format(str, arg0, arg1));
    }

    public static void LogError(string str, object arg0, object arg1, object arg2)
    {
        Logger.error(string.Format(str, arg0, arg1, arg2));
    }
}
