/*
 * Lets the user view and edit the settings of a CS084 device, held in one CS084_BeallitasPacket.
 * The packet arrives as JSON in the launching intent, and a clone of it is kept as a baseline, so
 * each value that differs from it is recoloured by _UpdateView. Tapping a row opens a separate
 * editor activity with the current value; OnActivityResult writes the returned value back into the
 * packet, recalculates which rows are visible from the mode and the connected module, and redraws.
 * The edited packet can then be sent to the device as bytes or stored under a name in the shared
 * saved-device list.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MaterialButton.Devices;
using Newtonsoft.Json;
using MaterialButton.Fragments;
using MaterialButton.Activities.Settings;

namespace MaterialButton.Activities.Devices
{
    /// <summary>
    /// Settings screen for the CS084; it fills in the device type and the toolbar title itself.
    /// </summary>
    [Activity(Label = "")]
    public class CS084BeallitasActivity : ADeviceActivity
    {
        #region Vezérlők

        /// <summary>
        /// Clickable rows, one for each setting; each click handler opens the editor activity for
        /// that setting.
        /// </summary>
        private LinearLayout _llModePanel;
        private LinearLayout _llTouchSensePanel;
        private LinearLayout _llTurnOffDutyPanel;
        private LinearLayout _llDimmingMinDutyPanel;
        private LinearLayout _llDimmingMaxDutyPanel;
        private LinearLayout _llDimmingTimePanel;
        private LinearLayout _llSwitchingTimePanel;
        private LinearLayout _llAddressPanel;
        private LinearLayout _llTimerPanel;
        private LinearLayout _llSaveStatePanel;
        private LinearLayout _llPasswordPanel;
        private LinearLayout _llConnectedModulePanel;

        /// <summary>
        /// Value labels, rewritten by _UpdateView from the packet and recoloured when they differ
        /// from the baseline.
        /// </summary>
        private TextView _tvModeValue;
        private TextView _tvTouchSenseValue;
        private TextView _tvTurnOffDutyValue;
        private TextView _tvDimmingMinDutyValue;
        private TextView _tvDimmingMaxDutyValue;
        private TextView _tvDimmingTimeValue;
        private TextView _tvSwitchingTimeValue;
        private TextView _tvAddressValue;
        private TextView _tvTimerValue;
        private TextView _tvPasswordValue;
        private TextView _tvConnectedModuleValue;

        /// <summary>
        /// Captions for the min/max duty rows; _ModuleChange swaps their text between relay and
        /// dimmer wording.
        /// </summary>
        private TextView _tvDimmingMinDutyText;
        private TextView _tvDimmingMaxDutyText;

        /// <summary>
        /// Both save-state captions are coloured together, because a single toggle image shows the
        /// value.
        /// </summary>
        private TextView _tvSaveStateOff;
        private TextView _tvSaveStateOn;
        private ImageView _ivSaveStateValue;

        #endregion

        /// <summary>
        /// Working copy that all edits change, and the source of the bytes written to the device
        /// and of the saved model.
        /// </summary>
        private CS084_BeallitasPacket _beallitasPacket;
        /// <summary>
        /// Baseline for change highlighting; it stays null until a packet is loaded from the intent
        /// or the device is saved, and while null no value is recoloured.
        /// </summary>
        private CS084_BeallitasPacket _beallitasPacket_backup;

        /// <summary>
        /// The layout, DeviceType and a default packet are set before base.OnCreate runs, so
        /// anything the base does during creation already sees them. Feltolt relies on this default
        /// packet being non-null when no JSON extra is given.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cs084_beallitas_layout);
            DeviceType = DEVICE_TYPE_CONST.CS084;
            _beallitasPacket = new CS084_BeallitasPacket();
            base.OnCreate(savedInstanceState);
            InitAlCim(GetString(Resource.String.cs084_beallitas));
        }

        #region Initok

        /// <summary>
        /// Looks up the write button and every row, label and image by resource id; EventInit and
        /// the update methods use these fields without null checks, so the layout must contain all
        /// the ids.
        /// </summary>
        protected override void LayoutInit()
        {
            bnWrite = FindViewById<Button>(Resource.Id.writebutton);

            _llModePanel = FindViewById<LinearLayout>(Resource.Id.modePanel);
            _llTouchSensePanel = FindViewById<LinearLayout>(Resource.Id.touchSensePanel);
            _llTurnOffDutyPanel = FindViewById<LinearLayout>(Resource.Id.turnOffDutyPanel);
            _llDimmingMinDutyPanel = FindViewById<LinearLayout>(Resource.Id.dimmingMinDutyPanel);
            _llDimmingMaxDutyPanel = FindViewById<LinearLayout>(Resource.Id.dimmingMaxDutyPanel);
            _llDimmingTimePanel = FindViewById<LinearLayout>(Resource.Id.dimmingTimePanel);
            _llSwitchingTimePanel = FindViewById<LinearLayout>(Resource.Id.switchingTimePanel);
            _llAddressPanel = FindViewById<LinearLayout>(Resource.Id.addressPanel);
            _llTimerPanel = FindViewById<LinearLayout>(Resource.Id.timerPanel);
            _llSaveStatePanel = FindViewById<LinearLayout>(Resource.Id.saveStatePanel);
            _llPasswordPanel = FindViewById<LinearLayout>(Resource.Id.passwordPanel);
            _llConnectedModulePanel = FindViewById<LinearLayout>(Resource.Id.connectedModulePanel);

            _tvModeValue = FindViewById<TextView>(Resource.Id.modeValue);
            _tvTouchSenseValue = FindViewById<TextView>(Resource.Id.touch_sense_value);
            _tvTurnOffDutyValue = FindViewById<TextView>(Resource.Id.turn_off_duty_value);
            _tvDimmingMinDutyValue = FindViewById<TextView>(Resource.Id.dimming_min_duty_value);
            _tvDimmingMaxDutyValue = FindViewById<TextView>(Resource.Id.dimming_max_duty_value);
            _tvDimmingTimeValue = FindViewById<TextView>(Resource.Id.dimming_time_value);
            _tvSwitchingTimeValue = FindViewById<TextView>(Resource.Id.switching_time_value);
            _tvAddressValue = FindViewById<TextView>(Resource.Id.addressValue);
            _tvTimerValue = FindViewById<TextView>(Resource.Id.timerValue);
            _tvPasswordValue = FindViewById<TextView>(Resource.Id.passwordValue);
            _tvConnectedModuleValue = FindViewById<TextView>(Resource.Id.connectedModuleValue);

            _ivSaveStateValue = FindViewById<ImageView>(Resource.Id.imageViewSaveState);

            _tvDimmingMinDutyText = FindViewById<TextView>(Resource.Id.dimmingMinDutyText);
            _tvDimmingMaxDutyText = FindViewById<TextView>(Resource.Id.dimmingMaxDutyText);

            _tvSaveStateOff = FindViewById<TextView>(Resource.Id.saveStateOffText);
            _tvSaveStateOn = FindViewById<TextView>(Resource.Id.saveStateOnText);
        }

        /// <summary>
        /// Attaches one handler to the write button and one to each row; the save-state row toggles
        /// in place, and the other rows open editor activities.
        /// </summary>
        protected override void EventInit()
        {
            bnWrite.Click += BnWrite_Click;
            _llModePanel.Click += _llModePanel_Click;
            _llTouchSensePanel.Click += _llTouchSensePanel_Click;
            _llTurnOffDutyPanel.Click += _llTurnOffDutyPanel_Click;
            _llDimmingMinDutyPanel.Click += _llDimmingMinDutyPanel_Click;
            _llDimmingMaxDutyPanel.Click += _llDimmingMaxDutyPanel_Click;
            _llDimmingTimePanel.Click += _llDimmingTimePanel_Click;
            _llSwitchingTimePanel.Click += _llSwitchingTimePanel_Click;
            _llAddressPanel.Click += _llAddressPanel_Click;
            _llTimerPanel.Click += _llTimerPanel_Click;
            _llSaveStatePanel.Click += _llSaveStatePanel_Click;
            _llPasswordPanel.Click += _llPasswordPanel_Click;
            _llConnectedModulePanel.Click += _llConnectedModulePanel_Click;
        }

        /// <summary>
        /// Loads the packet from the "beallitasPacket" extra and clones it as the baseline. With a
        /// missing or empty extra the default packet from OnCreate stays, and the baseline stays
        /// null.
        /// </summary>
        protected override void Feltolt()
        {
            string json = Intent.GetStringExtra("beallitasPacket");

            if (!string.IsNullOrEmpty(json))
            {
                _beallitasPacket =
                    JsonConvert.DeserializeObject<CS084_BeallitasPacket>(json);
                _beallitasPacket_backup = _beallitasPacket.Clone() as CS084_BeallitasPacket;
            }

            // _ModeValtozas also calls _ModuleChange at its end, so the module rule wins in the
            // end; the explicit _ModuleChange first only sets the captions early.
            _ModuleChange();
            _ModeValtozas();
            _UpdateView();
        }

        /// <summary>
        /// Only the address and connected-module rows depend on the level: low level hides them,
        /// medium level shows them, and any other level leaves their visibility as it is.
        /// </summary>
        protected override void SetFromUserLevel()
        {
            switch (userLevel)
            {
                case USER_LEVEL_CONST.LOW_LEVEL: // user
                    _llAddressPanel.Visibility = ViewStates.Gone;
                    _llConnectedModulePanel.Visibility = ViewStates.Gone;
                    break;
                case USER_LEVEL_CONST.MED_LEVEL: // admin
                    _llAddressPanel.Visibility = ViewStates.Visible;
                    _llConnectedModulePanel.Visibility = ViewStates.Visible;
                    break;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Handles results from the editor activities; the request code chosen in each click
        /// handler selects the field. Results other than Ok change nothing, and each read gives its
        /// own default when the extra is missing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    // A mode change must recompute row visibility, since it decides which duty and
                    // timing rows apply.
                    case SETTING_TYPE_CONST.OPERATING_MODE:
                        _beallitasPacket.Mode = data.GetIntExtra("operatingMode", 0);
                        _ModeValtozas();
                        break;
                    // When the extra is missing the default of 5 is used; _getProgressText shows
                    // it as "ultralow".
                    case SETTING_TYPE_CONST.TOUCH_SENSE:
                        _beallitasPacket.TouchSense = data.GetIntExtra("touchSense", 5);
                        break;
                    // Keeps the turn-off duty below the minimum dimming duty by pushing the
                    // minimum up; for example, turn-off 20 with min 15 gives min 21, while
                    // turn-off 10 with min 15 leaves min at 15.
                    case SETTING_TYPE_CONST.TURN_OFF_DUTY:
                        _beallitasPacket.TurnOffDuty = data.GetIntExtra("turnOffDuty", 0);
                        if (_beallitasPacket.TurnOffDuty >= _beallitasPacket.DimmingMinDuty)
                        {
                            _beallitasPacket.DimmingMinDuty = _beallitasPacket.TurnOffDuty + 1;
                        }

                        break;
                    // The fallback is one above the turn-off duty, the same floor that the
                    // TURN_OFF_DUTY branch enforces.
                    case SETTING_TYPE_CONST.MIN_DUTY:
                        _beallitasPacket.DimmingMinDuty = data.GetIntExtra("minDuty", _beallitasPacket.TurnOffDuty + 1);
                        break;
                    case SETTING_TYPE_CONST.MAX_DUTY:
                        _beallitasPacket.DimmingMaxDuty = data.GetIntExtra("maxDuty", 100);
                        break;
                    case SETTING_TYPE_CONST.DIMMING_TIME:
                        _beallitasPacket.DimmingTime = data.GetIntExtra("dimmingTime", 5);
                        break;
                    case SETTING_TYPE_CONST.SWITCHING_TIME:
                        _beallitasPacket.SwitchingTime = data.GetIntExtra("switchingTime", 0);
                        break;
                    // 255 is the default here and is shown by _UpdateView as the broadcast
                    // address.
                    case SETTING_TYPE_CONST.ADDRESS:
                        _beallitasPacket.Address = data.GetIntExtra("address", 255);
                        break;
                    // The password travels as a long, because the unsigned value is widened for
                    // the intent, and is cast back to uint. uint.MaxValue is the fallback, and
                    // only a different value is copied into the inherited password field; for
                    // example, 1234 updates it, while a missing extra leaves it as it was.
                    case SETTING_TYPE_CONST.PASSWORD:
                        _beallitasPacket.Passwd = (uint)data.GetLongExtra("password", uint.MaxValue);
                        _beallitasPacket.Available = data.GetIntExtra("available", 0);
                        if (_beallitasPacket.Passwd != uint.MaxValue)
                        {
                            password = _beallitasPacket.Passwd;
                        }
                        break;
                    case SETTING_TYPE_CONST.TIMER:
                        _beallitasPacket.Timer = data.GetIntExtra("timer", 0);
                        break;
                    // The connected module changes the duty captions and may hide the turn-off and
                    // switching rows, so visibility is recomputed.
                    case SETTING_TYPE_CONST.CONNECTED_MODULE:
                        _beallitasPacket.ControllerOn = data.GetIntExtra("connectedModule", 0);
                        _ModuleChange();
                        break;
                }

                // Runs once for every Ok result, including request codes that match no case.
                _UpdateView();
            }
        }

        /// <summary>
        /// The baseline is refreshed before redrawing so all highlights clear, since the saved
        /// state now counts as unchanged. An existing entry with the same name is replaced and
        /// otherwise the entry is appended; the title is updated, and the whole list is written to
        /// JSON with a success or error message.
        /// </summary>
        protected override void SaveDevice(string saveName)
        {
            _beallitasPacket_backup = _beallitasPacket.Clone() as CS084_BeallitasPacket;
            _UpdateView();
            var deviceSave = new DeviceSaveModel(saveName, DeviceType, GetType(), _idPacket, _beallitasPacket);
            // Names are matched exactly, so saving under an existing name overwrites that entry.
            var index = MainMenuActivity.DeviceList.SavedList.FindIndex(a => a.Name == saveName);
            if (index >= 0)
                MainMenuActivity.DeviceList.SavedList[index] = deviceSave;
            else
                MainMenuActivity.DeviceList.SavedList.Add(deviceSave);
            deviceName = saveName; SetAlCimText(FindViewById<Toolbar>(Resource.Id.toolbar), $"{deviceName} - {GetString(Resource.String.cs084_beallitas)}");
            if (MainMenuActivity.DeviceList.WriteToJson())
            {
                new MessageDialog().Show(FragmentManager, GetString(Resource.String.saveSuccess));
            }
            else
                new MessageDialog().Show(FragmentManager, GetString(Resource.String.saveError));
        }
        #endregion

        #region Segédfüggvények

        /// <summary>
        /// Sets the duty captions and, for the relay, shows the turn-off and switching rows only in
        /// mode 2; in other modes it leaves their visibility as _ModeValtozas set it. The dimmer
        /// always hides both rows. ControllerOn values other than 0 and 1 change nothing.
        /// </summary>
        private void _ModuleChange()
        {
            switch (_beallitasPacket.ControllerOn)
            {
                case 0: // Relé
                    _tvDimmingMinDutyText.Text = GetString(Resource.String.dimming_min_duty_text_relay);
                    _tvDimmingMaxDutyText.Text = GetString(Resource.String.dimming_max_duty_text_relay);
                    if (_beallitasPacket.Mode == 2)
                    {
                        _llSwitchingTimePanel.Visibility = ViewStates.Visible;
                        _llTurnOffDutyPanel.Visibility = ViewStates.Visible;
                    }

                    break;
                case 1: // Dimmer
                    _tvDimmingMinDutyText.Text = GetString(Resource.String.dimming_min_duty_text);
                    _tvDimmingMaxDutyText.Text = GetString(Resource.String.dimming_max_duty_text);
                    _llSwitchingTimePanel.Visibility = ViewStates.Gone;
                    _llTurnOffDutyPanel.Visibility = ViewStates.Gone;
                    break;
            }
        }

        /// <summary>
        /// Modes 0 and 1 hide all five dimming and timing rows, and mode 2 shows them all; any
        /// other value leaves them as they are. It then calls _ModuleChange, so with a dimmer in
        /// mode 2 the turn-off and switching rows end up hidden again.
        /// </summary>
        private void _ModeValtozas()
        {
            switch (_beallitasPacket.Mode)
            {
                case 0:
                    _llTurnOffDutyPanel.Visibility = ViewStates.Gone;
                    _llSwitchingTimePanel.Visibility = ViewStates.Gone;
                    _llDimmingMinDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingMaxDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingTimePanel.Visibility = ViewStates.Gone;
                    break;
                case 1:
                    _llTurnOffDutyPanel.Visibility = ViewStates.Gone;
                    _llSwitchingTimePanel.Visibility = ViewStates.Gone;
                    _llDimmingMinDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingMaxDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingTimePanel.Visibility = ViewStates.Gone;
                    break;
                case 2:
                    _llTurnOffDutyPanel.Visibility = ViewStates.Visible;
                    _llSwitchingTimePanel.Visibility = ViewStates.Visible;
                    _llDimmingMinDutyPanel.Visibility = ViewStates.Visible;
                    _llDimmingMaxDutyPanel.Visibility = ViewStates.Visible;
                    _llDimmingTimePanel.Visibility = ViewStates.Visible;
                    break;
            }

            _ModuleChange();
        }

        /// <summary>
        /// Maps a touch-sense value to a word: 2–7 gives ultralow, 8–15 low, 16–31 medium and 32–64
        /// high; anything else, such as 0, 1 or 65, gives an empty label. For example, 10 falls in
        /// 8–11 and shows "low". Neighbouring arms give the same string, so the split into pairs
        /// does not change the output.
        /// </summary>
        private string _getProgressText(int progress)
        {
            string s;
            switch (progress)
            {
                case int n when n >= 2 && n <= 3:
                    s = GetString(Resource.String.ultralow);
                    break;
                case int n when n >= 4 && n <= 7:
                    s = GetString(Resource.String.ultralow);
                    break;
                case int n when n >= 8 && n <= 11:
                    s = GetString(Resource.String.low);
                    break;
                case int n when n >= 12 && n <= 15:
                    s = GetString(Resource.String.low);
                    break;
                case int n when n >= 16 && n <= 23:
                    s = GetString(Resource.String.medium);
                    break;
                case int n when n >= 24 && n <= 31:
                    s = GetString(Resource.String.medium);
                    break;
                case int n when n >= 32 && n <= 47:
                    s = GetString(Resource.String.high);
                    break;
                case int n when n >= 48 && n <= 64:
                    s = GetString(Resource.String.high);
                    break;
                default:
                    s = "";
                    break;
            }

            return s;
        }

        /// <summary>
        /// Redraws every label from the working packet; it does not change visibility. Mode and
        /// ControllerOn values outside the known cases leave their label text as it was.
        /// </summary>
        private void _UpdateView()
        {
            _tvTouchSenseValue.Text = _getProgressText(_beallitasPacket.TouchSense);

            // Duty values are shown as whole percentages, for example 45 as "45%".
            _tvTurnOffDutyValue.Text = $"{_beallitasPacket.TurnOffDuty.ToString()}%";
            _tvDimmingMinDutyValue.Text = $"{_beallitasPacket.DimmingMinDuty.ToString()}%";
            _tvDimmingMaxDutyValue.Text = $"{_beallitasPacket.DimmingMaxDuty.ToString()}%";

            _tvDimmingTimeValue.Text = $"{_beallitasPacket.DimmingTime.ToString()} {GetString(Resource.String.masodperc)}";
            // Both times are stored as seconds and formatted by the inherited SecondsToTimeString.
            _tvSwitchingTimeValue.Text = $"{SecondsToTimeString(_beallitasPacket.SwitchingTime)}";
            _tvTimerValue.Text = $"{SecondsToTimeString(_beallitasPacket.Timer)}";
            // Address 255 is shown with the broadcast text instead of the number.
            if (_beallitasPacket.Address == 255)
                _tvAddressValue.Text = GetString(Resource.String.address_broadcast);
            else
                _tvAddressValue.Text = $"{_beallitasPacket.Address.ToString()}";

            switch (_beallitasPacket.Mode)
            {
                case 0:
                    _tvModeValue.Text = GetString(Resource.String.operating_mode_manual);
                    break;
                case 1:
                    _tvModeValue.Text = GetString(Resource.String.operating_mode_auto);
                    break;
                case 2:
                    _tvModeValue.Text = GetString(Resource.String.operating_mode_touch);
                    break;
            }

            switch (_beallitasPacket.ControllerOn)
            {
                case 0:
                    _tvConnectedModuleValue.Text = GetString(Resource.String.modulerele);
                    break;
                case 1:
                    _tvConnectedModuleValue.Text = GetString(Resource.String.moduldimmer);
                    break;
            }

            // Only SaveState 1 shows the "on" image, and every other value shows "off".
            if (_beallitasPacket.SaveState == 1)
                _ivSaveStateValue.SetImageResource(Resource.Drawable.toggle_button_on);
            else
                _ivSaveStateValue.SetImageResource(Resource.Drawable.toggle_button_off);

            // Only the Available flag is shown, as yes or no; the password value itself is never
            // displayed.
            if (_beallitasPacket.Available == 0)
                _tvPasswordValue.Text = GetString(Resource.String.password_no);
            else
                _tvPasswordValue.Text = GetString(Resource.String.password_yes);

            // Each label's colour is chosen by whether its field differs from the baseline; with
            // no baseline the colours are not touched.
            if (_beallitasPacket_backup != null)
            {
                _tvModeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Mode != _beallitasPacket_backup.Mode));

                _tvAddressValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Address != _beallitasPacket_backup.Address));

                _tvTouchSenseValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.TouchSense != _beallitasPacket_backup.TouchSense));

                // The password row is marked by a change of Passwd, not by a change of the
                // Available flag that it displays.
                _tvPasswordValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Passwd != _beallitasPacket_backup.Passwd));

                _tvTimerValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Timer != _beallitasPacket_backup.Timer));

                _tvDimmingMinDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.DimmingMinDuty != _beallitasPacket_backup.DimmingMinDuty));

                _tvDimmingMaxDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.DimmingMaxDuty != _beallitasPacket_backup.DimmingMaxDuty));

                _tvDimmingTimeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.DimmingTime != _beallitasPacket_backup.DimmingTime));

                _tvTurnOffDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.TurnOffDuty != _beallitasPacket_backup.TurnOffDuty));

                _tvSwitchingTimeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.SwitchingTime != _beallitasPacket_backup.SwitchingTime));

                _tvConnectedModuleValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.ControllerOn != _beallitasPacket_backup.ControllerOn));

                _tvSaveStateOff.SetTextColor(ConvertBoolToColor(_beallitasPacket.SaveState != _beallitasPacket_backup.SaveState));
                _tvSaveStateOn.SetTextColor(ConvertBoolToColor(_beallitasPacket.SaveState != _beallitasPacket_backup.SaveState));
            }
        }

        #endregion

        #region Controll Eventok

        /// <summary>
        /// Sends the serialized working packet via the inherited Write; the baseline is not updated
        /// here, so highlights remain after writing.
        /// </summary>
        private void BnWrite_Click(object sender, System.EventArgs e)
        {
            Write(_beallitasPacket.ToBytes());
        }

        /// <summary>
        /// Every editor below follows the same pattern: it passes the current value under the same
        /// extra key that OnActivityResult reads back, and uses a SETTING_TYPE_CONST request code
        /// to pick the branch.
        /// </summary>
        private void _llModePanel_Click(object sender, System.EventArgs e)
        {
            Intent modeActivity = new Intent(this, typeof(ModeActivity));
            modeActivity.PutExtra("operatingMode", _beallitasPacket.Mode);
            StartActivityForResult(modeActivity, SETTING_TYPE_CONST.OPERATING_MODE);
        }

        private void _llTouchSensePanel_Click(object sender, System.EventArgs e)
        {
            Intent touchActivity = new Intent(this, typeof(TouchSenseActivity2));
            touchActivity.PutExtra("touchSense", _beallitasPacket.TouchSense);
            StartActivityForResult(touchActivity, SETTING_TYPE_CONST.TOUCH_SENSE);
        }

        private void _llTurnOffDutyPanel_Click(object sender, System.EventArgs e)
        {
            Intent turnOffDutyActivity = new Intent(this, typeof(TurnOffDutyActivity));
            turnOffDutyActivity.PutExtra("turnOffDuty", _beallitasPacket.TurnOffDuty);
            StartActivityForResult(turnOffDutyActivity, SETTING_TYPE_CONST.TURN_OFF_DUTY);
        }

        private void _llDimmingMinDutyPanel_Click(object sender, System.EventArgs e)
        {
            Intent dimmingMinDutyActivity = new Intent(this, typeof(DimmingMinDutyActivity));
            dimmingMinDutyActivity.PutExtra("minDuty", _beallitasPacket.DimmingMinDuty);
            StartActivityForResult(dimmingMinDutyActivity, SETTING_TYPE_CONST.MIN_DUTY);
        }

        private void _llDimmingMaxDutyPanel_Click(object sender, System.EventArgs e)
        {
            Intent dimmingMaxDutyActivity = new Intent(this, typeof(DimmingMaxDutyActivity));
            dimmingMaxDutyActivity.PutExtra("maxDuty", _beallitasPacket.DimmingMaxDuty);
            StartActivityForResult(dimmingMaxDutyActivity, SETTING_TYPE_CONST.MAX_DUTY);
        }

        private void _llDimmingTimePanel_Click(object sender, System.EventArgs e)
        {
            Intent dimmingTimeActivity = new Intent(this, typeof(DimmingTimeActivity));
            dimmingTimeActivity.PutExtra("dimmingTime", _beallitasPacket.DimmingTime);
            StartActivityForResult(dimmingTimeActivity, SETTING_TYPE_CONST.DIMMING_TIME);
        }

        private void _llSwitchingTimePanel_Click(object sender, System.EventArgs e)
        {
            Intent switchingTimeActivity = new Intent(this, typeof(SwitchingTimeActivity));
            switchingTimeActivity.PutExtra("switchingTime", _beallitasPacket.SwitchingTime);
            StartActivityForResult(switchingTimeActivity, SETTING_TYPE_CONST.SWITCHING_TIME);
        }

        private void _llAddressPanel_Click(object sender, System.EventArgs e)
        {
            Intent addressActivity = new Intent(this, typeof(AddressActivity));
            addressActivity.PutExtra("address", _beallitasPacket.Address);
            StartActivityForResult(addressActivity, SETTING_TYPE_CONST.ADDRESS);
        }

        /// <summary>
        /// The password is widened to long for the intent, and the Available flag is sent with it,
        /// because the result returns both.
        /// </summary>
        private void _llPasswordPanel_Click(object sender, System.EventArgs e)
        {
            Intent passwdActivity = new Intent(this, typeof(PasswdActivity));
            passwdActivity.PutExtra("password", (long)_beallitasPacket.Passwd);
            passwdActivity.PutExtra("available", _beallitasPacket.Available);
            StartActivityForResult(passwdActivity, SETTING_TYPE_CONST.PASSWORD);
        }

        private void _llTimerPanel_Click(object sender, System.EventArgs e)
        {
            Intent timerActivity = new Intent(this, typeof(TimerActivity));
            timerActivity.PutExtra("timer", _beallitasPacket.Timer);
            StartActivityForResult(timerActivity, SETTING_TYPE_CONST.TIMER);
        }

        private void _llConnectedModulePanel_Click(object sender, System.EventArgs e)
        {
            Intent connectedModuleActivity = new Intent(this, typeof(ConnectedModuleActivity));
            connectedModuleActivity.PutExtra("connectedModule", _beallitasPacket.ControllerOn);
            StartActivityForResult(connectedModuleActivity, SETTING_TYPE_CONST.CONNECTED_MODULE);
        }

        /// <summary>
        /// Toggles in place without an editor: 0 becomes 1, and any other value becomes 0.
        /// _UpdateView then sets the image again and recolours both captions against the baseline.
        /// </summary>
        private void _llSaveStatePanel_Click(object sender, System.EventArgs e)
        {
            if (_beallitasPacket.SaveState == 0)
            {
                _beallitasPacket.SaveState = 1;
                _ivSaveStateValue.SetImageResource(Resource.Drawable.toggle_button_on);
            }
            else
            {
                _beallitasPacket.SaveState = 0;
                _ivSaveStateValue.SetImageResource(Resource.Drawable.toggle_button_off);
            }
            _UpdateView();
        }

        #endregion
    }
}
