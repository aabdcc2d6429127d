using ObdeTro.Core;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Log;
using ObdeTro.Core.Utils;
using ObdeTro.Monitor.Monitoring;

namespace ObdeTro.Monitor.Utilities
{
    class MonitorControl
    {
    }
}
