/*
 * Plain record of one saved device: name, type number, activity type, identification packet and
 * settings packet, stored and loaded as JSON by DeviceSaveList. The parameterless constructor lets
 * the deserializer create instances.
 */
using System;
using MaterialButton.Devices.Common;

namespace MaterialButton.Devices
{
    public class DeviceSaveModel
    {
        public DeviceSaveModel()
        {

        }
        public DeviceSaveModel(string name, int deviceType, Type type, IDPacket idPacket, IPacket settingsPacket)
        {
            this.Name = name;
            this.DeviceType = deviceType;
            this.ActivityType = type;
            this.IdPacket = idPacket;
            this.SettingsPacket = settingsPacket;
        }

        public string Name { get; set; }
        public int DeviceType { get; set; }
        public Type ActivityType { get; set; }
        public IDPacket IdPacket { get; set; }
        /// <summary>
        /// Declared as object, so any value can be assigned after construction, while the
        /// constructor accepts only an IPacket.
        /// </summary>
        public object SettingsPacket { get; set; }
    }
}
