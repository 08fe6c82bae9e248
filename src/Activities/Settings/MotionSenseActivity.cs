/*
 * Lets the user pick a motion sensitivity on a seek bar and shows the choice as a row of ten
 * coloured pillars. The value arrives in the "motionSense" intent extra, and _Feltolt turns it
 * into a bar position. Each bar move repaints the pillars through _SetPillars and rebuilds
 * _motionSense from the new position. Pressing OK writes the current value back on callerIntent
 * under the same key, then hands over to the base handler. _LayoutInit must run before _EventInit
 * and _Feltolt, because both use the views it looks up.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using Object = Java.Lang.Object;

namespace MaterialButton.Activities.Settings
{
	[Activity(Label = "")]
	public class MotionSenseActivity : ASettingsActivity
	{
		/// <summary>
		/// Sensitivity in the device's scale, not the bar position. Each bar move rebuilds it as 17
		/// + 5 × position, so after a move it is one of 17, 22, … 62. Until then it holds the raw
		/// extra, or 17 if the extra is absent.
		/// </summary>
		private int _motionSense;
		private SeekBar _sbMotionSense;
		/// <summary>
		/// Ten level indicators: _SetPillars lights the first progress + 1 of them and greys the
		/// rest.
		/// </summary>
		private View vPillar1;
		private View vPillar2;
		private View vPillar3;
		private View vPillar4;
		private View vPillar5;
		private View vPillar6;
		private View vPillar7;
		private View vPillar8;
		private View vPillar9;
		private View vPillar10;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The layout has to be inflated here, before _LayoutInit runs, or its FindViewById
			// lookups have no views to find.
			SetContentView(Resource.Layout.MotionSenseActivity);

			// 17 is both the fallback and the value at bar position 0, so a missing extra starts
			// the bar at its lowest step.
			_motionSense = Intent.GetIntExtra("motionSense", 17);

			_LayoutInit();

			_EventInit();

			// _Feltolt comes after _EventInit, so the ProgressChanged handler is already attached
			// when the bar position is assigned.
			_Feltolt();

			SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.motion_sense));

		}

		private void _LayoutInit()
		{
			bnOk = FindViewById<Button>(Resource.Id.bnOk);
			bnBack = FindViewById<Button>(Resource.Id.bnBack);

			_sbMotionSense = FindViewById<SeekBar>(Resource.Id.sbMotionSense);

			vPillar1 = FindViewById<View>(Resource.Id.vPillar1);
			vPillar2 = FindViewById<View>(Resource.Id.vPillar2);
			vPillar3 = FindViewById<View>(Resource.Id.vPillar3);
			vPillar4 = FindViewById<View>(Resource.Id.vPillar4);
			vPillar5 = FindViewById<View>(Resource.Id.vPillar5);
			vPillar6 = FindViewById<View>(Resource.Id.vPillar6);
			vPillar7 = FindViewById<View>(Resource.Id.vPillar7);
			vPillar8 = FindViewById<View>(Resource.Id.vPillar8);
			vPillar9 = FindViewById<View>(Resource.Id.vPillar9);
			vPillar10 = FindViewById<View>(Resource.Id.vPillar10);
		}

		private void _EventInit()
		{
			// OK goes to this class's override below, which adds the extra, while back uses the
			// base handler as it is.
			bnOk.Click += BnOk_Click;
			bnBack.Click += BnBack_Click;

			_sbMotionSense.ProgressChanged += _sbMotionSense_ProgressChanged;
		}

		/// <summary>
		/// Maps bar positions 0 to 9 onto the pillars. Position n paints pillars 1 to n + 1 with
		/// fixed colours running from green at pillar 1 to red at pillar 10, and resets every other
		/// pillar to the dark_gray resource. Every case sets all ten pillars, so moving the bar
		/// down clears pillars lit earlier. A position outside 0 to 9 matches no case and leaves
		/// the pillars as they were. For example, position 3 lights pillars 1 to 4 and greys 5 to
		/// 10.
		/// </summary>
		private void _SetPillars(int progress)
		{
			switch (progress)
			{
				// Even the lowest position keeps pillar 1 lit, so the row never shows all grey.
				case 0:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					// Unlit pillars take their colour from the dark_gray resource through a
					// drawable, while lit pillars get plain colour values.
					vPillar2.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar3.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar4.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar5.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar6.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar7.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 1:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar4.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar5.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar6.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar7.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 2:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar5.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar6.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar7.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 3:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar6.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar7.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 4:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundColor(new Color(153, 153, 0));
					vPillar6.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar7.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 5:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundColor(new Color(153, 153, 0));
					vPillar6.SetBackgroundColor(new Color(204, 153, 0));
					vPillar7.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 6:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundColor(new Color(153, 153, 0));
					vPillar6.SetBackgroundColor(new Color(204, 153, 0));
					vPillar7.SetBackgroundColor(new Color(247, 143, 4));
					vPillar8.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 7:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundColor(new Color(153, 153, 0));
					vPillar6.SetBackgroundColor(new Color(204, 153, 0));
					vPillar7.SetBackgroundColor(new Color(247, 143, 4));
					vPillar8.SetBackgroundColor(new Color(255, 102, 0));
					vPillar9.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 8:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundColor(new Color(153, 153, 0));
					vPillar6.SetBackgroundColor(new Color(204, 153, 0));
					vPillar7.SetBackgroundColor(new Color(247, 143, 4));
					vPillar8.SetBackgroundColor(new Color(255, 102, 0));
					vPillar9.SetBackgroundColor(new Color(255, 51, 0));
					vPillar10.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.dark_gray));
					break;

				case 9:
					vPillar1.SetBackgroundColor(new Color(0, 102, 0));
					vPillar2.SetBackgroundColor(new Color(51, 102, 0));
					vPillar3.SetBackgroundColor(new Color(87, 130, 0));
					vPillar4.SetBackgroundColor(new Color(102, 153, 0));
					vPillar5.SetBackgroundColor(new Color(153, 153, 0));
					vPillar6.SetBackgroundColor(new Color(204, 153, 0));
					vPillar7.SetBackgroundColor(new Color(247, 143, 4));
					vPillar8.SetBackgroundColor(new Color(255, 102, 0));
					vPillar9.SetBackgroundColor(new Color(255, 51, 0));
					// Top position: all ten pillars are lit, ending in pure red at pillar 10.
					vPillar10.SetBackgroundColor(new Color(255, 0, 0));
					break;
			}

			
		}

		/// <summary>
		/// Repaints first, then converts the position to the device scale; for example, position 5
		/// gives 17 + 5 × 5 = 42.
		/// </summary>
		private void _sbMotionSense_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
		{
			_SetPillars(e.Progress);
			_motionSense = 17 + e.Progress * 5;
		}

		private void _Feltolt()
		{
			// Inverse of the progress handler's mapping, using integer division: 42 gives (42 −
			// 17) / 5 = 5. A value off the grid, such as 45, also lands on 5 because 28 / 5
			// truncates.
			_sbMotionSense.Progress = (_motionSense - 17) / 5;
		}

		protected override void BnOk_Click(object sender, System.EventArgs e)
		{
			// Written under the same key OnCreate reads, and before the base handler is called, so
			// the value is already on callerIntent.
			callerIntent.PutExtra("motionSense", _motionSense);
			base.BnOk_Click(sender, e);
		}
	}
}
