// Stand-in for Android's Java.Lang and Java.IO types the app uses; not the real Mono.Android.
namespace Java.Lang
{
    /// <summary>The root of Android's Java-backed classes; here it only knows its class name.</summary>
    public class Object
    {
        public Class Class
        {
            get { return new Class(GetType()); }
        }
    }

    public sealed class Class
    {
        private readonly System.Type _type;

        internal Class(System.Type type)
        {
            _type = type;
        }

        public string SimpleName
        {
            get { return _type.Name; }
        }
    }
}

namespace Java.IO
{
    /// <summary>A path on the phone's storage.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}
