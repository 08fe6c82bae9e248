/*
 * Dialog fragment that shows a device's name and the fields of its identification packet. The
 * caller sets Name and idPacket before the dialog is shown, because OnCreateView inflates the
 * layout, looks up the text views and fills them in one pass. Values set after the view exists are
 * not displayed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using MaterialButton.Devices.Common;

namespace MaterialButton.Fragments
{
    /// <summary>
    /// Summary window
    /// </summary>
    public class SummaryDialog : DialogFragment
    {
        private View _view;
        private TextView _tvName;
        private TextView _tvTagId;
        private TextView _tvProjectVersion;
        private TextView _tvHardver;
        private TextView _tvSoftware;
        private TextView _tvMakeDate;
        private TextView _tvBuild;
        

        /// <summary>
        /// Source of every field except the name; may be null.
        /// </summary>
        public IDPacket idPacket;
        public string Name { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Log.Info(LOG_TAGS.ALAP, "DialogFragment - OnCreateView : {0}", this.Class.SimpleName);
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            _view = inflater.Inflate(Resource.Layout.DialogSummary, container, true);
            _view.SetMinimumWidth(600);
            // A minimum height of 800 leaves room for the seven text rows; the width and height
            // grow beyond these when the content needs it.
            _view.SetMinimumHeight(800);

            // The lookup must come before filling, since _Feltolt writes into the views that
            // _LayoutInit finds.
            _LayoutInit();
            _Feltolt();

            return _view;
        }
        public override void OnResume()
        {
            // Runs once the dialog window exists, so the wrap-content size applies to it.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            base.OnResume();
        }

        private void _LayoutInit()
        {
            _tvName = _view.FindViewById<TextView>(Resource.Id.tvName);
            _tvTagId = _view.FindViewById<TextView>(Resource.Id.tvTagId);
            _tvProjectVersion = _view.FindViewById<TextView>(Resource.Id.tvProjectVersion);
            _tvHardver = _view.FindViewById<TextView>(Resource.Id.tvHardver);
            _tvSoftware = _view.FindViewById<TextView>(Resource.Id.tvSoftware);
            _tvMakeDate = _view.FindViewById<TextView>(Resource.Id.tvMakeDate);
            _tvBuild = _view.FindViewById<TextView>(Resource.Id.tvBuild);
        }
        /// <summary>
        /// The name is always written; when idPacket is null the method stops there, leaving the
        /// other six views with their layout defaults.
        /// </summary>
        private void _Feltolt()
        {
            _tvName.Text = Name;
            if(idPacket == null)
            {
                return;
            }
            _tvTagId.Text = idPacket.Id.ToString();
            _tvProjectVersion.Text = idPacket.EszkozTipus.ToString();
            _tvHardver.Text = idPacket.Hardver.ToString();
            _tvSoftware.Text = idPacket.SzoftverVerzio.ToString();
            _tvMakeDate.Text = idPacket.GyartsasiDatum.ToString();
            _tvBuild.Text = idPacket.Build.ToString();
        }

        private void _bnOk_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        private void _bnMegse_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}
