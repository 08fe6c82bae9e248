/*
 * Shows the about screen: it loads the about layout, sets the toolbar title and colour from
 * resources, and fills a text view with the app name and the installed package's version name.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities;
using System;

namespace MaterialButton
{
    [Activity(Label = "")]
    public class AboutActivity : AActivity
    {

        private Toolbar _tbAlCim;
        private TextView _tv;
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.about);
			// Must run after SetContentView, because FindViewById searches the layout set there.
			_LayoutInit();

			_tbAlCim.Title = GetString(Resource.String.menuAbouttab);
			_tbAlCim.SetTitleTextColor(this.Resources.GetColor(Resource.Color.titleColorPrimary));

			string cim = GetString(Resource.String.app_name);
			var pm = ApplicationContext.PackageManager;
			var packageName = ApplicationContext.PackageName;
			// Flags 0 asks only for basic package info, which is enough for VersionName. An app
			// name A and version 2.1 give "A 2.1".
			var versionInfo = pm.GetPackageInfo(packageName, 0);
			string versionName = versionInfo.VersionName;
			_tv.Text = string.Format("{0} {1}",cim, versionName);
			
			}

        private void _LayoutInit()
        {
            _tbAlCim = FindViewById<Toolbar>(Resource.Id.aboutToolbar);
            _tv = FindViewById<TextView>(Resource.Id.textViewVersion);
        }

    }
}
