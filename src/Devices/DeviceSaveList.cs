/*
 * Holds the saved devices in memory and stores them as one indented JSON file in the app's private
 * files directory. WriteToJson overwrites that file with SavedList, and ReadFromJson replaces
 * SavedList with the file's contents. Both log their progress, catch every exception, and report
 * the outcome as a bool instead of throwing.
 */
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

            // The file path is resolved from Application.Context at construction, so an instance
            // can only be built once the Android application context exists.
            _path = Application.Context.FilesDir.Path;
            _filename = Path.Combine(_path, SAVE_LOCATIONS.DEVICES_SAVE_FILE);
        }

        public List<DeviceSaveModel> SavedList { get; set; }
        string _path;
        string _filename;
        public bool WriteToJson()
        {
            Log.Debug(LOG_TAGS.ALAP, "Eszkozok kiirasa fajlba");
            // The whole list is serialized and logged before writing, so large lists produce large
            // log entries.
            string json = JsonConvert.SerializeObject(SavedList, Formatting.Indented);
            Log.Debug(LOG_TAGS.ALAP, json);
            try { 
            File.WriteAllText(_filename, json);
            Log.Debug(LOG_TAGS.ALAP, "Eszkozok kiirasa sikeres");
                return true;
            }catch (Exception ex)
            {
                Log.Error(LOG_TAGS.ALAP, ex.ToString());
            }
            Log.Debug(LOG_TAGS.ALAP, "Eszkozok kiirasa sikertelen");
            return false;
        }
        /// <summary>
        /// Returns false with SavedList untouched when the file is absent or cannot be read or
        /// parsed; on success the old list object is replaced, not merged.
        /// </summary>
        public bool ReadFromJson()
        {
            Log.Debug(LOG_TAGS.ALAP, "Eszkozok beolvasasa");
            if (File.Exists(_filename))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(_filename))
                    {
                        SavedList = JsonConvert.DeserializeObject<List<DeviceSaveModel>>(sr.ReadToEnd());
                        Log.Debug(LOG_TAGS.ALAP, JsonConvert.SerializeObject(SavedList, Formatting.Indented));
                    }
                    Log.Debug(LOG_TAGS.ALAP, "Eszkozok beolvasasa sikeres");
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(LOG_TAGS.ALAP, ex.ToString());
                }
            }
            Log.Debug(LOG_TAGS.ALAP, "Eszkozok beolvasasa sikertelen");
            return false;
        }
    }
}
