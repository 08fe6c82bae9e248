/*
 * Holds three distinct integer constants, 0 to 2, that name timer modes.
 */
namespace MaterialButton
{
    public class TIMER_MODE_CONST {
        public const int REPEAT = 0;
        public const int TURN_OFF = 1;
        public const int NOTHING = 2;
    }
}
