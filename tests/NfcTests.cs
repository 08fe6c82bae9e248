/*
 * Drives the app on an emulated phone through NFC reads and writes: each test builds tag bytes
 * with Tags.Device, presents them with Phone.PresentTag, then checks the activity on top, the
 * screen dump and any bytes written back. The base class gives every test a fresh phone and data
 * folder, and the constructor starts each one at the main menu. Written tags are decoded with
 * Tags.Written, which expects the 0x01 start byte and one BasePacket. Password tests rely on the
 * app keeping a queued packet until the next tag arrives.
 */
using System.IO;
using Android.Nfc;
using MaterialButton.Activities;
using MaterialButton.Activities.Devices;
using MaterialButton.Devices.Common;
using Xunit;

namespace MaterialButton.Tests
{
    /// <summary>Read a device, unlock a password-locked one, write its settings.</summary>
    public class NfcTests : PhoneTest
    {
        public NfcTests()
        {
            // Any level but 1 clicks bnInstaller; the click leaves every test on the main menu.
            ChooseLevel(2);
        }

        /// <summary>
        /// Builds a settings packet for the device type with the given address; 85 takes a
        /// two-element address (second channel 1), and any type other than 81, 84 or 85 falls to
        /// CS097.
        /// </summary>
        private static APacket _settings(int deviceType, int address)
        {
            switch (deviceType)
            {
                case 81: return new CS081_BeallitasPacket { Address = address };
                case 84: return new CS084_BeallitasPacket { Address = address };
                case 85: return new CS085_BeallitasPacket { Address = new[] { address, 1 } };
                default: return new CS097_BeallitasPacket { Address = address };
            }
        }

        /// <summary>
        /// Each row pairs a device type with the activity its tag opens and the view that shows its
        /// address.
        /// </summary>
        [Theory]
        [InlineData(81, "CS081BeallitasActivity", "tvAddressValue")]
        [InlineData(84, "CS084BeallitasActivity", "addressValue")]
        [InlineData(85, "CS085BeallitasActivity", "CS0xBeallitasActivity_AddressValue")]
        [InlineData(97, "CS097BeallitasActivity", "cs097beallitas_tvAddressValue")]
        public void ReadingADeviceOpensItsScreenWithItsValues(int deviceType, string screen, string addressView)
        {
            // Address 42 goes into the settings record and must come back as the text "42".
            ReadDevice(Tags.Device((ushort)deviceType, _settings(deviceType, 42)));

            // Screen dumps start with "== " and the top activity's name.
            Assert.StartsWith("== " + screen, Phone.Screen());
            Assert.Equal("42", Text(addressView));
        }

        [Fact]
        public void ATagWithNoMessageGivesTheReadError()
        {
            // A first read followed by Back returns to the main menu, so the null tag is read from
            // there.
            ReadDevice(Tags.Device(97, new CS097_BeallitasPacket()));
            Phone.Back();
            ReadDevice(null);

            // A tag without a message leaves the main menu on top and shows the read-error toast.
            Assert.IsType<MainMenuActivity>(Phone.Top);
            Assert.Contains("toast: Olvasási hiba", Phone.Screen());
        }

        [Fact]
        public void ReadingWithNfcOffShowsTheAlert()
        {
            // With NFC off, the Read button shows the alert at once instead of waiting for a tag.
            Phone.SetNfc(false);
            Phone.Click("bnReadDevice");

            Assert.Contains("alert: " + Str(Resource.String.nfc_is_disabled_msg), Phone.Screen());
        }

        [Fact]
        public void ALockedDeviceAsksForThePasswordAndTheNextTagGetsIt()
        {
            // With this Passwd value the read lands on PasswordActivity; the same bytes are
            // presented again at the next step.
            byte[] locked = Tags.Device(84, new CS084_BeallitasPacket { Passwd = 0xFFFFFFFE });
            ReadDevice(locked);
            Assert.IsType<PasswordActivity>(Phone.Top);

            Phone.Type("etPassword", "1234");
            Phone.Click("bnOk");
            // A valid password is not sent yet: the toast asks for the tag to be attached.
            Assert.Contains("toast: " + Str(Resource.String.password_must_attach), Phone.Screen());

            // The locked tag is presented again and receives PASSWORD_SEND carrying 1234 as
            // little-endian 0x000004D2, that is D2 04 00 00; the device screen opens afterwards.
            Tag tag = Phone.PresentTag(locked, false);
            BasePacket written = Tags.Written(tag.Message);
            Assert.Equal(MATERIAL_BUTTON_PARANCS_CONST.PASSWORD_SEND, written.Parancs);
            Assert.Equal(new byte[] { 0xD2, 0x04, 0x00, 0x00 }, written.Adat);
            Assert.IsType<CS084BeallitasActivity>(Phone.Top);

            // PasswordWrite hands its own packet to the next tag.
            ((AActivity)Phone.Top).PasswordWrite(new byte[] { 0x2E, 0x16, 0x00, 0x00 });
            // An id-only tag receives the packet queued by PasswordWrite: 5678 is 0x162E, written
            // as 2E 16 00 00.
            tag = Phone.PresentTag(Tags.Device(84, null), false);
            Assert.Equal(new byte[] { 0x2E, 0x16, 0x00, 0x00 }, Tags.Written(tag.Message).Adat);
        }

