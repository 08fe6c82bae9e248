using System;
using System.IO;
using System.Linq;
using Android.Nfc;
using Android.Widget;
using Emulator;
using MaterialButton.Activities;
using MaterialButton.Devices.Common;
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

        /// <summary>Main menu Read, then the device's tag: its screen opens.</summary>
        protected void ReadDevice(byte[] tag)
        {
            Phone.Click("bnReadDevice");
            Phone.PresentTag(tag, false);
        }

        /// <summary>Opens a settings screen from its panel, acts on it and confirms.</summary>
        protected void Edit(string panel, Action onScreen, string ok = "bnOk")
        {
            Phone.Click(panel);
            onScreen();
            Phone.Click(ok);
        }

        /// <summary>The screen's write button, then a tag of the device type: the settings bytes the app wrote.</summary>
        protected byte[] Write(string writeButton, ushort deviceType)
        {
            Phone.Click(writeButton);
            Tag tag = Phone.PresentTag(Tags.Device(deviceType, null), false);
            BasePacket written = Tags.Written(tag.Message);
            Assert.Equal(MATERIAL_BUTTON_PARANCS_CONST.BEALLITAS_SET_REQ, written.Parancs);
            return written.Adat;
        }

        protected string Text(string id)
        {
            return ((TextView)Phone.Find(id)).Text;
        }

        protected string Str(int id)
        {
            return Phone.Top.GetString(id);
        }

        public void Dispose()
        {
            Assert.Empty(Phone.Crashes);
            Directory.Delete(DataDir, true);
        }
    }

    /// <summary>Tags as devices answer: the app's MIME record holding an id record (0x17) and a settings record (0x47).</summary>
    public static class Tags
    {
        public static byte[] Id(ushort deviceType, uint id = 0x12345678)
        {
            using (var ms = new MemoryStream())
            {
                var bw = new BinaryWriter(ms);
                bw.Write(deviceType);
                bw.Write((ushort)1);
                bw.Write(new byte[] { 2, 3, 4, 5, 24, 3, 15, 10, 20, 30 });
                bw.Write(100u);
                bw.Write(id);
                return ms.ToArray();
            }
        }

        /// <summary>A device's tag; with no settings, the id record alone.</summary>
        public static byte[] Device(ushort deviceType, APacket settings)
        {
            var packets = settings == null
                ? new[] { new BasePacket(MATERIAL_BUTTON_PARANCS_CONST.ID_RESP, Id(deviceType)) }
                : new[] { new BasePacket(MATERIAL_BUTTON_PARANCS_CONST.ID_RESP, Id(deviceType)), new BasePacket(MATERIAL_BUTTON_PARANCS_CONST.BEALLITAS_GET_RESP, settings.ToBytes()) };
            byte[] payload = new[] { (byte)packets.Length }.Concat(packets.SelectMany(p => p.ToBytes())).ToArray();
            return new NdefMessage(new[] { NdefRecord.CreateMime(AActivity.MIME, payload) }).ToByteArray();
        }

        /// <summary>The packet the app wrote: the first record's payload after its 0x01 start byte.</summary>
        public static BasePacket Written(byte[] message)
        {
            byte[] payload = new NdefMessage(message).GetRecords()[0].GetPayload();
            Assert.Equal(1, payload[0]);
            var packet = new BasePacket();
            packet.FromBytes(payload.Skip(1).ToArray());
            return packet;
        }
    }
}
