// Stand-in for Android.Nfc and Android.Nfc.Tech: the phone's NFC reader, tags and NDEF messages.
// NdefMessage and NdefRecord use the real NDEF record format (NFC Forum), so a tag file holds what a
// real tag would; the reader itself is the Phone engine. Not the real Mono.Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Emulator;

namespace Android.Nfc
{
    public sealed class NfcAdapter : Java.Lang.Object
    {
        public const string ActionNdefDiscovered = "android.nfc.action.NDEF_DISCOVERED";
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";
        public const string ExtraNdefMessages = "android.nfc.extra.NDEF_MESSAGES";

        internal NfcAdapter()
        {
            IsEnabled = true;
        }

        public static NfcAdapter GetDefaultAdapter(Context context)
        {
            return Phone.Current.Nfc;
        }

        public bool IsEnabled { get; internal set; }

        internal Activity DispatchActivity { get; private set; }
        internal IntentFilter[] Filters { get; private set; }

        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists)
        {
            DispatchActivity = activity;
            // The pending intent and techLists are ignored here. On Android, techLists is what
            // matches tags for TECH_DISCOVERED dispatch.
            Filters = filters ?? new IntentFilter[0];
        }

        public void DisableForegroundDispatch(Activity activity)
        {
            if (DispatchActivity == activity)
            {
                DispatchActivity = null;
                Filters = null;
            }
        }
    }

    /// <summary>A tag in the phone's field: an NDEF message, or nothing when it is blank (NdefFormatable only).</summary>
    public sealed class Tag : Java.Lang.Object, IParcelable
    {
        private readonly byte[] _id;

        internal Tag(byte[] id, byte[] ndefMessage, bool readOnly)
        {
            _id = id;
            Message = ndefMessage;
            ReadOnly = readOnly;
        }

        /// <summary>The NDEF message bytes the tag holds now; null for a blank tag.</summary>
        public byte[] Message { get; internal set; }

        internal bool ReadOnly { get; private set; }

        /// <summary>The technology that holds the connection: as on Android, one at a time until it closes.</summary>
        internal Tech.BasicTagTechnology ConnectedTechnology { get; set; }

        public byte[] GetId()
        {
            return (byte[])_id.Clone();
        }

        public string[] GetTechList()
        {
            // There are always exactly two entries: NfcA, plus Ndef or NdefFormatable depending on
            // whether a message is held. A real tag's list depends on its hardware and can hold
            // other or more technologies.
            return new[] { "android.nfc.tech.NfcA", Message == null ? "android.nfc.tech.NdefFormatable" : "android.nfc.tech.Ndef" };
        }

        /// <summary>Replaces the tag's whole message, through a connected Ndef or NdefFormatable.</summary>
        internal void Store(NdefMessage msg, bool connected)
        {
            if (!connected)
            {
                // On Android the same message comes as an IllegalStateException, not an
                // InvalidOperationException.
                throw new InvalidOperationException("Call connect() first!");
            }
            if (ReadOnly)
            {
                throw new IOException("the tag is read-only");
            }
            // Messages of any length are stored. A real tag has a fixed capacity, and on Android a
            // write larger than that capacity fails.
            Message = msg.ToByteArray();
        }
    }

    public sealed class NdefMessage : Java.Lang.Object, IParcelable
    {
        private readonly NdefRecord[] _records;

        public NdefMessage(NdefRecord[] records)
        {
            if (records == null || records.Length == 0)
            {
                throw new ArgumentException("must have at least one record");
            }
            _records = records;
        }

        /// <summary>Parses an NDEF message; bytes that are not one throw FormatException.</summary>
        public NdefMessage(byte[] data)
        {
            var records = new List<NdefRecord>();
            int offset = 0;
            bool last = false;
            while (!last)
            {
                records.Add(NdefRecord.Parse(data, ref offset, records.Count == 0, out last));
            }
            if (offset != data.Length)
            {
                throw new FormatException("data after the last record");
            }
            _records = records.ToArray();
        }

        public NdefRecord[] GetRecords()
        {
            return _records;
        }

        public byte[] ToByteArray()
        {
            using (var ms = new MemoryStream())
            {
                for (int i = 0; i < _records.Length; i++)
                {
                    _records[i].WriteTo(ms, i == 0, i == _records.Length - 1);
                }
                return ms.ToArray();
            }
        }
    }

    public sealed class NdefRecord : Java.Lang.Object
    {
        public const short TnfMimeMedia = 2;
        public const short TnfExternalType = 4;

        private const byte FLAG_MB = 0x80, FLAG_ME = 0x40, FLAG_CF = 0x20, FLAG_SR = 0x10, FLAG_IL = 0x08;

        private readonly byte[] _type, _id, _payload;

        public NdefRecord(short tnf, byte[] type, byte[] id, byte[] payload)
        {
            // The TNF and the type, id and payload are not checked here, so any combination is
            // accepted. Android's constructor rejects a TNF above 7 and fields that do not fit
            // their TNF, such as an empty-TNF record with a type.
            Tnf = tnf;
            _type = type ?? new byte[0];
            _id = id ?? new byte[0];
            _payload = payload ?? new byte[0];
        }

        public short Tnf { get; private set; }

        /// <summary>The record's type field as text (a MIME type for TnfMimeMedia).</summary>
        internal string TypeText
        {
            get { return Encoding.ASCII.GetString(_type); }
        }

        public byte[] GetId() { return (byte[])_id.Clone(); }

        public byte[] GetPayload() { return (byte[])_payload.Clone(); }

        public static NdefRecord CreateMime(string mimeType, byte[] mimeData)
        {
            mimeType = mimeType.Trim().ToLowerInvariant();
            int slash = mimeType.IndexOf('/');
            if (slash <= 0 || slash == mimeType.Length - 1)
            {
                throw new ArgumentException("mimeType must have a major and a minor type");
            }
            return new NdefRecord(TnfMimeMedia, Encoding.ASCII.GetBytes(mimeType), null, mimeData);
        }

        /// <summary>An Android Application Record: the external type android.com:pkg naming the package.</summary>
        public static NdefRecord CreateApplicationRecord(string packageName)
        {
            return new NdefRecord(TnfExternalType, Encoding.ASCII.GetBytes("android.com:pkg"), null, Encoding.UTF8.GetBytes(packageName));
        }

        /// <summary>This record alone, as a one-record message.</summary>
        public byte[] ToByteArray()
        {
            using (var ms = new MemoryStream())
            {
                WriteTo(ms, true, true);
                return ms.ToArray();
            }
        }

        internal void WriteTo(Stream s, bool first, bool last)
        {
            bool shortRecord = _payload.Length < 256;
            byte header = (byte)(Tnf & 0x07);
            if (first) header |= FLAG_MB;
            if (last) header |= FLAG_ME;
            if (shortRecord) header |= FLAG_SR;
            if (_id.Length > 0) header |= FLAG_IL;

            s.WriteByte(header);
            s.WriteByte((byte)_type.Length);
            if (shortRecord)
            {
                s.WriteByte((byte)_payload.Length);
            }
            else
            {
                s.WriteByte((byte)(_payload.Length >> 24));
                s.WriteByte((byte)(_payload.Length >> 16));
                s.WriteByte((byte)(_payload.Length >> 8));
                s.WriteByte((byte)_payload.Length);
            }
            if (_id.Length > 0)
            {
                s.WriteByte((byte)_id.Length);
            }
            s.Write(_type, 0, _type.Length);
            s.Write(_id, 0, _id.Length);
            s.Write(_payload, 0, _payload.Length);
        }

        internal static NdefRecord Parse(byte[] data, ref int offset, bool first, out bool last)
        {
            byte header = _take(data, ref offset, 1)[0];
            if (first != ((header & FLAG_MB) != 0))
            {
                throw new FormatException(first ? "first record without MB" : "MB set in a later record");
            }
            // Any record with the CF flag makes the whole parse fail. Android's parser joins
            // chunked records into one record instead.
            if ((header & FLAG_CF) != 0)
            {
                throw new FormatException("chunked records are not supported");
            }
            last = (header & FLAG_ME) != 0;
            int typeLength = _take(data, ref offset, 1)[0];
            int payloadLength;
            if ((header & FLAG_SR) != 0)
            {
                payloadLength = _take(data, ref offset, 1)[0];
            }
            else
            {
                byte[] b = _take(data, ref offset, 4);
                payloadLength = (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
            }
            int idLength = (header & FLAG_IL) != 0 ? _take(data, ref offset, 1)[0] : 0;
            byte[] type = _take(data, ref offset, typeLength);
            byte[] id = _take(data, ref offset, idLength);
            byte[] payload = _take(data, ref offset, payloadLength);
            return new NdefRecord((short)(header & 0x07), type, id, payload);
        }

        private static byte[] _take(byte[] data, ref int offset, int count)
        {
            if (count < 0 || offset + count > data.Length)
            {
                throw new FormatException("record runs past the end of the message");
            }
            byte[] part = data.Skip(offset).Take(count).ToArray();
            offset += count;
            return part;
        }
    }
}

