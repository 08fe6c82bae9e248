/*
 * Reads bytes from an NFC tag, writes a byte plus data with a success flag, and raises property
 * changes.
 */
using System.ComponentModel;
using Android.Content;
using Android.Nfc;

namespace MaterialButton
{
    public interface ICommunication
    {
        byte[] Read(Intent intent, Tag tag);
        bool Write(Tag tag, byte parancs, byte[] data);

        event PropertyChangedEventHandler PropertyChanged;
    }
}
