/*
 * Progress dialog shown while data is written to a device. The caller pushes communication
 * statuses through SetStatusProgress, and each recognised status swaps the message text.
 * Cancelling the dialog raises DialogClosed so the caller can react, for example by stopping its
 * work.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using MaterialButton.Threads;

namespace MaterialButton.Fragments
{
    /// <summary>
    /// Writing window
    /// </summary>
    public class WritingDialog : DialogFragment
    {
        private View _view;
        private TextView _tvWritingInfo;
        /// <summary>
        /// Raised only from OnCancel, such as the back button or a touch outside; a call to Dismiss
        /// does not raise it.
        /// </summary>
        public event EventHandler DialogClosed;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Log.Info(LOG_TAGS.ALAP, "DialogFragment - OnCreateView : {0}", this.Class.SimpleName);
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            _view = inflater.Inflate(Resource.Layout.DialogWriting, container, true);
            _LayoutInit();
            return _view;
        }

        public override void OnResume()
        {
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            base.OnResume();
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Subscribers are notified before the base cancel handling runs.
            OnDialogClosed(new EventArgs());
            base.OnCancel(dialog);
        }

        protected virtual void OnDialogClosed(EventArgs e)
        {
            DialogClosed?.Invoke(this, e);
        }

        private void _LayoutInit()
        {
            _tvWritingInfo = _view.FindViewById<TextView>(Resource.Id.tvWritingInfo);
        }

        /// <summary>
        /// Only valid after OnCreateView, because _tvWritingInfo is null before that. Unknown
        /// status values leave the text unchanged. The green colour set on success is never reset
        /// by later calls.
        /// </summary>
        public void SetStatusProgress(int status)
        {
            switch (status)
            {
                case COMMUNICATION_STATUS.SEARCHING:
                    _tvWritingInfo.Text = GetText(Resource.String.fragment_writing_update_success);
                    break;
                case COMMUNICATION_STATUS.CONNECTING:
                    _tvWritingInfo.Text = GetText(Resource.String.fragment_writing_receive);
                    break;
                case COMMUNICATION_STATUS.WRITING:
                    _tvWritingInfo.Text = GetText(Resource.String.fragment_writing_data);
                    break;
                case COMMUNICATION_STATUS.WRITING_SUCCESS:
                    _tvWritingInfo.Text = GetText(Resource.String.fragment_writing_success);
                    _tvWritingInfo.SetTextColor(Color.Green);
                    break;
                default:
                    break;
            }
        }
    }
}
