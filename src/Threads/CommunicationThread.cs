/*
 * Runs a fixed, timed status sequence of SEARCHING, CONNECTING, WRITING and then WRITING_SUCCESS,
 * pausing three seconds after each step and raising StatusChanged on every change, so one run lasts
 * about twelve seconds.
 */
using System;
using Android.Util;

namespace MaterialButton.Threads
{
    class CommunicationThread : AThread
    {
        private int _status;
        private ICommunication _comm;

        public CommunicationThread() : base("")
        {
            _comm = new Communication();
        }

        public int Status
        {
            get { return _status; }
            set {
                if (value != _status)
                {
                    _status = value;
                    OnStatusChanged(new StatusChangedEventArgs(_status));
                }
            }
        }

        public event EventHandler StatusChanged;
        /// <summary>
        /// Subscribers must cast the EventArgs to StatusChangedEventArgs to read the new code.
        /// </summary>
        protected virtual void OnStatusChanged(StatusChangedEventArgs e)
        {
            StatusChanged?.Invoke(this, e);
        }

        protected override void ThreadProcess()
        {
            try
            {
                Status = COMMUNICATION_STATUS.SEARCHING;

                System.Threading.Thread.Sleep(3000);
                Status = COMMUNICATION_STATUS.CONNECTING;

                System.Threading.Thread.Sleep(3000);
                Status = COMMUNICATION_STATUS.WRITING;

                System.Threading.Thread.Sleep(3000);
                Status = COMMUNICATION_STATUS.WRITING_SUCCESS;

                System.Threading.Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
                // An exception, such as an interrupt during a sleep, ends the sequence early and
                // is only logged.
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }
    }
}
