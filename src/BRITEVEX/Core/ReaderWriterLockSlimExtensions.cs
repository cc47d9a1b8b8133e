/*
 * Lets a ReaderWriterLockSlim be entered in read, write or upgradeable-read mode inside a using
 * block. Each Use method enters the mode and returns a cookie whose Dispose exits that same mode.
 * The cookie is built before Enter is called but handed back only after Enter succeeds, so a
 * failed Enter leaves nothing to dispose.
 */
using System;
using System.Threading;

namespace BRITEVEX.Core
{
    public static class ReaderWriterLockSlimExtensions
    {
        public struct ReadCookie : IDisposable
        {
            public ReadCookie(ReaderWriterLockSlim locker) { m_locker = locker; }

            public void Dispose()
            {
                // Clearing the field makes a second Dispose on the same copy, or Dispose on a
                // default cookie, do nothing; a separate copy of the struct would still exit
                // again.
                if (m_locker != null)
                {
                    m_locker.ExitReadLock();
                    m_locker = null;
                }
            }

            private ReaderWriterLockSlim m_locker;
        }

        public struct WriteCookie : IDisposable
        {
            public WriteCookie(ReaderWriterLockSlim locker) { m_locker = locker; }

            public void Dispose()
            {
                if (m_locker != null)
                {
                    m_locker.ExitWriteLock();
                    m_locker = null;
                }
            }

            private ReaderWriterLockSlim m_locker;
        }

        public struct UpgradeableReadCookie : IDisposable
        {
            public UpgradeableReadCookie(ReaderWriterLockSlim locker) { m_locker = locker; }

            public void Dispose()
            {
                if (m_locker != null)
                {
                    m_locker.ExitUpgradeableReadLock();
                    m_locker = null;
                }
            }

            private ReaderWriterLockSlim m_locker;
        }

        public static ReadCookie UseReadLock(this ReaderWriterLockSlim _this)
        {
            var cookie = new ReadCookie(_this);
            _this.EnterReadLock();
            return cookie;
        }

        public static WriteCookie UseWriteLock(this ReaderWriterLockSlim _this)
        {
            var cookie = new WriteCookie(_this);
            _this.EnterWriteLock();
            return cookie;
        }

        public static UpgradeableReadCookie UseUpgradeableReadLock(this ReaderWriterLockSlim _this)
        {
            var cookie = new UpgradeableReadCookie(_this);
            _this.EnterUpgradeableReadLock();
            return cookie;
        }
    }
}
