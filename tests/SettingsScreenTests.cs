/*
 * Opens each settings screen either from a device screen's panel after a read, or directly through
 * Phone.Start with one int extra, then acts on it and checks what the caller shows or the result
 * the screen returns. Tests trace values through limits, touch positions and seek positions to the
 * label or colour they produce. Every test starts at the main menu with the installer level.
 */
using Android.Widget;
using Xunit;

namespace MaterialButton.Tests
{
    /// <summary>The settings screens, each opened from its caller and returning its value.</summary>
    public class SettingsScreenTests : PhoneTest
    {
        public SettingsScreenTests()
        {
            ChooseLevel(2);
        }

        /// <summary>
        /// Reads a type 84 tag carrying these settings, which opens its screen.
        /// </summary>
        private void _readCs084(CS084_BeallitasPacket settings)
        {
            ReadDevice(Tags.Device(84, settings));
        }

        private void _readCs097(CS097_BeallitasPacket settings)
        {
            ReadDevice(Tags.Device(97, settings));
        }

        [Fact]
        public void AddressClampsTypingAndItsSwitchGivesTheBroadcastAddress()
        {
            _readCs084(new CS084_BeallitasPacket { Address = 12 });
            Phone.Click("addressPanel");

            // Typing outside the range is clamped on the spot: 300 becomes 254 and 0 becomes 1.
            Phone.Type("et_address", "300");
            Assert.Equal("254", Text("et_address"));
            Phone.Type("et_address", "0");
            Assert.Equal("1", Text("et_address"));
            // The switch disables the field, and OK then shows the broadcast label instead of a
            // number.
            Phone.Click("bn_modifyAddress");
            Assert.False(Phone.Find("et_address").Enabled);
            Phone.Click("ok_button");

            Assert.Equal(Str(Resource.String.address_broadcast), Text("addressValue"));
            Phone.Click("addressPanel");
            // Reopening the panel keeps the plus button disabled while broadcast is set.
            Assert.False(Phone.Find("ib_plus").Enabled);
        }

        [Fact]
        public void ConnectedModuleBackLeavesTheCallerUnchanged()
        {
            _readCs097(new CS097_BeallitasPacket { ControllerOn = 1 });

            // A module is picked but the screen is left with Back, so the RGB colour panel is
            // still shown.
            Edit("cs097beallitas_llConnectedModulePanel", () => Phone.Click("bnModuleNothing"), "bnBack");
            Assert.NotNull(Phone.Find("cs097beallitas_llRGBColorPanel"));
        }

        [Fact]
        public void DimmingMaxDutyStaysWithin2To100AndFollowsTheTouch()
        {
            _readCs084(new CS084_BeallitasPacket { Mode = 2, DimmingMaxDuty = 100 });
            Phone.Click("dimmingMaxDutyPanel");

            // Plus at 100 stays at 100; touching at (100, 0) then gives 51%.
            Phone.Click("ibPlus");
            Assert.Equal("100%", Text("tvValue"));
            Phone.Touch("ivSpinnerTouch", 100, 0);
            Phone.Click("bnOk");

            Assert.Equal("51%", Text("dimming_max_duty_value"));
        }

        [Fact]
        public void DimmingMinDutyStaysWithin1To99AndFollowsTheTouch()
        {
            _readCs084(new CS084_BeallitasPacket { Mode = 2, DimmingMinDuty = 1 });
            Phone.Click("dimmingMinDutyPanel");

            // Minus at 1 stays at 1, a touch at (200, 200) leaves 1%, and one at (200, 100) gives
            // 83%.
            Phone.Click("ibMinus");
            Assert.Equal("1%", Text("tvValue"));
            Phone.Touch("ivSpinnerTouch", 200, 200);
            Assert.Equal("1%", Text("tvValue"));
            Phone.Touch("ivSpinnerTouch", 200, 100);
            Phone.Click("bnOk");

            Assert.Equal("83%", Text("dimming_min_duty_value"));
        }

        [Fact]
        public void DimmingModeReturnsTheChosenMode()
        {
            // Starts the screen directly with dimmingMode 1; the inductive button returns 0
            // through Ok.
            Phone.Start("DimmingModeActivity", new System.Collections.Generic.Dictionary<string, int> { { "dimmingMode", 1 } });
            Phone.Click("bnInductiveButton");
            Phone.Click("bnOk");

            Assert.Contains("result: Ok dimmingMode=0", Phone.Screen());
        }

