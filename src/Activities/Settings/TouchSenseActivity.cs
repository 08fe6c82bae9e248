/*
 * Picker for a touch sensitivity from 2 to 64, shown as a number and as a rotated dial image. The
 * initial "touchSense" extra (default 8), drags on the touch overlay and the plus and minus
 * buttons all go through _SetProgress. _SetProgress ignores out-of-range values; otherwise it
 * stores the value, updates the text and rotates the dial. OK puts the value on callerIntent.
 */
namespace MaterialButton.Activities.Settings
{
    using System;
    using Devices.MaterialButtonCommon;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using Android.Util;

    [Activity(Label = "")]
    public class TouchSenseActivity : ASettingsActivity
    {
        private int _touchSense;
        private TextView _tvValue;
        private Button _bnOk;
        private Button _bnBack;
        private ImageView _ivSpinner;
        private ImageView _ivSpinnerTouch;
        private FrameLayout _llSpinner;
        private ImageButton _ibPlus;
        private ImageButton _ibMinus;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.layoutTouchSenseActivity);

            _touchSense = Intent.GetIntExtra("touchSense", 8);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.SettingTouchSenseTitle));
        }

        private void _LayoutInit()
        {
            _tvValue = FindViewById<TextView>(Resource.Id.tvValue);
            _bnOk = FindViewById<Button>(Resource.Id.bnOk);
            _bnBack = FindViewById<Button>(Resource.Id.bnBack);

            _ibPlus = FindViewById<ImageButton>(Resource.Id.ibPlus);
            _ibMinus = FindViewById<ImageButton>(Resource.Id.ibMinus);

            _ivSpinner = FindViewById<ImageView>(Resource.Id.ivSpinner);
            _ivSpinnerTouch = FindViewById<ImageView>(Resource.Id.ivSpinnerTouch);
            _llSpinner = FindViewById<FrameLayout>(Resource.Id.llSpinner);
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;

            _ivSpinnerTouch.Touch += _ivSpinnerTouch_Touch;

            _ibMinus.Click += _ibMinus_Click;
            _ibPlus.Click += _ibPlus_Click;
        }

        private void _Feltolt()
        {
            _SetProgress(_touchSense);
        }

        /// <summary>
        /// counter2 and counter3 count the START and STOP debug log lines of _SetProgress.
        /// </summary>
        public int counter1 = 1;
        public int counter2 = 0;
        public int counter3 = 0;
        void _SetProgress(double prog) //[2;64]
        {
            Log.Debug(LOG_TAGS.ALAP, String.Format("SetProgress START {0}", counter2++));
            if (prog >= 2 && prog <= 64)
            {
                // Integer arithmetic, truncated: 8 gives 270*6/62 = 26, minus 135 is -109, plus
                // 360 is 251; 2 maps to 225 and 64 to 135, so the dial sweeps clockwise from 225
                // through 0 to 135 degrees.
                double t = 270 * ((int)prog - 2) / 62 - 135;
                if (t < 0)
                {
                    t += 360;
                }

                if (t > 135 && t < 180)
                {
                    t = 135;
                }
                if (t >= 180 && t < 225)
                {
                    t = 225;
                }

                // A fractional prog is truncated when stored, matching the (int) used for the
                // angle.
                _touchSense = (int)prog;
                _tvValue.Text = String.Format("{0}", _touchSense);
                _ivSpinner.Rotation = (int)t;
            }
            Log.Debug(LOG_TAGS.ALAP, String.Format("SetProgress STOP {0}", counter3++));
        }

        void _ivSpinnerTouch_Touch(object sender, View.TouchEventArgs e)
        {
            // Width/2 is integer division, so for odd sizes the centre is rounded down before
            // conversion.
            double midX = _ivSpinnerTouch.Width/2;
            double midY = _ivSpinnerTouch.Height/2;
            double dx = (double)e.Event.GetX() - midX;
            // Y is negated because screen Y grows downward, and the later negation turns the
            // result into a clockwise angle from the right, in the range 0 to 360.
            double angle = Math.Atan2(((double)e.Event.GetY() - midY)*-1, dx)/Math.PI*180;
            angle *= -1;
            if (angle < 0) angle = 360 + angle;
            // Shifting by 135 makes the lower-left start of the dial 0 and the lower-right end
            // 270.
            angle -= 135;
            if (angle < 0) angle += 360;

            // The 90-degree gap at the bottom snaps to the nearer end: up to 315 gives the
            // maximum, and beyond that gives the minimum.
            if (angle > 270 && angle < 315) angle = 270;
            if (angle >= 315 && angle < 360) angle = 0;

            // 270 degrees spans 62 steps above 2; for example, an angle of 135 gives 31 + 2 = 33.
            _SetProgress((int)(angle/270*62)+2);
        }

        void _ibPlus_Click(object sender, EventArgs e)
        {
            // Steps beyond 2 or 64 are ignored by _SetProgress, so the value stays at the edge.
            _SetProgress(_touchSense + 1);
        }

        void _ibMinus_Click(object sender, EventArgs e)
        {
            _SetProgress(_touchSense - 1);
        }

        protected override void BnOk_Click(object sender, System.EventArgs e)
        {
            callerIntent.PutExtra("touchSense", _touchSense);

            base.BnOk_Click(sender, e);
        }
    }
}
