/*
 * Constants shared across the app: names of the save files, program and tag-communication states,
 * device models, setting kinds with their string keys, and option values for dimming, connected
 * module, relay, user level and device mode. None of these classes has logic. Callers compare
 * against or store these values, so changing one changes its meaning everywhere it is used.
 */
namespace MaterialButton
{
    public class LOG_TAGS
    {
        public const string ALAP = "12345";
    }

    public class SAVE_LOCATIONS
    {
        /// <summary>
        /// Bare file names with no directory part.
        /// </summary>
        public const string DEVICES_SAVE_FILE = "DevicesSave.txt";
        public const string PASSWORDS_SAVE_FILE = "PasswordsSave.txt";
    }

    public class PROGRAM_ALLAPOT_CONST
    {
        /// <summary>
        /// IDLE is 0, the value a new state field starts from; the others run from 2 to 6 with no gaps.
        /// </summary>
        public const int IDLE = 0;
        public const int IRAS = 2;
        public const int OLVASAS = 3;
        public const int IRAS_SIKERES = 4;
        public const int IRAS_SIKERTELEN = 5;
        public const int PASSWORD_IRAS = 6;
    }

    public class DEVICE_TYPE_CONST
    {
        /// <summary>
        /// Each value equals the number in its name; for example, CS081 is 81.
        /// </summary>
        public const int CS079 = 79;
        public const int CS081 = 81;
        public const int CS082 = 82;
        public const int CS083 = 83;
        public const int CS084 = 84;
        public const int CS085 = 85;
        public const int CS086 = 86;
        public const int CS097 = 97;     
    }

    public class SETTING_TYPE_CONST
    {
        /// <summary>
        /// Values run from 0 to 21 with no gaps or duplicates, so together they can index a
        /// 22-entry table.
        /// </summary>
        public const int OPERATING_MODE = 0;
		public const int TOUCH_SENSE = 1;
        public const int TURN_OFF_DUTY = 2;
        public const int MIN_DUTY = 3;
        public const int MAX_DUTY = 4;
        public const int DIMMING_TIME = 5;
		public const int SWITCHING_TIME = 6;
        public const int ADDRESS = 7;
        public const int PASSWORD = 8;
        public const int TIMER = 9;
        public const int WHITE_TEMP = 10;
        public const int PASSWORD_SEND = 11;
        public const int ADDRESS1 = 12;
        public const int ADDRESS2 = 13;
        public const int DIMMING = 14;
        public const int DIMMING_MODE = 15;
        public const int RLY2_MODE = 16;
        public const int MOTION_SENSE = 17;
        public const int TURN_ON_DUTY = 18;
        public const int CONNECTED_MODULE = 19;
        public const int TIMER_MODE = 20;
        public const int RGB_COLOR = 21;
    }


	/// <summary>
	/// String keys that mostly mirror SETTING_TYPE_CONST names. RGB_COLOR has no single key but is
	/// split into COLOR_RED, COLOR_GREEN and COLOR_BLUE. PASSWORD_SEND and DIMMING have no key, and
	/// AVAILABLE, DEVICE_NAME, ID_PACKET, BEALLITAS_PACKET and USER_LEVEL have no setting type.
	/// </summary>
	public class SETTING_EXTRA_CONST
	{
		public const string OPERATING_MODE = "operatingMode";
		public const string TOUCH_SENSE = "touchSense";
        public const string TURN_OFF_DUTY = "turnOffDuty";
        public const string MIN_DUTY = "minDuty";
        public const string MAX_DUTY = "maxDuty";
        public const string DIMMING_TIME = "dimmingTime";
        public const string SWITCHING_TIME = "switchingTime";
        public const string ADDRESS = "address";
        public const string PASSWORD = "password";
        public const string AVAILABLE = "available";
        public const string TIMER = "timer";
        public const string WHITE_TEMP = "whiteTemp";
        public const string DIMMING_MODE = "dimmingMode";
        public const string RLY2_MODE = "rly2Mode";
        public const string CONNECTED_MODULE = "connectedModule";
        public const string DEVICE_NAME = "deviceName";
        public const string ADDRESS1 = "address1";
        public const string ADDRESS2 = "address2";
        public const string ID_PACKET = "idPacket";
        public const string BEALLITAS_PACKET = "beallitasPacket";
        public const string USER_LEVEL = "userLevel";
        public const string MOTION_SENSE = "motionSense";
        public const string TURN_ON_DUTY = "turnOnDuty";
        public const string TIMER_MODE = "timerMode";
	    public const string COLOR_RED = "colorRed";
        public const string COLOR_GREEN = "colorGreen";
        public const string COLOR_BLUE = "colorBlue";
    }
	
    public class DIMMING_MODE_CONST
    {
        /// <summary>
        /// These two values match the 0 and 1 that the settings records carry in single bytes.
        /// </summary>
        public const int INDUKTIV = 0;
        public const int KAPACITIV = 1;
    }

    public class CONNECTED_MODULE_CONST
    {
        public const int NOTHING = 0;
        public const int RGB = 1;
    }

    public class RLY2_MODE_CONST
    {
        public const int NORMAL = 0;
        public const int REDONY = 1;
    }

    public class USER_LEVEL_CONST
    {
        /// <summary>
        /// NOT_DEFINED is 0 and the levels ascend from 1 to 3, so a plain numeric comparison orders
        /// them.
        /// </summary>
        public const int NOT_DEFINED = 0;
        public const int LOW_LEVEL = 1;
        public const int MED_LEVEL = 2;
        public const int HIGH_LEVEL = 3;
    }
    public class COMMUNICATION_STATUS
    {
        /// <summary>
        /// Eleven distinct values, 0 to 10, covering tag and NDEF presence and the progress and
        /// outcome of a write.
        /// </summary>
        public const int WRITE_TO_TAG = 0;
        public const int TAG_NULL = 1;
        public const int TAG_NOT_NULL = 2;
        public const int NDEF_NOT_NULL = 3;
        public const int CONNECTING = 4;
        public const int WRITING = 5;
        public const int NDEF_NULL = 6;
        public const int SEARCHING = 7;
        public const int WRITING_SUCCESS = 8;
        public const int WRITING_FAIL = 9;
        public const int WRITING_STARTED = 10;
    }

    public class DEVICE_MODE_CONST
    {
        /// <summary>
        /// Values 0 to 2, each fitting in the one-byte Mode field of the settings records.
        /// </summary>
        public const int GOMB = 0;
        public const int KAPCSOLO = 1;
        public const int DIMMER = 2;
    }
}
