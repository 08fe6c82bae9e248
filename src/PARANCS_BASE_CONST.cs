/*
 * Base set of command byte codes; MATERIAL_BUTTON_PARANCS_CONST inherits these and adds its own.
 */
namespace MaterialButton
{
    public abstract class PARANCS_BASE_CONST
    {
        public const byte ID_RESP = 0x17;
        public const byte BEALLITAS_SET_REQ = 0x46;
        public const byte BEALLITAS_GET_RESP = 0x47;
    }
}
