/*
 * Writes one command packet to an NFC tag on a background thread and reports progress through
 * StatusChanged. ThreadProcess calls _WriteToTag, which takes the Ndef path for tags already
 * formatted as NDEF or the NdefFormatable path for unformatted ones. Either path builds a
 * two-record message, connects with up to three attempts, writes and closes. Status moves to
 * CONNECTING while connecting and WRITING while writing, then to WRITING_SUCCESS if the write
 * returned true or WRITING_FAIL otherwise. Stop runs afterwards whatever happened.
 */
using System;
using Android.Nfc;
using Android.Util;
using Android.Nfc.Tech;

namespace MaterialButton.Threads
{
    public class WritingThread : AThread
    {
        private Tag _tag;
        private byte _parancs;
        private byte[] _data;
        private int _status;

        /// <summary>
        /// The tag, command byte and data are captured once, and the packet is built from them only
        /// when the thread runs.
        /// </summary>
        public WritingThread(Tag tag, byte parancs, byte[] data) : base("")
        {
            _tag = tag;
            _parancs = parancs;
            _data = data;
        }

        public int Status
        {
            get { return _status; }
            set
            {
                // An event fires only on a change, so setting the same code again raises nothing,
                // and handlers run on the thread that sets Status.
                if (value != _status)
                {
                    _status = value;
                    OnStatusChanged(new StatusChangedEventArgs(_status));
                }
            }
        }

        public event EventHandler StatusChanged;
        protected virtual void OnStatusChanged(StatusChangedEventArgs e)
        {
            StatusChanged?.Invoke(this, e);
        }

        protected override void ThreadProcess()
        {
            try
            {
                // _WriteToTag catches its own exceptions and returns false, so a failed connect or
                // write ends in WRITING_FAIL rather than in the catch below.
                if (_WritingLogic())
                {
                    Status = COMMUNICATION_STATUS.WRITING_SUCCESS;
                }
                else
                {
                    Status = COMMUNICATION_STATUS.WRITING_FAIL;
                }
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            finally
            {
                // Stop is called in finally so it runs after success, failure or an exception
                // alike.
                Stop();
            }
        }

        private bool _WritingLogic()
        {
            if (_WriteToTag()) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// NFC-s tag-ről tároló adatainak írása
        /// </summary>
        public bool _WriteToTag()
        {
            try
            {
                Log.Info(LOG_TAGS.ALAP, "_writeToTag");

                if (_tag == null)
                {
                    Log.Info(LOG_TAGS.ALAP, "_writeToTag: Tag NULL");
                    return false;
                }

                if (_tag != null)
                {
                    Ndef ndef = Ndef.Get(_tag);
                    if (ndef != null)
                    {
                        Log.Info(LOG_TAGS.ALAP, "WriteToTag: IsWritable {0}", ndef.IsWritable);
                        // A read-only NDEF tag skips the write and falls through to return false,
                        // so the thread reports WRITING_FAIL without ever setting CONNECTING.
                        if (ndef.IsWritable)
                        {
                            // The message is built before connecting, so its log dump and any
                            // packet error happen before Status reaches CONNECTING.
                            var message = _CreateNdefMessage();

                            Log.Info(LOG_TAGS.ALAP, "Write: {0}", message.ToByteArray().ByteDump());

                            Log.Info(LOG_TAGS.ALAP, "Connecting...");
                            Status = COMMUNICATION_STATUS.CONNECTING;
                            _NdefConnectLogic(ndef);

                            try
                            {
                                Log.Info(LOG_TAGS.ALAP, "Writing...");
                                Status = COMMUNICATION_STATUS.WRITING;
                                ndef.WriteNdefMessage(message);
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

                        var ndefFormat = NdefFormatable.Get(_tag);
                        if (ndefFormat != null)
                        {
                            var message = _CreateNdefMessage();

                            Log.Info(LOG_TAGS.ALAP, "Connecting...");
                            Status = COMMUNICATION_STATUS.CONNECTING;
                            _NdefFormatConnectLogic(ndefFormat);

                            try
                            {
                                Log.Info(LOG_TAGS.ALAP, "Writing...");
                                Status = COMMUNICATION_STATUS.WRITING;
                                // Format both formats the tag as NDEF and writes the message in one
                                // call, so no separate WriteNdefMessage is needed.
                                ndefFormat.Format(message);
                            }
                            finally
                            {
                                ndefFormat.Close();
                            }
                            return true;
                        }
                        else
                        {
                            Log.Info(LOG_TAGS.ALAP, "NDEF is not supported");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Kapcsolat felépítése a kártyával, ismétlődő kísérleteket végez maximum 3 alkalommal
        /// </summary>
        private bool _NdefConnectLogic(Ndef ndef)
        {

            // Tries Connect up to three times with no pause between attempts and returns on the
            // first success; _NdefTryToConnect logs each failed attempt.
            for (int i = 0; i < 3; i++)
            {
                if (_NdefTryToConnect(ndef))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Kapcsolat felépítése a kártyával, sikerültével igazat ad vissza
        /// </summary>
        private bool _NdefTryToConnect(Ndef ndef)
        {
            try
            {
                ndef.Connect();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Kapcsolat felépítése a kártyával, ismétlődő kísérleteket végez maximum 3 alkalommal
        /// </summary>
        private bool _NdefFormatConnectLogic(NdefFormatable ndefFormat)
        {
            for (int i = 0; i < 3; i++)
            {
                if (_NdefFormatTryToConnect(ndefFormat))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Kapcsolat felépítése a kártyával, sikerültével igazat ad vissza
        /// </summary>
        private bool _NdefFormatTryToConnect(NdefFormatable ndefFormat)
        {
            try
            {
                ndefFormat.Connect();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            return false;
        }

        private NdefMessage _CreateNdefMessage()
        {
            Log.Info(LOG_TAGS.ALAP, "_createNdefMessage");
            NdefRecord ndefmime = _CreateMimeRecord();
            NdefRecord ndefaar = _CreateAARecord();

            // The MIME record carrying the packet comes first and the Android Application Record
            // second. Android dispatches on the first record's type, while the application record
            // makes the system open the named package when the tag is read.
            return new NdefMessage(new NdefRecord[] { ndefmime, ndefaar });
        }

        private NdefRecord _CreateMimeRecord()
        {
            Log.Info(LOG_TAGS.ALAP, "_createMimeRecord");
            var packet = new BasePacket(_parancs, _data);

            // A NdefRecord.CreateMime() nem hagyja, hogy a kezdő 0-ák kimaradjanak
            // ezért 0x01 kezdetű bájoknak vesszük.
            byte[] packetBytes = packet.ToBytes();
            // Example: a 6-byte packet gives a 7-byte array with 0x01 at index 0 and the packet
            // copied to indexes 1 to 6, so a reader must drop this first byte to recover the
            // packet.
            byte[] newPacketBytes = new byte[packetBytes.Length + 1];
            newPacketBytes[0] = (byte)1;
            Buffer.BlockCopy(packetBytes, 0, newPacketBytes, 1, packetBytes.Length);

            Log.Info(LOG_TAGS.ALAP, "NdefRecord.CreateMime");
            return NdefRecord.CreateMime("application/hu.talsatix.materialbutton", newPacketBytes);
        }

        private NdefRecord _CreateAARecord()
        {
            Log.Info(LOG_TAGS.ALAP, "_createAARecord");
            return NdefRecord.CreateApplicationRecord("hu.talsatix.materialbutton");
        }
    }
}
