/*
 * Base for setting-editor screens: OK returns Result.Ok and Back returns Result.Canceled, each
 * passing callerIntent as the result data, then the activity finishes.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices;

namespace MaterialButton.Activities.Devices.MaterialButtonCommon
{
    public class ASettingsActivity : AActivity
    {
        /// <summary>
        /// Result intent handed back by both buttons; a subclass can add extras to it before
        /// calling the base click handler.
        /// </summary>
        protected Intent callerIntent;

        protected Button bnOk;  // OK Gomb
        protected Button bnBack;    // Vissza Gomb

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            callerIntent = new Intent(this, CallingActivity.GetType());
        }

        /// <summary>
        /// Sets the toolbar title and paints its text white.
        /// </summary>
        protected void SetAlCim(Toolbar tbAlCim, string alcim)
        {
            tbAlCim.Title = alcim;
            tbAlCim.SetTitleTextColor(Resources.GetColor(Resource.Color.ds_white));
        }

        private void _Close()
        {
            Finish();
        }

        protected virtual void BnOk_Click(object sender, System.EventArgs e)
        {
            SetResult(Result.Ok, callerIntent);
            _Close();
        }

        protected virtual void BnBack_Click(object sender, System.EventArgs e)
        {
            SetResult(Result.Canceled, callerIntent);
            _Close();
        }
    }
}
