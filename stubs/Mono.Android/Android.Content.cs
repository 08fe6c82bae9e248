// Stand-in for Android.Content, .Content.Res and .Content.PM: contexts, intents, shared preferences,
// resources and the package manager, backed by the Phone engine; not the real Mono.Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Emulator;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public Resources Resources
        {
            get { return new Resources(Phone.Current.Res); }
        }

        public string PackageName
        {
            get { return Phone.Current.Res.PackageName; }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public Context ApplicationContext
        {
            get { return Phone.Current.Application; }
        }

        public Java.IO.File FilesDir
        {
            get { return new Java.IO.File(Phone.Current.DataDir); }
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public Drawable GetDrawable(int id)
        {
            return Resources.GetDrawable(id);
        }

        /// <summary>
        /// The mode is ignored, and each call builds a new object from the file as it is now.
        /// Android keeps one shared instance per name, so an uncommitted change made through one
        /// call cannot be seen through another call here.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferencesFile(Path.Combine(Phone.Current.DataDir, "shared_prefs", name + ".xml"));
        }

        public virtual void StartActivity(Intent intent)
        {
            Phone.Current.RequestStart(null, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        private readonly List<string> _order = new List<string>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; set; }

        internal Type Component { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            // The flags are dropped and nothing of them is kept. Android stores them on the
            // intent, where they steer how the activity is launched.
            return this;
        }

        public Intent PutExtra(string name, int value) { return _put(name, value); }
        public Intent PutExtra(string name, long value) { return _put(name, value); }
        public Intent PutExtra(string name, string value) { return _put(name, value); }

        public Intent PutExtra(string name, IParcelable value) { return _put(name, value); }
        public Intent PutExtra(string name, IParcelable[] value) { return _put(name, value); }

        private Intent _put(string name, object value)
        {
            if (!_extras.ContainsKey(name))
            {
                _order.Add(name);
            }
            _extras[name] = value;
            return this;
        }

        /// <summary>The default comes back when the extra is missing or of another type, as on Android.</summary>
        public int GetIntExtra(string name, int defaultValue)
        {
            object value;
            return _extras.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
        }

        public long GetLongExtra(string name, long defaultValue)
        {
            object value;
            return _extras.TryGetValue(name, out value) && value is long ? (long)value : defaultValue;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return _extras.TryGetValue(name, out value) ? value as string : null;
        }

        public Java.Lang.Object GetParcelableExtra(string name)
        {
            object value;
            return _extras.TryGetValue(name, out value) ? value as Java.Lang.Object : null;
        }

        public IParcelable[] GetParcelableArrayExtra(string name)
        {
            object value;
            return _extras.TryGetValue(name, out value) ? value as IParcelable[] : null;
        }

        /// <summary>name=value for each extra, in the order they were put.</summary>
        internal string DescribeExtras()
        {
            return string.Join(" ", _order.Select(k => k + "=" + _extras[k]));
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
            Action = action;
        }

        public IntentFilter(string action, string dataType)
        {
            Action = action;
            DataType = dataType;
        }

        internal string Action { get; private set; }
        internal string DataType { get; private set; }
    }

    /// <summary>Names the caller of an activity started for a result.</summary>
    public sealed class ComponentName : Java.Lang.Object
    {
        internal ComponentName()
        {
        }
    }

    public interface IDialogInterface
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    /// <summary>Shared preferences kept as Android keeps them: a map in an XML file of the data folder.</summary>
    internal sealed class SharedPreferencesFile : ISharedPreferences, ISharedPreferencesEditor
    {
        private readonly string _path;
        private readonly Dictionary<string, int> _values = new Dictionary<string, int>();

        public SharedPreferencesFile(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                foreach (var e in XDocument.Load(path).Root.Elements("int"))
                {
                    _values[(string)e.Attribute("name")] = (int)e.Attribute("value");
                }
            }
        }

        public int GetInt(string key, int defValue)
        {
            int value;
            return _values.TryGetValue(key, out value) ? value : defValue;
        }

        /// <summary>
        /// The editor is the preferences object itself, so PutInt shows up in GetInt at once,
        /// before Commit. On Android an editor keeps its changes apart until Commit or Apply.
        /// </summary>
        public ISharedPreferencesEditor Edit()
        {
            return this;
        }

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            _values[key] = value;
            return this;
        }

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            new XDocument(new XElement("map", _values.Select(kv => new XElement("int", new XAttribute("name", kv.Key), new XAttribute("value", kv.Value))))).Save(_path);
            return true;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private readonly AppResources _res;

        internal Resources(AppResources res)
        {
            _res = res;
        }

        public string GetString(int id)
        {
            return _res.GetString(id);
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return _res.GetColor(id);
        }

        public Drawable GetDrawable(int id)
        {
            return _res.GetDrawable(id);
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    public enum LaunchMode
    {
        SingleTop = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        None = 0
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        internal PackageManager()
        {
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name and flags are ignored, and this app's version comes back for any
            // name. Android throws NameNotFoundException for a package that is not installed.
            return new PackageInfo { VersionName = Phone.Current.Res.VersionName };
        }
    }
}
