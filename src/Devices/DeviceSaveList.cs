using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Util;
using Newtonsoft.Json;
using System;

namespace MaterialButton.Devices
{
    public class DeviceSaveList
    {

        public DeviceSaveList()
        {
            SavedList = new List<DeviceSaveModel>();

            _path = Application.Context.FilesDir.Path;
            _filename = Path.Combine(_path, "DevicesSave.txt");
        }

        public List<DeviceSaveModel> SavedList { get; set; }
        string _path;
        string _filename;
        public bool WriteToJson()
        {
            Log.Debug("12345", "Eszkozok kiirasa fajlba");
            string json = JsonConvert.SerializeObject(SavedList, Formatting.Indented);
            Log.Debug("12345", json);
            try { 
            File.WriteAllText(_filename, json);
            Log.Debug("12345", "Eszkozok kiirasa sikeres");
                return true;
            }catch (Exception ex)
            {
                Log.Error("12345", ex.ToString());
            }
            Log.Debug("12345", "Eszkozok kiirasa sikertelen");
            return false;
        }
        public bool ReadFromJson()
        {
            Log.Debug("12345", "Eszkozok beolvasasa");
            if (File.Exists(_filename))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(_filename))
                    {
                        SavedList = JsonConvert.DeserializeObject<List<DeviceSaveModel>>(sr.ReadToEnd());
                        Log.Debug("12345", JsonConvert.SerializeObject(SavedList, Formatting.Indented));
                    }
                    Log.Debug("12345", "Eszkozok beolvasasa sikeres");
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("12345", ex.ToString());
                }
            }
            Log.Debug("12345", "Eszkozok beolvasasa sikertelen");
            return false;
        }
    }
}
