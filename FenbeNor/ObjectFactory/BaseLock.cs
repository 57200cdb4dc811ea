/*
 * Scoped lock objects wrap a shared ReaderWriterLockSlim: each subclass constructor takes its kind
 * of lock through the matching Locks helper, and its Dispose releases it through the paired
 * helper. Wrapping one in a using block keeps acquire and release paired, even when the body
 * throws.
 */
namespace FenbeNor.ObjectFactory
{
    using System;
    using System.Threading;

    public class ReadLock : BaseLock
    {
        public ReadLock(ReaderWriterLockSlim locks) : base(locks)
        {
            Locks.GetReadLock(_Locks);
        }

        public override void Dispose()
        {
            Locks.ReleaseReadLock(_Locks);
        }
    }

    public class ReadOnlyLock : BaseLock
    {
        public ReadOnlyLock(ReaderWriterLockSlim locks) : base(locks)
        {
            Locks.GetReadOnlyLock(_Locks);
        }

        public override void Dispose()
        {
            Locks.ReleaseReadOnlyLock(_Locks);
        }
    }

    public class WriteLock : BaseLock
    {
        public WriteLock(ReaderWriterLockSlim locks) : base(locks)
        {
            Locks.GetWriteLock(_Locks);
        }

        public override void Dispose()
        {
            Locks.ReleaseWriteLock(_Locks);
        }
    }

    /// <summary>
    /// This class implements lock at data collection level
    /// </summary>
    public abstract class BaseLock : IDisposable
    {
        protected ReaderWriterLockSlim _Locks;

        /// <summary>
        /// The lock is stored without a null check, and each subclass passes this same instance to
        /// both its acquire and its release helper.
        /// </summary>
        public BaseLock(ReaderWriterLockSlim locks)
        {
            _Locks = locks;
        }

        public abstract void Dispose();
    } 
}
