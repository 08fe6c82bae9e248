/*
 * Lists the devices kept in the shared device list as buttons and reopens a device's settings
 * screen when its button is tapped. OnResume empties the button column and rebuilds it from the
 * list, which is reloaded from JSON each time, so the screen shows changes made on other screens.
 * Each button's handler turns the stored settings object back into the packet class for its device
 * type. It then serializes that packet, the id packet and the name into JSON extras, adds the user
 * level, and starts the activity type stored with the device.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices;
using MaterialButton.Devices;
using MaterialButton.Devices.Common;
using MaterialButton.Devices.MaterialButtonCommon;
using Newtonsoft.Json;

namespace MaterialButton.Activities
{
    [Activity(Label = "")]
    public class SavedDevicesActivity : AActivity
    {
        private Toolbar _tbAlCim;
        private LinearLayout _llSavedDevices;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.SavedDevices);

            _llSavedDevices = FindViewById<LinearLayout>(Resource.Id.llSavedDevices);

            _tbAlCim = FindViewById<Toolbar>(Resource.Id.toolbar);
            _tbAlCim.SetTitleTextColor(Resources.GetColor(Resource.Color.white));
            _tbAlCim.Title = GetString(Resource.String.labelMenteutItems);

            _tbAlCim.SetForegroundGravity(GravityFlags.CenterHorizontal);
        }

        protected override void OnResume()
        {
            // Clearing first keeps buttons from piling up. OnResume runs on every return to this
            // screen, and _Feltolt adds one button per saved device each time.
            _llSavedDevices.RemoveAllViewsInLayout();

            _Feltolt();

            base.OnResume();
        }

        private void _Feltolt()
        {
            MainMenuActivity.DeviceList.ReadFromJson();

            // A null saved list leaves the column empty.
            if (MainMenuActivity.DeviceList.SavedList != null)
            {
                foreach (DeviceSaveModel device in MainMenuActivity.DeviceList.SavedList)
                {
                    var deviceButton = new Button(this, null, 0, Resource.Style.SimpleCompexButtonStyle)
                    { Text = device.Name };
                    // The handler captures the loop variable of its own iteration, so each button
                    // opens the device whose name it shows.
                    deviceButton.Click += delegate
                    {
                        IPacket beallitasPacket = _ObjectToBeallitasPacket(device.DeviceType, device.SettingsPacket);
                        Intent intent = new Intent(this, device.ActivityType);
                        intent.PutExtra("beallitasPacket", JsonConvert.SerializeObject(beallitasPacket));
                        intent.PutExtra("idPacket", JsonConvert.SerializeObject(device.IdPacket));
                        // The name is JSON-encoded as well, so the extra holds it wrapped in
                        // quotes: Kitchen is stored as "Kitchen" with the quote marks included.
                        intent.PutExtra("deviceName", JsonConvert.SerializeObject(device.Name));
                        intent.PutExtra("userLevel", userLevel);
                        StartActivity(intent);
                    };
                    _llSavedDevices.AddView(deviceButton,
                        new DrawerLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                }
            }
        }

        /// <summary>
        /// The stored settings come back as a plain object. Its ToString text is parsed again as
        /// JSON into the concrete packet class chosen by the device type. An unknown type or a
        /// parse failure returns null, and a failure is also written to the error log.
        /// </summary>
        private IPacket _ObjectToBeallitasPacket(int eszkozTipus, object beallitasPacket)
        {
            try
            {
                switch (eszkozTipus)
                {
                    case DEVICE_TYPE_CONST.CS081:
                        return JsonConvert.DeserializeObject<CS081_BeallitasPacket>(beallitasPacket.ToString());
                    case DEVICE_TYPE_CONST.CS084:
                        return JsonConvert.DeserializeObject<CS084_BeallitasPacket>(beallitasPacket.ToString());
                    case DEVICE_TYPE_CONST.CS085:
                        return JsonConvert.DeserializeObject<CS085_BeallitasPacket>(beallitasPacket.ToString());
                    case DEVICE_TYPE_CONST.CS097:
                        return JsonConvert.DeserializeObject<CS097_BeallitasPacket>(beallitasPacket.ToString());
                }

                return null;
            }
            catch (Exception e)
            {
                Log.Error(LOG_TAGS.ALAP, e.ToString());
                return null;
            }
        }
    }
}
