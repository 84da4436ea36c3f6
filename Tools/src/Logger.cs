using Tools.Abstractions;

namespace Tools
{
    /// <summary>
    /// The one shared logger.
    /// </summary>
    public class Logger : ILogger
    {
        private static Logger instance;

        private Logger()
        {
        }

        public static Logger GetInstance() => instance ?? (instance = new Logger());
    }
}
