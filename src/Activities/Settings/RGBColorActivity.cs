/*
 * Lets the user choose a light colour, either on a seek bar that walks round the hue circle or
 * with a white button, and previews it as the background of a bulb image. Colour components arrive
 * in the colorRed, colorGreen and colorBlue extras shifted up by one, so OnCreate subtracts one
 * and BnOk_Click adds it back. _Feltolt turns the loaded colour into a bar position, and the bar
 * handler turns each position into a pure hue. _SetToWhite marks the white state by hiding the
 * bar's thumb and showing a separate thumb button.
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
using Android.Graphics;
using Android.Graphics.Drawables;

namespace MaterialButton.Activities.Settings
{
	[Activity(Label = "")]
	public class RGBColorActivity : ASettingsActivity
	{
		private int _colorRed;
		private int _colorGreen;
		private int _colorBlue;

		private SeekBar _sbRGBColor;
		private TextView _tvRGBColorValue;
		private Button _bnRGBWhite;
		private Button _bnRGBWhiteThumb;
		private Button _bnOk;
		private Button _bnBack;
		private ImageView _ivLightBulb;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.RGBColorActivity);

			// The fallback 256 becomes 255 after the decrement below, so missing extras load as
			// white.
			_colorRed = Intent.GetIntExtra("colorRed", 256);
			_colorGreen = Intent.GetIntExtra("colorGreen", 256);
			_colorBlue = Intent.GetIntExtra("colorBlue", 256);

			_colorRed--;
			_colorGreen--;
			_colorBlue--;

			_LayoutInit();

			_EventInit();

			_Feltolt();

			SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.settings));
			
		}

		private void _LayoutInit()
		{
			_sbRGBColor = FindViewById<SeekBar>(Resource.Id.sbRGBColor);
			_tvRGBColorValue = FindViewById<TextView>(Resource.Id.tvRGBColorValue);
			_ivLightBulb = FindViewById<ImageView>(Resource.Id.ivLightBulb);            
			_bnRGBWhite = FindViewById<Button>(Resource.Id.bnRGBWhite);
			_bnRGBWhiteThumb = FindViewById<Button>(Resource.Id.bnRGBWhiteThumb);
			_bnOk = FindViewById<Button>(Resource.Id.bnOk);
			_bnBack = FindViewById<Button>(Resource.Id.bnBack);

			
			_ivLightBulb.Background = new ColorDrawable(Android.Graphics.Color.Red);
		}

		private void _EventInit()
		{
			_bnRGBWhite.Click += _bnRGBWhite_Click;
			_bnOk.Click += BnOk_Click;
			_bnBack.Click += BnBack_Click;
			_sbRGBColor.ProgressChanged += SbRGBColor_ProgressChanged;
		}

		/// <summary>
		/// Inverse of the bar handler for pure hues: each branch picks the 255-wide segment whose
		/// fixed components match. For example, red 0, green 255, blue 100 gives 510 + 100 = 610,
		/// which the handler maps back to blue 610 − 510 = 100. A colour that fits no segment
		/// leaves the bar where it is.
		/// </summary>
		private void _Feltolt()
		{
			if(_colorBlue == 0)
			{
				if(_colorRed == 255)
				{
					_sbRGBColor.Progress = _colorGreen;
					return;
				}
				
				if(_colorGreen == 255)
				{
					_sbRGBColor.Progress = 255 + (255 - _colorRed);
					return;
				}
			}			
			else if(_colorRed == 0)
			{
				if(_colorGreen == 255)
				{
					_sbRGBColor.Progress = 510 + _colorBlue;
					return;
				}
				
				if (_colorBlue == 255)
				{
					_sbRGBColor.Progress = 765 + (255 - _colorGreen);
					return;
				}
				
			}
			else if(_colorGreen == 0)
			{
				if (_colorBlue == 255)
				{
					_sbRGBColor.Progress = 1020 + _colorRed;
					return;
				}
				
				if (_colorRed == 255)
				{
					_sbRGBColor.Progress = 1275 + (255 - _colorBlue);
					return;
				}
			}
			else if(_colorRed == 255 && _colorGreen == 255 && _colorBlue == 255)
			{
				_SetToWhite();
			}
		}

		private void _SetToWhite()
		{
			_sbRGBColor.Thumb.SetTint((int)Android.Graphics.Color.Transparent);

			_colorRed = 255;
			_colorGreen = 255;
			_colorBlue = 255;

			_ivLightBulb.Background = new ColorDrawable(Android.Graphics.Color.White);

			_bnRGBWhiteThumb.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Any bar move leaves the white state: the thumb gets its tint back and the white thumb
		/// button is hidden.
		/// </summary>
		private void SbRGBColor_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
		{
			_sbRGBColor.Thumb.SetTint((int)Android.Graphics.Color.DarkGray);
			_bnRGBWhiteThumb.Visibility = ViewStates.Invisible;

			int progress = _sbRGBColor.Progress;

			// The bar is split into six 255-wide segments, each holding two components fixed at
			// 255 or 0 and ramping the third. For example, progress 300 falls in segment 1 and
			// gives red 255 − 45 = 210, green 255, blue 0. Progress of 1530 or more matches no
			// branch and keeps the previous components.
			if (progress / 255 < 1)
			{
				_colorRed = 255;
				_colorGreen = progress;
				_colorBlue = 0;
			}
			else if(progress / 255 < 2)
			{
				_colorRed = 255 - (progress - 255);
				_colorGreen = 255;
				_colorBlue = 0;
			}
			else if (progress / 255 < 3)
			{
				_colorRed = 0;
				_colorGreen = 255;
				_colorBlue = progress - 510;
			}
			else if (progress / 255 < 4)
			{
				_colorRed = 0;
				_colorGreen = 255 - (progress - 765);
				_colorBlue = 255;
			}
			else if (progress / 255 < 5)
			{
				_colorRed = progress - 1020;
				_colorGreen = 0;
				_colorBlue = 255;
			}
			else if (progress / 255 < 6)
			{
				_colorRed = 255;
				_colorGreen = 0;
				_colorBlue = 255 - (progress - 1275);
			}

			_ivLightBulb.Background = new ColorDrawable(new Android.Graphics.Color((byte)_colorRed, (byte)_colorGreen, (byte)_colorBlue));
		}

		private void _bnRGBWhite_Click(object sender, System.EventArgs e)
		{
			_SetToWhite();
		}

		protected override void BnOk_Click(object sender, System.EventArgs e)
		{
			// Adds back the one OnCreate took off, so the caller gets the colour in the same
			// shifted form it sent.
			callerIntent.PutExtra("colorRed", _colorRed + 1);
			callerIntent.PutExtra("colorGreen", _colorGreen + 1);
			callerIntent.PutExtra("colorBlue", _colorBlue + 1);

			base.BnOk_Click(sender, e);
		}
	}
}
