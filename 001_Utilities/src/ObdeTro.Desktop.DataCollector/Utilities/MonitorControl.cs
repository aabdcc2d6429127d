/*
 * Declares an empty internal MonitorControl class with no members.
 */
using ObdeTro.Core;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Log;
using ObdeTro.Core.Utils;

namespace ObdeTro.Monitor.Utilities
{
    class MonitorControl
    {
    }
}
