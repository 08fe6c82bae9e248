/*
 * Lets the user edit one device's settings packet and send it out as bytes. The packet arrives as
 * JSON in the starting intent. A clone is kept as a backup so the view can colour every field that
 * differs from its value at load or at the last save. Each panel click opens a separate editor
 * activity with the current value, and OnActivityResult copies the returned value back into the
 * packet, enforces the duty order and redraws. Saving stores the packet under a name in the shared
 * device list and writes that list to JSON, while the write button sends the packet's ToBytes
 * output.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AlertDialog = Android.App.AlertDialog;
using Color = Android.Graphics.Color;
using MaterialButton.Activities;
using MaterialButton.Activities.Settings;

using MaterialButton.Fragments;



namespace MaterialButton.Activities.Devices
{
    [Activity(Label = "")]
    public class CS097BeallitasActivity : ADeviceActivity
    {
        // Layout
        LinearLayout _llMotionSensePanel;
        LinearLayout _llSaveStatePanel;
        LinearLayout _llPasswordPanel;
        LinearLayout _llTurnOffDutyPanel;
        LinearLayout _llTurnOnDutyPanel;
        LinearLayout _llSwitchingTimePanel;
        LinearLayout _llRGBColorPanel;
        LinearLayout _llTimerPanel;
        LinearLayout _llConnectedModulePanel;
        LinearLayout _llAddressPanel;


        TextView _tvMotionSenseValue;
        TextView _tvPasswordValue;
        TextView _tvTurnOffDutyValue;
        TextView _tvTurnOnDutyValue;
        TextView _tvSwitchingTimeValue;
        TextView _tvTimerValue;
        TextView _tvConnectedModuleValue;
        TextView _tvAddressValue;

        TextView _tvSaveStateOff;
        TextView _tvSaveStateOn;
        
        ImageView _ivRGBColorValue;
        ImageView _ivSaveStateValue;

        // Local vars...
        private CS097_BeallitasPacket _beallitasPacket;
        /// <summary>
        /// Snapshot taken at load and on each save. It stays null when no packet was passed in,
        /// which turns off change highlighting in _UpdateView.
        /// </summary>
        private CS097_BeallitasPacket _beallitasPacket_backup;

        /// <summary>
        /// Sets the layout, device type and a default packet before calling base.OnCreate, so they
        /// already exist if the base class looks up views or reads the packet during that call. The
        /// default packet is kept only when no JSON arrives.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cs097beallitas);
            DeviceType = DEVICE_TYPE_CONST.CS097;

            _beallitasPacket = new CS097_BeallitasPacket();

            base.OnCreate(savedInstanceState);

            InitAlCim(GetString(Resource.String.cs097_alCim));


        }

        /// <summary>
        /// Binds the write button held by the base class and every panel and value view. EventInit
        /// and _UpdateView dereference these fields, so this must run before them.
        /// </summary>
        protected override void LayoutInit()
        {
            bnWrite = FindViewById<Button>(Resource.Id.cs097beallitas_bnWrite);

            _llMotionSensePanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llMotionSensePanel);
            _llSaveStatePanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llSaveStatePanel);
            _llPasswordPanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llPasswordPanel);
            _llTurnOffDutyPanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llTurnOffDutyPanel);
            _llTurnOnDutyPanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llTurnOnDutyPanel);
            _llSwitchingTimePanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llSwitchingTimePanel);
            _llRGBColorPanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llRGBColorPanel);
            _llTimerPanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llTimerPanel);
            _llConnectedModulePanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llConnectedModulePanel);
            _llAddressPanel = FindViewById<LinearLayout>(Resource.Id.cs097beallitas_llAddressPanel);
            
            _tvMotionSenseValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvMotionSenseValue);
            _tvPasswordValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvPasswordValue);
            _tvTurnOffDutyValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvTurnOffDutyValue);
            _tvTurnOnDutyValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvTurnOnDutyValue);
            _tvSwitchingTimeValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvSwitchingTimeValue);
            _tvTimerValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvTimerValue);
            _tvConnectedModuleValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvConnectedModuleValue);
            _tvAddressValue = FindViewById<TextView>(Resource.Id.cs097beallitas_tvAddressValue);
            
            _ivRGBColorValue = FindViewById<ImageView>(Resource.Id.cs097beallitas_ivRGBColorValue);
            _ivSaveStateValue = FindViewById<ImageView>(Resource.Id.cs097beallitas_ivSaveStateValue);

            _tvSaveStateOff = FindViewById<TextView>(Resource.Id.cs097beallitas_tvSaveStateOff);
            _tvSaveStateOn = FindViewById<TextView>(Resource.Id.cs097beallitas_tvSaveStateOn);
        }

        protected override void EventInit()
        {
            // The lambda reads _beallitasPacket at click time, so it sends whatever packet the
            // field holds then, including one that Feltolt replaced.
            bnWrite.Click += (object sender, EventArgs e) => { Write(_beallitasPacket.ToBytes()); };
            _llMotionSensePanel.Click += _llMotionSensePanel_Click;
            _llSaveStatePanel.Click += _llSaveStatePanel_Click;
            _llPasswordPanel.Click += _llPasswordPanel_Click;
            _llTurnOffDutyPanel.Click += _llTurnOffDutyPanel_Click;
            _llTurnOnDutyPanel.Click += _llTurnOnDutyPanel_Click;
            _llSwitchingTimePanel.Click += _llSwitchingTimePanel_Click;
            _llRGBColorPanel.Click += _llRGBColorPanel_Click;
            _llTimerPanel.Click += _llTimerPanel_Click;
            _llConnectedModulePanel.Click += _llConnectedModulePanel_Click;
            _llAddressPanel.Click += _llAddressPanel_Click;
        }

        /// <summary>
        /// Replaces the default packet with the one serialised under the "beallitasPacket" extra
        /// and clones it as the backup. With a missing or empty extra the default stays and the
        /// backup remains null. RGB panel visibility and all shown values are then refreshed from
        /// whichever packet is current.
        /// </summary>
        protected override void Feltolt()
        {
            var deviceString = Intent.GetStringExtra("beallitasPacket");
            if (!string.IsNullOrEmpty(deviceString))
            {
                _beallitasPacket = Newtonsoft.Json.JsonConvert.DeserializeObject<CS097_BeallitasPacket>(deviceString);
                _beallitasPacket_backup = _beallitasPacket.Clone() as CS097_BeallitasPacket;
            }

            _ModuleChange();
            _UpdateView();
        }

        /// <summary>
        /// Only the two listed levels change visibility: low hides the address and connected-module
        /// panels, medium shows them, and any other level leaves them as they were.
        /// </summary>
        protected override void SetFromUserLevel()
        {
            switch (userLevel)
            {
                case USER_LEVEL_CONST.LOW_LEVEL:
                    _llAddressPanel.Visibility = ViewStates.Gone;
                    _llConnectedModulePanel.Visibility = ViewStates.Gone;
                    break;
                case USER_LEVEL_CONST.MED_LEVEL:
                    _llAddressPanel.Visibility = ViewStates.Visible;
                    _llConnectedModulePanel.Visibility = ViewStates.Visible;
                    break;
            }
        }

        /// <summary>
        /// Applies an editor's result only when it ended with Result.Ok, so a cancel leaves the
        /// packet and the view untouched. The request code chosen by the panel click decides which
        /// fields are read. Each is read from the same extra key the click sent, with a fallback
        /// value if the key is missing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {

            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case SETTING_TYPE_CONST.MOTION_SENSE:
                        _beallitasPacket.MotionSense = data.GetIntExtra("motionSense", 0x11);
                        break;

                    case SETTING_TYPE_CONST.PASSWORD:
                        // The password travels as a long because intent extras have no unsigned
                        // type. The cast back to uint keeps all 32 bits, so 0xFFFFFFFF
                        // round-trips.
                        _beallitasPacket.Passwd = (uint)data.GetLongExtra("password", 0xFFFFFFFF);

                        _beallitasPacket.Available = data.GetIntExtra("available", 0);

                        // 0xFFFFFFFF, which is also the fallback when no password was returned,
                        // leaves the inherited password field alone; any other value overwrites
                        // it.
                        if (_beallitasPacket.Passwd != 0xFFFFFFFF)
                            password = _beallitasPacket.Passwd;

                        break;

                    case SETTING_TYPE_CONST.TURN_OFF_DUTY:
                        _beallitasPacket.TurnOffDuty = data.GetIntExtra("turnOffDuty", 0);
                        break;

                    case SETTING_TYPE_CONST.TURN_ON_DUTY:
                        _beallitasPacket.TurnOnDuty = data.GetIntExtra("turnOnDuty", 100);
                        break;

                    case SETTING_TYPE_CONST.SWITCHING_TIME:
                        _beallitasPacket.SwitchingTime = data.GetIntExtra("switchingTime", 0);
                        break;

                    case SETTING_TYPE_CONST.RGB_COLOR:
                        // Colour channels are stored one above their byte value, so the fallbacks
                        // 256, 256 and 1 stand for 255, 255 and 0. _UpdateView subtracts the 1
                        // again before drawing.
                        _beallitasPacket.ColorRed = (ushort)data.GetIntExtra("colorRed", 255 + 1);
                        _beallitasPacket.ColorGreen = (ushort)data.GetIntExtra("colorGreen", 255 + 1);
                        _beallitasPacket.ColorBlue = (ushort)data.GetIntExtra("colorBlue", 0 + 1);
                        break;

                    case SETTING_TYPE_CONST.TIMER:
                        _beallitasPacket.Timer = (ushort)data.GetIntExtra("timer", 0);
                        _beallitasPacket.TimerMode = data.GetIntExtra("timerMode", 0);
                        break;

                    case SETTING_TYPE_CONST.CONNECTED_MODULE:
                        _beallitasPacket.ControllerOn = data.GetIntExtra("connectedModule", 0);
                        // Changing the module type at once shows or hides the RGB colour panel.
                        _ModuleChange();
                        break;

                    case SETTING_TYPE_CONST.ADDRESS:
                        _beallitasPacket.Address = data.GetIntExtra("address", 0xFF);
                        break;

                    // These request codes are accepted but change nothing.
                    case SETTING_TYPE_CONST.MIN_DUTY:
                    case SETTING_TYPE_CONST.MAX_DUTY:
                    case SETTING_TYPE_CONST.DIMMING_TIME:
                    case SETTING_TYPE_CONST.TIMER_MODE:
                        break;

                    default:
                        break;
                }

                // Ellenorzesek
                if (_beallitasPacket.TurnOnDuty < _beallitasPacket.TurnOffDuty)
                    _beallitasPacket.TurnOnDuty = _beallitasPacket.TurnOffDuty + 1;

                // The duty check just before this line runs after every accepted result, not only
                // after duty edits. With TurnOffDuty 40 and TurnOnDuty 30, TurnOnDuty becomes 41,
                // so the on-duty value ends above the off-duty one before the redraw.
                _UpdateView();
            }
        }

        /// <summary>
        /// Making the current packet the new backup before redrawing clears all change highlights.
        /// An entry with the same name is replaced, or the first match if several share that name;
        /// otherwise a new entry is appended. The title then shows the new name, and the dialog
        /// reports whether writing the whole device list to JSON succeeded.
        /// </summary>
        protected override void SaveDevice(String saveName)
        {
            _beallitasPacket_backup = _beallitasPacket.Clone() as CS097_BeallitasPacket;
            _UpdateView();

            var saveDevice = new MaterialButton.Devices.DeviceSaveModel(saveName, DeviceType, this.GetType(), _idPacket, _beallitasPacket);

            int i = MainMenuActivity.DeviceList.SavedList.FindIndex(a => a.Name == saveName);
            if (i >= 0)
                MainMenuActivity.DeviceList.SavedList[i] = saveDevice;
            else
                MainMenuActivity.DeviceList.SavedList.Add(saveDevice);

            deviceName = saveName;
            SetAlCimText(FindViewById<Toolbar>(Resource.Id.toolbar), string.Format("{0} - {1}", deviceName, GetString(Resource.String.cs097_alCim)));

            if (MainMenuActivity.DeviceList.WriteToJson())
                new MessageDialog().Show(FragmentManager, GetString(Resource.String.DialogMentesSuccessful));
            else
                new MessageDialog().Show(FragmentManager, GetString(Resource.String.DialogMentesSaveDeviceFailed));
        }

        /// <summary>
        /// ControllerOn 0 hides the RGB colour panel and 1 shows it. Any other value leaves its
        /// visibility unchanged.
        /// </summary>
        private void _ModuleChange()
        {
            switch (_beallitasPacket.ControllerOn)
            {
                case 0: // Motion Sense modul van rakotve
                    _llRGBColorPanel.Visibility = ViewStates.Gone;
                    break;

                case 1: // RGB modul van rakotve
                    _llRGBColorPanel.Visibility = ViewStates.Visible;
                    break;
            }
        }

        /// <summary>
        /// Maps a motion-sense value to a label by range. For example, 0x20 falls in 0x17–0x20 and
        /// gets the second label, while 0x2B–0x34 and 0x35–0x3E both get the same label. Values
        /// below 0x11 or above 0x3E return the literal "NAN".
        /// </summary>
        private string _getProgressText(int progress)
        {
            string ret = "";

            if (progress >= 0x11 && progress <= 0x16)
                ret = GetString(Resource.String.cs097_mozgasErzekeles_erzekenyebb);
            else if (progress >= 0x17 && progress <= 0x20)
                ret = GetString(Resource.String.cs097_mozgasErzekeles_kevesbeErzekeny);
            else if (progress >= 0x21 && progress <= 0x2A)
                ret = GetString(Resource.String.cs097_mozgasErzekeles_legerzekenyebb);
            else if (progress >= 0x2B && progress <= 0x34)
                ret = GetString(Resource.String.cs097_mozgasErzekeles_kozepes);
            else if (progress >= 0x35 && progress <= 0x3E)
                ret = GetString(Resource.String.cs097_mozgasErzekeles_kozepes);
            else
                ret = "NAN";

            return ret;
        }

        /// <summary>
        /// Rewrites every displayed value from the current packet. An address of 0xFF shows a
        /// default text instead of the number. SaveState 1 shows the on icon and any other value
        /// the off icon, and Available 0 shows the default-password text. The connected-module text
        /// changes only for ControllerOn 0 or 1.
        /// </summary>
        private void _UpdateView()
        {
            _tvMotionSenseValue.Text = _getProgressText(_beallitasPacket.MotionSense);
            _tvTurnOffDutyValue.Text = string.Format("{0}%", _beallitasPacket.TurnOffDuty.ToString());
            _tvTurnOnDutyValue.Text = string.Format("{0}%", _beallitasPacket.TurnOnDuty.ToString());
            _tvSwitchingTimeValue.Text = string.Format("{0}", SecondsToTimeString(_beallitasPacket.SwitchingTime));
            _tvTimerValue.Text = string.Format("{0}", SecondsToTimeString(_beallitasPacket.Timer));

            if(_beallitasPacket.Address == 0xFF)
                _tvAddressValue.Text = GetString(Resource.String.cs097_addressDefaultString);
            else
                _tvAddressValue.Text = string.Format("{0}", _beallitasPacket.Address.ToString());

            if (_beallitasPacket.SaveState == 1)
                _ivSaveStateValue.SetImageResource(Resource.Drawable.ic_highlight_on);
            else
                _ivSaveStateValue.SetImageResource(Resource.Drawable.ic_highlight_off);

            if (_beallitasPacket.Available == 0)
                _tvPasswordValue.Text = GetString(Resource.String.cs097_password_default);
            else
                _tvPasswordValue.Text = GetString(Resource.String.cs097_password_changed);
        
            switch (_beallitasPacket.ControllerOn)
            {
                case 0:
                    _tvConnectedModuleValue.Text = GetString(Resource.String.cs097_connectedModule_MotionSense);
                    break;

                case 1:
                    _tvConnectedModuleValue.Text = GetString(Resource.String.cs097_connectedModule_RGB);
                    break;
            }

            // Each stored channel is one above its byte value, so stored 256, 256 and 1 become the
            // colour (255, 255, 0) drawn as the swatch background.
            Color rgbColor = new Color((byte)(_beallitasPacket.ColorRed - 1), (byte)(_beallitasPacket.ColorGreen - 1), (byte)(_beallitasPacket.ColorBlue - 1));
            _ivRGBColorValue.Background = new ColorDrawable(rgbColor);

            // Ellenorzes hotbeallitas es beallitas kozott
            if (_beallitasPacket_backup != null)
            {
                // Each field is coloured by whether it differs from the backup. The timer text
                // counts a change to either Timer or TimerMode, and both save-state labels share
                // one comparison.
                _tvMotionSenseValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.MotionSense != _beallitasPacket_backup.MotionSense));
                _tvSaveStateOff.SetTextColor(ConvertBoolToColor(_beallitasPacket.SaveState != _beallitasPacket_backup.SaveState));
                _tvSaveStateOn.SetTextColor(ConvertBoolToColor(_beallitasPacket.SaveState != _beallitasPacket_backup.SaveState));
                _tvPasswordValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Passwd != _beallitasPacket_backup.Passwd));
                _tvTurnOffDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.TurnOffDuty != _beallitasPacket_backup.TurnOffDuty));
                _tvTurnOnDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.TurnOnDuty != _beallitasPacket_backup.TurnOnDuty));
                _tvSwitchingTimeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.SwitchingTime != _beallitasPacket_backup.SwitchingTime));
                _tvTimerValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Timer != _beallitasPacket_backup.Timer || _beallitasPacket.TimerMode != _beallitasPacket_backup.TimerMode));
                _tvConnectedModuleValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.ControllerOn != _beallitasPacket_backup.ControllerOn));
                _tvAddressValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Address != _beallitasPacket_backup.Address));
            }
        }

        /// <summary>
        /// Sends the current packet's bytes, the same action the write button's lambda performs.
        /// </summary>
        private void BnWrite_Click(object sender, EventArgs e)
        {
            Write(_beallitasPacket.ToBytes());
        }

        /// <summary>
        /// Each panel click sends the current value under the same extra key that OnActivityResult
        /// reads back. It uses a SETTING_TYPE_CONST request code so the result is routed to the
        /// matching case.
        /// </summary>
        private void _llMotionSensePanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(MotionSenseActivity));
            intent.PutExtra("motionSense", _beallitasPacket.MotionSense);
            StartActivityForResult(intent, SETTING_TYPE_CONST.MOTION_SENSE);
        }

        /// <summary>
        /// Serialises the passables to JSON under the "Passables" extra and starts the activity for
        /// a result with the caller's request id.
        /// </summary>
        public void StartIntentForResult(Type activity, APassable passables, int requestId)
        {
            var intent = new Intent(this, activity);
            intent.PutExtra("Passables", passables.ToJson());
            StartActivityForResult(intent, requestId);
        }

        /// <summary>
        /// Toggles SaveState: 0 becomes 1 and any other value becomes 0. _UpdateView sets the icon
        /// again and also recolours the labels against the backup.
        /// </summary>
        private void _llSaveStatePanel_Click(object sender, EventArgs e)
        {
            if (_beallitasPacket.SaveState == 0)
            {
                _beallitasPacket.SaveState = 1;
                _ivSaveStateValue.SetImageResource(Resource.Drawable.ic_highlight_on);
            }
            else
            {
                _beallitasPacket.SaveState = 0;
                _ivSaveStateValue.SetImageResource(Resource.Drawable.ic_highlight_off);
            }
            _UpdateView();
        }

        private void _llPasswordPanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(PasswdActivity));
            intent.PutExtra("password", (long)_beallitasPacket.Passwd);
            intent.PutExtra("available", _beallitasPacket.Available);
            StartActivityForResult(intent, SETTING_TYPE_CONST.PASSWORD);
        }

        private void _llTurnOffDutyPanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(TurnOffDutyActivity));
            intent.PutExtra("turnOffDuty", _beallitasPacket.TurnOffDuty);
            StartActivityForResult(intent, SETTING_TYPE_CONST.TURN_OFF_DUTY);
        }

        private void _llTurnOnDutyPanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(TurnOnDutyActivity));
            intent.PutExtra("turnOnDuty", _beallitasPacket.TurnOnDuty);
            StartActivityForResult(intent, SETTING_TYPE_CONST.TURN_ON_DUTY);
        }

        private void _llSwitchingTimePanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(SwitchingTimeActivity));
            intent.PutExtra("switchingTime", _beallitasPacket.SwitchingTime);
            StartActivityForResult(intent, SETTING_TYPE_CONST.SWITCHING_TIME);
        }

        private void _llRGBColorPanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(RGBColorActivity));
            // Channels are passed in their stored form, one above the byte value, and come back
            // the same way.
            intent.PutExtra("colorRed", (int)_beallitasPacket.ColorRed);
            intent.PutExtra("colorGreen", (int)_beallitasPacket.ColorGreen);
            intent.PutExtra("colorBlue", (int)_beallitasPacket.ColorBlue);
            StartActivityForResult(intent, SETTING_TYPE_CONST.RGB_COLOR);
        }

        private void _llTimerPanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(TimerActivity));
            // Timer is a ushort widened to int here, because it is read back with GetIntExtra and
            // cast to ushort again.
            intent.PutExtra("timer", (int)_beallitasPacket.Timer);
            intent.PutExtra("timerMode", _beallitasPacket.TimerMode);
            StartActivityForResult(intent, SETTING_TYPE_CONST.TIMER);
        }

        private void _llConnectedModulePanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(ConnectedModuleActivity));
            // The editor's choice comes back under the same key and also drives RGB panel
            // visibility through _ModuleChange.
            intent.PutExtra("connectedModule", _beallitasPacket.ControllerOn);
            StartActivityForResult(intent, SETTING_TYPE_CONST.CONNECTED_MODULE);
        }

        private void _llAddressPanel_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(AddressActivity));
            intent.PutExtra("address", _beallitasPacket.Address);
            StartActivityForResult(intent, SETTING_TYPE_CONST.ADDRESS);
        }
    }
}
