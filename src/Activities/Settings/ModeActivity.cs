/*
 * Lets the user choose one of three operating modes, button, switch or dimmer, and returns it
 * through the caller's intent. The incoming "operatingMode" extra, 0 if absent, is kept in _mode.
 * Each of the three mode buttons stores its constant in _mode and calls _ModeValtozas. That method
 * gives the selected button white text and the other two black text, so exactly one stands out
 * after any tap. OK writes _mode back under the same key before the base handler runs, and Back
 * uses the inherited handler unchanged.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class ModeActivity : ASettingsActivity
    {
        int _mode;

        Button _bnModeButton, _bnModeSwitch, _bnModeDimmer;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SettingsMode);

            _mode = Intent.GetIntExtra("operatingMode", 0);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.settingsModeTitle));
        }

        private void _LayoutInit()
        {
            // bnOk and bnBack belong to the base class. They are assigned here so _EventInit can
            // attach the handlers.
            bnOk = FindViewById<Button>(Resource.Id.bnOk);
            bnBack = FindViewById<Button>(Resource.Id.bnBack);
            _bnModeButton = FindViewById<Button>(Resource.Id.bnModeButton);
            _bnModeSwitch = FindViewById<Button>(Resource.Id.bnModeSwitch);
            _bnModeDimmer = FindViewById<Button>(Resource.Id.bnModeDimmer);
        }

        private void _EventInit()
        {
            bnOk.Click += BnOk_Click;
            bnBack.Click += BnBack_Click;
            _bnModeButton.Click += _bnModeButton_Click;
            _bnModeSwitch.Click += _bnModeSwitch_Click;
            _bnModeDimmer.Click += _bnModeDimmer_Click;
        }

        private void _Feltolt()
        {
            _ModeValtozas();
        }

        private void _ModeValtozas()
        {
            // Each case sets all three colours, so switching from any mode to another leaves no
            // stale highlight. A value matching none of the constants leaves the layout colours in
            // place.
            switch (_mode)
            {
                case DEVICE_MODE_CONST.GOMB:
                    _bnModeButton.SetTextColor(Resources.GetColor(Resource.Color.white));
                    _bnModeSwitch.SetTextColor(Resources.GetColor(Resource.Color.black));
                    _bnModeDimmer.SetTextColor(Resources.GetColor(Resource.Color.black));
                    break;
                case DEVICE_MODE_CONST.KAPCSOLO:
                    _bnModeButton.SetTextColor(Resources.GetColor(Resource.Color.black));
                    _bnModeSwitch.SetTextColor(Resources.GetColor(Resource.Color.white));
                    _bnModeDimmer.SetTextColor(Resources.GetColor(Resource.Color.black));
                    break;
                case DEVICE_MODE_CONST.DIMMER:
                    _bnModeButton.SetTextColor(Resources.GetColor(Resource.Color.black));
                    _bnModeSwitch.SetTextColor(Resources.GetColor(Resource.Color.black));
                    _bnModeDimmer.SetTextColor(Resources.GetColor(Resource.Color.white));
                    break;
            }
        }

        private void _bnModeButton_Click(object sender, EventArgs e)
        {
            _mode = DEVICE_MODE_CONST.GOMB;

            _ModeValtozas();
        }

        private void _bnModeSwitch_Click(object sender, EventArgs e)
        {
            _mode = DEVICE_MODE_CONST.KAPCSOLO;

            _ModeValtozas();
        }

        private void _bnModeDimmer_Click(object sender, EventArgs e)
        {
            _mode = DEVICE_MODE_CONST.DIMMER;

            _ModeValtozas();
        }

        /// <summary>
        /// The extra is written before calling the base handler, which is the last step of this
        /// override.
        /// </summary>
        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("operatingMode", _mode);

            base.BnOk_Click(sender, e);
        }
    }
}
