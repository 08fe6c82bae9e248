/*
 * Settings screen for a CS081 device, holding an address and a white temperature in a settings
 * packet. The packet comes from the intent as JSON, or is a fresh default. Each value panel opens
 * a picker activity for a result, and OnActivityResult writes the chosen value back and refreshes
 * the labels. The write button passes the packet's bytes to the inherited Write. Saving keeps a
 * clone as a backup, replaces or adds the entry by name in the shared saved-device list and writes
 * the list to JSON; from then on, values that differ from the backup are drawn in the primary
 * colour.
 */
namespace MaterialButton.Activities.Devices {
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Widget;
    using MaterialButton.Activities.Settings;
    using MaterialButton.Devices;
    using MaterialButton.Fragments;

    using Newtonsoft.Json;

    [Activity(Label = "")]
    public class CS081BeallitasActivity : ADeviceActivity {

        private LinearLayout _llAddressPanel;
        private LinearLayout _llWhiteTempPanel;
        private TextView _tvAddressValue;
        private TextView _tvWhiteTempValue;

        private CS081_BeallitasPacket _beallitasPacket;
        /// <summary>
        /// Snapshot taken at the last save; while it is null, _UpdateView leaves text colours
        /// alone.
        /// </summary>
        private CS081_BeallitasPacket _beallitasPacket_backup = null;

        protected override void OnCreate(Bundle savedInstanceState) {
            // The content view and DeviceType are set before base.OnCreate, because the base runs
            // LayoutInit and Feltolt, which need the views.
            SetContentView(Resource.Layout.layoutCS081BeallitasActivity);
            this.DeviceType = DEVICE_TYPE_CONST.CS081;
            _beallitasPacket = new CS081_BeallitasPacket();

            base.OnCreate(savedInstanceState);
            this.InitAlCim(GetString(Resource.String.CS081Beallitas));
        }

        protected override void LayoutInit() {
            bnWrite = FindViewById<Button>(Resource.Id.bnWrite);

            _llAddressPanel = FindViewById<LinearLayout>(Resource.Id.llAddressPanel);
            _llWhiteTempPanel = FindViewById<LinearLayout>(Resource.Id.llWhiteTempPanel);

            _tvAddressValue = FindViewById<TextView>(Resource.Id.tvAddressValue);
            _tvWhiteTempValue = FindViewById<TextView>(Resource.Id.tvWhiteTempValue);
        }

        protected override void EventInit() {
            bnWrite.Click += BnWrite_Click;

            _llAddressPanel.Click += _llAddressPanel_Click;
            _llWhiteTempPanel.Click += _llWhiteTempPanel_Click;
        }

        protected override void Feltolt() {
            if (string.IsNullOrEmpty(Intent.GetStringExtra("beallitasPacket"))) {
                _beallitasPacket = new CS081_BeallitasPacket();
            } else {
                _beallitasPacket = JsonConvert.DeserializeObject<CS081_BeallitasPacket>(Intent.GetStringExtra("beallitasPacket"));
            }

            this._UpdateView();
        }

