/*
 * Edits a numeric password together with a time in seconds, then returns both to the caller
 * through callerIntent. A password of uint.MaxValue means "no password", and the screen then opens
 * with the field and time pickers disabled. _IsEnabledChange switches the field and the toggle
 * icon, and the click handler also switches the pickers and the OK button. _Validate runs on every
 * text change. It keeps OK disabled while an enabled password breaks the rules. On OK, the picker
 * values are turned into seconds, and a zero time becomes 1.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;
using System.Diagnostics;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class PasswdActivity : ASettingsActivity
    {
        /// <summary>
        /// Password value, with uint.MaxValue reserved as the "no password" marker.
        /// </summary>
        private uint _password;
        /// <summary>
        /// Time in seconds. The pickers can show at most 3 minutes 59 seconds, which is 239
        /// seconds.
        /// </summary>
        private int _available;
        private bool _isEnabled;

        private EditText _etPassword;
        private Button _bnEnablePassword;
        private Button _bnOk, _bnBack;
        private NumberPicker _npMinute, _npSecond;
        private TextView _tvWrongPwFormat;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PasswdLayout);
            // Android extras have no unsigned type, so the password travels as a long and is
            // narrowed back to uint here. The default of uint.MaxValue makes a missing extra mean
            // "no password".
            _password = (uint)Intent.GetLongExtra("password", uint.MaxValue);
            _available = Intent.GetIntExtra("available", 0);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.StPasswd));
        }

        private void _LayoutInit()
        {
            _etPassword = FindViewById<EditText>(Resource.Id.et_password);
            _bnEnablePassword = FindViewById<Button>(Resource.Id.bn_enablePassword);
            _bnOk = FindViewById<Button>(Resource.Id.ok_button);
            _bnBack = FindViewById<Button>(Resource.Id.back_button);
            _npMinute = FindViewById<NumberPicker>(Resource.Id.np_minute);
            _npSecond = FindViewById<NumberPicker>(Resource.Id.np_second);
            _tvWrongPwFormat = FindViewById<TextView>(Resource.Id.tv_wrongPwFormat);

            _tvWrongPwFormat.SetTextColor(Color.Red);

            // These limits cap the selectable time at 3:59. Hours are never shown.
            _npMinute.MaxValue = 3;
            _npSecond.MaxValue = 59;
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;
            _bnEnablePassword.Click += _bnEnablePassword_Click;
            _etPassword.AfterTextChanged += _etPassword_AfterTextChanged;
        }

        private void _Feltolt()
        {
            if (_password != uint.MaxValue)
            {
                _IsEnabledChange(true);
                // Setting Text raises AfterTextChanged, so _Validate runs right away on the
                // incoming password.
                _etPassword.Text = _password.ToString();
            }
            else
            {
                _IsEnabledChange(false);
                _etPassword.Text = "";
                _npMinute.Enabled = false;
                _npSecond.Enabled = false;
            }

            // The hour part of the split is ignored. For example, 125 seconds gives minute 2 and
            // second 5.
            var time = _SecondsToTime(_available);
            _npMinute.Value = time[1];
            _npSecond.Value = time[2];
        }

        /// <summary>
        /// Splits seconds with integer division. For example, 3725 becomes 62 minutes and 5
        /// seconds, and then 1 hour, 2 minutes and 5 seconds.
        /// </summary>
        private int[] _SecondsToTime(int second)
        {
            /*
             * hour[0], minute[1], second[2]
             */
            int[] hms = new int[3];

            int hour = 0;
            int minute = 0;

            if (second >= 60)
            {
                minute = second / 60;
                second %= 60;
            }

            if (minute >= 60)
            {
                hour = minute / 60;
                minute %= 60;
            }

            hms[0] = hour;
            hms[1] = minute;
            hms[2] = second;

            return hms;
        }

        private int _TimeToSeconds(int[] time)
        {
            /*
             * hour[0], minute[1], second[2]
             */
            return 0 + (time[0] * 60 * 60) + (time[1] * 60) + time[2];
        }

        /// <summary>
        /// Each check returns early with its own message, so only the first broken rule is shown.
        /// When the password is disabled, both checks are skipped and OK is enabled.
        /// </summary>
        private void _Validate()
        {
            string valuePw = _etPassword.Text;
            if (!string.IsNullOrEmpty(valuePw))
            {
                // A leading zero would be lost when the text is parsed to uint in BnOk_Click.
                // Without this check, "0123" would be saved as 123.
                if (valuePw[0] == '0' && _isEnabled)
                {
                    _tvWrongPwFormat.Visibility = ViewStates.Visible;
                    _tvWrongPwFormat.Text = GetString(Resource.String.wrongpwruleleftzero);
                    _bnOk.Enabled = false;
                    return;
                }
            }
            // Empty text has length 0, so an enabled but empty field also fails here. Eight digits
            // stay below uint.MaxValue, so a valid password can never equal the "off" marker.
            if (valuePw.Length < 4 || valuePw.Length > 8)
            {
                if (_isEnabled)
                {
                    _tvWrongPwFormat.Visibility = ViewStates.Visible;
                    _tvWrongPwFormat.Text = GetString(Resource.String.wrongpwruleformat);
                    _bnOk.Enabled = false;
                    return;
                }
            }

            _tvWrongPwFormat.Visibility = ViewStates.Gone;
            _bnOk.Enabled = true;
        }

        private void _etPassword_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            _Validate();
        }

        private void _IsEnabledChange(bool isEnabled)
        {
            if (isEnabled)
            {
                _isEnabled = true;
                _bnEnablePassword.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, GetDrawable(Resource.Drawable.ic_baseline_remove_circle_outline_24dp), null);
                _etPassword.Enabled = true;
                // Makes sure an enabled password starts with a time of at least 1 second.
                if (_available == 0)
                {
                    _available = 1;
                }
            }
            else
            {
                _isEnabled = false;
                _bnEnablePassword.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, GetDrawable(Resource.Drawable.ic_baseline_add_circle_outline_24dp), null);
                _etPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Turning the password on disables OK first and then calls _Validate, so OK becomes
        /// enabled again only if the current text passes.
        /// </summary>
        private void _bnEnablePassword_Click(object sender, EventArgs e)
        {
            if (_isEnabled)
            {
                _IsEnabledChange(false);
                _tvWrongPwFormat.Visibility = ViewStates.Gone;
                _bnOk.Enabled = true;
                _npMinute.Enabled = false;
                _npSecond.Enabled = false;
            }
            else
            {
                _IsEnabledChange(true);
                _bnOk.Enabled = false;
                _npMinute.Enabled = true;
                _npSecond.Enabled = true;
                _Validate();
            }
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            string pw = _etPassword.Text;
            if (_isEnabled)
            {
                // The text has already passed _Validate, so it parses as a number of 4 to 8
                // digits. If parsing fails, temp is 0.
                uint.TryParse(pw, out uint temp);
                _password = temp;

                int[] time = new int[3];
                time[1] = _npMinute.Value;
                time[2] = _npSecond.Value;
                // For example, 1 minute and 30 seconds gives 90. A time of 0:00 is raised to 1, so
                // an enabled password never returns a zero time.
                _available = _TimeToSeconds(time);
                if (_available == 0)
                {
                    _available = 1;
                }
            }
            else
            {
                _password = uint.MaxValue;
                _available = 0;
            }

            // Widened to long to match the GetLongExtra read in OnCreate.
            callerIntent.PutExtra("password", (long)_password);
            callerIntent.PutExtra("available", _available);
            base.BnOk_Click(sender, e);
        }
    }
}
