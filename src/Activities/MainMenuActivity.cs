/*
 * Start screen of the app. Its three buttons arm a tag read, open device selection for writing, or
 * open saved devices, and the last two pass the user's level along. It inherits the NFC workflow,
 * so the read button only arms reading and the base class handles the scan. The saved device list
 * is loaded into a static field that SaveDialog checks for duplicate names.
 */
using System;

using Android.App;
using Android.Nfc;
using Android.OS;
using Android.Widget;

using MaterialButton.Devices;

using Log = Android.Util.Log;
using Intent = Android.Content.Intent;
using Newtonsoft.Json;

namespace MaterialButton.Activities
{
    /// <summary>
    /// SingleTop launch mode lets the base class's SingleTop tag intents reach this running
    /// instance through OnNewIntent.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", MainLauncher = true, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainMenuActivity : AActivity
    {
        private Button _bnReadDevice;
        private Button _bnWriteDevice;
        private Button _bnSavedDevices;

        /// <summary>
        /// Shared with other screens; replaced and reloaded from JSON each time this activity is
        /// created.
        /// </summary>
        public static DeviceSaveList DeviceList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.main_menu);
            Log.Info(LOG_TAGS.ALAP, "===================== App Start =====================");

            ActionBar.Hide();

            _LayoutInit();
            _EventInit();

            UserValidate();
            DeviceList = new DeviceSaveList();
            DeviceList.ReadFromJson();
        }

        protected override void OnResume()
        {
            Log.Debug(LOG_TAGS.ALAP, "MainMenuActivity - OnResume()");
            base.OnResume();
        }

        private void _LayoutInit()
        {
            _bnWriteDevice = FindViewById<Button>(Resource.Id.bnWriteDevice);
            _bnReadDevice = FindViewById<Button>(Resource.Id.bnReadDevice);
            _bnSavedDevices = FindViewById<Button>(Resource.Id.bnSavedDevices);
        }

        private void _EventInit()
        {
            _bnReadDevice.Click += BnReadDevice_Click;
            _bnWriteDevice.Click += BnWriteDevice_Click;
            _bnSavedDevices.Click += _bnSavedDevices_Click;
        }

        private void BnReadDevice_Click(object sender, EventArgs e)
        {
            this.Read();
        }

        private void BnWriteDevice_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(DeviceSelectorActivity));
            intent.PutExtra("userLevel", this.userLevel);
            this.StartActivity(intent);
        }

        private void _bnSavedDevices_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(SavedDevicesActivity));
            intent.PutExtra("userLevel", this.userLevel);
            this.StartActivity(intent);
        }

        /// <summary>
        /// Checks the user level again when returning, such as after UserSelectActivity.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            UserValidate();
        }
    }
}
