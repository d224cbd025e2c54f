using System;

namespace taurus.client
{
    public static class Logger
    {
        /// <summary>
        /// Where every message goes; prints to the console until a host such as TaurusUnity.init sets it.
        /// </summary>
        public static Action<LoggerLevel, string> loggerPrint = (lev, msg) => Console.WriteLine(lev + ": " + msg);

        public static void info(string msg)
        {
            loggerPrint(LoggerLevel.Info, msg);
        }

        public static void warn(string msg)
        {
            loggerPrint(LoggerLevel.Warn, msg);
        }

        public static void error(string msg)
        {
            loggerPrint(LoggerLevel.Error, msg);
        }
    }
}
