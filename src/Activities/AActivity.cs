/*
 * Base activity that runs a tag read and write workflow for the app's devices over NFC foreground
 * dispatch. Each tag that reaches OnNewIntent goes to _tagReceived. There, every tag is first read
 * and split into packets by _readingLogic and _buildPackets. The current _programAllapot then
 * decides whether to open the settings screen, write the pending settings bytes, or send a
 * password packet. Read, Write and PasswordWrite only arm a state, and the work happens when the
 * next tag arrives. A protected tag opens PasswordActivity, and its result arms password writing.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.Content;
using Android.Views;
using Android.Runtime;
using Android.Content.PM;

using Newtonsoft.Json;
using MaterialButton.Fragments;
using MaterialButton.Devices;

using Log = Android.Util.Log;
using Intent = Android.Content.Intent;
using System.IO;
using Android.Graphics;

using Path = System.IO.Path;
using MaterialButton.Devices.MaterialButtonCommon;

namespace MaterialButton.Activities
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public abstract class AActivity : Activity
    {
        /// <summary>
        /// Null on devices without NFC hardware; _startEnableForegroundDispatch, OnPause and
        /// _checkNFC each test for that before using it.
        /// </summary>
        private NfcAdapter _nfcAdapter;
        private Tag _myTag;
        /// <summary>
        /// Workflow state from PROGRAM_ALLAPOT_CONST. It starts at IDLE in OnCreate and is set by
        /// _startReading, _startWriting and _startPasswordWriting. In _tagReceived it decides what
        /// a newly arrived tag triggers.
        /// </summary>
        private int _programAllapot;

        /// <summary>
        /// MIME type matched by the NDEF-discovered intent filter in
        /// _startEnableForegroundDispatch.
        /// </summary>
        public const string MIME = "application/hu.csihakft.materialbutton";

        /// <summary>
        /// Settings-screen intent built by _buildPackets from the last read. It is reset to null
        /// before each read, so it stays null when the read fails or the device type has no
        /// settings screen.
        /// </summary>
        private Intent _readIntent;
        /// <summary>
        /// Compared with the scanned tag's EszkozTipus before writing; a mismatch shows a toast
        /// instead of writing.
        /// </summary>
        public int DeviceType;

        /// <summary>
        /// Settings bytes handed to Write, held until a tag arrives in the IRAS state.
        /// </summary>
        private byte[] _sendedPacket;

        /// <summary>
        /// Identity packet from the most recent read. It is cleared by _startReading and at the
        /// start of _buildPackets. The write path and _SavePassword read it.
        /// </summary>
        protected IDPacket _idPacket;
        
        protected bool passwordSave = false;
        /// <summary>
        /// Set by _buildPackets when the tag's settings carry the protected marker; while true,
        /// _tagReceived asks for a password before anything else.
        /// </summary>
        private bool _isJelszavas = false;

        /// <summary>
        /// Value stored in the saved-password record by _SavePassword after a successful settings
        /// write.
        /// </summary>
        protected uint password;
        /// <summary>
        /// Password sent to the tag in the PASSWORD_IRAS state; updated by PasswordWrite or
        /// replaced by OnActivityResult.
        /// </summary>
        private PasswordPacket _passwordPacket;
        private uint _readedPassword;

        public int userLevel;
        public const string PACKAGE_NAME = "hu.csihakft.materialbutton";

        private string _path;
        /// <summary>
        /// Built in OnCreate as the password save file inside the app's internal files directory.
        /// </summary>
        private string _filename;

        public Button bnWrite;


        private ICommunication _comm;

        /// <summary>
        /// Dialog shown while waiting for a tag in write mode; closing it stops writing.
        /// </summary>
        WritingDialog _writingDialog;

        /// <summary>
        /// Styles the window and action bar, takes the NFC adapter, starts in IDLE, and prepares
        /// the password file path and the communication object.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Log.Info(LOG_TAGS.ALAP, "Activity - OnCreate : {0}", base.Class.SimpleName);
            Window.SetStatusBarColor(Resources.GetColor(Resource.Color.colorPrimaryDark));
            ActionBar.SetIcon(null);
            this.RequestedOrientation = ScreenOrientation.Portrait;

            ActionBar.SetDisplayUseLogoEnabled(true);
            ActionBar.SetDisplayShowHomeEnabled(true);
            ActionBar.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.logo));

            Window.SetBackgroundDrawable(Resources.GetDrawable(Resource.Color.colorPrimaryDark));

            _nfcAdapter = NfcAdapter.GetDefaultAdapter(this);
            _programAllapot = PROGRAM_ALLAPOT_CONST.IDLE;

            // Passing the launch intent through OnNewIntent handles a tag that started the
            // activity the same way as one arriving later.
            OnNewIntent(Intent);
            _passwordPacket = new PasswordPacket();
            
            _path = Android.App.Application.Context.FilesDir.Path;
            _filename = Path.Combine(_path, SAVE_LOCATIONS.PASSWORDS_SAVE_FILE);

            _comm = new Communication();

            
        }

        /// <summary>
        /// Logs the exception at error level instead of rethrowing it; OnResume uses it.
        /// </summary>
        protected void _exceptionHandling(Exception ex)
        {
            Log.Error(LOG_TAGS.ALAP, ex.ToString());
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.optins_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// About and user list open their screens and return true as handled; any other item goes
        /// to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.about:
                    {
                        Intent intent = new Intent(this, typeof(AboutActivity));
                        StartActivity(intent);
                    }

                    return (true);
                case Resource.Id.userList:
                    {
                        StartActivity(typeof(UserSelectActivity));
                    }
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Foreground dispatch is enabled here and disabled in OnPause, because Android only allows
        /// it while the activity is in front. An exception is logged rather than rethrown.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "Activity - OnResume : {0}", base.Class.SimpleName);
                base.OnResume();
                _startEnableForegroundDispatch();

            }
            catch (Exception ex)
            {
                _exceptionHandling(ex);
            }

        }

        protected override void OnStart()
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "Activity - OnStart : {0}", base.Class.SimpleName);
                base.OnStart();

            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        protected override void OnPause()
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "Activity - OnPause : {0}", base.Class.SimpleName);
                base.OnPause();
                if (_nfcAdapter != null)
                {
                    this._nfcAdapter.DisableForegroundDispatch(this);
                }
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        protected override void OnStop()
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "Activity - OnStop : {0}", base.Class.SimpleName);
                base.OnStop();
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "Activity - OnDestroy : {0}", base.Class.SimpleName);
                base.OnDestroy();
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        /// <summary>
        /// Tag-discovered and NDEF-discovered intents go to _tagReceived; a null intent or any
        /// other action is only logged. Exceptions from the whole tag handling chain are caught and
        /// logged here.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "OnNewIntent");
                base.OnNewIntent(intent);

                if (intent == null)
                {
                    Log.Info(LOG_TAGS.ALAP, "OnNewIntent - Intent NULL");
                    return;
                }

                Log.Info(LOG_TAGS.ALAP, "OnNewIntent - Intent action: {0}", intent.Action);

                if (NfcAdapter.ActionTagDiscovered.Equals(intent.Action) || NfcAdapter.ActionNdefDiscovered.Equals(intent.Action))
                {
                    _tagReceived(intent);
                }
                else
                {
                    Log.Info(LOG_TAGS.ALAP, "OnNewIntent - Intent action: Else");
                }
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, "{0}", ex);
            }
        }

        /// <summary>
        /// Pressing Back in any of the three write states cancels writing before the base handling
        /// runs. An exception returns false.
        /// </summary>
        public override bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "OnKeyUp: {0}", keyCode);

                if (keyCode == Keycode.Back)
                {
                    switch (_programAllapot)
                    {
                        case PROGRAM_ALLAPOT_CONST.IRAS:
                        case PROGRAM_ALLAPOT_CONST.IRAS_SIKERES:
                        case PROGRAM_ALLAPOT_CONST.IRAS_SIKERTELEN:
                            _stopWriting();
                            break;
                        default:
                            break;
                    }

                }
                return base.OnKeyUp(keyCode, e);
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Registers this activity to receive tags while it is in front, using two filters: NDEF
        /// messages of the app's MIME type, and any discovered tag. The pending intent targets the
        /// concrete subclass with SingleTop, so tags return to the running instance through
        /// OnNewIntent. When NFC is only switched off, dispatch is still enabled; just the log line
        /// differs.
        /// </summary>
        private void _startEnableForegroundDispatch()
        {
            if (_nfcAdapter == null)
            {
                Log.Info(LOG_TAGS.ALAP, "NFC is not supported on this device!");
                return;//NFC not available on this device      
            }
            if(this._nfcAdapter.IsEnabled == false)
            {
                Log.Info(LOG_TAGS.ALAP, "NFC is disabled!");
            }
            else
            {
                Log.Info(LOG_TAGS.ALAP, "NFC Available");
            }

            IntentFilter intentFilter = new IntentFilter(NfcAdapter.ActionNdefDiscovered, MIME);
            IntentFilter secondaryIntentFilter = new IntentFilter(NfcAdapter.ActionTagDiscovered);
            IntentFilter[] filterArray = new IntentFilter[] { intentFilter, secondaryIntentFilter };

            Intent intent = new Intent(this, GetType()).AddFlags(ActivityFlags.SingleTop);
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            _nfcAdapter.EnableForegroundDispatch(this, pendingIntent, filterArray, null);
        }

        /// <summary>
        /// Central tag handler. The tag is always read first, so _idPacket, _readIntent and
        /// _isJelszavas are fresh. For example, a protected CS084 tag scanned in OLVASAS opens
        /// PasswordActivity. OnActivityResult then arms PASSWORD_IRAS. On the next scan the tag is
        /// read again, the password packet is written, and the settings screen from that second
        /// read opens.
        /// </summary>
        private void _tagReceived(Intent intent)
        {
            Log.Info(LOG_TAGS.ALAP, "_tagReceived");
            Tag tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;

            _myTag = tag;

            if (tag != null)
            {
                _logTagInfo(tag);

                _readingLogic(tag, intent);

                // The PASSWORD_IRAS check keeps the scan that delivers the password from asking
                // for it again.
                if(_isJelszavas && _programAllapot != PROGRAM_ALLAPOT_CONST.PASSWORD_IRAS)
                {
                    Intent new_intent = new Intent(this, typeof(PasswordActivity));
                    StartActivityForResult(new_intent, (int)RequestCodeEnum.GET_PASSWORD);
                    return;
                }

                switch (_programAllapot)
                {
                    case PROGRAM_ALLAPOT_CONST.OLVASAS:
                        {
                            if(_readIntent != null)
                            {
                                this.StartActivity(_readIntent);
                            }
                        }
                        break;

                    case PROGRAM_ALLAPOT_CONST.IRAS:
                        // Writes only when the scanned device type equals DeviceType. Otherwise
                        // the state stays IRAS, so another tag can be scanned.
                        if (_idPacket.EszkozTipus == DeviceType)
                        {
                            _writingLogic(tag);
                        }
                        else
                        {
                            Toast.MakeText(this, Resource.String.another_device_msg, ToastLength.Long).Show();
                        }
                        break;
                    // The password is written before the settings screen opens; _readIntent here
                    // comes from the read of this same tag, done just before.
                    case PROGRAM_ALLAPOT_CONST.PASSWORD_IRAS:
                        _passwordWritingLogic(tag);

                        if (_readIntent != null)
                        {
                            this.StartActivity(_readIntent);
                        }

                        break;
                }
            }
            else
            {
                Log.Info(LOG_TAGS.ALAP, "tag NULL");
            }
        }

        /// <summary>
        /// Logs the tag id as upper-case hex with two digits per byte, so bytes 0x04 and 0xA1 give
        /// "04A1". The tech list is logged joined with semicolons.
        /// </summary>
        private void _logTagInfo(Tag tag)
        {
            byte[] tagId = tag.GetId();
            string[] techList = tag.GetTechList();

            string sTagId = "";
            foreach (byte oneByte in tagId)
            {
                sTagId += oneByte.ToString("X2");
            }

            Log.Info(LOG_TAGS.ALAP, "tag Id: {0}", sTagId);
            Log.Info(LOG_TAGS.ALAP, "tag techlist: {0}", String.Join(";", techList));
        }

        /// <summary>
        /// Returns false when there is no adapter or NFC is switched off, and shows a
        /// non-cancellable alert. Callers stop on false, so no state is armed.
        /// </summary>
        private bool _checkNFC()
        {
            if (_nfcAdapter == null || _nfcAdapter.IsEnabled == false)
            {
                new AlertDialog.Builder(this)
                   .SetTitle("")
                   .SetMessage(GetString(Resource.String.nfc_is_disabled_msg))
                   .SetCancelable(false)
                   .SetPositiveButton(GetString(Resource.String.ok), delegate
                   {
                       return;
                   })
                   .Show();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only arms reading; the tag itself is handled later in _tagReceived.
        /// </summary>
        public void Read()
        {
            try
            {
                Log.Debug(LOG_TAGS.ALAP, "Read");
                if (_checkNFC() == false) { return; }
                _startReading();
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        private void _startReading()
        {
            Log.Info(LOG_TAGS.ALAP, "_startReading");
            _programAllapot = PROGRAM_ALLAPOT_CONST.OLVASAS;
            // Clearing _idPacket means no earlier identity remains if the next read fails.
            _idPacket = null;
        }

        private void _stopReading()
        {
            Log.Info(LOG_TAGS.ALAP, "_stopReading");
        }

        /// <summary>
        /// Resets _readIntent and _isJelszavas before reading. A failed read (null payload) then
        /// leaves no screen to open and no password prompt, and shows a toast.
        /// </summary>
        private void _readingLogic(Tag tag, Intent intent)
        {
            Log.Debug(LOG_TAGS.ALAP, "_readingLogic");
            _readIntent = null;
            _isJelszavas = false;
            
            byte[] payload = _comm.Read(intent, tag);
            
            if (payload == null)
            {
                Log.Error(LOG_TAGS.ALAP, "_readingLogic - Hiba az olvasas soran");
                Toast.MakeText(this, "Olvasási hiba", ToastLength.Long).Show();
            }
            else
            {
                _buildPackets(payload);
            }
        }

        /// <summary>
        /// Handles the payload's packets in order, and ignores any other command. ID_RESP sets
        /// _idPacket. BEALLITAS_GET_RESP picks the settings parser by the device type in that
        /// _idPacket, so an ID_RESP must come earlier in the same payload.
        /// </summary>
        private void _buildPackets(byte[] data)
        {
            {
                Log.Debug(LOG_TAGS.ALAP, "_buildPackets");
                _idPacket = null;
                PayloadPacket payloadPacket = new PayloadPacket();
                payloadPacket.FromBytes(data);

                for (int i = 0; i < payloadPacket.PacketArray.Length; i++)
                {
                    BasePacket packet = payloadPacket.PacketArray[i];

                    switch (packet.Parancs)
                    {

                        case MATERIAL_BUTTON_PARANCS_CONST.ID_RESP:
                            IDPacket idPacket = new IDPacket();
                            idPacket.FromBytes(packet.Adat);

                            _idPacket = idPacket;
                            Log.Debug(LOG_TAGS.ALAP, "Read - Id Packet : {0}", packet.Adat.ByteDump());
                            break;

                        case MATERIAL_BUTTON_PARANCS_CONST.BEALLITAS_GET_RESP:
                            Log.Debug(LOG_TAGS.ALAP, "Read - Beallitas Packet : {0}", packet.Adat.ByteDump());

                            // CS081 is never treated as protected. CS084, CS085 and CS097 carry a
                            // Passwd field. CS082 and CS083 get no settings screen, which leaves
                            // _readIntent null.
                            switch (_idPacket.EszkozTipus)
                            {
                                case DEVICE_TYPE_CONST.CS081:
                                    CS081_BeallitasPacket bp081 = new CS081_BeallitasPacket();
                                    bp081.FromBytes(packet.Adat);
                                    
                                    _isJelszavas = false;
                                    _readIntent = new Intent(this, typeof(Devices.CS081BeallitasActivity));
                                    _readIntent.PutExtra("beallitasPacket", JsonConvert.SerializeObject(bp081));

                                    _readIntent.PutExtra("userLevel", userLevel);

                                    break;
                                case DEVICE_TYPE_CONST.CS084:
                                    CS084_BeallitasPacket bp084 = new CS084_BeallitasPacket();
                                    bp084.FromBytes(packet.Adat);
                                    
                                    // A Passwd of exactly 0xFFFF_FFFE sets the protected flag; any
                                    // other value clears it.
                                    _isJelszavas = bp084.Passwd == 0xFFFF_FFFE;
                                    _readIntent = new Intent(this, typeof(Devices.CS084BeallitasActivity));
                                    _readIntent.PutExtra("beallitasPacket", JsonConvert.SerializeObject(bp084));

                                    _readIntent.PutExtra("userLevel", userLevel);

                                    break;
                                case DEVICE_TYPE_CONST.CS085:
                                    CS085_BeallitasPacket bp085 = new CS085_BeallitasPacket();
                                    bp085.FromBytes(packet.Adat);
                                    
                                    _isJelszavas = bp085.Passwd == 0xFFFF_FFFE;
                                    _readIntent = new Intent(this, typeof(Devices.CS085BeallitasActivity));
                                    _readIntent.PutExtra("beallitasPacket", JsonConvert.SerializeObject(bp085));

                                    _readIntent.PutExtra("userLevel", userLevel);

                                    break;
                                case DEVICE_TYPE_CONST.CS097:
                                    CS097_BeallitasPacket bp097 = new CS097_BeallitasPacket();
                                    bp097.FromBytes(packet.Adat);
                                    
                                    _isJelszavas = bp097.Passwd == 0xFFFF_FFFE;
                                    _readIntent = new Intent(this, typeof(Devices.CS097BeallitasActivity));
                                    _readIntent.PutExtra("beallitasPacket", JsonConvert.SerializeObject(bp097));

                                    _readIntent.PutExtra("userLevel", userLevel);

                                    break;

                                case DEVICE_TYPE_CONST.CS082:
                                case DEVICE_TYPE_CONST.CS083:
                                    break;
                            }

                            // Each built settings screen also gets the identity packet as JSON;
                            // nothing happens when no screen was built.
                            _readIntent?.PutExtra("idPacket", JsonConvert.SerializeObject(_idPacket));
                            break;

                        default:
                            break;
                    }
                }

                if (_idPacket != null) { Log.Debug(LOG_TAGS.ALAP, this._idPacket.ToString()); }
            }
        }
        

        /// <summary>
        /// Stores the bytes before the NFC check. When NFC is usable, it opens the writing dialog
        /// and arms IRAS, and the write happens on the next tag.
        /// </summary>
        public void Write(byte[] data)
        {
            _sendedPacket = data;
            try
            {
                if (_checkNFC() == false) { return; }
                _startWriting();

            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        private void _startWriting()
        {
            Log.Info(LOG_TAGS.ALAP, "_startWriting");

            _writingDialog = new WritingDialog();
            // Closing the dialog in any way cancels writing.
            _writingDialog.DialogClosed += delegate { _stopWriting(); };
            _writingDialog.Show(FragmentManager, GetString(Resource.String.writing));

            _programAllapot = PROGRAM_ALLAPOT_CONST.IRAS;
        }

        /// <summary>
        /// Dismisses the dialog, waits 2000 ms on the calling thread, then returns to IDLE.
        /// </summary>
        private void _stopWriting()
        {
            Log.Info(LOG_TAGS.ALAP, "_stopWriting");
            _writingDialog.Dismiss();

            System.Threading.Thread.Sleep(2000);
            _programAllapot = PROGRAM_ALLAPOT_CONST.IDLE;
        }

        /// <summary>
        /// After a successful write, the saved-password record is appended before leaving the write
        /// state.
        /// </summary>
        private void _writingSikeres()
        {
            Log.Info(LOG_TAGS.ALAP, "_writingSikeres");
            _programAllapot = PROGRAM_ALLAPOT_CONST.IRAS_SIKERES;

            this._SavePassword();

            _stopWriting();
        }

        private void _writingSikertelen()
        {
            Log.Info(LOG_TAGS.ALAP, "_writingSikertelen");
            _programAllapot = PROGRAM_ALLAPOT_CONST.IRAS_SIKERTELEN;
            _stopWriting();
        }

        private void _writingLogic(Tag tag)
        {
            Log.Info(LOG_TAGS.ALAP, "_writingLogic");

            if (_tryWriteToTag(tag, MATERIAL_BUTTON_PARANCS_CONST.BEALLITAS_SET_REQ, _sendedPacket))
            {
                _writingSikeres();
                return;
            }
            else
            {
                _writingSikertelen();
            }
        }

        /// <summary>
        /// Sends one command with its packet through _comm and returns whatever _comm.Write
        /// reports.
        /// </summary>
        public bool _tryWriteToTag(Tag tag, byte parancs, byte[] packet)
        {
            packet.ByteDump();

            if (_comm.Write(tag, parancs, packet))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// BitConverter takes the password from the first four bytes of data, in the platform's
        /// byte order. Data shorter than four bytes throws, and the exception is logged with no
        /// state armed. Otherwise PASSWORD_IRAS is armed when NFC is usable.
        /// </summary>
        public void PasswordWrite(byte[] data)
        {
            try
            {
                _passwordPacket.Password = BitConverter.ToUInt32(data, 0);

                if (_checkNFC() == false) { return; }
                _startPasswordWriting();

            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        /// <summary>
        /// Password writing has no dialog: only the state changes, and the next tag runs
        /// _passwordWritingLogic.
        /// </summary>
        private void _startPasswordWriting()
        {
            _programAllapot = PROGRAM_ALLAPOT_CONST.PASSWORD_IRAS;
        }

        private void _stopPasswordWriting()
        {
            _programAllapot = PROGRAM_ALLAPOT_CONST.IDLE;
        }

        /// <summary>
        /// Success and failure both return to IDLE; only their log lines differ.
        /// </summary>
        private void _passwordWritingSikeres()
        {
            Log.Info(LOG_TAGS.ALAP, "_passwordWritingSikeres");

            _stopPasswordWriting();
        }

        private void _passwordWritingSikertelen()
        {
            Log.Info(LOG_TAGS.ALAP, "_passwordWritingSikertelen");

            _stopPasswordWriting();
        }

        private void _passwordWritingLogic(Tag tag)
        {
            if (_tryWriteToTag(tag, MATERIAL_BUTTON_PARANCS_CONST.PASSWORD_SEND, _passwordPacket.ToBytes()))
            {
                _passwordWritingSikeres();
                return;
            }
            else
            {
                _passwordWritingSikertelen();
            }
        }

        /// <summary>
        /// Handles the PasswordActivity result and ignores any result other than Ok. The string
        /// extra is parsed as an unsigned number: "12345678" gives 12345678, and a failed parse
        /// leaves 0. A fresh packet is armed with PASSWORD_IRAS, and the user is told to attach the
        /// tag again.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok)
            {
                return;
            }
            switch (requestCode)
            {
                case (int)RequestCodeEnum.GET_PASSWORD:
                    {
                        uint dataPassword;
                        uint.TryParse(data.GetStringExtra("password"), out dataPassword);
                        _passwordPacket = new PasswordPacket();
                        _passwordPacket.Password = dataPassword;
                        _startPasswordWriting();
                        Toast.MakeText(this, Resource.String.password_must_attach, ToastLength.Long).Show();
                    }
                    break;

            }
        }

        /// <summary>
        /// Loads userLevel from preferences and opens UserSelectActivity when no level is set yet.
        /// </summary>
        public void UserValidate()
        {
            this.userLevel = SharedPreferences.GetInt(this.Application, "userLevel");

            if (userLevel == USER_LEVEL_CONST.NOT_DEFINED)
            {
                this.StartActivity(typeof(UserSelectActivity));
            }
        }

        /// <summary>
        /// Appends one JSON record of device type, id and password to the password file, creating
        /// the file if absent. _idPacket must hold the identity of the tag just written.
        /// </summary>
        private void _SavePassword()
        {
            PasswordSave p = new PasswordSave();
            p.PrjVer = _idPacket.EszkozTipus;
            p.Id = _idPacket.Id;
            p.Password = this.password;

            string serialized = JsonConvert.SerializeObject(p);

            using (var streamWriter = new StreamWriter(_filename, true))
            {
                streamWriter.Write(serialized);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist; otherwise the whole file text is deserialized
        /// as one PasswordSave.
        /// </summary>
        private PasswordSave _ReadPassword()
        {
            PasswordSave p;

            if (System.IO.File.Exists(_filename))
            {
                string text = "";
                using (var streamReader = new StreamReader(_filename))
                {
                    text = streamReader.ReadToEnd();
                }

                p = JsonConvert.DeserializeObject<PasswordSave>(text);
            }
            else
            {
                return null;
            }

            
            return p;
        }

        /// <summary>
        /// True only when the saved record matches both the device type and id in _idPacket; the
        /// stored password is then kept in _readedPassword.
        /// </summary>
        private bool _PasswordCheck()
        {
            PasswordSave p = this._ReadPassword();

            if (p == null)
            {
                return false;
            }

            if (p.PrjVer == _idPacket.EszkozTipus && p.Id == _idPacket.Id)
            {
                _readedPassword = p.Password;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Name and integer value of one intent extra, used by the MyStartActivity overloads.
        /// </summary>
        protected class MyIntExtra
        {
            public MyIntExtra(string name, int value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }
            public int Value { get; private set; }
        }

        /// <summary>
        /// Starts activity T without extras; exceptions are logged at debug level, not thrown.
        /// </summary>
        protected void MyStartActivity<T>() where T : AActivity
        {
            Log.Debug(LOG_TAGS.ALAP, string.Format("MyStartActivity - A: {0}", typeof(T).Name));
            try
            {
                Intent intent = new Intent(this, typeof(T));
                Log.Debug(LOG_TAGS.ALAP, string.Format("StartActivity - A: {0}", typeof(T).Name));
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Log.Debug(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        protected void MyStartActivity<T>(MyIntExtra extra) where T : AActivity
        {
            Log.Debug(LOG_TAGS.ALAP, string.Format("MyStartActivity - A: {0}, E: {1}: {2}", typeof(T).Name, extra.Name, extra.Value));
            try
            {
                Intent intent = new Intent(this, typeof(T));
                intent.PutExtra(extra.Name, extra.Value);
                Log.Debug(LOG_TAGS.ALAP, string.Format("StartActivity - A: {0}", typeof(T).Name));
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Log.Debug(LOG_TAGS.ALAP, ex.ToString());
            }
        }

        /// <summary>
        /// Adds the extras in array order; a later extra with the same name replaces an earlier
        /// one, because PutExtra overwrites by key.
        /// </summary>
        protected void MyStartActivity<T>(MyIntExtra[] extras) where T : AActivity
        {
            Log.Debug(LOG_TAGS.ALAP, string.Format("MyStartActivity - A: {0}", typeof(T).Name));
            try
            {
                Intent intent = new Intent(this, typeof(T));
                foreach (var extra in extras)
                {
                    Log.Debug(LOG_TAGS.ALAP, string.Format("MyStartActivity - E: {0}: {1}", extra.Name, extra.Value));
                    intent.PutExtra(extra.Name, extra.Value);
                }
                Log.Debug(LOG_TAGS.ALAP, string.Format("StartActivity - A: {0}", typeof(T).Name));
                this.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Log.Debug(LOG_TAGS.ALAP, ex.ToString());
            }
        }
    }
}
