/*
 * Lets the user choose between the inductive and capacitive dimming modes and returns the choice
 * through the caller's intent. The incoming "dimmingMode" extra, 0 if absent, is kept in _mode.
 * Each mode button stores its constant and calls _ModeValtozas, which colours the chosen button's
 * text white and the other button's text black. OK writes _mode back under the same key before the
 * base handler runs, and Back goes to the inherited handler without writing anything here.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class DimmingModeActivity : ASettingsActivity
    {
        int _mode;
        
        Button _bnInductiveButton, _bnCapacitiveButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SettingsDimmingMode);

            _mode = Intent.GetIntExtra("dimmingMode", 0);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.settingsDimmingModeTitle));
        }

        private void _LayoutInit()
        {
            // The inherited OK and Back button fields are filled here, before _EventInit
            // subscribes to them.
            bnOk = FindViewById<Button>(Resource.Id.bnOk);
            bnBack = FindViewById<Button>(Resource.Id.bnBack);
            _bnInductiveButton = FindViewById<Button>(Resource.Id.bnInductiveButton);
            _bnCapacitiveButton = FindViewById<Button>(Resource.Id.bnCapacitiveButton);
        }

        private void _EventInit()
        {
            bnOk.Click += BnOk_Click;
            bnBack.Click += BnBack_Click;
            _bnInductiveButton.Click += _bnInductiveButton_Click;
            _bnCapacitiveButton.Click += _bnCapacitiveButton_Click;
        }

        private void _Feltolt()
        {
            _ModeValtozas();
        }

        private void _ModeValtozas()
        {
            // A value matching neither constant leaves both buttons with their layout colours
            // until one of them is tapped.
            switch (_mode)
            {
                case DIMMING_MODE_CONST.INDUKTIV:
                    _bnInductiveButton.SetTextColor(Resources.GetColor(Resource.Color.white));
                    _bnCapacitiveButton.SetTextColor(Resources.GetColor(Resource.Color.black));
                    break;
                case DIMMING_MODE_CONST.KAPACITIV:
                    _bnInductiveButton.SetTextColor(Resources.GetColor(Resource.Color.black));
                    _bnCapacitiveButton.SetTextColor(Resources.GetColor(Resource.Color.white));
                    break;
            }
        }

        private void _bnInductiveButton_Click(object sender, EventArgs e)
        {
            _mode = DIMMING_MODE_CONST.INDUKTIV;

            _ModeValtozas();
        }

        private void _bnCapacitiveButton_Click(object sender, EventArgs e)
        {
            _mode = DIMMING_MODE_CONST.KAPACITIV;

            _ModeValtozas();
        }

        /// <summary>
        /// Only the OK path stores the chosen mode, so leaving by Back does not record the edit
        /// here.
        /// </summary>
        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("dimmingMode", _mode);

            base.BnOk_Click(sender, e);
        }
    }
}
