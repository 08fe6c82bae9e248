/*
 * Lets the user choose which module is connected, either none or RGB, and hands the choice back
 * through the caller's intent. The current choice arrives as the "connectedModule" extra, defaults
 * to 0, and is kept in _mode. Each option button sets _mode and calls _ModeValtozas, which gives
 * the chosen button white text and the other button black text. OK writes _mode into callerIntent
 * under the same key before passing on to the base handler. Back goes to the inherited handler,
 * and nothing is written here.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class ConnectedModuleActivity : ASettingsActivity
    {
        int _mode;
        Button _bnModuleNothing, _bnModuleRGB;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SettingsConnectedModule);

            _mode = Intent.GetIntExtra("connectedModule", 0);

            _LayoutInit();
            _EventInit();
            _Feltolt();
        }

        private void _LayoutInit()
        {
            // bnOk and bnBack are inherited fields that are assigned here, so _EventInit must run
            // after this method.
            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.labelSettingsConnectedModuleTitle));

            bnOk = FindViewById<Button>(Resource.Id.bnOk);
            bnBack = FindViewById<Button>(Resource.Id.bnBack);
            _bnModuleNothing = FindViewById<Button>(Resource.Id.bnModuleNothing);
            _bnModuleRGB = FindViewById<Button>(Resource.Id.bnModuleRGB);
        }

        private void _EventInit()
        {
            bnOk.Click += BnOk_Click;
            bnBack.Click += BnBack_Click;
            _bnModuleNothing.Click += _bnModuleNothing_Click;
            _bnModuleRGB.Click += _bnModuleRGB_Click;
        }

        private void _Feltolt()
        {
            _ModeValtozas();
        }

        private void _ModeValtozas()
        {
            // A mode matching neither constant leaves both text colours as the layout set them.
            // This includes a 0 default if 0 is neither constant.
            switch (_mode)
            {
                case CONNECTED_MODULE_CONST.NOTHING:
                    _bnModuleNothing.SetTextColor(Resources.GetColor(Resource.Color.white));
                    _bnModuleRGB.SetTextColor(Resources.GetColor(Resource.Color.black));
                    break;
                case CONNECTED_MODULE_CONST.RGB:
                    _bnModuleNothing.SetTextColor(Resources.GetColor(Resource.Color.black));
                    _bnModuleRGB.SetTextColor(Resources.GetColor(Resource.Color.white));
                    break;
            }
        }

        private void _bnModuleNothing_Click(object sender, EventArgs e)
        {
            _mode = CONNECTED_MODULE_CONST.NOTHING;

            _ModeValtozas();
        }

        private void _bnModuleRGB_Click(object sender, EventArgs e)
        {
            _mode = CONNECTED_MODULE_CONST.RGB;

            _ModeValtozas();
        }

        /// <summary>
        /// The extra must be written before the base handler is called, because this override adds
        /// nothing after it.
        /// </summary>
        protected override void BnOk_Click(object sender, EventArgs e)
        {
            callerIntent.PutExtra("connectedModule", _mode);

            base.BnOk_Click(sender, e);
        }
    }
}