        /// <summary>
        /// "123" is too short and "0123" starts with zero; either one keeps PasswordActivity open
        /// with its toast.
        /// </summary>
        [Theory]
        [InlineData("123", Resource.String.password_length_msg)]
        [InlineData("0123", Resource.String.password_zero_start_msg)]
        public void APasswordBreakingARuleIsRefused(string password, int message)
        {
            ReadDevice(Tags.Device(97, new CS097_BeallitasPacket { Passwd = 0xFFFFFFFE }));

            Phone.Type("etPassword", password);
            Phone.Click("bnOk");

            Assert.IsType<PasswordActivity>(Phone.Top);
            Assert.Contains("toast: " + Str(message), Phone.Screen());
        }

        [Fact]
        public void WritingSendsTheScreensSettingsAndSavesThePassword()
        {
            // Write path from the main menu: wall device 2, then the write button opens
            // WritingDialog, which waits for a tag.
            Phone.Click("bnWriteDevice");
            Phone.Click("bnDeviceWall2");
            Phone.Click("parameterizationActivityButtonWrite");
            Assert.Contains("-- dialog WritingDialog", Phone.Screen());

            // A tag holding only the id record of type 85 matches the screen's device type.
            Tag tag = Phone.PresentTag(Tags.Device(85, null), false);

            BasePacket written = Tags.Written(tag.Message);
            Assert.Equal(MATERIAL_BUTTON_PARANCS_CONST.BEALLITAS_SET_REQ, written.Parancs);
            // The data written is a default CS085 packet's bytes, under BEALLITAS_SET_REQ.
            Assert.Equal(new CS085_BeallitasPacket().ToBytes(), written.Adat);
            Assert.DoesNotContain("WritingDialog", Phone.Screen());
            // A successful write saves the password entry with the tag's type and its id
            // 0x12345678, which is 305419896.
            Assert.Contains("\"PrjVer\":85,\"Id\":305419896", File.ReadAllText(Path.Combine(DataDir, "PasswordsSave.txt")));
        }

        [Fact]
        public void ATagOfAnotherDeviceTypeIsLeftAsItIs()
        {
            Phone.Click("bnWriteDevice");
            Phone.Click("bnDeviceWall2");
            Phone.Click("parameterizationActivityButtonWrite");
            // Settings for type 85 are waiting, but this tag is of type 84.
            byte[] other = Tags.Device(84, new CS084_BeallitasPacket());

            Tag tag = Phone.PresentTag(other, false);

            // The mismatched tag keeps its bytes, a toast names the other device, and the dialog
            // stays open for another tag.
            Assert.Equal(other, tag.Message);
            string screen = Phone.Screen();
            Assert.Contains("toast: " + Str(Resource.String.another_device_msg), screen);
            Assert.Contains("-- dialog WritingDialog", screen);
        }

        [Fact]
        public void AReadOnlyTagFailsTheWriteAndClosesTheDialog()
        {
            ReadDevice(Tags.Device(97, new CS097_BeallitasPacket()));
            Phone.Click("cs097beallitas_bnWrite");
            byte[] device = Tags.Device(97, null);

            // The second argument makes the tag read-only: its bytes stay as they were, the dialog
            // closes and no password file appears.
            Tag tag = Phone.PresentTag(device, true);

            Assert.Equal(device, tag.Message);
            Assert.DoesNotContain("WritingDialog", Phone.Screen());
            Assert.False(File.Exists(Path.Combine(DataDir, "PasswordsSave.txt")));
        }

        [Fact]
        public void ABlankTagIsFormattedWithTheSettingsOfTheDeviceRead()
        {
            var settings = new CS081_BeallitasPacket { WhiteTemp = 40, Address = 9 };
            ReadDevice(Tags.Device(81, settings));
            Phone.Click("bnWrite");

            // A tag with no message is formatted and gets the settings of the device read, here
            // WhiteTemp 40 and address 9.
            Tag tag = Phone.PresentTag(null, false);

            Assert.Equal(settings.ToBytes(), Tags.Written(tag.Message).Adat);
        }

        [Fact]
        public void BackCancelsTheWritingDialogThenEndsTheWritingWithTheScreen()
        {
            ReadDevice(Tags.Device(84, new CS084_BeallitasPacket()));
            Phone.Click("writebutton");

            // The first Back closes only the dialog; after it, a presented tag keeps its bytes
            // because writing has ended.
            Phone.Back();
            Assert.StartsWith("== CS084BeallitasActivity", Phone.Screen());
            Assert.DoesNotContain("WritingDialog", Phone.Screen());
            byte[] device = Tags.Device(84, null);
            Assert.Equal(device, Phone.PresentTag(device, false).Message);

            // A second Back leaves the device screen for the main menu.
            Phone.Back();
            Assert.IsType<MainMenuActivity>(Phone.Top);
        }
    }
}
