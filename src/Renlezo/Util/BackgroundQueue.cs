using System;
using System.Threading;

namespace Renlezo.Util
{
    /// <summary>
    /// A named queue for a document's background work. Its callers only create and dispose it,
    /// so it holds nothing yet.
    /// </summary>
    public class BackgroundQueue : IDisposable
    {
        public BackgroundQueue(string name, SynchronizationContext synchronizationContext)
        {
        }

        public void Dispose()
        {
        }
    }
}
