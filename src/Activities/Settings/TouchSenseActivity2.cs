/*
 * Lets the user pick a touch sensitivity on an eight-step seek bar and returns it to the caller
 * through callerIntent. _ertekek turns a bar position into a sensitivity value, and _Feltolt does
 * the reverse by mapping value ranges back to a position. The _isManualChange flag tells the
 * ProgressChanged handler whether a position change came from the user, who should get the table
 * value, or from code, where the exact value must be kept. A fine-tuning screen can return an
 * exact value that is not in the table. OnActivityResult then moves the bar without overwriting
 * that value.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;
using System.Collections.Generic;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class TouchSenseActivity2 : ASettingsActivity
    {
        /// <summary>
        /// When false, ProgressChanged only redraws and keeps _touchSense as it is. This lets an
        /// exact value such as 10 stay 10 instead of being replaced by the table value 8.
        /// </summary>
        private bool _isManualChange;
        private int _touchSense;
        /// <summary>
        /// Hides the hand image on the first bar change after OnCreate.
        /// </summary>
        private bool _isElso;
        /// <summary>
        /// Maps bar position 0..7 to a sensitivity value. A higher position gives a lower value,
        /// for example position 5 gives 8.
        /// </summary>
        private Dictionary<int, int> _ertekek;
        private TextView _tvTouchSenseValue;
        private ImageView _ivHand;
        private SeekBar _sbTouchSense;
        private View _vTouchSenseLine1, _vTouchSenseLine2, _vTouchSenseLine3;
        private Button _bnFineTuning;
        private Button _bnOk, _bnBack;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.TouchSenseLayout2);
            // The default of 8 falls in the 8..11 range, which is bar position 5.
            _touchSense = Intent.GetIntExtra("touchSense", 8);
            // Set before _Feltolt, so the first Progress assignment keeps the incoming value.
            _isManualChange = false;
            _ertekek = new Dictionary<int, int> {
                { 0, 48 },
                { 1, 32 },
                { 2, 24 }, //24 - 31
                { 3, 16 }, //16 - 23
                { 4, 12 }, //12 - 15
                { 5, 8 }, //8 - 11
                { 6, 4 }, //4 - 7
                { 7, 2 }, //2 - 3 
            };

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.StTouchSense));
            _ivHand.SetAlpha(200);
            // Set after _Feltolt, so a bar change made while filling the screen does not hide the
            // hand. Only a later change does.
            _isElso = true;
            _isManualChange = true;
        }

        private void _LayoutInit()
        {
            _bnOk = FindViewById<Button>(Resource.Id.ok_button);
            _bnBack = FindViewById<Button>(Resource.Id.back_button);
            _tvTouchSenseValue = FindViewById<TextView>(Resource.Id.tv_touchSenseValue);
            _ivHand = FindViewById<ImageView>(Resource.Id.iv_hand);
            _bnFineTuning = FindViewById<Button>(Resource.Id.bn_fineTuning);

            _sbTouchSense = FindViewById<SeekBar>(Resource.Id.sb_touchSense);
            _vTouchSenseLine1 = FindViewById<View>(Resource.Id.v_touchSenseLine1);
            _vTouchSenseLine2 = FindViewById<View>(Resource.Id.v_touchSenseLine2);
            _vTouchSenseLine3 = FindViewById<View>(Resource.Id.v_touchSenseLine3);
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;
            _bnFineTuning.Click += _bnFineTuning_Click;

            _sbTouchSense.ProgressChanged += _sbTouchSense_ProgressChanged;
        }

        /// <summary>
        /// Reverse of _ertekek: each value range maps to the position whose table value is that
        /// range's lower bound. Values outside every range, such as 0, 1 or above 64, keep the
        /// default position 5.
        /// </summary>
        private void _Feltolt()
        {
            int prog = 5;
            switch (_touchSense)
            {
                case int n when (n >= 2 && n <= 3):
                    prog = 7;
                    break;
                case int n when (n >= 4 && n <= 7):
                    prog = 6;
                    break;
                case int n when (n >= 8 && n <= 11):
                    prog = 5;
                    break;
                case int n when (n >= 12 && n <= 15):
                    prog = 4;
                    break;
                case int n when (n >= 16 && n <= 23):
                    prog = 3;
                    break;
                case int n when (n >= 24 && n <= 31):
                    prog = 2;
                    break;
                case int n when (n >= 32 && n <= 47):
                    prog = 1;
                    break;
                case int n when (n >= 48 && n <= 64):
                    prog = 0;
                    break;
            }

            _sbTouchSense.Progress = prog;
        }

        private void _SetValue()
        {
            // Every position 0..7 is a key in _ertekek. If one were missing, TryGetValue would
            // leave value at 0.
            _ertekek.TryGetValue(_sbTouchSense.Progress, out int value);
            _touchSense = value;
        }

        /// <summary>
        /// Line visibility depends on the bar position in pairs: 0-1 shows none, 2-3 shows one, 4-5
        /// shows two and 6-7 shows all three. The label text is chosen from _touchSense, so an
        /// exact fine-tuned value picks its label by its own range.
        /// </summary>
        private void _DrawTextValue()
        {
            switch (_sbTouchSense.Progress)
            {
                case 0:
                case 1:
                    _vTouchSenseLine1.Visibility = Android.Views.ViewStates.Invisible;
                    _vTouchSenseLine2.Visibility = Android.Views.ViewStates.Invisible;
                    _vTouchSenseLine3.Visibility = Android.Views.ViewStates.Invisible;
                    break;
                case 2:
                case 3:
                    _vTouchSenseLine1.Visibility = Android.Views.ViewStates.Visible;
                    _vTouchSenseLine2.Visibility = Android.Views.ViewStates.Invisible;
                    _vTouchSenseLine3.Visibility = Android.Views.ViewStates.Invisible;
                    break;
                case 4:
                case 5:
                    _vTouchSenseLine1.Visibility = Android.Views.ViewStates.Visible;
                    _vTouchSenseLine2.Visibility = Android.Views.ViewStates.Visible;
                    _vTouchSenseLine3.Visibility = Android.Views.ViewStates.Invisible;
                    break;
                case 6:
                case 7:
                    _vTouchSenseLine1.Visibility = Android.Views.ViewStates.Visible;
                    _vTouchSenseLine2.Visibility = Android.Views.ViewStates.Visible;
                    _vTouchSenseLine3.Visibility = Android.Views.ViewStates.Visible;
                    break;
            }

            // Passes the sensitivity value, not the bar position, despite the parameter name.
            _tvTouchSenseValue.Text = _getProgressText(_touchSense);
        }

        private void _sbTouchSense_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            if (_isElso)
            {
                _ivHand.Visibility = Android.Views.ViewStates.Invisible;
                _isElso = false;
            }

            // The value is recomputed only for user changes. A change made by code keeps the value
            // that _Feltolt was called with.
            if (_isManualChange) _SetValue();

            _DrawTextValue();

            // Resetting the flag here means a single code-driven change is protected. Any later
            // change counts as manual.
            _isManualChange = true;
        }

        private void _bnFineTuning_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(TouchSenseActivity));
            intent.PutExtra("touchSense", _touchSense);
            // The fine-tuning screen gets the current exact value. Its result comes back in
            // OnActivityResult under the same request code.
            StartActivityForResult(intent, SETTING_TYPE_CONST.TOUCH_SENSE);
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("touchSense", _touchSense);
            base.BnOk_Click(sender, e);
        }

        /// <summary>
        /// Only an Ok result is handled. Any other result leaves the value and the bar unchanged.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            switch (resultCode)
            {
                case Result.Ok:
                    if (requestCode == SETTING_TYPE_CONST.TOUCH_SENSE)
                    {
                        _touchSense = data.GetIntExtra("touchSense", 8);
                    }

                    // Moves the bar to the range that holds the returned value, while keeping the
                    // exact value instead of the table value.
                    _isManualChange = false;
                    _Feltolt();
                    _isManualChange = true;

                    break;
            }
        }

        /// <summary>
        /// Groups value ranges in pairs under four labels. A value outside 2..64 returns an empty
        /// string.
        /// </summary>
        private string _getProgressText(int progress)
        {
            string str = "";
            switch (progress)
            {
                case int n when (n >= 2 && n <= 3):
                    str = GetString(Resource.String.arc);
                    break;
                case int n when (n >= 4 && n <= 7):
                    str = GetString(Resource.String.arc);
                    break;
                case int n when (n >= 8 && n <= 11):
                    str = GetString(Resource.String.muködokozo);
                    break;
                case int n when (n >= 12 && n <= 15):
                    str = GetString(Resource.String.muködokozo);
                    break;
                case int n when (n >= 16 && n <= 23):
                    str = GetString(Resource.String.mozgás);
                    break;
                case int n when (n >= 24 && n <= 31):
                    str = GetString(Resource.String.mozgás);
                    break;
                case int n when (n >= 32 && n <= 47):
                    str = GetString(Resource.String.érintes);
                    break;
                case int n when (n >= 48 && n <= 64):
                    str = GetString(Resource.String.érintes);
                    break;
            }

            return str;
        }
    }
}
