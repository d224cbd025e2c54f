/*
 * Severity levels that travel with each message to Logger.loggerPrint.
 */
namespace taurus.client
{
    public enum LoggerLevel
    {
        Debug,
        Info,
        Trace,
        Warn,
        Error
    }
}
