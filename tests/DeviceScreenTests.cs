/*
 * Drives the app's four device settings screens through the emulated phone. Each test reads a
 * device tag built from a packet, then opens panels with Edit, passing a panel id, an action on
 * the dialog's controls and sometimes a button id. It then checks the text the screen shows, and
 * checks the bytes Write returns for that device type against an expected packet. The expected
 * packets hold the read values changed by exactly the steps taken, so each one is also a worked
 * trace of the edits. Several tests check which panels Find returns null for, since mode,
 * connected module and user level hide panels.
 */
using Android.Widget;
using MaterialButton.Activities.Devices;
using Xunit;

namespace MaterialButton.Tests
{
    /// <summary>The four device screens: every panel opens its settings screen, the value coming
    /// back shows and goes into the packet written.</summary>
    public class DeviceScreenTests : PhoneTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts at level 2 before
        /// reading its tag; the user-level theory moves away from that level through the user list.
        /// </summary>
        public DeviceScreenTests()
        {
            ChooseLevel(2);
        }

        [Fact]
        public void Cs081PanelsEditTheWrittenPacket()
        {
            // Only WhiteTemp and Address are set, so every other field keeps the packet's default
            // both here and in the expected packet.
            ReadDevice(Tags.Device(81, new CS081_BeallitasPacket { WhiteTemp = 200, Address = 7 }));

            // Address 7 less one step gives the 6 that is expected on screen and in the packet.
            Edit("llAddressPanel", () => Phone.Click("ib_minus"), "ok_button");
            // The seekbar goes to 17 * 30 = 510, and the test expects WhiteTemp 30 and the 3000K
            // string in place of the 200 that was read.
            Edit("llWhiteTempPanel", () => Phone.Seek("sb_whiteTemp", 17 * 30), "ok_button");

            Assert.Equal("6", Text("tvAddressValue"));
            Assert.Equal(Str(Resource.String.Temp3000K), Text("tvWhiteTempValue"));
            Assert.Equal(new CS081_BeallitasPacket { WhiteTemp = 30, Address = 6 }.ToBytes(), Write("bnWrite", 81));
        }

        [Fact]
        public void Cs084PanelsEditTheWrittenPacket()
        {
            // The read duties 5, 10 and 90 and address 12 each move by one step below, to the
            // expected 6, 11, 89 and 13.
            ReadDevice(Tags.Device(84, new CS084_BeallitasPacket { Mode = 2, TurnOffDuty = 5, DimmingMinDuty = 10, DimmingMaxDuty = 90, Address = 12, Timer = 120 }));

            Edit("touchSensePanel", () => Phone.Seek("sb_touchSense", 0), "ok_button");
            Edit("turnOffDutyPanel", () => Phone.Click("ibPlus"));
            Edit("dimmingMinDutyPanel", () => Phone.Click("ibPlus"));
            Edit("dimmingMaxDutyPanel", () => Phone.Click("ibMinus"));
            Edit("dimmingTimePanel", () => Phone.Seek("npSecond", 9));
            // One minute on this dialog is expected as SwitchingTime 60, so the packet counts it
            // in seconds.
            Edit("switchingTimePanel", () => Phone.Seek("np_minute", 1), "ok_button");
            Edit("addressPanel", () => Phone.Click("ib_plus"), "ok_button");
            // The read Timer of 120 seconds is 0 h 2 min 0 s; setting the hour picker to 1 gives
            // 3600 + 120 = 3720, shown as 1 h 2 min 0 s.
            Edit("timerPanel", () => Phone.Seek("npHour", 1));
            // The password is typed only after the enable button is clicked; the expected packet
            // then holds Passwd 4321 and Available 1.
            Edit("passwordPanel", () => { Phone.Click("bn_enablePassword"); Phone.Type("et_password", "4321"); }, "ok_button");
            Edit("connectedModulePanel", () => Phone.Click("bnModuleRGB"));
            // The save state panel opens no dialog: a plain click toggles it, and here that leaves
            // SaveState 0.
            Phone.Click("saveStatePanel");
            // The mode switch comes last because afterwards dimmingMinDutyPanel is gone, as the
            // Null check below shows, so the dimming panels must be edited first; the read Mode 2
            // becomes 1.
            Edit("modePanel", () => Phone.Click("bnModeSwitch"));

            Assert.Equal("13", Text("addressValue"));
            Assert.Equal("1" + Str(Resource.String.Hour) + " 2" + Str(Resource.String.Minute) + " 0" + Str(Resource.String.Second), Text("timerValue"));
            Assert.Null(Phone.Find("dimmingMinDutyPanel"));
            var expected = new CS084_BeallitasPacket
            {
                TouchSense = 48, SaveState = 0, Passwd = 4321, Available = 1, Mode = 1, TurnOffDuty = 6, DimmingMinDuty = 11,
                DimmingMaxDuty = 89, DimmingTime = 9, SwitchingTime = 60, ControllerOn = 1, Address = 13, Timer = 3720
            };
            Assert.Equal(expected.ToBytes(), Write("writebutton", 84));
        }

