/*
 * Wraps a named system Mutex, which other instances and processes can open by the same name, and
 * tracks whether this instance holds it. Lock waits up to the given time, counts an abandoned
 * mutex as acquired and throws on timeout; Release gives the mutex back only if this instance
 * holds it. When Settings.IsMutexesEnabled is false, each member returns at once and no mutex is
 * created. Dispose releases any held mutex and then closes it.
 */
using System;
using System.Threading;

namespace BRITEVEX.Core  
{
  public class SafeMutex : IDisposable
  {
    Mutex m_mutex;
    bool m_hasHandle;
    string m_name = "";

    public SafeMutex(string name)
    {
        if (!Settings.IsMutexesEnabled)
        {
            return;
        }
        // false means the mutex is created or opened without taking ownership; ownership comes
        // only from Lock.
        m_mutex = new Mutex(false, name);
        m_name = name;
    }

    public void Lock(int milliseconds = 30000)
    {
        if (!Settings.IsMutexesEnabled)
        {
            return;
        }

        Assert.Test(m_mutex != null, "Using Lock for closed mutex " + m_name);
        Assert.Test(!m_hasHandle, "Using Lock for already handled mutex " + m_name);

        try
        {
            m_hasHandle = m_mutex.WaitOne(milliseconds);
        }
        catch (AbandonedMutexException e)
        {
            // WaitOne grants ownership even when it reports abandonment, so this counts as a
            // successful lock and is only logged.
            m_hasHandle = true;
            Logger.LogError("AbandonedMutexException on Lock mutex " + m_name + ".Error: " + e);
        }

        // A false result from WaitOne means the wait timed out, so the caller gets an exception
        // rather than a false return.
        if (!m_hasHandle)
        {
            throw new Exception("Cant get mutex '" + m_name + "'. Timeout " + milliseconds + "?" );
        }
    }

    public Boolean Release()
    {
        if (!Settings.IsMutexesEnabled)
        {
            return true;
        }

        Assert.Test(m_mutex != null, "Using Release for closed mutex " + m_name);

        // Returns false when nothing is held, so calling it twice in a row is harmless.
        if (!m_hasHandle)
        {
            return false;
        }

        try
        {
            // The flag is cleared before ReleaseMutex, so even when release throws
            // ApplicationException, for example when called from a thread that does not own the
            // mutex, this instance counts itself released.
            m_hasHandle = false;
            m_mutex.ReleaseMutex();
        }
        catch (ApplicationException e)
        {
            Logger.LogError("ApplicationException on Release mutex " + m_name + ". Error: " + e);
        }

        return true;
    }

    public void Close()
    {
        if (!Settings.IsMutexesEnabled)
        {
            return;
        }

        Assert.Test(m_mutex != null, "Using Close for disposed mutex " + m_name);

        Dispose();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(Boolean isDisposing)
    {
        if (!Settings.IsMutexesEnabled || m_mutex == null)
        {
            return;
        }

        // Any held mutex is released before the handle is closed.
        Release();

        if (isDisposing)
        {
            m_mutex.Close();
            m_mutex = null;
        }
    }
  }
}
