/*
 * Reads a payload from a scanned tag and writes a command packet to a tag, and exposes a status
 * value with change notification. Read and Write catch and log any exception, turning it into null
 * or false, and pass the work to _readFromTag and _writeToTag. Reading uses the NDEF messages
 * carried by the intent and never opens a connection, so the tag is only checked for null. Writing
 * builds a two-record message and either writes it to an NDEF tag or formats a formattable tag
 * with it. The status field is the only state kept between calls.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Newtonsoft.Json;

namespace MaterialButton
{
    public class Communication : ICommunication, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Status; only the property setter assigns it.
        /// </summary>
        private int _status;
        public event PropertyChangedEventHandler PropertyChanged;

        public Communication()
        {
        }

        public int Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // Raised on every assignment, even when the value is unchanged, so bound views
                // refresh each time.
                OnPropertyChanged("Status");
            }
        }

        protected void OnPropertyChanged(string name)
        {
            // The null-conditional call makes raising with no subscribers a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public byte[] Read(Intent intent, Tag tag)
        {
            try
            {
                // Any exception escaping _readFromTag is logged and becomes a null result, so
                // callers only need a null check.
                return _readFromTag(intent, tag);
            }
            catch(Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            return null;
        }

        public byte[] _readFromTag(Intent intent, Tag tag)
        {
            Log.Debug(LOG_TAGS.ALAP, "Read - ReadFromTag");
            try
            {
                if (tag == null)
                {
                    Log.Debug(LOG_TAGS.ALAP, "Read - Tag NULL");
                    return null;
                }

                // The messages come from the intent's extras, which the system fills in when it
                // dispatches the tag, so the tag is not touched here. The result is null if the
                // intent carried none.
                var rawMessages = intent.GetParcelableArrayExtra(NfcAdapter.ExtraNdefMessages);
                Log.Debug(LOG_TAGS.ALAP, string.Format("Read - RawMessages: {0}", rawMessages == null ? "NULL" : rawMessages.Length.ToString()));
                if (rawMessages != null)
                {
                    NdefMessage[] messages = new NdefMessage[rawMessages.Length];
                    // Returns from the first message that has at least one record. For example, if
                    // there are two messages and the first has zero records, the loop moves on and
                    // returns the second message's first payload.
                    for (int i = 0; i < rawMessages.Length; i++)
                    {
                        messages[i] = (NdefMessage)rawMessages[i];
                        Log.Debug(LOG_TAGS.ALAP, string.Format("Read - NdefMessage BA: {0}", messages[i].ToByteArray().ByteDump()));
                        NdefRecord[] messageRecords = messages[i].GetRecords();
                        if (messageRecords != null)
                        {
                            Log.Debug(LOG_TAGS.ALAP, "Read - NdefRecords Length: {0}", messageRecords.Length);
                            if (messageRecords.Length > 0)
                            {
                                // Only the payload bytes are returned; the record's type, id and
                                // any later records are dropped.
                                return messageRecords[0].GetPayload();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            // Reached when the intent has no messages, when no message has a record, or after a
            // caught exception.
            return null;
        }

        /// <summary>
        /// Logs a record's TNF, id, payload and raw bytes. The ASCII rendering is only attempted
        /// for payloads longer than one byte.
        /// </summary>
        private void _logNdefRecord(NdefRecord ndefRecord)
        {
            Log.Info(LOG_TAGS.ALAP, "Read - NdefRecord Tnf: {0}", ndefRecord.Tnf.ToString());
            Log.Info(LOG_TAGS.ALAP, "Read - NdefRecord Id: {0}", ndefRecord.GetId().ByteDump());
            var payload = ndefRecord.GetPayload();
            Log.Info(LOG_TAGS.ALAP, "Read - NdefRecord PL: {0}", payload.ByteDump());
            Log.Info(LOG_TAGS.ALAP, "Read - NdefRecord BA: {0}", ndefRecord.ToByteArray().ByteDump());
            if (payload.Length > 1)
                Log.Info(LOG_TAGS.ALAP, "Read - NdefRecord String: {0}", System.Text.Encoding.ASCII.GetString(payload));
        }

        public bool Write(Tag tag, byte parancs, byte[] data)
        {
            try
            {
                // Wraps _writeToTag the same way Read wraps _readFromTag, so failures come back as
                // false.
                return _writeToTag(tag, parancs, data);
            }
            catch(Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            return false;
        }

        public bool _writeToTag(Tag tag, byte parancs, byte[] packet)
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "_writeToTag");
                if (tag == null)
                {
                    Log.Info(LOG_TAGS.ALAP, "_writeToTag: Tag NULL");
                    return false;
                }
                if (tag != null)
                {
                    // Ndef.Get returns null when the tag does not offer NDEF technology, and that
                    // case goes to the formatting branch below.
                    Ndef ndef = Ndef.Get(tag);
                    if (ndef != null)
                    {
                        Log.Info(LOG_TAGS.ALAP, "WriteToTag: IsWritable {0}", ndef.IsWritable);
                        
                        // A read-only NDEF tag ends in false without a connection being made.
                        if (ndef.IsWritable)
                        {
                            NdefMessage newMessage = _createNdefMessage(parancs, packet);
                            Log.Info(LOG_TAGS.ALAP, "Write: {0}", newMessage.ToByteArray().ByteDump());

                            Log.Info(LOG_TAGS.ALAP, "Connecting...");
                            // Connect must come before WriteNdefMessage, and the write replaces
                            // the tag's whole NDEF message; the connection is closed either way.
                            ndef.Connect();
                            try
                            {
                                Log.Info(LOG_TAGS.ALAP, "Writing...");
                                ndef.WriteNdefMessage(newMessage);
                            }
                            finally
                            {
                                ndef.Close();
                            }

                            return true;
                        }
                    }
                    else
                    {
                        Log.Info(LOG_TAGS.ALAP, "WriteToTag: ndef NULL");
                        // A tag that is not yet NDEF-formatted is formatted and given its first
                        // message in one Format call.
                        NdefFormatable format = NdefFormatable.Get(tag);
                        
                        if (format != null)
                        {
                            var ndefMessage = _createNdefMessage(parancs, packet);
                            Log.Info(LOG_TAGS.ALAP, "Connecting...");
                            format.Connect();
                            try
                            {
                                Log.Info(LOG_TAGS.ALAP, "Writing...");
                                format.Format(ndefMessage);
                            }
                            finally
                            {
                                format.Close();
                            }

                            return true;
                        }
                        else
                        {
                            Log.Info(LOG_TAGS.ALAP, "NDEF is not supported");
                        }
                    }
                }
                else
                {
                    Log.Info(LOG_TAGS.ALAP, "WriteToTag: tag NULL");
                }
            }
            catch(Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            // False covers a read-only tag, a tag with neither technology, and any caught
            // exception.
            return false;
        }

        private NdefMessage _createNdefMessage(byte parancs, byte[] packet)
        {
            Log.Info(LOG_TAGS.ALAP, "_createNdefMessage");
            // The MIME record comes first. A later Read returns the first record's payload, so it
            // gets back the start byte and the packet bytes.
            NdefRecord mimeRecord = _createMimeRecord(parancs, packet);
            NdefRecord aarRecord = _createAARecord();
            return new NdefMessage(new NdefRecord[] { mimeRecord, aarRecord });
        }

        private NdefRecord _createMimeRecord(byte parancs, byte[] packet)
        {
            Log.Info(LOG_TAGS.ALAP, "_createMimeRecord");
            BasePacket basePacket = new BasePacket(parancs, packet);
            var headerData = basePacket.ToBytes();
            // One extra byte holds the leading start marker. For example, a 5-byte header gives a
            // 6-byte payload, with the header copied to offsets 1 to 5.
            var data = new byte[headerData.Length + 1];
            data[0] = 1; // Packet start
            System.Buffer.BlockCopy(headerData, 0, data, 1, headerData.Length);
            Log.Info(LOG_TAGS.ALAP, "NdefRecord.CreateMime");
            // The payload is stored under a fixed custom MIME type, so the record can be
            // recognised by its type.
            return NdefRecord.CreateMime("application/hu.talsatix.materialbutton", data);
        }

        private NdefRecord _createAARecord()
        {
            Log.Info(LOG_TAGS.ALAP, "_createAARecord");
            // An Android application record naming the package, so that scanning the tag opens
            // that app.
            return NdefRecord.CreateApplicationRecord("hu.talsatix.materialbutton");
        }
    }
}
