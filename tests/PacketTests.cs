/*
 * Checks the byte layouts of the packets carried on tags and the hex helpers, with no phone: each
 * packet is built with values that count up byte by byte, so the expected arrays show field order
 * and little-endian order directly. Round trips check that FromBytes followed by ToBytes gives the
 * same bytes. Inputs one byte too short check that FromBytes throws EndOfStreamException.
 */
using System;
using System.IO;
using Xunit;

namespace MaterialButton.Tests
{
    /// <summary>The byte layouts the tags carry, and the hex helpers.</summary>
    public class PacketTests
    {
        [Fact]
        public void BasePacketFramesCommandLengthAndData()
        {
            // Frame is the command byte, a little-endian ushort length (3 is 03 00), then the
            // data.
            Assert.Equal(new byte[] { 0x46, 3, 0, 1, 2, 3 }, new BasePacket(0x46, new byte[] { 1, 2, 3 }).ToBytes());

            var read = new BasePacket();
            // The length field says 2, so only 9 and 8 are taken and the trailing 7 is ignored.
            read.FromBytes(new byte[] { 0x17, 2, 0, 9, 8, 7 });
            Assert.Equal(0x17, read.Parancs);
            Assert.Equal(new byte[] { 9, 8 }, read.Adat);
        }

        [Fact]
        public void PayloadPacketSplitsItsRecords()
        {
            var payload = new PayloadPacket();
            // A count byte of 2 comes first; the second record claims length 5 but only 1 and 2
            // remain.
            payload.FromBytes(new byte[] { 2, 0x17, 1, 0, 0xAA, 0x47, 5, 0, 1, 2 });

            Assert.Equal(2, payload.PacketArray.Length);
            Assert.Equal(new byte[] { 0xAA }, payload.PacketArray[0].Adat);
            Assert.Equal(0x47, payload.PacketArray[1].Parancs);
            // The truncated record keeps the two bytes that remain, and Hossz reports 2, not the 5
            // in its header.
            Assert.Equal(2, payload.PacketArray[1].Hossz);
            // Here the record header itself is cut inside its length field, which throws.
            Assert.Throws<EndOfStreamException>(() => new PayloadPacket().FromBytes(new byte[] { 1, 0x17, 1 }));
        }

        [Fact]
        public void IdPacketReadsItsFieldsLittleEndian()
        {
            var id = new IDPacket();
            // Tags.Id writes 2 + 2 + 10 + 4 + 4 = 22 bytes, so the 21-byte input below is one byte
            // short.
            id.FromBytes(Tags.Id(84, 0x01020304));

            Assert.Equal(84, id.EszkozTipus);
            Assert.Equal(0x01020304u, id.Id);
            Assert.Equal(100u, id.Build);
            Assert.Equal("1.2.3.4", id.Hardver);
            Assert.Equal(new DateTime(2024, 3, 15, 10, 20, 30), id.GyartsasiDatum);
            // With Honap at 0, GyartsasiDatum gives DateTime.MinValue instead of a date.
            id.Honap = 0;
            Assert.Equal(DateTime.MinValue, id.GyartsasiDatum);
            Assert.Throws<EndOfStreamException>(() => new IDPacket().FromBytes(new byte[21]));
        }

        [Fact]
        public void Cs081PacketIsWhiteTempThenAddress()
        {
            var packet = new CS081_BeallitasPacket { WhiteTemp = 0x1234, Address = 7 };
            // WhiteTemp is a little-endian ushort (0x1234 as 34 12), followed by the address byte.
            Assert.Equal(new byte[] { 0x34, 0x12, 7 }, packet.ToBytes());

            var read = new CS081_BeallitasPacket();
            read.FromBytes(packet.ToBytes());
            Assert.Equal(0x1234, read.WhiteTemp);
            Assert.Equal(7, read.Address);
        }

