/*
 * Lets the user set a turn-on duty from 1 to 100 percent with a rotary dial or plus and minus
 * buttons, and returns it through callerIntent. _SetProgress is the only place that stores the
 * value. It rejects anything outside 1..100, updates the percentage text and rotates the spinner
 * image. The touch handler turns a touch point into a dial angle and then into a value before
 * calling _SetProgress, and the buttons step the stored value by 1.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class TurnOnDutyActivity : ASettingsActivity
    {
        private int _turnOnDuty;

        private TextView _tvValue;
        private Button _bnOk, _bnBack;
        private ImageView _ivSpinner, _ivSpinnerTouch;
        private FrameLayout _llSpinner;
        private ImageButton _ibPlus, _ibMinus;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.TurnOnDutyLayout);
            // The default of 100 means full duty when the caller sends no "turnOnDuty" extra.
            _turnOnDuty = Intent.GetIntExtra("turnOnDuty", 100);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.StTurnOnDuty));
        }

        private void _LayoutInit()
        {
            _tvValue = FindViewById<TextView>(Resource.Id.tv_value);
            _bnOk = FindViewById<Button>(Resource.Id.ok_button);
            _bnBack = FindViewById<Button>(Resource.Id.back_button);

            _ivSpinner = FindViewById<ImageView>(Resource.Id.iv_spinner);
            _ivSpinnerTouch = FindViewById<ImageView>(Resource.Id.iv_spinnerTouch);
            _llSpinner = FindViewById<FrameLayout>(Resource.Id.ll_spinner);
            _ibPlus = FindViewById<ImageButton>(Resource.Id.ib_plus);
            _ibMinus = FindViewById<ImageButton>(Resource.Id.ib_minus);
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
            _SetProgress(_turnOnDuty);
        }

        /// <summary>
        /// Values outside 1..100 are ignored with no change, so minus at 1 and plus at 100 do
        /// nothing.
        /// </summary>
        private void _SetProgress(int prog)
        {
            if (prog >= 1 && prog <= 100)
            {
                // 270 * prog / 99 is integer division, done before subtracting 135.0. For example,
                // 50 gives 136 - 135 = 1 degree, 1 gives 2 - 135 = -133, which wraps to 227, and
                // 100 gives 272 - 135 = 137, which is clamped to 135.
                var val = ((270 * prog) / 99) - 135.0;
                if (val < 0) val = val + 360;
                // Rotations falling in the gap at the bottom of the dial are pulled to the nearest
                // end, 135 or 225.
                if (val > 135 && val < 180) val = 135;
                if (val >= 180 && val < 225) val = 225;

                _turnOnDuty = prog;

                _tvValue.Text = string.Format("{0}%", _turnOnDuty);
                _ivSpinner.Rotation = (int)val;
            }
        }

        /// <summary>
        /// Measures the touch angle around the view's centre. The y axis is flipped and the angle
        /// negated, so the angle grows clockwise on screen from the right-hand side and is
        /// normalised into 0..360.
        /// </summary>
        private void _ivSpinnerTouch_Touch(object sender, View.TouchEventArgs e)
        {
            var halfx = _ivSpinnerTouch.Width / 2;
            var halfy = _ivSpinnerTouch.Height / 2;
            var _valx = e.Event.GetX() - halfx;
            var _valy = ((e.Event.GetY() - halfy) * -1);
            var angle_rad = Math.Atan2(_valy, _valx);
            double angle = angle_rad / Math.PI * 180;
            angle *= -1;
            if (angle < 0) angle = 360 + angle;

            // Subtracting 135 puts the dial's zero at the lower left. Going clockwise over the
            // top, the value reaches 270 at the lower right.
            var rotation = angle - 135.0;
            if (rotation < 0)    // ha balfelüli negyed
                rotation += 360; // akkor jobbrafelüli negyedbe tolom

            if (rotation > 270 && rotation < 315) // ha negativ szöget kapunk, akkor nullától jobbra van
                rotation = 270;

            if (rotation >= 315 && rotation < 360) // ha negativ szöget kapunk, akkor nullától jobbra van
                rotation = 0;

            // The value is truncated to 0..99. For example, a rotation of 135 gives 49. A rotation
            // below about 2.7 degrees gives 0, which _SetProgress ignores, so only the plus button
            // can reach 100.
            _SetProgress((int)((rotation / 270) * 99));
        }

        private void _ibPlus_Click(object sender, EventArgs e)
        {
            _SetProgress(_turnOnDuty + 1);
        }

        private void _ibMinus_Click(object sender, EventArgs e)
        {
            _SetProgress(_turnOnDuty - 1);

        }
        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("turnOnDuty", _turnOnDuty);
            base.BnOk_Click(sender, e);
        }
    }
}
