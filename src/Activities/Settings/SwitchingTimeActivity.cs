/*
 * Lets the user pick a switching time in minutes and seconds and returns it to the caller in
 * seconds through callerIntent. The incoming seconds are split into minutes and seconds for two
 * number pickers. On OK, the picker values are combined back into seconds. The pickers allow at
 * most 3 minutes 59 seconds.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class SwitchingTimeActivity : ASettingsActivity
    {
        /// <summary>
        /// Switching time in seconds. The default is 0 when the caller sends no "switchingTime"
        /// extra.
        /// </summary>
        private int _switchingTime;

        private TextView _tvSwitchingTimeDescription;
        private NumberPicker _npMinute, _npSecond;
        private Button _bnOk, _bnBack;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SwitchingTimeLayout);
            _switchingTime = Intent.GetIntExtra("switchingTime", 0);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.StSwitchingTime));
        }

        private void _LayoutInit()
        {
            _tvSwitchingTimeDescription = FindViewById<TextView>(Resource.Id.tv_switchingTimeDescription);
            // The three description strings are joined with a literal '%' character between each
            // pair.
            _tvSwitchingTimeDescription.Text = string.Format("{0}%{1}%{2}", GetString(Resource.String.SwitchingTimeDescription1),
                                                                            GetString(Resource.String.SwitchingTimeDescription2),
                                                                            GetString(Resource.String.SwitchingTimeDescription3));

            _npMinute = FindViewById<NumberPicker>(Resource.Id.np_minute);
            _npSecond = FindViewById<NumberPicker>(Resource.Id.np_second);
            _bnOk = FindViewById<Button>(Resource.Id.ok_button);
            _bnBack = FindViewById<Button>(Resource.Id.back_button);

            // With these limits, the largest time that can be returned is 3 * 60 + 59 = 239
            // seconds.
            _npMinute.MaxValue = 3;
            _npSecond.MaxValue = 59;
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;
        }

        private void _Feltolt()
        {
            // Only minutes and seconds go to the pickers, so the hour part of a longer time is not
            // shown. For example, 3700 seconds splits into 1 hour, 1 minute and 40 seconds, and
            // the pickers show 1 and 40.
            var time = _SecondsToTime(_switchingTime);
            _npMinute.Value = time[1];
            _npSecond.Value = time[2];
        }

        /// <summary>
        /// Integer division and remainder. For example, 150 seconds gives 2 minutes and 30 seconds.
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

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            var time = new int[3];
            time[1] = _npMinute.Value;
            time[2] = _npSecond.Value;
            // The hour slot stays 0, so the result is minutes * 60 + seconds. Unlike the password
            // screen, 0 is allowed here.
            _switchingTime = _TimeToSeconds(time);

            callerIntent.PutExtra("switchingTime", _switchingTime);
            base.BnOk_Click(sender, e);
        }
    }
}
