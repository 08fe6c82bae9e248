/*
 * Edits the dimming time and returns it through the caller's intent. The time is held in seconds
 * and shown on a minute picker limited to 3 and a second picker limited to 59. The incoming
 * "dimmingTime" value, 0 if absent, is split into hours, minutes and seconds to fill the pickers.
 * On OK the pickers are joined back into seconds with the hours fixed at 0, and the result is
 * written under the same key before the base handler runs.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class DimmingTimeActivity : ASettingsActivity
    {
        int _dimmingTime;

        NumberPicker _npMinute, _npSecond;

        Button _bnOk, _bnBack;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SettingsDimmingTime);

            _dimmingTime = Intent.GetIntExtra("dimmingTime", 0);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.settingsDimmingTimeTitle));
        }

        private void _LayoutInit()
        {
            _npMinute = FindViewById<NumberPicker>(Resource.Id.npMinute);
            _npSecond = FindViewById<NumberPicker>(Resource.Id.npSecond);
            _bnOk = FindViewById<Button>(Resource.Id.bnOk);
            _bnBack = FindViewById<Button>(Resource.Id.bnBack);

            _npMinute.MaxValue = 3;
            _npSecond.MaxValue = 59;
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;
        }

        /// <summary>
        /// The hours element is not shown because the screen has no hour picker.
        /// </summary>
        private void _Feltolt()
        {
            int[] time = _SecondsToTime(_dimmingTime);
            _npMinute.Value = time[1];
            _npSecond.Value = time[2];
        }

        /// <summary>
        /// Returns the hours, minutes and seconds in that order. For 125 s, m becomes 2 and second
        /// becomes 5, giving 0, 2, 5. Hours appear only from 3600 s upward.
        /// </summary>
        private int[] _SecondsToTime(int second)
        {
            int[] ret = new int[3];

            int h = 0, m = 0;

            if (second >= 60)
            {
                m = second / 60;
                second = second % 60;
            }

            if (m >= 60)
            {
                h = m / 60;
                m = m % 60;
            }

            ret[0] = h;
            ret[1] = m;
            ret[2] = second;

            return ret;
        }

        /// <summary>
        /// Expects hours, minutes and seconds in that order. For example, 0, 3, 59 gives 239
        /// seconds, the most the pickers allow.
        /// </summary>
        private int _TimeToSeconds(int[] time)
        {
            int second = 0;

            second += time[0] * 60 * 60 + time[1] * 60 + time[2];

            return second;
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            int[] time = { 0, _npMinute.Value, _npSecond.Value };
            _dimmingTime = _TimeToSeconds(time);
            callerIntent.PutExtra("dimmingTime", _dimmingTime);

            base.BnOk_Click(sender, e);
        }
    }
}
