/*
 * Lets the user set an address from 1 to 254 or switch the address off, and returns the choice to
 * the calling screen through callerIntent. An incoming value of 255 means "off": the screen opens
 * with its controls disabled and shows 1 as a starting value. The text field is the single point
 * where limits are applied. The minus and plus buttons only rewrite the text, and the
 * AfterTextChanged handler clamps it and copies it into _address. On OK, the toggle state decides
 * whether _address or 255 is sent back.
 */
using Android.App;
using Android.Text;
using Android.Widget;
using MaterialButton.Activities.Devices.MaterialButtonCommon;
using System;

namespace MaterialButton.Activities.Settings
{
    [Activity(Label = "")]
    public class AddressActivity : ASettingsActivity
    {
        /// <summary>
        /// Working address. It is kept within 1..254 by the text handler, and 255 is used only as
        /// the "off" marker on the way in and out.
        /// </summary>
        private int _address;
        /// <summary>
        /// Whether an address is switched on. BnOk_Click reads it to choose between _address and
        /// 255.
        /// </summary>
        private bool _isEnabled;

        private EditText _etAddress;
        private ImageButton _ibMinus, _ibPlus;
        private Button _bnModifyAddress;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.AddressLayout);
            // 255 is also the default, so a caller that sends no "address" extra gets the screen
            // in its "off" state.
            _address = Intent.GetIntExtra("address", 255);

            _LayoutInit();
            _EventInit();
            _Feltolt();

            SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), GetString(Resource.String.StAddress));
        }

        private void _LayoutInit()
        {
            bnOk = FindViewById<Button>(Resource.Id.ok_button);
            bnBack = FindViewById<Button>(Resource.Id.back_button);
            _etAddress = FindViewById<EditText>(Resource.Id.et_address);
            _ibMinus = FindViewById<ImageButton>(Resource.Id.ib_minus);
            _ibPlus = FindViewById<ImageButton>(Resource.Id.ib_plus);
            _bnModifyAddress = FindViewById<Button>(Resource.Id.bn_modifyAddress);
        }

        private void _EventInit()
        {
            bnOk.Click += BnOk_Click;
            bnBack.Click += BnBack_Click;
            _ibMinus.Click += _ibMinus_Click;
            _ibPlus.Click += _ibPlus_Click;
            _etAddress.AfterTextChanged += _etAddress_AfterTextChanged;
            _bnModifyAddress.Click += _bnModifyAddress_Click;
        }

        private void _Feltolt()
        {
            // 255 is the "off" marker, so the controls start disabled and the toggle shows the add
            // icon.
            if (_address == 255)
            {
                _isEnabled = false;
                _etAddress.Enabled = false;
                _ibMinus.Enabled = false;
                _ibPlus.Enabled = false;
                _bnModifyAddress.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, GetDrawable(Resource.Drawable.ic_baseline_add_circle_outline_24dp), null);

                // Gives the field a valid value to show, so turning the address on starts from 1
                // instead of 255.
                _address = 1;
            }
            else
            {
                _isEnabled = true;
                _etAddress.Enabled = true;
                _ibMinus.Enabled = true;
                _ibPlus.Enabled = true;
                _bnModifyAddress.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, GetDrawable(Resource.Drawable.ic_baseline_remove_circle_outline_24dp), null);
            }

            _etAddress.Text = _address.ToString();
        }

        /// <summary>
        /// Only writes the text. Setting Text raises AfterTextChanged, which clamps the value, so
        /// plus at 254 gives 255 and is pulled back to 254, and minus at 1 gives 0 and becomes 1.
        /// </summary>
        private void _SetAddress(int add)
        {
            _address += add;
            _etAddress.Text = _address.ToString();
        }

        private void _bnModifyAddress_Click(object sender, EventArgs e)
        {
            if (_isEnabled)
            {
                _isEnabled = false;
                _etAddress.Enabled = false;
                _ibMinus.Enabled = false;
                _ibPlus.Enabled = false;

                _bnModifyAddress.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, GetDrawable(Resource.Drawable.ic_baseline_add_circle_outline_24dp), null);
            }
            else
            {
                _isEnabled = true;
                _etAddress.Enabled = true;
                _ibMinus.Enabled = true;
                _ibPlus.Enabled = true;
                _bnModifyAddress.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, GetDrawable(Resource.Drawable.ic_baseline_remove_circle_outline_24dp), null);
            }
        }

        /// <summary>
        /// Assigning Text here raises this handler again with the clamped value, which then passes
        /// both checks, so the nesting stops after one extra call.
        /// </summary>
        private void _etAddress_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Empty or non-numeric text fails to parse and leaves addr at 0, which the next check
            // turns into 1.
            int.TryParse(_etAddress.Text, out int addr);
            if (addr < 1)
            {
                _etAddress.Text = "1";
                addr = 1;
            }
            if (addr > 254)
            {
                _etAddress.Text = "254";
                addr = 254;
            }

            _address = addr;
        }

        private void _ibMinus_Click(object sender, EventArgs e)
        {
            _SetAddress(-1);
        }

        private void _ibPlus_Click(object sender, EventArgs e)
        {
            _SetAddress(1);
        }
        /// <summary>
        /// When the address is switched off, 255 is sent whatever value the field shows.
        /// </summary>
        protected override void BnOk_Click(object sender, EventArgs e)
        {
            if (_isEnabled)
            {
                callerIntent.PutExtra("address", _address);
            }
            else
            {
                callerIntent.PutExtra("address", 255);
            }
            base.BnOk_Click(sender, e);
        }
    }
}
