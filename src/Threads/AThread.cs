/*
 * Base for worker threads, where a subclass supplies ThreadProcess and it runs on a background
 * thread named after the instance, using the hu-HU culture. Stop only clears IsActive and does not
 * interrupt the thread, so ThreadProcess must poll IsActive to end; Join then waits for it. The
 * constructor captures the creating thread's SynchronizationContext so a subclass can post work
 * back to that thread. StatusChangedEventArgs carries an integer status to event handlers.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.Util;

namespace MaterialButton.Threads
{
    /// <summary>
    /// Thread service
    /// </summary>
    public abstract class AThread : IThread
    {
        /// <summary>
        /// Captured at construction and null when the creating thread has no synchronization
        /// context.
        /// </summary>
        protected SynchronizationContext _context;
        private Thread _thread;
        /// <summary>
        /// Guards _isActive, which is written on the caller's thread and read by the worker thread.
        /// </summary>
        private object _isActiveLock;
        private bool _isActive;

        protected abstract void ThreadProcess();

        /// <summary>
        /// Thread service constructor
        /// </summary>
        /// <param name="name">name of task</param>
        public AThread(string name = "")
        {
            Name = name;
            _context = SynchronizationContext.Current;
            _isActiveLock = new object();
        }
        /// <summary>
        /// Gets the thread name.
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Indicates whether the thread is active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                lock (_isActiveLock)
                {
                    return _isActive;
                }
            }
            private set
            {
                lock (_isActiveLock)
                {
                    _isActive = value;
                }
            }
        }
        /// <summary>
        /// Starts the thread.
        /// </summary>
        public virtual void Start()
        {
            // A second Start while the thread is still alive is ignored; once it has finished, a
            // fresh Thread is created, so the object can be restarted.
            if (_thread != null && _thread.IsAlive)
            {
                Log.Debug(LOG_TAGS.ALAP, "A szál már fut!");
                return;
            }

            // Set before the thread starts so ThreadProcess sees true on its first check.
            this.IsActive = true;

            _thread = new Thread(ThreadProcess)
            {
                CurrentCulture = CultureInfo.GetCultureInfo("hu-HU"),
                IsBackground = true,
                Name = Name
            };

            _thread.Start();
            Log.Debug(LOG_TAGS.ALAP, "START");
        }
        /// <summary>
        /// Stops the thread.
        /// </summary>
        public virtual void Stop()
        {
            // Returns at once; call Join to wait until ThreadProcess actually returns.
            this.IsActive = false;
            Log.Debug(LOG_TAGS.ALAP, "STOP");
        }

        public void Join()
        {
            Log.Debug(LOG_TAGS.ALAP, "JOIN-START");
            if(_thread != null)
            {
                // Blocks the caller until ThreadProcess exits, so on the UI thread it freezes the
                // interface for that time.
                _thread.Join();
            }
            Log.Debug(LOG_TAGS.ALAP, "JOIN-END");
        }
    }

    public class StatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Event
        /// </summary>
        /// <param name="status"></param>
        public StatusChangedEventArgs(int status)
        {
            CommStatus = status;
        }
        public int CommStatus { get; private set; }
    }
}