namespace Android.Nfc.Tech
{
    /// <summary>What Ndef and NdefFormatable share, as on Android: the tag and the connection.</summary>
    public abstract class BasicTagTechnology : Java.Lang.Object
    {
        internal BasicTagTechnology(Tag tag)
        {
            Tag = tag;
        }

        internal Tag Tag { get; private set; }
        internal bool Connected
        {
            get { return Tag.ConnectedTechnology == this; }
        }

        public void Connect()
        {
            if (Tag.ConnectedTechnology != null)
            {
                throw new InvalidOperationException("Close other technology first!");
            }
            Tag.ConnectedTechnology = this;
        }

        public void Close()
        {
            if (Connected)
            {
                Tag.ConnectedTechnology = null;
            }
        }
    }

    /// <summary>An NDEF-formatted tag; Get gives null for a blank one.</summary>
    public sealed class Ndef : BasicTagTechnology
    {
        private Ndef(Tag tag) : base(tag)
        {
        }

        public static Ndef Get(Tag tag)
        {
            return tag.Message == null ? null : new Ndef(tag);
        }

        public bool IsWritable
        {
            get { return !Tag.ReadOnly; }
        }

        public void WriteNdefMessage(NdefMessage msg)
        {
            Tag.Store(msg, Connected);
        }
    }

    /// <summary>A blank tag that can be formatted for NDEF; Get gives null for one already formatted.</summary>
    public sealed class NdefFormatable : BasicTagTechnology
    {
        private NdefFormatable(Tag tag) : base(tag)
        {
        }

        public static NdefFormatable Get(Tag tag)
        {
            return tag.Message == null ? new NdefFormatable(tag) : null;
        }

        /// <summary>Formats the tag and writes its first message in one step.</summary>
        public void Format(NdefMessage firstMessage)
        {
            // A null first message throws here, when ToByteArray is called on it. Android's format
            // accepts null and leaves the tag formatted but without a message.
            Tag.Store(firstMessage, Connected);
        }
    }
}
