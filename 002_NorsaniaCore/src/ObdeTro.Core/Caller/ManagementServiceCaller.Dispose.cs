/*
 * Marks the caller disposed once via the standard pattern; nothing is released here, and
 * finalization is suppressed.
 */
using System;

namespace ObdeTro.Core.Caller
{
    public partial class ManagementServiceCaller
    {
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
