/*
 * Default values for device settings, including address, white temperature, touch sensing, dimming
 * duty range, timings, timer and password.
 */
namespace MaterialButton.Devices.Common
{
    public class DEFAULT_CONST
    {
        /// <summary>
        /// Equals 255.
        /// </summary>
        public const int ADDRESS = byte.MaxValue;
        public const int WHITE_TEMP = 128;
        public const int TOUCH_SENSE = 0b_0000_1000;
        public const int SAVE_STATE = 0x1;
        public const int AVAILABLE = 0;
        public const int MODE = 0;
        public const int TURN_OFF_DUTY = 0;
        public const int DIMMING_MIN_DUTY = 1;
        /// <summary>
        /// Dimming runs between duties 1 and 100, and turning off uses duty 0.
        /// </summary>
        public const int DIMMING_MAX_DUTY = 100;
        public const int DIMMING_TIME = 5;
        public const int SWITCHING_TIME = 0;
        public const int CONTROLLER_ON = 0;
        public const int TIMER = 0;
        /// <summary>
        /// All 32 bits set, which is uint.MaxValue.
        /// </summary>
        public const uint PASSWD = 0xFFFFFFFF;
    }
}
