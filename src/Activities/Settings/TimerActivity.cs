/*
 * Picker for a duration in hours, minutes and seconds, with an optional timer mode. The incoming
 * "timer" value in seconds is split across three number pickers. On OK, the pickers are joined
 * back into seconds and put on callerIntent before the base OK handling runs. A "timerMode" of -1,
 * which is also the value when the extra is absent, hides the mode controls and leaves the mode
 * out of the result. Otherwise, three buttons pick REPEAT, TURN_OFF or NOTHING and highlight the
 * choice.
 */
namespace MaterialButton.Activities.Settings
{
    using System;
    using Devices.MaterialButtonCommon;
    using Android.App;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using Android.Graphics.Drawables;
    using Android.Util;

    [Activity(Label = "")]
    public class TimerActivity : ASettingsActivity
    {
        /// <summary>
        /// Duration in seconds, as received and as returned.
        /// </summary>
        private int _timer;
        private NumberPicker _npHour;
        private NumberPicker _npMinute;
        private NumberPicker _npSecond;
        private Button _bnOk;
        private Button _bnBack;
        private TextView _tvSeismoTimerModeDescription;
        private LinearLayout _llSeismoTimerMode;
        /// <summary>
        /// -1 means the caller asked for no mode; other values are TIMER_MODE_CONST members.
        /// </summary>
        private int _mode;
        private Button _bnTimerModeRepeat;
        private Button _bnTimerModeTurnOff;
        private Button _bnTimerModeNothing;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.layoutTimerActivity);

            _timer = Intent.GetIntExtra("timer", 0);
            _mode = Intent.GetIntExtra("timerMode", -1);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.SettingTimerTitle));
        }

        private void _LayoutInit()
        {
            _npHour = FindViewById<NumberPicker>(Resource.Id.npHour);
            _npMinute = FindViewById<NumberPicker>(Resource.Id.npMinute);
            _npSecond = FindViewById<NumberPicker>(Resource.Id.npSecond);
            _bnOk = FindViewById<Button>(Resource.Id.bnOk);
            _bnBack = FindViewById<Button>(Resource.Id.bnBack);

            // With 17 hours at most, the largest duration that can be picked is 17*3600 + 59*60 +
            // 59 = 64799 seconds.
            _npHour.MaxValue = 17;
            _npMinute.MaxValue = 59;
            _npSecond.MaxValue = 59;

            _tvSeismoTimerModeDescription = FindViewById<TextView>(Resource.Id.tvSeismoTimerModeDescription);
            _llSeismoTimerMode = FindViewById<LinearLayout>(Resource.Id.llSeismoTimerMode);

            _bnTimerModeRepeat = FindViewById<Button>(Resource.Id.bnTimerModeRepeat);
            _bnTimerModeTurnOff = FindViewById<Button>(Resource.Id.bnTimerModeTurnOff);
            _bnTimerModeNothing = FindViewById<Button>(Resource.Id.bnTimerModeNothing);

            // Without a mode, the description and mode buttons are hidden, but their click
            // handlers are still attached.
            if (_mode == -1)
            {
                _tvSeismoTimerModeDescription.Visibility = ViewStates.Gone;
                _llSeismoTimerMode.Visibility = ViewStates.Gone;
            }
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;

            _bnTimerModeRepeat.Click += _bnTimerModeRepeat_Click;
            _bnTimerModeTurnOff.Click += _bnTimerModeTurnOff_Click;
            _bnTimerModeNothing.Click += _bnTimerModeNothing_Click;
        }

        private void _Feltolt()
        {
            // For example, 3725 seconds becomes [1, 2, 5] for the hour, minute and second pickers.
            int[] time = _SecondsToTime(_timer);
            _npHour.Value = time[0];
            _npMinute.Value = time[1];
            _npSecond.Value = time[2];
            // The highlight is only applied when a mode was supplied, since -1 matches no case in
            // _ModeValtozas.
            if (_mode != -1)
            {
                _ModeValtozas();
            }
        }

        /// <summary>
        /// Returns [hours, minutes, seconds] using the same carrying as SecondsToTimeString; hours
        /// are not capped, so they can exceed the hour picker's maximum.
        /// </summary>
        private int[] _SecondsToTime(int second)
        {
            int[] b = new int[3];
            int hour = 0;
            int minute = 0;
            if (second >= 60)
            {
                minute = second/60;
                second %= 60;
            }
            if (minute >= 60)
            {
                hour = minute/60;
                minute %= 60;
            }
            b[0] = hour;
            b[1] = minute;
            b[2] = second;
            return b;
        }

        /// <summary>
        /// Inverse of _SecondsToTime: [1, 2, 5] gives 3600 + 120 + 5 = 3725.
        /// </summary>
        private int _TimeToSeconds(int[] time)
        {
            int second = 0;
            second += time[0]*3600;
            second += time[1]*60;
            second += time[2];
            return second;
        }

        /// <summary>
        /// The chosen mode's button gets the primary colour and the other two go back to the normal
        /// button drawable; an unknown mode changes nothing.
        /// </summary>
        private void _ModeValtozas()
        {
            switch (_mode)
            {
                case TIMER_MODE_CONST.REPEAT:
                    _bnTimerModeRepeat.SetBackgroundColor(Resources.GetColor(Resource.Color.primaryColor));
                    _bnTimerModeTurnOff.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button));
                    _bnTimerModeNothing.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button));
                    break;
                case TIMER_MODE_CONST.TURN_OFF:
                    _bnTimerModeRepeat.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button));
                    _bnTimerModeTurnOff.SetBackgroundColor(Resources.GetColor(Resource.Color.primaryColor));
                    _bnTimerModeNothing.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button));
                    break;
                case TIMER_MODE_CONST.NOTHING:
                    _bnTimerModeRepeat.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button));
                    _bnTimerModeTurnOff.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.button));
                    _bnTimerModeNothing.SetBackgroundColor(Resources.GetColor(Resource.Color.primaryColor));
                    break;
            }
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {

            int[] time = new int[3];
            time[0] = _npHour.Value;
            time[1] = _npMinute.Value;
            time[2] = _npSecond.Value;

            _timer = _TimeToSeconds(time);

            // Extras are put on callerIntent before base.BnOk_Click is called, so they are present
            // when the base handling runs.
            callerIntent.PutExtra("timer", _timer);
            if (_mode != -1)
            {
                // The mode is returned only when the caller supplied one.
                callerIntent.PutExtra("timerMode", _mode);
            }

            base.BnOk_Click(sender, e);
        }

        private void _bnTimerModeRepeat_Click(object sender, EventArgs e)
        {
            // Each mode button stores its mode and repaints all three buttons, so exactly one
            // stays highlighted.
            _mode = TIMER_MODE_CONST.REPEAT;
            _ModeValtozas();
        }

        private void _bnTimerModeTurnOff_Click(object sender, EventArgs e)
        {
            _mode = TIMER_MODE_CONST.TURN_OFF;
            _ModeValtozas();
        }

        private void _bnTimerModeNothing_Click(object sender, EventArgs e)
        {
            _mode = TIMER_MODE_CONST.NOTHING;
            _ModeValtozas();
        }
    }
}
