/*
 * Converts a packet to and from its byte form.
 */
namespace MaterialButton.Devices.Common
{
    public interface IPacket
    {
        byte[] ToBytes();
        void FromBytes(byte[] data);
    }
}
