/*
 * Tests for the app's start flow, each clicking through a phone and checking its screen text, top
 * activity or views: a first start asks for a level, a chosen level survives a new launch and
 * decides whether the RGB module button appears.
 */
using MaterialButton.Activities;
using Xunit;

namespace MaterialButton.Tests
{
    public class StartTests : PhoneTest
    {
        [Fact]
        public void FirstStartAsksForTheUserLevel()
        {
            Assert.StartsWith("== UserSelectActivity", Phone.Screen());
        }

        [Fact]
        public void TheChosenLevelIsKeptForTheNextStart()
        {
            ChooseLevel(2);
            Assert.StartsWith("== MainMenuActivity", Phone.Screen());

            // A fresh launch replaces Phone, so reaching the main menu directly shows level 2 was
            // kept.
            Phone = Launch();
            Assert.StartsWith("== MainMenuActivity", Phone.Screen());
            Phone.Click("bnWriteDevice");
            Assert.NotNull(Phone.Find("bnDevice4RGBModule"));
        }

        [Fact]
        public void UserListOpensTheChoiceAgainAndTheUserLevelHidesTheRgbModule()
        {
            ChooseLevel(2);
            Phone.Click("bnWriteDevice");
            Phone.Menu("userList");
            Assert.IsType<UserSelectActivity>(Phone.Top);

            Phone.Click("bnUser");
            Phone.Click("bnWriteDevice");
            Assert.IsType<DeviceSelectorActivity>(Phone.Top);
            // After picking bnUser, the device list leaves out the RGB module.
            Assert.Null(Phone.Find("bnDevice4RGBModule"));
        }

        [Fact]
        public void AboutShowsTheAppNameAndTheManifestVersion()
        {
            ChooseLevel(1);
            Phone.Menu("about");
            Assert.Equal(Str(Resource.String.app_name) + " 1.0", Text("textViewVersion"));
        }
    }
}
