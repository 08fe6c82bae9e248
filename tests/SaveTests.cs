/*
 * Saves the device just read under a name through the options menu and its save dialog, then
 * checks the dialog's messages, the saved list, DevicesSave.txt, a later launch on the same data
 * folder and the device summary. Every test starts at the main menu with the installer level and
 * reads a device before saving.
 */
using System.IO;
using MaterialButton.Activities;
using MaterialButton.Devices.Common;
using Xunit;

namespace MaterialButton.Tests
{
    /// <summary>Saving a device, the saved list and the summary.</summary>
    public class SaveTests : PhoneTest
    {
        public SaveTests()
        {
            ChooseLevel(2);
        }

        /// <summary>
        /// Opens the save dialog from the menu, types the name and confirms.
        /// </summary>
        private void _save(string name)
        {
            Phone.Menu("actionDeviceSettingsSaveDevice");
            Phone.Type("etSaveName", name);
            Phone.Click("bnOk");
        }

        [Fact]
        public void SaveRefusesAnEmptyNameAndWarnsBeforeOverwriting()
        {
            ReadDevice(Tags.Device(84, new CS084_BeallitasPacket { Address = 3 }));
            // A name of spaces counts as empty: the dialog stays open with the error text.
            _save("  ");
            Assert.Equal(Str(Resource.String.name_cannot_be_empty), Text("tvErrorMessage"));
            Phone.Type("etSaveName", "Konyha");
            Phone.Click("bnOk");
            Assert.Contains("-- dialog MessageDialog", Phone.Screen());
            Assert.Equal(Str(Resource.String.saveSuccess), Text("tvMessage"));
            Phone.Click("bnOk");
            // After the success message is dismissed, the screen title carries the saved name
            // followed by " - ".
            Assert.StartsWith("== CS084BeallitasActivity | Konyha - ", Phone.Screen());

            // Raises the address from 3 to 4 so the second save differs from the first.
            Edit("addressPanel", () => Phone.Click("ib_plus"), "ok_button");
            _save("Konyha");
            Assert.Equal(Str(Resource.String.name_already_exist), Text("tvErrorMessage"));
            // Megse clears the duplicate-name error; the OK clicks that follow save over the
            // entry.
            Phone.Click("bnMegse");
            Assert.Equal("", Text("tvErrorMessage"));
            Phone.Click("bnOk");
            Phone.Click("bnOk");
            Phone.Click("bnOk");

            string saved = File.ReadAllText(Path.Combine(DataDir, "DevicesSave.txt"));
            // One entry with address 4 shows the entry under "Konyha" was replaced, not added.
            Assert.Single(MainMenuActivity.DeviceList.SavedList);
            Assert.Contains("\"Address\": 4", saved);
            Assert.Contains("\"DeviceType\": 84", saved);
            Assert.Contains("CS084BeallitasActivity", saved);
            // 305419896 is the default Tags.Id id, 0x12345678.
            Assert.Contains("\"Id\": 305419896", saved);
        }

        [Fact]
        public void MegseClosesTheSaveDialogWithoutSaving()
        {
            ReadDevice(Tags.Device(81, new CS081_BeallitasPacket()));
            Phone.Menu("actionDeviceSettingsSaveDevice");
            Phone.Type("etSaveName", "Halo");

            Phone.Click("bnMegse");

            Assert.DoesNotContain("-- dialog", Phone.Screen());
            Assert.False(File.Exists(Path.Combine(DataDir, "DevicesSave.txt")));
        }

        [Theory]
        [InlineData(81, "tvAddressValue")]
        [InlineData(84, "addressValue")]
        [InlineData(85, "CS0xBeallitasActivity_AddressValue")]
        [InlineData(97, "cs097beallitas_tvAddressValue")]
        public void ASavedDeviceOpensWithItsValuesAndNameInALaterRun(int deviceType, string addressView)
        {
            // Type 85 needs a two-channel address; the address view shows the first channel, 5.
            APacket settings = deviceType == 81 ? new CS081_BeallitasPacket { Address = 5 } : deviceType == 84 ? new CS084_BeallitasPacket { Address = 5 }
                : deviceType == 85 ? (APacket)new CS085_BeallitasPacket { Address = new[] { 5, 6 } } : new CS097_BeallitasPacket { Address = 5 };
            ReadDevice(Tags.Device((ushort)deviceType, settings));
            _save("Elso");

            // A new phone on the same data folder stands for a later run; it reads a device
            // without choosing a level again.
            Phone = Launch();
            ReadDevice(Tags.Device(84, new CS084_BeallitasPacket()));
            _save("Masodik");
            // Two Backs reach the main menu, where the saved list shows both entries by name.
            Phone.Back();
            Phone.Back();
            Phone.Click("bnSavedDevices");
            Assert.NotNull(Phone.Find("Masodik"));
            Phone.Click("Elso");

            Assert.Contains("| Elso - ", Phone.Screen());
            Assert.Equal("5", Text(addressView));
        }

        [Fact]
        public void TheSummaryShowsTheIdPacketOfTheDeviceRead()
        {
            ReadDevice(Tags.Device(97, new CS097_BeallitasPacket()));

            Phone.Menu("actionDeviceSettingsDeviceSummary");

            // Each value comes from the id record Tags.Id builds: id 0x12345678, type 97, build
            // 100 and the 2024-03-15 10:20:30 date.
            Assert.Equal("305419896", Text("tvTagId"));
            Assert.Equal("97", Text("tvProjectVersion"));
            Assert.Equal("1.2.3.4", Text("tvHardver"));
            Assert.Equal("5", Text("tvSoftware"));
            Assert.Equal(new System.DateTime(2024, 3, 15, 10, 20, 30).ToString(), Text("tvMakeDate"));
            Assert.Equal("100", Text("tvBuild"));
        }
    }
}
