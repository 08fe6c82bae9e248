using System;
using System.IO;
using Android.Widget;
using Emulator;
using MaterialButton.Activities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaterialButton.Tests
{
    /// <summary>
    /// Each test runs the app on a phone with a fresh data folder, as the console phone does; a
    /// crash of the app anywhere in the test fails it.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
        protected Phone Phone;

        protected PhoneTest()
        {
            Phone = Launch();
        }

        /// <summary>Starts the app, as its launcher icon does, on this test's data folder.</summary>
        protected Phone Launch()
        {
            var phone = new Phone(DataDir);
            phone.Launch(typeof(MainMenuActivity).Assembly);
            return phone;
        }

        /// <summary>Chooses the user level on the first start's screen: the main menu follows.</summary>
        protected void ChooseLevel(int level)
        {
            Phone.Click(level == 1 ? "bnUser" : "bnInstaller");
        }

        protected string Text(string id)
        {
            return ((TextView)Phone.Find(id)).Text;
        }

        public void Dispose()
        {
            Assert.Empty(Phone.Crashes);
            Directory.Delete(DataDir, true);
        }
    }
}