        [Fact]
        public void Cs084PacketHas17BytesInFieldOrder()
        {
            var packet = new CS084_BeallitasPacket { TouchSense = 1, SaveState = 2, Passwd = 0x06050403, Available = 7, Mode = 8, TurnOffDuty = 9, DimmingMinDuty = 10, DimmingMaxDuty = 11, DimmingTime = 12, SwitchingTime = 13, ControllerOn = 14, Address = 15, Timer = 0x1110 };
            byte[] bytes = packet.ToBytes();
            // Passwd takes four little-endian bytes (03 04 05 06) and Timer the last two (10 11),
            // for 17 bytes; 16 throws.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 0x10, 0x11 }, bytes);

            var read = new CS084_BeallitasPacket();
            read.FromBytes(bytes);
            Assert.Equal(bytes, read.ToBytes());
            Assert.Throws<EndOfStreamException>(() => new CS084_BeallitasPacket().FromBytes(new byte[16]));
        }

        [Fact]
        public void Cs085PacketWritesBothChannelsOfEachField()
        {
            var packet = new CS085_BeallitasPacket { TouchSense = 1, SaveState = 2, Passwd = 0x06050403, Available = 7, Mode = new[] { 8, 9 }, TurnOffDuty = new[] { 10, 11 }, DimmingMinDuty = new[] { 12, 13 }, DimmingMaxDuty = new[] { 14, 15 }, DimmingTime = new[] { 16, 17 }, SwitchingTime = new[] { 18, 19 }, ControllerOn = new[] { 20, 21 }, Address = new[] { 22, 23 }, Timer = new[] { 0x1918, 0x1B1A } };
            byte[] bytes = packet.ToBytes();
            // Each two-channel field writes channel 0 then channel 1; the two Timer values are
            // little-endian ushorts, giving 27 bytes.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 0x18, 0x19, 0x1A, 0x1B }, bytes);

            var read = new CS085_BeallitasPacket();
            read.FromBytes(bytes);
            Assert.Equal(bytes, read.ToBytes());
        }

        [Fact]
        public void Cs097PacketHas21BytesInFieldOrder()
        {
            var packet = new CS097_BeallitasPacket { MotionSense = 1, SaveState = 2, Passwd = 0x06050403, Available = 7, TurnOffDuty = 8, TurnOnDuty = 9, SwitchingTime = 10, ColorRed = 0x0C0B, ColorGreen = 0x0E0D, ColorBlue = 0x100F, Timer = 0x1211, TimerMode = 19, ControllerOn = 20, Address = 21 };
            byte[] bytes = packet.ToBytes();
            // ColorRed, ColorGreen, ColorBlue and Timer are little-endian ushorts within the 21
            // bytes.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21 }, bytes);

            var read = new CS097_BeallitasPacket();
            read.FromBytes(bytes);
            Assert.Equal(bytes, read.ToBytes());
        }

        [Fact]
        public void PasswordPacketIsTheLittleEndianPassword()
        {
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, new PasswordPacket { Password = 0x01020304 }.ToBytes());
        }

        [Fact]
        public void ByteDumpBreaksLinesAfter32BytesAndHexStringRunsThemTogether()
        {
            // Each byte is two uppercase hex digits; bytes are separated by spaces and a newline
            // follows the last one, while empty input gives "".
            Assert.Equal("0A FF" + Environment.NewLine, new byte[] { 0x0A, 0xFF }.ByteDump());
            Assert.Equal("", new byte[0].ByteDump());
            string[] lines = new byte[33].ByteDump().Split(Environment.NewLine);
            // 33 bytes give 32 bytes on the first line, that is 32 × 3 − 1 = 95 characters without
            // a trailing space, then "00" on the second line.
            Assert.Equal(32 * 3 - 1, lines[0].Length);
            Assert.Equal("00", lines[1]);
            Assert.Equal("0AFF", new byte[] { 0x0A, 0xFF }.HexString());
        }

        [Fact]
        public void HexTextTakesDigitPairsAndAnyOtherCharacterSeparates()
        {
            // A lone digit between separators becomes one byte: "1" gives 0x01.
            Assert.Equal(new byte[] { 0x0A, 0x01, 0xFF }, "0a 1 ff".GetByteArrayFromHexText());
            // Digits pair left to right; the leftover "c" is a byte of its own, 0x0C.
            Assert.Equal(new byte[] { 0xAB, 0x0C }, "abc".GetByteArrayFromHexText());
            // Repeated separators of any kind add no bytes.
            Assert.Equal(new byte[] { 0x12, 0x34 }, "12\n\n-34".GetByteArrayFromHexText());
            Assert.Empty("".GetByteArrayFromHexText());
        }
    }
}