        [Fact]
        public void Cs085ButtonsSwitchTheChannelItsPanelsEdit()
        {
            // Array fields hold one value per channel, index 0 and index 1; Timer 3700 for channel
            // 1 is 1 h 1 min 40 s.
            var read = new CS085_BeallitasPacket { Mode = new[] { 0, 2 }, Address = new[] { 20, 21 }, Timer = new[] { 60, 3700 } };
            ReadDevice(Tags.Device(85, read));

            // Button 1 selects channel 1, so the address shown is 21, and every panel edit below
            // changes index 1 of the arrays.
            Phone.Click("CS0xBeallitasActivity_ButtonNumber1");
            Assert.Equal("21", Text("CS0xBeallitasActivity_AddressValue"));
            Edit("CS085_beallitasActivity_TurnOffDutyPanel", () => Phone.Click("ibPlus"));
            Edit("CS085_beallitasActivity_DimmingMinDutyPanel", () => Phone.Click("ibPlus"));
            Edit("CS085_beallitasActivity_DimmingMaxDutyPanel", () => Phone.Click("ibMinus"));
            Edit("CS085_beallitasActivity_DimmingTimePanel", () => Phone.Seek("npSecond", 7));
            Edit("CS085_beallitasActivity_SwitchingTimePanel", () => Phone.Seek("np_second", 30), "ok_button");
            Edit("CS085_beallitasActivity_AddressPanel", () => Phone.Click("ib_plus"), "ok_button");
            // Setting the seconds picker to 5 on 1 h 1 min 40 s gives 3600 + 60 + 5 = 3665.
            Edit("CS085_beallitasActivity_TimerPanel", () => Phone.Seek("npSecond", 5));
            Edit("CS085_beallitasActivity_ConnectedModulePanel", () => Phone.Click("bnModuleRGB"));
            Edit("CS085_beallitasActivity_ModePanel", () => Phone.Click("bnModeSwitch"));
            Edit("CS085_beallitasActivity_TouchSensePanel", () => Phone.Seek("sb_touchSense", 7), "ok_button");
            // Besides the password, this dialog's seconds picker is set to 30, and the expected
            // packet has Available 30 rather than the 1 seen in the CS084 test.
            Edit("CS085_beallitasActivity_PasswordPanel", () => { Phone.Click("bn_enablePassword"); Phone.Type("et_password", "98765"); Phone.Seek("np_second", 30); }, "ok_button");
            Phone.Click("CS085_beallitasActivity_SaveStatePanel");

            Assert.Equal(Str(Resource.String.device_password_enabled), Text("CS0xBeallitasActivity_PasswordValue"));
            // Going back to channel 0 shows its unchanged address 20; index 0 of Mode, Address and
            // Timer in the expected packet keeps the read 0, 20 and 60.
            Phone.Click("CS0xBeallitasActivity_ButtonNumber0");
            Assert.Equal("20", Text("CS0xBeallitasActivity_AddressValue"));
            var expected = new CS085_BeallitasPacket
            {
                TouchSense = 2, SaveState = 0, Passwd = 98765, Available = 30, Mode = new[] { 0, 1 }, TurnOffDuty = new[] { 0, 1 },
                DimmingMinDuty = new[] { 1, 3 }, DimmingMaxDuty = new[] { 100, 99 }, DimmingTime = new[] { 5, 7 },
                SwitchingTime = new[] { 0, 30 }, ControllerOn = new[] { 0, 1 }, Address = new[] { 20, 22 }, Timer = new[] { 60, 3665 }
            };
            Assert.Equal(expected.ToBytes(), Write("parameterizationActivityButtonWrite", 85));
        }

