/*
 * Dialog that asks for a save name and reports it through DialogClosed when dismissed. Names are
 * trimmed, and empty names are refused. A name already in MainMenuActivity.DeviceList needs a
 * second OK to confirm overwriting. Cancel at that point withdraws the confirmation instead of
 * closing. Every dismissal raises DialogClosed, carrying the name after OK and null otherwise.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using Log = Android.Util.Log;
using Intent = Android.Content.Intent;
using DialogFragment = Android.App.DialogFragment;
using MaterialButton.Devices;

namespace MaterialButton.Activities
{
    public class SaveDialog : DialogFragment
    {
        /// <summary>
        /// Set only by an accepted OK; decides what OnDismiss reports.
        /// </summary>
        private bool _isOk;
        /// <summary>
        /// True after OK has found an existing name, so the next OK accepts it. Editing the text or
        /// pressing Cancel clears it.
        /// </summary>
        private bool _isOverWrite;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Log.Info(LOG_TAGS.ALAP, "DialogFragment - OnCreateView : {0}", base.Class.SimpleName);

            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            _view = inflater.Inflate(Resource.Layout.d_save, container, true);
            _LayoutInit();

            // Minimum size in pixels, keeping the dialog at least 600 by 400.
            _view.SetMinimumWidth(600);
            _view.SetMinimumHeight(400);

            Dialog.Window.SetSoftInputMode(SoftInput.StateVisible);

            return _view;
        }

        private View _view;
        private TextView _tvErrorMessage;
        private EditText _etSaveName;
        private Button _bnOk;
        private Button _bnMegse;


        /// Dialog Closed Event with the return value
        public event EventHandler<DialogEventArgs> DialogClosed;

        public override void OnResume()
        {
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            base.OnResume();
        }

        private void _LayoutInit()
        {
            _tvErrorMessage = _view.FindViewById<TextView>(Resource.Id.tvErrorMessage);
            _etSaveName = _view.FindViewById<EditText>(Resource.Id.etSaveName);
            _bnOk = _view.FindViewById<Button>(Resource.Id.bnOk);
            _bnMegse = _view.FindViewById<Button>(Resource.Id.bnMegse);

            _bnOk.Click += _bnOk_Click;
            _bnMegse.Click += _bnMegse_Click;

            _tvErrorMessage.SetTextColor(Color.Red);
            _etSaveName.AfterTextChanged += _etSaveName_AfterTextChanged;
        }

        private void _etSaveName_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            _isOverWrite = false;
            _tvErrorMessage.Text = "";
        }

        private void _bnOk_Click(object sender, EventArgs e)
        {
            var name = _etSaveName.Text.Trim();

            if (string.IsNullOrEmpty(name))
            {
                _tvErrorMessage.Text = GetString(Resource.String.name_cannot_be_empty);
                return;
            }

            if (_isOverWrite == false)
            {
                // Exact, case-sensitive comparison of the trimmed entry, so " Boiler " matches a
                // saved "Boiler" but "boiler" does not.
                foreach (var saveName in MainMenuActivity.DeviceList.SavedList)
                {
                    if (name == saveName.Name)
                    {
                        _tvErrorMessage.Text = GetString(Resource.String.name_already_exist);
                        _isOverWrite = true;
                        return;
                    }
                }
            }

            _isOk = true;

            Dismiss();
        }

        private void _bnMegse_Click(object sender, EventArgs e)
        {
            if (_isOverWrite == false)
            {
                Dismiss();
                return;
            }
            _tvErrorMessage.Text = "";
            _isOverWrite = false;
        }

        /// <summary>
        /// Runs for OK, Cancel and any other dismissal alike. The name is read again from the text
        /// box and trimmed.
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);

            if (_isOk)
            {
                DialogClosed?.Invoke(this, new DialogEventArgs() { ReturnValue = _etSaveName.Text.Trim() });
            }
            else
            {
                DialogClosed?.Invoke(this, new DialogEventArgs() { ReturnValue = null });
            }
        }
    }

    /// <summary>
    /// Carries the dialog result; ReturnValue is null when the dialog was not confirmed.
    /// </summary>
    public class DialogEventArgs
    {
        public string ReturnValue { get; set; }
    }
}
