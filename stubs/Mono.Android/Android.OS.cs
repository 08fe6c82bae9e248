// Stand-in for Android.OS: Bundle, the parcelable marker and AsyncTask; not the real Mono.Android.
namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public interface IParcelable
    {
    }

    public abstract class AsyncTask : Java.Lang.Object
    {
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
    }
}
