/*
 * Abstract base for packets that convert to and from byte arrays, cloned by a JSON round trip of
 * the runtime type.
 */
using System;
using Newtonsoft.Json;

namespace MaterialButton.Devices.Common
{
    public abstract class APacket : IPacket, ICloneable
    { 
        abstract public byte[] ToBytes();
        abstract public void FromBytes(byte[] data);

        public object Clone()
        {
            return JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this), GetType());
        }
    }
}
