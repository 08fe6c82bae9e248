using Android.Nfc;

namespace MaterialButton
{
    /// <summary>
    /// Beallitas tipus
    /// </summary>
    public enum BEALLITAS_TIPUS_ENUM
    {
        GOMB = 0,
        KAPCSOLO = 1,
        DIMMER = 2
    }
}
