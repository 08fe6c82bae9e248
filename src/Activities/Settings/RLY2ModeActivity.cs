/*
 * Lets the user switch an interlocked relay pair between a normal mode and a shutter mode with two
 * buttons. The chosen button is shown in blue and the other in dark gray. The mode arrives in the
 * rly2Mode extra, and each button press updates _mode and repaints through _ModeValtozas. OK
 * writes _mode back under the same key on callerIntent before calling the base handler.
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
	public class RLY2ModeActivity : ASettingsActivity
	{
		private int _mode;
		private Button _bnNormalButton;
		private Button _bnShutterButton;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.RLY2ModeActivity);

			_mode = Intent.GetIntExtra("rly2Mode", 0);

			_LayoutInit();

			_EventInit();

			_Feltolt();

			SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.interlocked_relays_mode));

		}

		private void _LayoutInit()
		{
			bnOk = FindViewById<Button>(Resource.Id.bnOk);
			bnBack = FindViewById<Button>(Resource.Id.bnBack);

			_bnNormalButton = FindViewById<Button>(Resource.Id.bnNormalButton);
			_bnShutterButton = FindViewById<Button>(Resource.Id.bnShutterButton);

		}

		private void _EventInit()
		{
			bnOk.Click += BnOk_Click;
			bnBack.Click += BnBack_Click;

			_bnNormalButton.Click += _bnNormalButton_Click;
			_bnShutterButton.Click += _bnShutterButton_Click;
		}

		private void _Feltolt()
		{
			_ModeValtozas();
		}

		private void _ModeValtozas()
		{
			
			// A mode matching neither constant leaves both buttons in their layout colours until
			// one of them is pressed.
			switch(_mode)
			{
				case RLY2_MODE_CONST.NORMAL:
					_bnNormalButton.SetTextColor(Resources.GetColor(Resource.Color.blue));
					_bnShutterButton.SetTextColor(Resources.GetColor(Resource.Color.dark_gray));
					break;

				case RLY2_MODE_CONST.REDONY:
					_bnNormalButton.SetTextColor(Resources.GetColor(Resource.Color.dark_gray));
					_bnShutterButton.SetTextColor(Resources.GetColor(Resource.Color.blue));
					break;
			}
		}

		private void _bnNormalButton_Click(object sender, EventArgs e)
		{
			_mode = RLY2_MODE_CONST.NORMAL;
			_ModeValtozas();
		}

		private void _bnShutterButton_Click(object sender, EventArgs e)
		{
			_mode = RLY2_MODE_CONST.REDONY;
			_ModeValtozas();
		}

		protected override void BnOk_Click(object sender, EventArgs e)
		{
			// Written before the base handler is called, so the chosen mode is already on
			// callerIntent.
			callerIntent.PutExtra("rly2Mode", _mode);

			base.BnOk_Click(sender, e);
		}
	}
}
