/*
 * Lets the user pick a white colour temperature on a seek bar and returns it through callerIntent
 * as a value from 0 to 257. Each bar change recomputes that value, updates a three-level text
 * label and tints the bulb image. The tint is the colour for progress + 2000 kelvin.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class WhiteTempActivity : ASettingsActivity
    {
        private int _whiteTemp;
        private SeekBar _sbWhiteTemp;
        private TextView _tvWhiteTempValue;
        private Button _bnOk, _bnBack;
        private ImageView _ivLightBulb;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WhiteTempLayout);
            // The default of 128 sits in the middle label band, 85..169.
            _whiteTemp = Intent.GetIntExtra("whiteTemp", 128);

            _LayoutInit();
            _EventInit();
            _Feltolt();
            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.StWhiteTemp));
        }

        private void _LayoutInit()
        {
            _sbWhiteTemp = FindViewById<SeekBar>(Resource.Id.sb_whiteTemp);
            _tvWhiteTempValue = FindViewById<TextView>(Resource.Id.tv_whiteTempValue);
            _ivLightBulb = FindViewById<ImageView>(Resource.Id.iv_lightBulb);
            _bnOk = FindViewById<Button>(Resource.Id.ok_button);
            _bnBack = FindViewById<Button>(Resource.Id.back_button);
        }

        private void _EventInit()
        {
            _bnOk.Click += BnOk_Click;
            _bnBack.Click += BnBack_Click;

            _sbWhiteTemp.ProgressChanged += SbWhiteTemp_ProgressChanged;
        }

        private void _Feltolt()
        {
            // Max / 257 is integer division, so the progress is the value times the whole number
            // of bar steps per unit. For example, with a Max of 514 the factor is 2, and 128
            // becomes progress 256.
            _sbWhiteTemp.Progress = _whiteTemp * (_sbWhiteTemp.Max / 257);
            _ChangeValueText();
        }

        /// <summary>
        /// Setting Progress in _Feltolt also raises this handler when the position changes, so the
        /// incoming value is replaced by the value recomputed from the bar.
        /// </summary>
        private void SbWhiteTemp_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            int progress = _sbWhiteTemp.Progress;
            // Bar position maps to kelvin starting at 2000, so position 0 gives 2000 K.
            _KelvinToRGB(progress + 2000);
            // Equivalent to 257 * progress / Max, rounded. For example, with a Max of 1000 and
            // progress 500, the result is 128.5, and Math.Round gives 128 by rounding to even.
            _whiteTemp = progress == 0 ? 0 : (int)Math.Round(257 / ((double)_sbWhiteTemp.Max / progress));
            _ChangeValueText();
        }

        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("whiteTemp", _whiteTemp);
            base.BnOk_Click(sender, e);
        }

        /// <summary>
        /// The 0..257 range is split at 85 and 170 into three labels.
        /// </summary>
        private void _ChangeValueText()
        {
            if (_whiteTemp < 85)
            {
                _tvWhiteTempValue.Text = GetString(Resource.String.whittemp_warm);
            }
            else if (_whiteTemp < 170)
            {
                _tvWhiteTempValue.Text = GetString(Resource.String.whittemp_oke);
            }
            else
            {
                _tvWhiteTempValue.Text = GetString(Resource.String.whittemp_cold);
            }
        }

        /// <summary>
        /// Computes each channel piecewise around 66, which is 6600 K after the division, and
        /// clamps each to 0..255. For example, 2000 K gives temp 20: red 255, green about 136.9 and
        /// blue about 13.9, which become (255, 136, 13).
        /// </summary>
        private void _KelvinToRGB(double temp)
        {
            // The formulas work in hundreds of kelvin.
            temp = temp / 100;
            double red;
            if (temp <= 66)
            {
                red = 255;
            }
            else
            {
                red = temp - 60;
                red = 329.698727446 * Math.Pow(red, -0.1332047592);
                if (red < 0) red = 0;
                if (red > 255) red = 255;
            }

            double green;
            if (temp <= 66)
            {
                green = temp;
                green = 99.4708025861 * Math.Log(green) - 161.1195681661;
                if (green < 0) green = 0;
                if (green > 255) green = 255;
            }
            else
            {
                green = temp - 60;
                green = 288.1221695283 * Math.Pow(green, -0.0755148492);
                if (green < 0) green = 0;
                if (green > 255) green = 255;
            }

            double blue;
            if (temp >= 66)
            {
                blue = 255;
            }
            else if (temp <= 19)
            {
                blue = 0;
            }
            else
            {
                blue = temp - 10;
                blue = 138.5177312231 * Math.Log(blue) - 305.0447927307;
                if (blue < 0) blue = 0;
                if (blue > 255) blue = 255;
            }

            // Casting to int truncates toward zero before the byte cast, and the earlier clamping
            // keeps every channel within byte range.
            Color c = new Color((byte)(int)red, (byte)(int)green, (byte)(int)blue);
            _ivLightBulb.Background = new ColorDrawable(c);
        }
    }
}