        [Fact]
        public void ModeReturnsTheChosenMode()
        {
            _readCs084(new CS084_BeallitasPacket { Mode = 1 });

            // Starting from Mode 1, the mode button gives the manual-mode label on the caller.
            Edit("modePanel", () => Phone.Click("bnModeButton"));

            Assert.Equal(Str(Resource.String.operating_mode_manual), Text("modeValue"));
        }

        [Fact]
        public void MotionSenseLightsAPillarAStep()
        {
            _readCs097(new CS097_BeallitasPacket { MotionSense = 17 });
            Phone.Click("cs097beallitas_llMotionSensePanel");

            // Seek position 9 colours vPillar10 red; the caller then shows the middle motion-sense
            // label.
            Phone.Seek("sbMotionSense", 9);
            Assert.Equal("#FF0000", Phone.Find("vPillar10").Background.ToString());
            Phone.Click("bnOk");

            Assert.Equal(Str(Resource.String.cs097_mozgasErzekeles_kozepes), Text("cs097beallitas_tvMotionSenseValue"));
        }

        [Fact]
        public void PasswdFormatErrorsDisableOk()
        {
            _readCs084(new CS084_BeallitasPacket());
            Phone.Click("passwordPanel");

            // Enabling the password disables OK until the text passes: "0123" gives the
            // leading-zero message and "12" the format message.
            Phone.Click("bn_enablePassword");
            Assert.False(Phone.Find("ok_button").Enabled);
            Phone.Type("et_password", "0123");
            Assert.Equal(Str(Resource.String.wrongpwruleleftzero), Text("tv_wrongPwFormat"));
            Phone.Type("et_password", "12");
            Assert.Equal(Str(Resource.String.wrongpwruleformat), Text("tv_wrongPwFormat"));
            Assert.False(Phone.Find("ok_button").Enabled);
            Phone.Type("et_password", "5678");
            // A valid password removes the message view entirely, and OK is accepted.
            Assert.Null(Phone.Find("tv_wrongPwFormat"));
            Phone.Click("ok_button");

            Assert.Equal(Str(Resource.String.password_yes), Text("passwordValue"));
            // Toggling the switch again and confirming turns the password back off.
            Edit("passwordPanel", () => Phone.Click("bn_enablePassword"), "ok_button");
            Assert.Equal(Str(Resource.String.password_no), Text("passwordValue"));
        }

        [Fact]
        public void RgbColorSeeksAroundTheColourWheelAndOffersWhite()
        {
            _readCs097(new CS097_BeallitasPacket { ControllerOn = 1 });

            // Seek position 1000 gives #0014FF on the caller; reopening the screen restores
            // progress 1000.
            Edit("cs097beallitas_llRGBColorPanel", () => Phone.Seek("sbRGBColor", 1000));
            Assert.Equal("#0014FF", Phone.Find("cs097beallitas_ivRGBColorValue").Background.ToString());

            Phone.Click("cs097beallitas_llRGBColorPanel");
            Assert.Equal(1000, ((SeekBar)Phone.Find("sbRGBColor")).Progress);
            // Position 1530 gives #FF0001; the white button shows its thumb, and OK sends #FFFFFF.
            Phone.Seek("sbRGBColor", 1530);
            Assert.Equal("#FF0001", Phone.Find("ivLightBulb").Background.ToString());
            Phone.Click("bnRGBWhite");
            Assert.NotNull(Phone.Find("bnRGBWhiteThumb"));
            Phone.Click("bnOk");
            Assert.Equal("#FFFFFF", Phone.Find("cs097beallitas_ivRGBColorValue").Background.ToString());
        }

        [Fact]
        public void Rly2ModeReturnsTheChosenMode()
        {
            // Starts with rly2Mode 0; the shutter button returns 1.
            Phone.Start("RLY2ModeActivity", new System.Collections.Generic.Dictionary<string, int> { { "rly2Mode", 0 } });
            Phone.Click("bnShutterButton");
            Phone.Click("bnOk");

            Assert.Contains("result: Ok rly2Mode=1", Phone.Screen());
        }

