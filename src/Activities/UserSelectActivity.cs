/*
 * Asks whether the app is being used by a user or an installer, stores the matching level under
 * "userLevel" in the preferences, and opens the main menu. The user button stores the low level
 * and the installer button stores the medium level. The level is saved in the preferences rather
 * than passed as an intent extra, so it persists across launches.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;

namespace MaterialButton.Activities
{
    [Activity(Label = "")]
    public class UserSelectActivity : AActivity
    {
        private Toolbar _tbAlCim;
        private Button _bnUser, _bnInstaller;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.UserSelect);

            _bnUser = FindViewById<Button>(Resource.Id.bnUser);
            _bnUser.Click += _bnUser_Click;
            _bnInstaller = FindViewById<Button>(Resource.Id.bnInstaller);
            _bnInstaller.Click += _bnInstaller_Click;

            _tbAlCim = FindViewById<Toolbar>(Resource.Id.toolbar);
            _tbAlCim.SetTitleTextColor(Resources.GetColor(Resource.Color.white));
            _tbAlCim.Title = GetString(Resource.String.labelSelectUserLevel);
        }

        private void _bnUser_Click(object sender, EventArgs e)
        {
            // The level is saved before the main menu starts, so it is already stored when that
            // screen opens.
            Application.SaveInt("userLevel", USER_LEVEL_CONST.LOW_LEVEL);
            StartActivity(typeof(MainMenuActivity));
        }

        private void _bnInstaller_Click(object sender, EventArgs e)
        {
            Application.SaveInt("userLevel", USER_LEVEL_CONST.MED_LEVEL);
            StartActivity(typeof(MainMenuActivity));
        }
    }
}
