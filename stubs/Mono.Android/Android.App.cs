// Stand-in for Android.App: activities, the application, dialogs and the action bar. Their life
// cycle is driven by the Phone engine, which plays Android's activity manager; not the real Mono.Android.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Emulator;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Application : Context
    {
        /// <summary>The application's context, as Android hands it to any code of the app.</summary>
        public static Context Context
        {
            get { return Phone.Current == null ? null : Phone.Current.Application; }
        }
    }

    public class Activity : Context
    {
        private readonly Window _window = new Window();
        private readonly ActionBar _actionBar = new ActionBar();

        internal ActivityRecord Record { get; set; }

        public Intent Intent { get; set; }

        /// <summary>Who started this activity for a result; null when it was not started for one.</summary>
        public ComponentName CallingActivity
        {
            // Any non-negative request code gives an empty ComponentName here, which names
            // nothing. On Android the result names the package and class of the calling activity.
            get { return Record == null || Record.RequestCode < 0 ? null : new ComponentName(); }
        }

        public Window Window
        {
            get { return _window; }
        }

        public ActionBar ActionBar
        {
            get { return _actionBar; }
        }

        public FragmentManager FragmentManager
        {
            // A new FragmentManager is made on each read in this stub. Android gives the
            // activity's one manager each time.
            get { return new FragmentManager(this); }
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(); }
        }

        public Application Application
        {
            get { return Phone.Current.Application; }
        }

        public ScreenOrientation RequestedOrientation { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>Back, when no one handles it, finishes the activity.</summary>
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                Finish();
                return true;
            }
            return false;
        }

        public void SetContentView(int layoutResID)
        {
            Record.Content = Phone.Current.Res.Inflate(layoutResID, this);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Record.Content == null ? null : Record.Content.FindViewById<T>(id);
        }

        public override void StartActivity(Intent intent)
        {
            Phone.Current.RequestStart(Record, intent, -1);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Phone.Current.RequestStart(Record, intent, requestCode);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            Record.ResultCode = resultCode;
            Record.ResultData = data;
        }

        public void Finish()
        {
            Phone.Current.RequestFinish(Record);
        }

        /// <summary>
        /// OnCreate always gets null here, even when an activity comes back. Android passes the
        /// saved Bundle when it recreates an activity.
        /// </summary>
        internal void PerformCreate() { OnCreate(null); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }
    }

    public class ActionBar : Java.Lang.Object
    {
        /// <summary>
        /// All of these are empty in this stub: the icon, the logo and home settings, the
        /// background and Hide change nothing. On Android they change the action bar that is shown.
        /// </summary>
        public void SetIcon(Drawable icon) { }
        public void SetDisplayUseLogoEnabled(bool useLogo) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetBackgroundDrawable(Drawable d) { }
        public void Hide() { }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        internal Activity Activity { get; private set; }
    }

    public class Fragment : Java.Lang.Object
    {
        public string Tag { get; internal set; }

        public string GetString(int resId)
        {
            return Phone.Current.Res.GetString(resId);
        }

        public string GetText(int resId)
        {
            return Phone.Current.Res.GetString(resId);
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume() { }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private readonly Window _window = new Window();

        public Window Window
        {
            get { return _window; }
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public bool Cancelable { get; set; } = true;

        /// <summary>Shown after the callback that asked for it returns, as on Android's main thread.</summary>
        public void Show(FragmentManager manager, string tag)
        {
            Phone.Current.RequestShow(manager.Activity, this, tag);
        }

        public void Dismiss()
        {
            Phone.Current.Dismiss(this);
        }

        public virtual void OnDismiss(IDialogInterface dialog) { }

        public virtual void OnCancel(IDialogInterface dialog) { }

        internal void Attach(string tag)
        {
            Tag = tag;
            Dialog = new Dialog();
        }
    }

    public class AlertDialog : Dialog
    {
        internal string Message { get; set; }
        internal bool Cancelable { get; set; } = true;
        internal string PositiveText { get; set; }
        internal EventHandler<DialogClickEventArgs> PositiveHandler { get; set; }

        public class Builder : Java.Lang.Object
        {
            private readonly Activity _activity;
            private readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context)
            {
                _activity = context as Activity;
            }

            public Builder SetTitle(string title)
            {
                // The title is ignored here, so a dialog built from this builder never shows one.
                // Android's builder sets it as the dialog's title.
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.PositiveText = text;
                _dialog.PositiveHandler = handler;
                return this;
            }

            public AlertDialog Show()
            {
                Phone.Current.RequestShow(_activity, _dialog);
                return _dialog;
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        None = 0
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent()
        {
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // This stub ignores every argument and returns an empty object that holds no intent.
            // On Android the PendingIntent wraps the given intent and request code.
            return new PendingIntent();
        }
    }
}
