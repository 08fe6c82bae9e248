/*
 * Shows a menu of four device buttons and opens the settings screen for the one the user picks.
 * OnCreate inflates the layout, looks up the views, wires the click handlers, then reads the user
 * level from the launching intent and uses it to hide or show the RGB module button. The lookups
 * must run before the wiring and the level check, because both use the fields they fill. Each
 * click handler starts its own settings activity and passes the user level on as an int extra
 * named "userLevel".
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices;

namespace MaterialButton.Activities
{
    [Activity(Label = "")]
    public class DeviceSelectorActivity : AActivity
    {
        private Toolbar _tbAlCim;
        private Button _bnDeviceWall1, _bnDeviceWall2, _bnDeviceSeismo, _bnDevice4RGBModule;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.DeviceSelector);

            _LayoutInit();
            _EventInit();

            // The level is 0 when the launching intent carries no "userLevel" extra. It must be
            // read before _SetFromUserLevel, which switches on it.
            userLevel = Intent.GetIntExtra("userLevel", 0);

            _SetFromUserLevel();

            _tbAlCim.SetTitleTextColor(Resources.GetColor(Resource.Color.white));
            _tbAlCim.Title = GetString(Resource.String.labelDeviceSelectorTitle);

            _tbAlCim.SetForegroundGravity(GravityFlags.CenterHorizontal);
        }

        private void _LayoutInit()
        {
            _tbAlCim = FindViewById<Toolbar>(Resource.Id.toolbar);
            _bnDeviceWall1 = FindViewById<Button>(Resource.Id.bnDeviceWall1);
            _bnDeviceWall2 = FindViewById<Button>(Resource.Id.bnDeviceWall2);
            _bnDeviceSeismo = FindViewById<Button>(Resource.Id.bnDeviceSeismo);
            _bnDevice4RGBModule = FindViewById<Button>(Resource.Id.bnDevice4RGBModule);
        }

        private void _EventInit()
        {
            _bnDeviceWall1.Click += BnDeviceWall1_Click;
            _bnDeviceWall2.Click += BnDeviceWall2_Click;
            _bnDeviceSeismo.Click += _bnDeviceSeismo_Click;
            _bnDevice4RGBModule.Click += _bnDevice4RGBModule_Click;
        }

        /// <summary>
        /// Only the low level hides the RGB module button; the medium and high levels show it. A
        /// level that matches none of the three cases leaves the button with the visibility set in
        /// the layout.
        /// </summary>
        private void _SetFromUserLevel()
        {
            switch (userLevel)
            {
                case USER_LEVEL_CONST.LOW_LEVEL:
                    _bnDevice4RGBModule.Visibility = ViewStates.Gone;
                    break;
                case USER_LEVEL_CONST.MED_LEVEL:
                    _bnDevice4RGBModule.Visibility = ViewStates.Visible;
                    break;
                case USER_LEVEL_CONST.HIGH_LEVEL:
                    _bnDevice4RGBModule.Visibility = ViewStates.Visible;
                    break;
            }
        }

        /// <summary>
        /// The RGB module button opens the CS081 settings screen. The two wall buttons and the
        /// seismo button below open CS084, CS085 and CS097, and every one of them forwards the same
        /// user level.
        /// </summary>
        private void _bnDevice4RGBModule_Click(object sender, EventArgs e)
        {
            this.MyStartActivity<CS081BeallitasActivity>(new MyIntExtra("userLevel", userLevel));
        }

        private void BnDeviceWall1_Click(object sender, EventArgs e)
        {
            this.MyStartActivity<CS084BeallitasActivity>(new MyIntExtra("userLevel", userLevel));
        }

        private void BnDeviceWall2_Click(object sender, EventArgs e)
        {
            this.MyStartActivity<CS085BeallitasActivity>(new MyIntExtra("userLevel", userLevel));
        }

        private void _bnDeviceSeismo_Click(object sender, EventArgs e)
        {
            this.MyStartActivity<CS097BeallitasActivity>(new MyIntExtra("userLevel", userLevel));
        }
    }
}
