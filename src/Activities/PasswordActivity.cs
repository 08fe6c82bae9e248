/*
 * Screen that asks for a tag password. It returns the password to the caller as the string extra
 * "password" with an Ok result, which AActivity.OnActivityResult parses as an unsigned number.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Log = Android.Util.Log;
using Intent = Android.Content.Intent;

namespace MaterialButton.Activities
{
    [Activity(Label = "")]
    public class PasswordActivity : AActivity
    {
        EditText _etPassword;
        Button _bnOk;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.SetSoftInputMode(SoftInput.StateVisible);
            SetContentView(Resource.Layout.a_password);

            _LayoutInit();
            _EventInit();

            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.SetTitleTextColor(Resources.GetColor(Resource.Color.colorAccent));
            toolbar.Title = GetString(Resource.String.enter_password);
        }

        private void _LayoutInit()
        {
            _etPassword = FindViewById<EditText>(Resource.Id.etPassword);
            _bnOk = FindViewById<Button>(Resource.Id.bnOk);
        }

        private void _EventInit()
        {
            _bnOk.Click += _BnOk_Click;
        }

        /// <summary>
        /// Accepts 4 to 8 characters that do not start with '0', so "0123" is refused and "1234" is
        /// returned. Digits are not checked here, so non-numeric text later parses to 0.
        /// </summary>
        private void _BnOk_Click(object sender, System.EventArgs e)
        {
            var text = _etPassword.Text;

            if (text.Length < 4 || text.Length > 8)
            {
                Toast.MakeText(this, GetString(Resource.String.password_length_msg), ToastLength.Long).Show();
                return;
            }

            if (text[0] == '0')
            {
                Toast.MakeText(this, GetString(Resource.String.password_zero_start_msg), ToastLength.Long).Show();
                return;
            }

            Intent intent = new Intent(this, CallingActivity.GetType());
            intent.PutExtra("password", text);

            SetResult(Result.Ok, intent);
            Finish();
        }
    }
}