        [Fact]
        public void Cs097PanelsEditTheWrittenPacket()
        {
            // The read values each move by one step below: TurnOffDuty 5 to 4, TurnOnDuty 80 to
            // 81, Address 33 to 32.
            ReadDevice(Tags.Device(97, new CS097_BeallitasPacket { ControllerOn = 1, TurnOffDuty = 5, TurnOnDuty = 80, Address = 33 }));

            Edit("cs097beallitas_llMotionSensePanel", () => Phone.Seek("sbMotionSense", 3));
            Edit("cs097beallitas_llPasswordPanel", () => { Phone.Click("bn_enablePassword"); Phone.Type("et_password", "1111"); }, "ok_button");
            Edit("cs097beallitas_llTurnOffDutyPanel", () => Phone.Click("ibMinus"));
            Edit("cs097beallitas_llTurnOnDutyPanel", () => Phone.Click("ib_plus"), "ok_button");
            Edit("cs097beallitas_llSwitchingTimePanel", () => Phone.Seek("np_second", 12), "ok_button");
            Edit("cs097beallitas_llRGBColorPanel", () => Phone.Seek("sbRGBColor", 300));
            // Two minutes on the timer picker give Timer 120, shown as 2 min 0 s; after the
            // Nothing mode button the expected TimerMode is 2.
            Edit("cs097beallitas_llTimerPanel", () => { Phone.Seek("npMinute", 2); Phone.Click("bnTimerModeNothing"); });
            Edit("cs097beallitas_llAddressPanel", () => Phone.Click("ib_minus"), "ok_button");
            Phone.Click("cs097beallitas_llSaveStatePanel");
            // The colour is checked before the module is set to Nothing, because after that the
            // RGB colour panel is gone. The seek to 300 is expected to give this background and
            // red 211, green 256, blue 1 in the packet.
            Assert.Equal("#D2FF00", Phone.Find("cs097beallitas_ivRGBColorValue").Background.ToString());
            // After this, ControllerOn is expected as 0, down from the 1 that was read.
            Edit("cs097beallitas_llConnectedModulePanel", () => Phone.Click("bnModuleNothing"));

            Assert.Null(Phone.Find("cs097beallitas_llRGBColorPanel"));
            Assert.Equal("2" + Str(Resource.String.Minute) + " 0" + Str(Resource.String.Second), Text("cs097beallitas_tvTimerValue"));
            var expected = new CS097_BeallitasPacket
            {
                MotionSense = 32, SaveState = 0, Passwd = 1111, Available = 1, TurnOffDuty = 4, TurnOnDuty = 81, SwitchingTime = 12,
                ColorRed = 211, ColorGreen = 256, ColorBlue = 1, Timer = 120, TimerMode = 2, ControllerOn = 0, Address = 32
            };
            Assert.Equal(expected.ToBytes(), Write("cs097beallitas_bnWrite", 97));
        }

        /// <summary>
        /// Each row names a device type, its address panel and its connected-module panel; the
        /// CS081 row passes null and skips the module check.
        /// </summary>
        [Theory]
        [InlineData(81, "llAddressPanel", null)]
        [InlineData(84, "addressPanel", "connectedModulePanel")]
        [InlineData(85, "CS085_beallitasActivity_AddressPanel", "CS085_beallitasActivity_ConnectedModulePanel")]
        [InlineData(97, "cs097beallitas_llAddressPanel", "cs097beallitas_llConnectedModulePanel")]
        public void TheUserLevelHidesTheInstallerPanels(int deviceType, string addressPanel, string modulePanel)
        {
            // These three steps move from the constructor's level 2 to the user level before the
            // tag is read, so the settings screen is built for that level.
            Phone.Click("bnWriteDevice");
            Phone.Menu("userList");
            Phone.Click("bnUser");
            // A conditional expression needs one type for its branches, so one branch in each
            // nesting is cast to APacket to let the four packet types share it.
            ReadDevice(Tags.Device((ushort)deviceType, deviceType == 81 ? (Devices.Common.APacket)new CS081_BeallitasPacket() : deviceType == 84 ? new CS084_BeallitasPacket()
                : deviceType == 85 ? (Devices.Common.APacket)new CS085_BeallitasPacket() : new CS097_BeallitasPacket()));

            Assert.Null(Phone.Find(addressPanel));
            if (modulePanel != null)
            {
                Assert.Null(Phone.Find(modulePanel));
            }
        }

        [Fact]
        public void Cs084ModeAndModuleDecideWhichPanelsShow()
        {
            // Mode 0 hides the dimming time panel; dimmer mode brings both timing panels back and
            // gives the min duty its relay label.
            ReadDevice(Tags.Device(84, new CS084_BeallitasPacket { Mode = 0 }));
            Assert.Null(Phone.Find("dimmingTimePanel"));

            Edit("modePanel", () => Phone.Click("bnModeDimmer"));
            Assert.NotNull(Phone.Find("dimmingTimePanel"));
            Assert.NotNull(Phone.Find("switchingTimePanel"));
            Assert.Equal(Str(Resource.String.dimming_min_duty_text_relay), Text("dimmingMinDutyText"));

            // Setting the module to RGB after dimmer mode hides the switching time panel and gives
            // the min duty its other label.
            Edit("connectedModulePanel", () => Phone.Click("bnModuleRGB"));
            Assert.Null(Phone.Find("switchingTimePanel"));
            Assert.Equal(Str(Resource.String.dimming_min_duty_text), Text("dimmingMinDutyText"));
        }

        [Fact]
        public void SaveStateToggles()
        {
            // SaveState 1 is read, so the toggle starts on; the two clicks turn it off and then
            // back on.
            ReadDevice(Tags.Device(84, new CS084_BeallitasPacket { SaveState = 1 }));

            Phone.Click("saveStatePanel");
            Assert.Contains("[image=toggle_button_off]", Phone.Screen());
            Phone.Click("saveStatePanel");
            Assert.Contains("[image=toggle_button_on]", Phone.Screen());
        }
    }
}
