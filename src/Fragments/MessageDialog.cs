/*
 * Dialog fragment that shows a single message with an OK button that dismisses it.
 */
using System;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MaterialButton.Fragments
{

    /// <summary>
    /// Message window
    /// </summary>
    public class MessageDialog : DialogFragment
    {
        private View _view;
        private TextView _tvMessage;
        private Button _bnOk;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Log.Info(LOG_TAGS.ALAP, "DialogFragment - OnCreateView : {0}", this.Class.SimpleName);
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // _view must be inflated before _LayoutInit runs, because the lookups search inside
            // it.
            _view = inflater.Inflate(Resource.Layout.DialogMessage, container, true);
            _LayoutInit();
            // These minimums of 600 by 400 set the smallest size, since OnResume makes the window
            // wrap its content.
            _view.SetMinimumWidth(600);
            _view.SetMinimumHeight(400);
            // The message text is the fragment's tag, so the caller passes the message as the tag
            // when showing the dialog.
            _tvMessage.Text = Tag;
           
            return _view;
        }

        public override void OnResume()
        {
            // Done in OnResume, after the dialog window has been created, so the wrap-content size
            // takes effect.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            base.OnResume();
        }

        private void _LayoutInit()
        {
            _tvMessage = _view.FindViewById<TextView>(Resource.Id.tvMessage);
            _bnOk = _view.FindViewById<Button>(Resource.Id.bnOk);


            _bnOk.Click += _bnOk_Click;
        }

        private void _bnOk_Click(object sender, EventArgs e)
        {
            Dismiss();
        }
    }
}
