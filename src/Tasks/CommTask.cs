/*
 * Background task whose work step does nothing and returns null as its result.
 */
using Android.OS;

namespace MaterialButton.Tasks
{
    /// <summary>
    /// Communication task
    /// </summary>
    public class CommTask : AsyncTask
    {
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            return null;
        }
    }
}