        /// <summary>
        /// Levels other than LOW and MED leave the address panel as the layout defines it.
        /// </summary>
        protected override void SetFromUserLevel() {
            switch (userLevel) {
                case USER_LEVEL_CONST.LOW_LEVEL:
                    _llAddressPanel.Visibility = Android.Views.ViewStates.Gone;
                    break;
                case USER_LEVEL_CONST.MED_LEVEL:
                    _llAddressPanel.Visibility = Android.Views.ViewStates.Visible;
                    break;
                default:
                    break;
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) {
            base.OnActivityResult(requestCode, resultCode, data);
            // Cancelled pickers leave the packet and the labels unchanged; the request code tells
            // which field the returned extra belongs to.
            if (resultCode == Result.Ok) {
                switch (requestCode) {
                    case SETTING_TYPE_CONST.ADDRESS:
                        // A missing extra gives 255, which _UpdateView shows as the default
                        // address.
                        _beallitasPacket.Address = data.GetIntExtra("address", 255);
                        break;
                    case SETTING_TYPE_CONST.WHITE_TEMP:
                        _beallitasPacket.WhiteTemp = data.GetIntExtra("whiteTemp", 0);
                        break;
                }
                this._UpdateView();
            }
        }

        protected override void SaveDevice(string saveName) {
            // The backup is taken before refreshing, so every label drops back to the unchanged
            // colour right after a save.
            _beallitasPacket_backup = _beallitasPacket.Clone() as CS081_BeallitasPacket;
            this._UpdateView();

            var tSaveModel = new DeviceSaveModel(saveName, this.DeviceType, this.GetType(), _idPacket, _beallitasPacket);
            // An exact name match overwrites the existing entry; otherwise the model is appended,
            // so a name appears only once through this path.
            int idx = MainMenuActivity.DeviceList.SavedList.FindIndex(a => a.Name == saveName);

            if (idx >= 0) {
                MainMenuActivity.DeviceList.SavedList[idx] = tSaveModel;
            } else {
                MainMenuActivity.DeviceList.SavedList.Add(tSaveModel);
            }

            this.deviceName = saveName;
            // Only the title text is changed here, because SetAlCim would inflate the menu and add
            // a click handler again.
            this.SetAlCimText(FindViewById<Toolbar>(Resource.Id.toolbar), string.Format("{0} - {1}", deviceName, GetString(Resource.String.CS081Beallitas)));

            // The result of WriteToJson chooses which string is passed to the message dialog.
            if (MainMenuActivity.DeviceList.WriteToJson()) {
                var dialg = new MessageDialog();
                dialg.Show(this.FragmentManager, GetString(Resource.String.Save));
            } else {
                var dialg = new MessageDialog();
                dialg.Show(this.FragmentManager, GetString(Resource.String.ErrorSave));
            }
        }

        private void _UpdateView() {
            // 0xff stands for an unset address and is shown as the default text.
            if (_beallitasPacket.Address == 0xff) {
                _tvAddressValue.Text = GetString(Resource.String.Default);
            } else {
                _tvAddressValue.Text = string.Format("{0}", _beallitasPacket.Address.ToString());
            }
            // WhiteTemp is split into three bands: 0 to 84 shows 3000K, 85 to 169 shows 4150K, and
            // 170 and above shows 6000K, so 128 shows 4150K.
            if (_beallitasPacket.WhiteTemp < 85) {
                _tvWhiteTempValue.Text = GetString(Resource.String.Temp3000K);
            } else if (_beallitasPacket.WhiteTemp < 170) {
                _tvWhiteTempValue.Text = GetString(Resource.String.Temp4150K);
            } else {
                _tvWhiteTempValue.Text = GetString(Resource.String.Temp6000K);
            }

            if (_beallitasPacket_backup != null) {
                // The negated comparison passes true when a value differs from the saved backup,
                // which selects the primary colour.
                _tvAddressValue.SetTextColor(ConvertBoolToColor(!(_beallitasPacket.Address == _beallitasPacket_backup.Address)));
                _tvWhiteTempValue.SetTextColor(ConvertBoolToColor(!(_beallitasPacket.WhiteTemp == _beallitasPacket_backup.WhiteTemp)));
            }
        }

        private void BnWrite_Click(object sender, System.EventArgs e) {
            Write(_beallitasPacket.ToBytes());
        }

        private void _llWhiteTempPanel_Click(object sender, System.EventArgs e) {
            Intent callerIntent = new Intent(this, typeof(WhiteTempActivity));
            // The current value is passed so the picker opens at it.
            callerIntent.PutExtra("whiteTemp", _beallitasPacket.WhiteTemp);
            this.StartActivityForResult(callerIntent, SETTING_TYPE_CONST.WHITE_TEMP);
        }

        private void _llAddressPanel_Click(object sender, System.EventArgs e) {
            Intent callerIntent = new Intent(this, typeof(AddressActivity));
            callerIntent.PutExtra("address", _beallitasPacket.Address);
            this.StartActivityForResult(callerIntent, SETTING_TYPE_CONST.ADDRESS);
        }
    }
}
