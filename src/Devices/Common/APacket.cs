using System;

namespace MaterialButton.Devices.Common
{
    public abstract class APacket : IPacket, ICloneable
    { 
        abstract public byte[] ToBytes();
        abstract public void FromBytes(byte[] data);

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
