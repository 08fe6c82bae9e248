/*
 * Edits the settings of a CS085 device with two numbered buttons. Values are held in a
 * CS085_BeallitasPacket whose per-button arrays are indexed by the selected button. Feltolt loads
 * the packet from JSON passed in the intent and clones it as a baseline. Each settings panel opens
 * a child activity with the current value, and OnActivityResult stores the returned value at the
 * selected index. _UpdateView then redraws every value, reapplies panel visibility through
 * _GombValtozas, _ModeValtozas and _ModuleChange, and colors values that differ from the baseline.
 * The write button hands the packet bytes to Write, and SaveDevice stores the packet under a name.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using MaterialButton.Activities.Settings;
using MaterialButton.Devices.Common;
using MaterialButton.Fragments;
using Newtonsoft.Json;
using System;
using MaterialButton.Devices;

namespace MaterialButton.Activities.Devices
{
    /// <summary>
    /// The screen state rests on three fields. _beallitasPacket holds the edits,
    /// _beallitasPacket_backup holds the values last loaded or saved, and _gombSorszam (0 or 1)
    /// picks which slot of each per-button array every panel shows and edits. TouchSense, Passwd,
    /// Available and SaveState are plain packet fields, so they are shared by both buttons.
    /// </summary>
    [Activity(Label = "")]
    public class CS085BeallitasActivity : ADeviceActivity
    {
        #region Class Properties
        // A címben szerpelő szám gombokat azonosítja. Tárolja, hogy éppen melyik gomb módosítása a cél.
        private int _gombSorszam;

        // Gombok
        // gombnumber0
        private Button _bnButtonNumber0;
        // gombnumber1
        private Button _bnButtonNumber1;

        // Feltöltés képernyő
        //----------------------------
        // Üzemmód
        private LinearLayout _llModePanel;
        // Érintésérzet
        private LinearLayout _llTouchSensePanel;
        // Kikapcsolási PWM
        private LinearLayout _llTurnOffDutyPanel;
        // Minimális fényerő
        private LinearLayout _llDimmingMinDutyPanel;
        // Maximális fényerő
        private LinearLayout _llDimmingMaxDutyPanel;
        // Tompítási idő
        private LinearLayout _llDimmingTimePanel;
        // Kapcsolási idő
        private LinearLayout _llSwitchingTimePanel;
        // Modul címe
        private LinearLayout _llAddressPanel;
        // Időzítő
        private LinearLayout _llTimerPanel;
        // Állapot memória
        private LinearLayout _llSaveStatePanel;
        // Eszközhöz tartozó jelszó
        private LinearLayout _llPasswordPanel;
        // Hozzá szerkesztett modul
        private LinearLayout _llConnectedModulePanel;

        // Üzemmód érték
        private TextView _tvModeValue;
        // Érintésérzet érték
        private TextView _tvTouchSenseValue;
        // Kikapcsolási PWM érték
        private TextView _tvTurnOffDutyValue;
        // Minimális fényerő érték
        private TextView _tvDimmingMinDutyValue;
        // Maximális fényerő érték
        private TextView _tvDimmingMaxDutyValue;
        // Tompítási idő érték
        private TextView _tvDimmingTimeValue;
        // Kapcsolási idő érték
        private TextView _tvSwitchingTimeValue;
        // Modul címe érték
        private TextView _tvAddressValue;
        // Időzítő érték
        private TextView _tvTimerValue;
        // Eszközhöz tartozó jelszó érték
        private TextView _tvPasswordValue;
        // Hozzá szerkesztett modul érték
        private TextView _tvConnectedModuleValue;

        // Minimális fényerő szöveg
        private TextView _tvDimmingMinDutyText;
        // Maximális fényerő szöveg
        private TextView _tvDimmingMaxDutyText;

        // Állapot memória érték
        private ImageView _ivSaveStateValue;
        // Kikapcsolt állapot szöveg
        private TextView _tvSaveStateOff;
        // Bekapcsolt állapot szöveg
        private TextView _tvSaveStateOn;
        
        // Eszköz beállítások packetje
        private CS085_BeallitasPacket _beallitasPacket;
        // Eszköz beállítások packetjének bacukpja.
        private CS085_BeallitasPacket _beallitasPacket_backup;
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout and the device type are set before base.OnCreate, so they are already in
            // place when it runs.
            SetContentView(Resource.Layout.CS085_beallitasActivity);

            // Alapból tároljuk a eszköz típusát.
            DeviceType = DEVICE_TYPE_CONST.CS085;

            // A default packet is created so the screen has values even when Feltolt finds no JSON
            // in the intent. In that case no backup exists, and no value gets the change color.
            _beallitasPacket = new CS085_BeallitasPacket();
            
            base.OnCreate(savedInstanceState);

            // Eszköz név kiírása
            InitAlCim(GetString(Resource.String.device_setting));
        }

        protected override void LayoutInit()
        {
            // EventInit subscribes to every view found here, so these lookups have to be done
            // before it runs.
            bnWrite = FindViewById<Button>(Resource.Id.parameterizationActivityButtonWrite);

            // gombok inicializálása
            _bnButtonNumber0 = FindViewById<Button>(Resource.Id.CS0xBeallitasActivity_ButtonNumber0);
            _bnButtonNumber1 = FindViewById<Button>(Resource.Id.CS0xBeallitasActivity_ButtonNumber1);

            // panelok inicializálása
            _llModePanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_ModePanel);
            _llTouchSensePanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_TouchSensePanel);
            _llTurnOffDutyPanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_TurnOffDutyPanel);
            _llDimmingMinDutyPanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_DimmingMinDutyPanel);
            _llDimmingMaxDutyPanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_DimmingMaxDutyPanel);
            _llDimmingTimePanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_DimmingTimePanel);
            _llSwitchingTimePanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_SwitchingTimePanel);
            _llAddressPanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_AddressPanel);
            _llTimerPanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_TimerPanel);
            _llSaveStatePanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_SaveStatePanel);
            _llPasswordPanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_PasswordPanel);
            _llConnectedModulePanel = FindViewById<LinearLayout>(Resource.Id.CS085_beallitasActivity_ConnectedModulePanel);

            // TextViewk inicializálása
            _tvModeValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_ModeValue);
            _tvTouchSenseValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_TouchSenseValue);
            _tvTurnOffDutyValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_TurnOffDutyValue);
            _tvDimmingMinDutyValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_DimmingMinDutyValue);
            _tvDimmingMaxDutyValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_DimmingMaxDutyValue);
            _tvDimmingTimeValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_DimmingTimeValue);
            _tvSwitchingTimeValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_SwitchingTimeValue);
            _tvAddressValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_AddressValue);
            _tvTimerValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_TimerValue);
            _tvPasswordValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_PasswordValue);
            _tvConnectedModuleValue = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_ConnectedModuleValue);

            // The save-state value is an image switch rather than text; its drawable is swapped
            // between switch_on and switch_off.
            _ivSaveStateValue = FindViewById<ImageView>(Resource.Id.CS085_beallitasActivity_SaveState_ImageView);
           
            _tvDimmingMinDutyText = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_DimmingMinDutyText);
            _tvDimmingMaxDutyText = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_DimmingMaxDutyText);
            _tvSaveStateOff = FindViewById<TextView>(Resource.Id.CS085_beallitasActivity_SaveState_Off);
            _tvSaveStateOn = FindViewById<TextView>(Resource.Id.CS0xBeallitasActivity_SaveState_On);
        }

        /// <summary>
        /// Each handler reads _gombSorszam only when clicked, so it always edits the button
        /// selected at that moment.
        /// </summary>
        protected override void EventInit()
        {
            bnWrite.Click += BnWrite_Click;

            // Gombok
            _bnButtonNumber0.Click += BnButtonNumber0_Click;
            _bnButtonNumber1.Click += BnButtonNumber1_Click;

            // Panelok
            _llModePanel.Click += _llModePanel_Click;
            _llTouchSensePanel.Click += _llTouchSensePanel_Click;
            _llTurnOffDutyPanel.Click += _llTurnOffDutyPanel_Click;
            _llDimmingMinDutyPanel.Click += _llDimmingMinDutyPanel_Click;
            _llDimmingMaxDutyPanel.Click += _llDimmingMaxDutyPanel_Click;
            _llDimmingTimePanel.Click += _llDimmingTimePanel_Click;
            _llSwitchingTimePanel.Click += _llSwitchingTimePanel_Click;
            _llAddressPanel.Click += _llAddressPanel_Click;
            _llTimerPanel.Click += _llTimerPanel_Click;
            // The save-state panel is the only one that edits in place. Every other panel opens a
            // child activity and waits for its result.
            _llSaveStatePanel.Click += _llSaveStatePanel_Click;
            _llPasswordPanel.Click += _llPasswordPanel_Click;
            _llConnectedModulePanel.Click += _llConnectedModulePanel_Click;
        }

        protected override void SetFromUserLevel()
        {
            // Only the low and medium levels are handled. For any other level, the address and
            // connected-module panels keep whatever visibility they already have.
            switch (userLevel)
            {
                // At low level the two panels are set to Gone rather than invisible, so they also
                // take up no space in the layout.
                case USER_LEVEL_CONST.LOW_LEVEL:
                    //panel inaktivítás
                    _llAddressPanel.Visibility = ViewStates.Gone;
                    _llConnectedModulePanel.Visibility = ViewStates.Gone;
                    break;
                case USER_LEVEL_CONST.MED_LEVEL:
                    //panel aktiválás
                    _llAddressPanel.Visibility = ViewStates.Visible;
                    _llConnectedModulePanel.Visibility = ViewStates.Visible;
                    break;
            }
        }

        protected override void Feltolt()
        {
            // The packet arrives as a JSON string extra. When it is null or empty, the default
            // packet from OnCreate stays and no backup is made.
            string jsonString = Intent.GetStringExtra("beallitasPacket");
            if (!string.IsNullOrEmpty(jsonString))
            {
                _beallitasPacket = JsonConvert.DeserializeObject<CS085_BeallitasPacket>(jsonString);
                // The clone is the baseline for change coloring in _UpdateView. A value that
                // differs from it keeps the change color until SaveDevice takes a new clone.
                _beallitasPacket_backup = _beallitasPacket.Clone() as CS085_BeallitasPacket;
            }

            // Editing always starts on button 0. The visibility and view calls below read the
            // arrays at this index, so it has to be set first.
            _gombSorszam = 0;

            // Visibilyty megadása
            _ModuleChange();
            // Maszkhoz tartozó beállítások feltöltése
            _ModeValtozas();
            // Shows all values for button 0 and marks its number in gold.
            _UpdateView();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // ha a child activityk végén nem a back gombbal léptek ki, akkor frissítsük a GUI-t
            if (resultCode == Result.Ok)
            {
                // Only a Result.Ok reply changes the packet; a child left with back leaves
                // everything as it was. The request code names the setting that came back, and
                // per-button settings are stored at the current _gombSorszam.
                switch (requestCode)
                {
                    case SETTING_TYPE_CONST.OPERATING_MODE:
                        _beallitasPacket.Mode[_gombSorszam] = data.GetIntExtra("operatingMode", 0);
                        // A new mode changes which panels apply, so visibility is recomputed at
                        // once.
                        _ModeValtozas();
                        break;
                    case SETTING_TYPE_CONST.TOUCH_SENSE:
                        // TouchSense is shared by both buttons, so it is not indexed. A missing
                        // extra falls back to 5.
                        _beallitasPacket.TouchSense = data.GetIntExtra("touchSense", 5);
                        break;
                    case SETTING_TYPE_CONST.TURN_OFF_DUTY:
                        _beallitasPacket.TurnOffDuty[_gombSorszam] = data.GetIntExtra("turnOffDuty", 0);
                        // Keeps the minimum dimming duty strictly above the turn-off duty. With
                        // turnOffDuty 30 and minDuty 25, minDuty becomes 31; with minDuty 40 it
                        // stays 40.
                        if (_beallitasPacket.TurnOffDuty[_gombSorszam] >= _beallitasPacket.DimmingMinDuty[_gombSorszam])
                        {
                            _beallitasPacket.DimmingMinDuty[_gombSorszam] = _beallitasPacket.TurnOffDuty[_gombSorszam] + 1;
                        }
                        break;
                    case SETTING_TYPE_CONST.MIN_DUTY:
                        // If the child returns no minDuty extra, the value defaults to one above
                        // the current turn-off duty, the same floor the turn-off case enforces.
                        _beallitasPacket.DimmingMinDuty[_gombSorszam] = data.GetIntExtra("minDuty", _beallitasPacket.TurnOffDuty[_gombSorszam]+1);
                        break;
                    case SETTING_TYPE_CONST.MAX_DUTY:
                        _beallitasPacket.DimmingMaxDuty[_gombSorszam] = data.GetIntExtra("maxDuty", 100);
                        break;
                    case SETTING_TYPE_CONST.DIMMING_TIME:
                        // Tompítási idő
                        _beallitasPacket.DimmingTime[_gombSorszam] = data.GetIntExtra("dimmingTime", 5);
                        break;
                    case SETTING_TYPE_CONST.SWITCHING_TIME:
                        // Kapcsolási idő
                        _beallitasPacket.SwitchingTime[_gombSorszam] = data.GetIntExtra("switchingTime", 0);
                        break;
                    case SETTING_TYPE_CONST.ADDRESS:
                        // A missing address extra falls back to 255, which _UpdateView shows as
                        // the device_address_generator text instead of a number.
                        _beallitasPacket.Address[_gombSorszam] = data.GetIntExtra("address", 255);
                        break;
                    case SETTING_TYPE_CONST.PASSWORD:
                        // The password travels as a long so the full unsigned 32-bit range fits,
                        // and UInt32.MaxValue is the fallback when the extra is missing. Available
                        // is stored alongside it and decides the enabled or disabled text.
                        _beallitasPacket.Passwd = (uint)data.GetLongExtra("password", UInt32.MaxValue);
                        _beallitasPacket.Available = data.GetIntExtra("available", 0);
                        // The inherited password is replaced only when a value other than
                        // UInt32.MaxValue came back, so a missing extra never overwrites it.
                        if (_beallitasPacket.Passwd != UInt32.MaxValue)
                        {
                            password = _beallitasPacket.Passwd;
                        }
                        break;
                    case SETTING_TYPE_CONST.TIMER:
                        // beállításosban tárolt érték
                        _beallitasPacket.Timer[_gombSorszam] = data.GetIntExtra("timer", 0);
                        break;
                    case SETTING_TYPE_CONST.CONNECTED_MODULE:
                        _beallitasPacket.ControllerOn[_gombSorszam] = data.GetIntExtra("connectedModule", 0);
                        // The module type changes the duty labels and the switching-time and
                        // turn-off panels, so visibility is reapplied.
                        _ModuleChange();
                        break;
                }
                
                // frissítsük az activity-t, a beolvasott adatokból
                _UpdateView();
            }
        }

        protected override void SaveDevice(string saveName)
        {
            // A fresh clone taken before _UpdateView makes the saved values the new baseline, so
            // every change color clears once the device is saved.
            _beallitasPacket_backup = _beallitasPacket.Clone() as CS085_BeallitasPacket;
            _UpdateView();
            // The saved model holds the live packet object, not the clone, together with _idPacket
            // and this activity's type.
            DeviceSaveModel d = new DeviceSaveModel(saveName, DeviceType, this.GetType(), _idPacket, _beallitasPacket);
            // Saving under an existing name replaces that entry in place; a new name is appended
            // to the end of the list.
            int idx = MainMenuActivity.DeviceList.SavedList.FindIndex(a => a.Name == saveName);
            if (idx >= 0)
                MainMenuActivity.DeviceList.SavedList[idx] = d;
            else
                MainMenuActivity.DeviceList.SavedList.Add(d);

            deviceName = saveName;
            // The toolbar title now shows the saved name in front of the settings title.
            SetAlCimText(FindViewById<Toolbar>(Resource.Id.toolbar), $"{deviceName} - {GetString(Resource.String.device_setting)}");

            // Only WriteToJson's result picks the success or error message. The in-memory list has
            // already been updated either way.
            if (MainMenuActivity.DeviceList.WriteToJson())
            {
                MessageDialog messageDialog = new MessageDialog();
                messageDialog.Show(FragmentManager, GetString(Resource.String.device_save_succses_message));
            }

            else
            {
                MessageDialog messageDialog = new MessageDialog();
                messageDialog.Show(FragmentManager, GetString(Resource.String.device_save_error_message));
            }
        }

        #region Logic
        /// <summary>
        /// Panelok visibility-jegyének megadása kapcsolt modul típusához.
        /// </summary>
        private void _ModuleChange()
        {
            // Only ControllerOn values 0 and 1 are handled; other values leave labels and panels
            // unchanged. For module 1 the switching-time and turn-off panels are forced Gone even
            // in mode 2. For module 0 they are only made visible in mode 2, and otherwise keep
            // what _ModeValtozas set.
            switch (_beallitasPacket.ControllerOn[_gombSorszam])
            {
                case 0:
                    // Module 0 labels the min and max duty rows as control duty and backlight
                    // duty.
                    _tvDimmingMinDutyText.Text = GetString(Resource.String.device_controll_duty);
                    _tvDimmingMaxDutyText.Text = GetString(Resource.String.device_backlight_duty);
                    if (_beallitasPacket.Mode[_gombSorszam] == 2)
                    {
                        _llSwitchingTimePanel.Visibility = ViewStates.Visible;
                        _llTurnOffDutyPanel.Visibility = ViewStates.Visible;
                    }
                    break;
                case 1:
                    // Module 1 reuses the same two duty rows for fan duty and light duty.
                    _tvDimmingMinDutyText.Text = GetString(Resource.String.device_fan_duty);
                    _tvDimmingMaxDutyText.Text = GetString(Resource.String.device_light_duty);
                    
                    _llSwitchingTimePanel.Visibility = ViewStates.Gone;
                    _llTurnOffDutyPanel.Visibility = ViewStates.Gone;
                    break;
            }
        }

        /// <summary>
        /// A paraméter alapján visszatér a hozzá tartozó érintésérzet szöveggel.
        /// </summary>
        private string _getProgressText(int progress)
        {
            // Maps the touch-sense value to one of four labels: 2–7 maximal, 8–15 average, 16–31
            // minimal, 32–64 mid. For example, 10 gives average and 40 gives mid. Values below 2
            // or above 64 match no range and return an empty string, which leaves the row blank.
            string text = "";

            if (progress >= 2 && progress <= 3)
            {
                text = GetString(Resource.String.device_maximal_touch_sense);
            }
            else if (progress >= 4 && progress <= 7)
            {
                text = GetString(Resource.String.device_maximal_touch_sense);
            }
            else if (progress >= 8 && progress <= 11)
            {
                text = GetString(Resource.String.device_average_touch_sense);
            }
            else if (progress >= 12 && progress <= 15)
            {
                text = GetString(Resource.String.device_average_touch_sense);
            }
            else if (progress >= 16 && progress <= 23)
            {
                text = GetString(Resource.String.device_minimal_touch_sense);
            }
            else if (progress >= 24 && progress <= 31)
            {
                text = GetString(Resource.String.device_minimal_touch_sense);
            }
            else if (progress >= 32 && progress <= 47)
            {
                text = GetString(Resource.String.device_mid_touch_sense);
            }
            else if (progress >= 48 && progress <= 64)
            {
                text = GetString(Resource.String.device_mid_touch_sense);
            }

            return text;
        }

        /// <summary>
        /// Activity-n lévő TextView-kat frissíti a szerkesztett értékekkel
        /// </summary>
        private void _UpdateView()
        {
            // Runs first so the button colors and all panel visibilities match _gombSorszam before
            // the values are written.
            _GombValtozas();

            #region Állapotmemória
            // érintésérzet - lightbar érték
            _tvTouchSenseValue.Text = _getProgressText(_beallitasPacket.TouchSense);

            // üzemmód kimenet beállítások
            _tvTurnOffDutyValue.Text = $"{_beallitasPacket.TurnOffDuty[_gombSorszam].ToString()}%";
            // Duty values are the selected button's whole numbers with a percent sign; for
            // example, 30 is shown as "30%".
            _tvDimmingMinDutyValue.Text = $"{_beallitasPacket.DimmingMinDuty[_gombSorszam].ToString()}%";
            _tvDimmingMaxDutyValue.Text = $"{_beallitasPacket.DimmingMaxDuty[_gombSorszam].ToString()}%";
            // Dimming time is shown as a plain number followed by the seconds string. Switching
            // time and timer go through SecondsToTimeString instead.
            _tvDimmingTimeValue.Text = $"{_beallitasPacket.DimmingTime[_gombSorszam].ToString()} {GetString(Resource.String.masodperc)}";
            _tvSwitchingTimeValue.Text = $"{ SecondsToTimeString(_beallitasPacket.SwitchingTime[_gombSorszam])}";
            _tvTimerValue.Text = $"{SecondsToTimeString(_beallitasPacket.Timer[_gombSorszam])}";
            // eszköz belső modul címe
            if (_beallitasPacket.Address[_gombSorszam] == 255)
            {
                // 255 is the one address shown as the device_address_generator text instead of a
                // number.
                _tvAddressValue.Text = GetString(Resource.String.device_address_generator);
            }
            else
            {
                _tvAddressValue.Text = $"{_beallitasPacket.Address[_gombSorszam].ToString()}";
            }
            // eszköz üzemmódja
            switch (_beallitasPacket.Mode[_gombSorszam])
            {
                // Mode values outside 0–2 match no case and leave the previous text in place.
                case 0:
                    // ON / OFF kapcsoló
                    _tvModeValue.Text = GetString(Resource.String.device_operating_mode_on_off);
                    break;

                case 1:
                    // Nyomógomb
                    _tvModeValue.Text = GetString(Resource.String.device_operating_mode_nyomogomb);
                    break;

                case 2:
                    // Lépcsőház
                    _tvModeValue.Text = GetString(Resource.String.device_operating_mode_lepcsohaz);
                    break;
            }

            // eszközhöz szerkesztett modul típusa
            switch (_beallitasPacket.ControllerOn[_gombSorszam])
            {
                // ControllerOn 0 shows the ventilation module string and 1 shows the Light_Green
                // string; any other value keeps the old text.
                case 0:
                    _tvConnectedModuleValue.Text = GetString(Resource.String.device_connected_machine_module_Ventilation);
                    break;
                case 1:
                    _tvConnectedModuleValue.Text = GetString(Resource.String.device_connected_machine_module_Light_Green);
                    break;
            }

            // eszköz állapotmemóriája
            if (_beallitasPacket.SaveState == 1)
            {
                // ON
                _ivSaveStateValue.SetImageResource(Resource.Drawable.switch_on);
            }
            else
            {
                // OFF
                _ivSaveStateValue.SetImageResource(Resource.Drawable.switch_off);
            }

            // jelszó engedélyezettsége
            if (_beallitasPacket.Available == 0)
            {
                // letiltva
                _tvPasswordValue.Text = GetString(Resource.String.device_password_disable);
            }
            else
            {
                // engedélyezve
                _tvPasswordValue.Text = GetString(Resource.String.device_password_enabled);
            }
            #endregion

            // szerkesztett ÉS aktuális érték közti 
            // különbség megjelenítés színnel
            if (_beallitasPacket_backup != null)
            {
                // Each row gets ConvertBoolToColor of whether its value differs from the backup.
                // Per-button rows compare only the selected button's slot, so an edit on the other
                // button shows only after switching to it. This block is skipped while no backup
                // exists.
                _tvModeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Mode[_gombSorszam] != _beallitasPacket_backup.Mode[_gombSorszam]));
                _tvAddressValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Address[_gombSorszam] != _beallitasPacket_backup.Address[_gombSorszam]));
                _tvTouchSenseValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.TouchSense != _beallitasPacket_backup.TouchSense));
                // The password row compares only Passwd, so a change to Available alone leaves its
                // color as it is.
                _tvPasswordValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Passwd != _beallitasPacket_backup.Passwd));
                _tvTimerValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.Timer[_gombSorszam] != _beallitasPacket_backup.Timer[_gombSorszam]));
                _tvDimmingMinDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.DimmingMinDuty[_gombSorszam] != _beallitasPacket_backup.DimmingMinDuty[_gombSorszam]));
                _tvDimmingMaxDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.DimmingMaxDuty[_gombSorszam] != _beallitasPacket_backup.DimmingMaxDuty[_gombSorszam]));
                _tvDimmingTimeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.DimmingTime[_gombSorszam] != _beallitasPacket_backup.DimmingTime[_gombSorszam]));
                _tvTurnOffDutyValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.TurnOffDuty[_gombSorszam] != _beallitasPacket_backup.TurnOffDuty[_gombSorszam]));
                _tvSwitchingTimeValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.SwitchingTime[_gombSorszam] != _beallitasPacket_backup.SwitchingTime[_gombSorszam]));

                _tvConnectedModuleValue.SetTextColor(ConvertBoolToColor(_beallitasPacket.ControllerOn[_gombSorszam] != _beallitasPacket_backup.ControllerOn[_gombSorszam]));
                // SaveState is shared by both buttons, so both switch labels always get the same
                // color.
                _tvSaveStateOff.SetTextColor(ConvertBoolToColor(_beallitasPacket.SaveState != _beallitasPacket_backup.SaveState));
                _tvSaveStateOn.SetTextColor(ConvertBoolToColor(_beallitasPacket.SaveState != _beallitasPacket_backup.SaveState));
            }
        }

        /// <summary>
        /// Panelok visibility-jegyének megadása kapcsolt maszk típusához.
        /// </summary>
        private void _ModeValtozas()
        {
            // Modes 0 and 1 hide all five dimming and switching panels, and mode 2 shows them. Any
            // other value keeps the current visibility.
            switch (_beallitasPacket.Mode[_gombSorszam])
            {
                case 0:
                    // ON / OFF kapcsoló
                    _llTurnOffDutyPanel.Visibility = ViewStates.Gone;
                    _llSwitchingTimePanel.Visibility = ViewStates.Gone;
                    _llDimmingMinDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingMaxDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingTimePanel.Visibility = ViewStates.Gone;
                    break;

                case 1:
                    // Nyomógomb
                    _llTurnOffDutyPanel.Visibility = ViewStates.Gone;
                    _llSwitchingTimePanel.Visibility = ViewStates.Gone;
                    _llDimmingMinDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingMaxDutyPanel.Visibility = ViewStates.Gone;
                    _llDimmingTimePanel.Visibility = ViewStates.Gone;
                    break;

                case 2:
                    // Lépcsőház
                    _llTurnOffDutyPanel.Visibility = ViewStates.Visible;
                    _llSwitchingTimePanel.Visibility = ViewStates.Visible;
                    _llDimmingMinDutyPanel.Visibility = ViewStates.Visible;
                    _llDimmingMaxDutyPanel.Visibility = ViewStates.Visible;
                    _llDimmingTimePanel.Visibility = ViewStates.Visible;
                    break;
            }
            // _ModuleChange runs after the mode has set the panels, because for module 1 it has to
            // hide the switching-time and turn-off panels even in mode 2.
            _ModuleChange();
        }

        /// <summary>
        /// _gombSorszam aktuális értéke alapján a gombok közül az egyiket arany színűre váltja,
        /// majd frissíti a panelok láthatóságát.
        /// </summary>
        private void _GombValtozas()
        {
            // Gold marks the selected button and white marks the other; values other than 0 and 1
            // change no color.
            switch (_gombSorszam)
            {
                // gombSorszamMainMenu == 0
                case 0:
                    _bnButtonNumber0.SetTextColor(Color.Gold);
                    _bnButtonNumber1.SetTextColor(Color.White);
                    break;

                // gombSorszamMainMenu == 1
                case 1:
                    _bnButtonNumber0.SetTextColor(Color.White);
                    _bnButtonNumber1.SetTextColor(Color.Gold);
                    break;
            }
            // Visibility is recomputed on every button change because each button has its own mode
            // and module.
            _ModeValtozas();
        }

        #endregion Logic

        #region Events
        /// <summary>
        /// Írás gomb click eventje.
        /// </summary>
        /// <param name="sender"> Küldő.</param>
        /// <param name="e">EventArgs</param>
        private void BnWrite_Click(object sender, EventArgs e)
        {
            // The whole packet is passed, not only the selected button's values. ToBytes turns it
            // into bytes, which are handed to Write.
            Write(_beallitasPacket.ToBytes());
        }
        private void BnButtonNumber0_Click(object sender, EventArgs e)
        {
            // Switching buttons only changes the index and touches no packet value. The refresh
            // then shows the other slot of each array.
            _gombSorszam = 0;
            _UpdateView();
            _GombValtozas();
        }
        private void BnButtonNumber1_Click(object sender, EventArgs e)
        {
            _gombSorszam = 1;
            _UpdateView();
            _GombValtozas();
        }

        /// <summary>
        /// Each panel sends its current value under the same extra key that OnActivityResult reads
        /// back, and its request code picks the matching case there.
        /// </summary>
        private void _llModePanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ModeActivity));
            intent.PutExtra("operatingMode", _beallitasPacket.Mode[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.OPERATING_MODE);
        }

        private void _llTouchSensePanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(TouchSenseActivity2));
            intent.PutExtra("touchSense", _beallitasPacket.TouchSense);
            StartActivityForResult(intent, SETTING_TYPE_CONST.TOUCH_SENSE);
        }

        private void _llTurnOffDutyPanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(TurnOffDutyActivity));
            intent.PutExtra("turnOffDuty", _beallitasPacket.TurnOffDuty[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.TURN_OFF_DUTY);
        }

        private void _llDimmingMinDutyPanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(DimmingMinDutyActivity));
            intent.PutExtra("minDuty", _beallitasPacket.DimmingMinDuty[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.MIN_DUTY);
        }

        private void _llDimmingMaxDutyPanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(DimmingMaxDutyActivity));
            intent.PutExtra("maxDuty", _beallitasPacket.DimmingMaxDuty[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.MAX_DUTY);
        }

        private void _llDimmingTimePanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(DimmingTimeActivity));
            intent.PutExtra("dimmingTime", _beallitasPacket.DimmingTime[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.DIMMING_TIME);
        }

        private void _llSwitchingTimePanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SwitchingTimeActivity));
            intent.PutExtra("switchingTime", _beallitasPacket.SwitchingTime[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.SWITCHING_TIME);
        }

        private void _llAddressPanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(AddressActivity));
            intent.PutExtra("address", _beallitasPacket.Address[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.ADDRESS);
        }

        private void _llPasswordPanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(PasswdActivity));
            // Passwd is widened to Int64 so the unsigned 32-bit value survives the trip.
            // GetLongExtra and the uint cast undo this on return.
            intent.PutExtra("password", (Int64)_beallitasPacket.Passwd);
            intent.PutExtra("available", _beallitasPacket.Available);
            StartActivityForResult(intent, SETTING_TYPE_CONST.PASSWORD);
        }

        private void _llTimerPanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(TimerActivity));
            intent.PutExtra("timer", _beallitasPacket.Timer[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.TIMER);
        }

        private void _llConnectedModulePanel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ConnectedModuleActivity));
            intent.PutExtra("connectedModule", _beallitasPacket.ControllerOn[_gombSorszam]);
            StartActivityForResult(intent, SETTING_TYPE_CONST.CONNECTED_MODULE);
        }

        private void _llSaveStatePanel_Click(object sender, EventArgs e)
        {
            // Toggles between 0 and 1. Any nonzero value counts as on and becomes 0.
            if (_beallitasPacket.SaveState == 0)
            {
                _beallitasPacket.SaveState = 1;
                _ivSaveStateValue.SetImageResource(Resource.Drawable.switch_on);
            }
            else
            {
                _beallitasPacket.SaveState = 0;
                _ivSaveStateValue.SetImageResource(Resource.Drawable.switch_off);
            }
            // The refresh recolors both switch labels against the backup and sets the drawable
            // again from SaveState.
            _UpdateView();
        }

        #endregion Events
    }
}
