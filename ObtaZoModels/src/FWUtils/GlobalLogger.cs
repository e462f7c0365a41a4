using NLog;

namespace FWUtils
{
    /// <summary>
    /// The one logger that every part writes to; where its lines go is NLog's configuration.
    /// </summary>
    public static class GlobalLogger
    {
        public static Logger Logger { get; } = LogManager.GetLogger("FWUtils");
    }
}
