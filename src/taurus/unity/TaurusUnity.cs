/*
 * Connects the taurus client to Unity: init routes Logger output to the Unity console, update
 * processes network events, and destroy kills all connections. A shared flag keeps update and
 * destroy inactive until init runs, and makes repeated calls do nothing.
 */
using taurus.client;

namespace taurus.unity
{
    public static class TaurusUnity
    {

        /// <summary>
        /// True means not initialized, so it starts true.
        /// </summary>
        private static bool _destroy = true;

        public static void init()
        {
            if (!_destroy)
            {
                return;
            }
            Logger.loggerPrint = (LoggerLevel lev, string msg) =>
            {
                // Debug, Info and Trace all go to Debug.Log, and any unlisted level is dropped.
                switch (lev)
                {
                    case LoggerLevel.Debug:

                    case LoggerLevel.Info:
                    case LoggerLevel.Trace:
                        {
                            UnityEngine.Debug.Log(msg);
                        }
                        break;
                    case LoggerLevel.Warn:
                        {
                            UnityEngine.Debug.LogWarning(msg);
                        }
                        break;
                    case LoggerLevel.Error:
                        {

                            UnityEngine.Debug.LogError(msg);
                        }
                        break;
                    default:
                        break;
                }
            };
            _destroy = false;
        }

        public static void update()
        {
            if (_destroy)
            {
                return;
            }
            NetManager.processEvents();
        }

        public static void destroy()
        {
            if (_destroy)
            {
                return;
            }
            // Set before the connections are killed, so later update calls skip processEvents and
            // init can run again.
            _destroy = true;
            NetManager.killAllConnection();
        }

    }
}
