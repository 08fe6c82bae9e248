/*
 * Base for a worker that runs ThreadProcess on a single background thread. The constructor
 * captures the caller's SynchronizationContext into _context for subclasses to use. Start sets
 * IsActive and launches the thread with hu-HU culture. Stop only clears the flag, so the thread
 * ends only when ThreadProcess returns.
 */
using System.Threading;
using System.Globalization;

namespace MaterialButton
{
    public abstract class AThread
    {
        protected SynchronizationContext _context;
        Thread _thread;

        public AThread()
        {
            _context = SynchronizationContext.Current;
            _isActiveLock = new object();
        }

        object _isActiveLock;
        bool _isActive;
        public bool IsActive
        {
            get
            {
                lock (_isActiveLock)
                {
                    return _isActive;
                }
            }
            set
            {
                lock (_isActiveLock)
                {
                    _isActive = value;
                }
            }
        }

        public void Start()
        {
            // Only Stop clears the flag. If ThreadProcess returns on its own, Start stays a no-op
            // until Stop is called.
            if (IsActive)
                return;

            _thread = new Thread(ThreadProcess);
            _thread.CurrentCulture = CultureInfo.GetCultureInfo("hu-HU");

            // As a background thread it does not keep the process alive.
            _thread.IsBackground = true;

            IsActive = true;
            _thread.Start();
        }
        public void Stop()
        {
            IsActive = false;
        }

        public void Join()
        {
            if (_thread != null)
                _thread.Join();
        }

        protected abstract void ThreadProcess();
    }
}
