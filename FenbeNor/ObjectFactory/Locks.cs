using System.Threading;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Takes and releases the three kinds of ReaderWriterLockSlim lock for ReadLock, ReadOnlyLock
    /// and WriteLock. A read lock is upgradeable, so its holder may go on to take the write lock; a
    /// read-only lock is a plain shared read lock. A release does nothing when the lock is not held.
    /// </summary>
    public static class Locks
    {
        public static void GetReadLock(ReaderWriterLockSlim locks)
        {
            locks.EnterUpgradeableReadLock();
        }

        public static void ReleaseReadLock(ReaderWriterLockSlim locks)
        {
            if (locks.IsUpgradeableReadLockHeld)
                locks.ExitUpgradeableReadLock();
        }

        public static void GetReadOnlyLock(ReaderWriterLockSlim locks)
        {
            locks.EnterReadLock();
        }

        public static void ReleaseReadOnlyLock(ReaderWriterLockSlim locks)
        {
            if (locks.IsReadLockHeld)
                locks.ExitReadLock();
        }

        public static void GetWriteLock(ReaderWriterLockSlim locks)
        {
            locks.EnterWriteLock();
        }

        public static void ReleaseWriteLock(ReaderWriterLockSlim locks)
        {
            if (locks.IsWriteLockHeld)
                locks.ExitWriteLock();
        }
    }
}
