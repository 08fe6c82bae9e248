/*
 * Plain data holder pairing a project version and identifier with a password.
 */
namespace MaterialButton.Devices.MaterialButtonCommon
{
    public class PasswordSave
    {
        public PasswordSave()
        {

        }

        public int PrjVer { get; set; }
        public uint Id { get; set; }
        public uint Password { get; set; }
    }
}
