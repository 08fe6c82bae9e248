/*
 * Extends the base command codes with PASSWORD_SEND, usable alongside the inherited ones.
 */
namespace MaterialButton
{
    public abstract class MATERIAL_BUTTON_PARANCS_CONST : PARANCS_BASE_CONST
    {
        public const byte PASSWORD_SEND = 0x60;
    }
}