        [Fact]
        public void TimerWithoutTimerModeHidesItsRow()
        {
            // Default settings give no timer-mode row on the timer screen.
            _readCs084(new CS084_BeallitasPacket());
            Phone.Click("timerPanel");

            Assert.Null(Phone.Find("llSeismoTimerMode"));
        }

        [Fact]
        public void TimerModeReturnsTheChosenMode()
        {
            // Starts with timerMode 0; the turn-off button returns 1.
            Phone.Start("TimerModeActivity", new System.Collections.Generic.Dictionary<string, int> { { "timerMode", 0 } });
            Phone.Click("bnTimerModeTurnOff");
            Phone.Click("bnOk");

            Assert.Contains("result: Ok timerMode=1", Phone.Screen());
        }

        [Fact]
        public void TouchSenseFineTuningFollowsTouchAndButtons()
        {
            _readCs084(new CS084_BeallitasPacket { TouchSense = 8 });
            Phone.Click("touchSensePanel");
            Phone.Click("bn_fineTuning");

            // Touching at (100, 0) gives 33; one minus click follows, then both screens are
            // confirmed and the caller shows the high label.
            Phone.Touch("ivSpinnerTouch", 100, 0);
            Assert.Equal("33", Text("tvValue"));
            Phone.Click("ibMinus");
            Phone.Click("bnOk");
            Phone.Click("ok_button");

            Assert.IsType<Activities.Devices.CS084BeallitasActivity>(Phone.Top);
            Assert.Equal(Str(Resource.String.high), Text("touch_sense_value"));
        }

        [Fact]
        public void TouchSense2TakesItsValueFromTheTable()
        {
            _readCs084(new CS084_BeallitasPacket { TouchSense = 8 });
            Phone.Click("touchSensePanel");
            Assert.NotNull(Phone.Find("iv_hand"));
            // Confirming the fine-tuning screen returns to the touch-sense screen, where seek
            // position 2 hides the hand image and shows its label.
            Edit("bn_fineTuning", () => Phone.Click("ibPlus"));

            Phone.Seek("sb_touchSense", 2);
            Assert.Null(Phone.Find("iv_hand"));
            Assert.Equal(Str(Resource.String.mozgás), Text("tv_touchSenseValue"));
            Phone.Click("ok_button");

            Assert.Equal(Str(Resource.String.medium), Text("touch_sense_value"));
        }

        [Fact]
        public void TurnOffDutyStopsAt98AndRaisesTurnOnDuty()
        {
            _readCs097(new CS097_BeallitasPacket { TurnOffDuty = 97, TurnOnDuty = 50 });

            // Two plus clicks from 97 stop at 98, and TurnOnDuty is raised from 50 to 99, one
            // above it.
            Edit("cs097beallitas_llTurnOffDutyPanel", () => { Phone.Click("ibPlus"); Phone.Click("ibPlus"); });

            Assert.Equal("98%", Text("cs097beallitas_tvTurnOffDutyValue"));
            Assert.Equal("99%", Text("cs097beallitas_tvTurnOnDutyValue"));
        }

        [Fact]
        public void TurnOnDutyStopsAt100AndFollowsTheTouch()
        {
            _readCs097(new CS097_BeallitasPacket { TurnOnDuty = 100 });
            Phone.Click("cs097beallitas_llTurnOnDutyPanel");

            // Plus at 100 stays; touching at (200, 100) gives 82%.
            Phone.Click("ib_plus");
            Assert.Equal("100%", Text("tv_value"));
            Phone.Touch("iv_spinnerTouch", 200, 100);
            Phone.Click("ok_button");

            Assert.Equal("82%", Text("cs097beallitas_tvTurnOnDutyValue"));
        }

        [Fact]
        public void WhiteTempMapsTheSeekBarOntoTheColourTemperature()
        {
            var settings = new CS081_BeallitasPacket { WhiteTemp = 29 };
            ReadDevice(Tags.Device(81, settings));
            Phone.Click("llWhiteTempPanel");
            // The seek bar is 17 steps per unit: WhiteTemp 29 gives progress 493.
            Assert.Equal(29 * 17, ((SeekBar)Phone.Find("sb_whiteTemp")).Progress);
            Assert.Equal(Str(Resource.String.whittemp_warm), Text("tv_whiteTempValue"));
            Phone.Click("ok_button");

            // Confirming without a change writes back the same bytes that were read.
            Assert.Equal(settings.ToBytes(), Write("bnWrite", 81));
        }
    }
}
