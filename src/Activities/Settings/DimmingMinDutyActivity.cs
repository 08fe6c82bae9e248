/*
 * Edits a minimum duty percentage between 1 and 99 and returns it through the caller's intent. It
 * uses the same dial layout as the maximum duty screen. _SetProgress is the single gate that
 * updates _value, the label and the dial, and it drops values outside the range. Touches on the
 * overlay become an angle around its centre and then a percentage, and the plus and minus buttons
 * step by one. The default of 1 is inside the range, so the dial is set on start. OK stores _value
 * under "minDuty" before the base handler runs.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class DimmingMinDutyActivity : ASettingsActivity
    {
        private int _value;

        private TextView _tvValue;

        private Button _bnOk, _bnBack;

        private ImageView _ivSpinner, _ivSpinnerTouch;

        private FrameLayout _llSpinner;

        private ImageButton _ibPlus, _ibMinus;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SettingsDimmingSpinner);

            _value = Intent.GetIntExtra("minDuty", 1);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.settingsDimmingMinDutyTitle));
        }

        private void _LayoutInit()
        {
            _tvValue = FindViewById<TextView>(Resource.Id.tvValue);
            _bnOk = FindViewById<Button>(Resource.Id.bnOk);
            _bnBack = FindViewById<Button>(Resource.Id.bnBack);
            _ivSpinner = FindViewById<ImageView>(Resource.Id.ivSpinner);
            _ivSpinnerTouch = FindViewById<ImageView>(Resource.Id.ivSpinnerTouch);
            _llSpinner = FindViewById<FrameLayout>(Resource.Id.llSpinner);
            _ibPlus = FindViewById<ImageButton>(Resource.Id.ibPlus);
            _ibMinus = FindViewById<ImageButton>(Resource.Id.ibMinus);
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
            _SetProgress(_value);
        }

        /// <summary>
        /// Maps 1 to 99 onto a 270 degree arc using integer division. Prog 1 gives -135, which
        /// wraps to 225. Prog 50 gives 13230 / 99 = 133, minus 135 is -2, which wraps to 358. Prog
        /// 99 gives 267 - 135 = 132. The clamps keep the dial out of the 135 to 225 band below the
        /// arc.
        /// </summary>
        private void _SetProgress(int prog)
        {
            if (prog >= 1 && prog <= 99)
            {
                double rotation = 270 * (prog - 1) / (99) - 135;

                if (rotation < 0) rotation += 360;

                if (rotation > 135 && rotation < 180) rotation = 135;
                if (rotation >= 180 && rotation < 225) rotation = 225;

                _value = prog;
                _tvValue.Text = string.Format("{0}%", _value);
                _ivSpinner.Rotation = (int)rotation;
            }
        }

        /// <summary>
        /// Degrees run clockwise from the right side of the centre, because screen y points down.
        /// Moving the zero by 135 puts the start of the arc at the lower left.
        /// </summary>
        private void _ivSpinnerTouch_Touch(object sender, View.TouchEventArgs e)
        {
            double cX = _ivSpinnerTouch.Width / 2;
            double cY = _ivSpinnerTouch.Height / 2;

            double c = e.Event.GetX() - cX;
            double angle = (Math.Atan2(((e.Event.GetY() - cY) * (-1)), c) / Math.PI * 180);
            angle *= -1;
            if (angle < 0) angle = 360 + angle;

            double rotation = angle - 135;

            if (rotation < 0) rotation += 360;

            // A touch in the bottom gap snaps to the nearer end of the arc: the first half goes to
            // 270 and the second half goes to 0.
            if (rotation > 270 && rotation < 315) rotation = 270;
            if (rotation >= 315 && rotation < 360) rotation = 0;

            // Rotation 0 gives 1. Rotation 135, straight up, gives (int)49.5 + 1 = 50, the value
            // _SetProgress draws at that spot.
            _SetProgress((int)(rotation / 270 * 99) + 1);
        }

        private void _ibPlus_Click(object sender, EventArgs e)
        {
            _SetProgress(_value + 1);
        }

        /// <summary>
        /// A step below 1 or above 99 is rejected by _SetProgress, so the buttons stop at the
        /// limits.
        /// </summary>
        private void _ibMinus_Click(object sender, EventArgs e)
        {
            _SetProgress(_value - 1);
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("minDuty", _value);

            base.BnOk_Click(sender, e);
        }
    }
}
