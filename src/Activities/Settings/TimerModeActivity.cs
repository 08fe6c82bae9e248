/*
 * Lets the user choose whether a timer repeats or turns off, using two buttons where the selected
 * one is tinted blue and the other dark gray. The current mode arrives in the timerMode extra, and
 * each button sets _mode and repaints through _ModeValtozas. OK puts _mode back on callerIntent
 * under the same key before the base handler runs. The toolbar title is set inside _LayoutInit
 * rather than at the end of OnCreate.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;


namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class TimerModeActivity : ASettingsActivity
    {
        private int _mode;
        private Button _bnTimerModeRepeat;
        private Button _bnTimerModeTurnOff;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.TimerModeActivity);

            // 0 is used when the extra is absent; if that matches neither TIMER_MODE_CONST value,
            // no button is highlighted until one is pressed.
            _mode = Intent.GetIntExtra("timerMode", 0);

            _LayoutInit();

            _EventInit();

            _Feltolt();
        }

        private void _LayoutInit()
        {
            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.timer_mode));

            bnOk = FindViewById<Button>(Resource.Id.bnOk);
            bnBack = FindViewById<Button>(Resource.Id.bnBack);

            _bnTimerModeRepeat = FindViewById<Button>(Resource.Id.bnTimerModeRepeat);
            _bnTimerModeTurnOff = FindViewById<Button>(Resource.Id.bnTimerModeTurnOff);
        }

        private void _EventInit()
        {
            bnOk.Click += BnOk_Click;
            bnBack.Click += BnBack_Click;

            _bnTimerModeRepeat.Click += _bnTimerModeRepeat_Click;
            _bnTimerModeTurnOff.Click += _bnTimerModeTurnOff_Click;
        }

        /// <summary>
        /// The initial paint reuses the routine the buttons call, so startup and clicks share one
        /// colouring rule.
        /// </summary>
        private void _Feltolt()
        {
            _ModeValtozas();
        }

        private void _ModeValtozas()
        {

            switch (_mode)
            {
                case TIMER_MODE_CONST.REPEAT:
                    _bnTimerModeRepeat.SetTextColor(Resources.GetColor(Resource.Color.blue));
                    _bnTimerModeTurnOff.SetTextColor(Resources.GetColor(Resource.Color.dark_gray));
                    break;

                case TIMER_MODE_CONST.TURN_OFF:
                    _bnTimerModeRepeat.SetTextColor(Resources.GetColor(Resource.Color.dark_gray));
                    _bnTimerModeTurnOff.SetTextColor(Resources.GetColor(Resource.Color.blue));
                    break;
            }
        }

        private void _bnTimerModeRepeat_Click(object sender, EventArgs e)
        {
            _mode = TIMER_MODE_CONST.REPEAT;
            _ModeValtozas();
        }

        private void _bnTimerModeTurnOff_Click(object sender, EventArgs e)
        {
            _mode = TIMER_MODE_CONST.TURN_OFF;
            _ModeValtozas();
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            // Must come before the base call, so the value is on callerIntent by the time that
            // handler runs.
            callerIntent.PutExtra("timerMode", _mode);

            base.BnOk_Click(sender, e);
        }
    }
}
