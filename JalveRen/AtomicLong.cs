/*
 * Wraps one long so several threads can add to, step and read it without locks. Every member goes
 * through Interlocked, and each change returns the value it produced, not the value before it.
 */
using System.Threading;

namespace JalveRen
{
    /// <summary>
    /// A long counter that threads update safely.
    /// </summary>
    public class AtomicLong
    {
        private long value;

        public long incrementAndGet()
        {
            return Interlocked.Increment(ref value);
        }

        public long decrementAndGet()
        {
            return Interlocked.Decrement(ref value);
        }

        public long AddAndGet(long delta)
        {
            return Interlocked.Add(ref value, delta);
        }

        public long Get()
        {
            return Interlocked.Read(ref value);
        }
    }
}
