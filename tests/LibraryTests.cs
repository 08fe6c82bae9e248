/*
 * Exercises the library's NFC and logging classes directly rather than through screens. It covers
 * Communication reading a payload from an NDEF intent and writing packets to emulated tags,
 * WritingThread and CommunicationThread reporting status codes through StatusChanged, and Logger
 * writing lines to a TextView. Tags come from Phone.MakeTag with an optional message and a
 * read-only flag. Their Message is read back afterwards to see what was written. Thread tests
 * start the thread, wait on Join and compare the ordered list of codes raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Nfc;
using Android.OS;
using Android.Widget;
using Emulator;
using MaterialButton.Threads;
using Xunit;

namespace MaterialButton.Tests
{
    /// <summary>Communication, the writing and communication threads and the Logger, as a caller uses them.</summary>
    public class LibraryTests : PhoneTest
    {
        /// <summary>
        /// Builds a one-record message whose MIME record of type application/x-test carries the
        /// given bytes, used as an existing tag's contents.
        /// </summary>
        private static byte[] _message(params byte[] payload)
        {
            return new NdefMessage(new[] { NdefRecord.CreateMime("application/x-test", payload) }).ToByteArray();
        }

        /// <summary>The app's record: a MIME record holding 0x01 and the packet, then the application record.</summary>
        private static void _assertWritten(byte[] message, byte parancs, byte[] data)
        {
            // The bytes are parsed back into records, so only the record count, both TNFs and the
            // first payload are checked; the second record's content is not.
            NdefRecord[] records = new NdefMessage(message).GetRecords();
            Assert.Equal(2, records.Length);
            Assert.Equal(NdefRecord.TnfMimeMedia, records[0].Tnf);
            // For command 0x46 and data {7, 8}, the first payload must be 0x01 followed by
            // BasePacket(0x46, {7, 8}).ToBytes().
            Assert.Equal(new byte[] { 1 }.Concat(new BasePacket(parancs, data).ToBytes()), records[0].GetPayload());
            Assert.Equal(NdefRecord.TnfExternalType, records[1].Tnf);
        }

        [Fact]
        public void CommunicationReadsTheFirstRecordsPayloadFromTheIntent()
        {
            var comm = new Communication();
            byte[] message = _message(5, 6);
            var intent = new Intent(NfcAdapter.ActionNdefDiscovered).PutExtra(NfcAdapter.ExtraNdefMessages, new IParcelable[] { new NdefMessage(message) });

            // The single record's payload comes back without its MIME type, here {5, 6}.
            Assert.Equal(new byte[] { 5, 6 }, comm.Read(intent, Phone.MakeTag(message, false)));
            // A null tag gives null even though the intent still carries the message.
            Assert.Null(comm.Read(intent, null));
            // A TagDiscovered intent with no message extras and a blank tag also gives null.
            Assert.Null(comm.Read(new Intent(NfcAdapter.ActionTagDiscovered), Phone.MakeTag(null, false)));
        }

        [Fact]
        public void CommunicationWritesNdefTagsFormatsBlankOnesAndRefusesReadOnlyOnes()
        {
            var comm = new Communication();
            var tag = Phone.MakeTag(_message(1), false);
            var blank = Phone.MakeTag(null, false);
            var readOnly = Phone.MakeTag(_message(1), true);

            Assert.True(comm.Write(tag, 0x46, new byte[] { 7, 8 }));
            _assertWritten(tag.Message, 0x46, new byte[] { 7, 8 });
            // A blank tag, with a null message, is formatted by the write and then holds the same
            // two-record message as an NDEF tag.
            Assert.True(comm.Write(blank, 0x60, new byte[] { 1, 2, 3, 4 }));
            _assertWritten(blank.Message, 0x60, new byte[] { 1, 2, 3, 4 });
            // Each write closes its connection, so the same tag takes the next one.
            Assert.True(comm.Write(tag, 0x60, new byte[] { 1, 2, 3, 4 }));
            Assert.True(comm.Write(blank, 0x46, new byte[] { 7, 8 }));
            // A read-only tag makes Write return false and leaves its message exactly as it was.
            Assert.False(comm.Write(readOnly, 0x46, new byte[] { 7, 8 }));
            Assert.Equal(_message(1), readOnly.Message);
            // A null tag is refused with false, not an exception.
            Assert.False(comm.Write(null, 0x46, new byte[0]));
        }

        private static List<int> _run(IThread thread, Action<EventHandler> subscribe)
        {
            var statuses = new List<int>();
            // The handler locks the list because StatusChanged can be raised on the started
            // thread; Join returns only after that thread ends, so the list is complete when
            // returned.
            subscribe((sender, e) => { lock (statuses) statuses.Add(((StatusChangedEventArgs)e).CommStatus); });
            thread.Start();
            thread.Join();
            return statuses;
        }

        [Fact]
        public void WritingThreadWritesOnePacketAndReportsItsProgress()
        {
            var tag = Phone.MakeTag(_message(1), false);
            var thread = new WritingThread(tag, 0x46, new byte[] { 9 });

            // A successful write raises 4, 5 and 8 in that order, and IsActive is false once the
            // thread has ended.
            Assert.Equal(new[] { 4, 5, 8 }, _run(thread, h => thread.StatusChanged += h));
            Assert.False(thread.IsActive);
            _assertWritten(tag.Message, 0x46, new byte[] { 9 });

            var blank = Phone.MakeTag(null, false);
            var formatting = new WritingThread(blank, 0x46, new byte[] { 9 });
            // Formatting a blank tag reports the same three codes as writing to an NDEF tag.
            Assert.Equal(new[] { 4, 5, 8 }, _run(formatting, h => formatting.StatusChanged += h));
            _assertWritten(blank.Message, 0x46, new byte[] { 9 });
        }

        [Fact]
        public void WritingThreadReportsFailureOnAReadOnlyTag()
        {
            var tag = Phone.MakeTag(_message(1), true);
            var thread = new WritingThread(tag, 0x46, new byte[] { 9 });

            // On a read-only tag the only code raised is 9, and the tag keeps its message.
            Assert.Equal(new[] { 9 }, _run(thread, h => thread.StatusChanged += h));
            Assert.Equal(_message(1), tag.Message);
        }

        [Fact]
        public void CommunicationThreadRunsItsTimedSequenceOnce()
        {
            var thread = new CommunicationThread();
            var statuses = new List<int>();
            thread.StatusChanged += (sender, e) => { lock (statuses) statuses.Add(((StatusChangedEventArgs)e).CommStatus); };

            thread.Start();
            // IsActive is already true right after Start; the second Start while active doesn't
            // run the sequence again, so 7, 4, 5, 8 appear once.
            Assert.True(thread.IsActive);
            thread.Start();
            thread.Join();

            Assert.Equal(new[] { 7, 4, 5, 8 }, statuses);
        }

        [Fact]
        public void LoggerPutsItsLinesOnItsTextView()
        {
            var view = new TextView(Phone.Top);
            ILog log = new Logger(view);

            log.Info("{0} eszköz", 2);
            log.Exception(new InvalidOperationException("hiba"));

            string[] lines = view.Text.Split('\n');
            // Each line is an HH:mm:ss time, a space, the level right-aligned in five characters
            // (two spaces before Info, one before Error), a space, then the formatted message; an
            // exception is logged as its type name and message.
            Assert.Matches(@"^\d\d:\d\d:\d\d  Info 2 eszköz$", lines[0]);
            Assert.Matches(@"^\d\d:\d\d:\d\d Error System.InvalidOperationException: hiba$", lines[1]);
            // Every line ends with a newline, so splitting leaves an empty last element.
            Assert.Equal("", lines[2]);
        }
    }
}
