/*
 * Contract for a named worker that can be started, stopped, joined and checked for activity.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace MaterialButton.Threads
{
    public interface IThread
    {
        bool IsActive { get; }
        string Name { get; }

        void Join();
        void Start();
        void Stop();
    }
}
