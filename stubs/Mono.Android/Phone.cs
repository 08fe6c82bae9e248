// Part of the Android stand-in: the Phone engine. It plays the Android OS for one app: storage,
// the activity back stack with results, the main thread's order, dialogs, toasts, the NFC reader,
// Back and the screen as text. The console phone (stubs/Phone) and the tests drive it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Nfc;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Emulator
{
    /// <summary>One activity on the back stack, with what Android keeps for it.</summary>
    internal sealed class ActivityRecord
    {
        public Activity Activity;
        public ActivityRecord Caller;
        public int RequestCode = -1;
        public bool FromShell;
        public Result ResultCode = Result.Canceled;
        public Intent ResultData;
        public View Content;
        public Menu OptionsMenu;
        public bool Stopped, Finished;
        public readonly List<ShownDialog> Dialogs = new List<ShownDialog>();
    }

    /// <summary>A dialog on the screen: a DialogFragment or an AlertDialog, with its view.</summary>
    internal sealed class ShownDialog
    {
        public DialogFragment Fragment;
        public AlertDialog Alert;
        public View Root;
    }

    public sealed class Phone
    {
        private static readonly byte[] TAG_ID = { 0x04, 0x5A, 0x21, 0x3C, 0x6B, 0x48, 0x80 };

        private readonly List<ActivityRecord> _stack = new List<ActivityRecord>();
        private readonly Queue<Action> _pending = new Queue<Action>();
        private readonly List<string> _messages = new List<string>();
        private Assembly _app;

        public Phone(string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            DataDir = Path.GetFullPath(dataDir);
            Application = new Application();
            Nfc = new NfcAdapter();
            Crashes = new List<Exception>();
            Current = this;
        }

        /// <summary>The phone the app runs on, as Android is one per process.</summary>
        public static Phone Current { get; private set; }

        /// <summary>The app's storage: FilesDir, shared preferences and logcat.txt.</summary>
        public string DataDir { get; private set; }

        /// <summary>Exceptions the app let escape from a callback: on a real phone, each a crash.</summary>
        public List<Exception> Crashes { get; private set; }

        internal Application Application { get; private set; }
        internal NfcAdapter Nfc { get; private set; }
        internal AppResources Res { get; private set; }

        /// <summary>The activity on top, or null when none is left.</summary>
        public Activity Top
        {
            get { return _stack.Count == 0 ? null : _stack[_stack.Count - 1].Activity; }
        }

        /// <summary>Installs the app and starts the activity its [Activity(MainLauncher = true)] names.</summary>
        public void Launch(Assembly app)
        {
            _app = app;
            Res = new AppResources(app);
            Type main = app.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttribute<ActivityAttribute>() != null && t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
            _run(() => _start(null, new Intent(Application, main), -1, false));
        }

        /// <summary>Starts an activity of the app for a result, as a calling screen would, with int
        /// extras; the phone itself is the caller, so its result is shown as a "result:" line.</summary>
        public void Start(string className, IDictionary<string, int> extras)
        {
            Type type = _app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract && (t.Name == className || t.FullName == className));
            if (type == null)
            {
                throw new ArgumentException("No activity " + className);
            }
            var intent = new Intent(Application, type);
            foreach (var extra in extras)
            {
                intent.PutExtra(extra.Key, extra.Value);
            }
            _run(() => _start(null, intent, 0, true));
        }

        /// <summary>Taps a view of the front window by its id name, or by its text.</summary>
        public void Click(string idOrText)
        {
            View v = _tappable(idOrText);
            _run(() => v.PerformClick());
        }

        public void Type(string id, string text)
        {
            var edit = _tappable(id) as EditText;
            if (edit == null)
            {
                throw new ArgumentException(id + " is not an EditText");
            }
            // The whole text is set in one assignment, so AfterTextChanged fires once rather than
            // once per typed character as on a device.
            _run(() => edit.Text = text);
        }

        /// <summary>Moves a SeekBar as the user does, or sets a NumberPicker.</summary>
        public void Seek(string id, int value)
        {
            View v = _tappable(id);
            if (v is SeekBar)
            {
                // Only ProgressChanged is raised; a real drag also raises StartTrackingTouch and
                // StopTrackingTouch around it.
                _run(() => ((SeekBar)v).Progress = value);
            }
            else if (v is NumberPicker)
            {
                _run(() => ((NumberPicker)v).Value = value);
            }
            else
            {
                throw new ArgumentException(id + " is neither a SeekBar nor a NumberPicker");
            }
        }

        public void Touch(string id, float x, float y)
        {
            View v = _tappable(id);
            _run(() => v.PerformTouch(x, y));
        }

        /// <summary>Chooses an item of the top activity's toolbar menu or options menu.</summary>
        public void Menu(string id)
        {
            ActivityRecord top = _top();
            foreach (Toolbar toolbar in _visible(top.Content).OfType<Toolbar>())
            {
                var item = toolbar.Menu.Items.FirstOrDefault(i => i.IdName == id);
                if (item != null)
                {
                    _run(() => toolbar.PerformMenuItemClick(item));
                    return;
                }
            }
            // The options menu is built only when first chosen from, not when the activity starts,
            // and OnPrepareOptionsMenu is never called.
            if (top.OptionsMenu == null)
            {
                var menu = new Menu();
                _run(() => { if (top.Activity.OnCreateOptionsMenu(menu)) top.OptionsMenu = menu; });
            }
            var option = top.OptionsMenu == null ? null : top.OptionsMenu.Items.FirstOrDefault(i => i.IdName == id);
            if (option == null)
            {
                throw new ArgumentException("No menu item " + id);
            }
            _run(() => top.Activity.OnOptionsItemSelected(option));
        }

        /// <summary>Cancels the top dialog if one is showing, else hands Back to the top activity.</summary>
        public void Back()
        {
            ActivityRecord top = _top();
            if (top.Dialogs.Count > 0)
            {
                ShownDialog d = top.Dialogs[top.Dialogs.Count - 1];
                if (d.Alert != null ? d.Alert.Cancelable : d.Fragment.Cancelable)
                {
                    _run(() => _cancel(d));
                }
                return;
            }
            // Only OnKeyUp is sent here, with no OnKeyDown before it as Android delivers.
            _run(() => top.Activity.OnKeyUp(Keycode.Back, new KeyEvent()));
        }

        public void SetNfc(bool on)
        {
            Nfc.IsEnabled = on;
        }

        /// <summary>Holds a tag to the phone. ndefMessage null is a blank tag. The returned tag's
        /// Message is what it holds afterwards.</summary>
        public Tag PresentTag(byte[] ndefMessage, bool readOnly)
        {
            var tag = MakeTag(ndefMessage, readOnly);
            _run(() => _dispatch(tag));
            return tag;
        }

        /// <summary>A tag that is not yet in the phone's field.</summary>
        public static Tag MakeTag(byte[] ndefMessage, bool readOnly)
        {
            // Every tag gets the same fixed id here, where real tags each carry their own.
            return new Tag(TAG_ID, ndefMessage, readOnly);
        }

        /// <summary>A view of the front window (top dialog, else the top activity) by id name or text; null if none.</summary>
        public View Find(string idOrText)
        {
            return _visible(_frontRoot()).FirstOrDefault(v => v.IdName == idOrText)
                ?? _visible(_frontRoot()).OfType<TextView>().FirstOrDefault(v => v.IdName == null && v.Text == idOrText);
        }

        /// <summary>The screen as text: the activity and its title, its views, its dialogs and
        /// alerts, then the toasts, results and crashes since the last call.</summary>
        public string Screen()
        {
            var sb = new StringBuilder();
            if (_stack.Count == 0)
            {
                sb.AppendLine("== (no activity)");
            }
            else
            {
                ActivityRecord top = _stack[_stack.Count - 1];
                Toolbar toolbar = _visible(top.Content).OfType<Toolbar>().FirstOrDefault();
                sb.AppendLine("== " + top.Activity.GetType().Name + " | " + (toolbar == null ? "" : toolbar.Title));
                _lines(top.Content, sb);
                foreach (ShownDialog d in top.Dialogs)
                {
                    if (d.Alert != null)
                    {
                        sb.AppendLine("alert: " + d.Alert.Message);
                    }
                    else
                    {
                        sb.AppendLine("-- dialog " + d.Fragment.GetType().Name);
                    }
                    _lines(d.Root, sb);
                }
            }
            foreach (string message in _messages)
            {
                sb.AppendLine(message.Replace("\n", "\\n"));
            }
            _messages.Clear();
            return sb.ToString();
        }

        internal void AddMessage(string message)
        {
            _messages.Add(message);
        }

        internal void RequestStart(ActivityRecord caller, Intent intent, int requestCode)
        {
            _pending.Enqueue(() => _start(caller, intent, requestCode, false));
        }

        internal void RequestFinish(ActivityRecord record)
        {
            _pending.Enqueue(() => _finish(record));
        }

        internal void RequestShow(Activity activity, DialogFragment fragment, string tag)
        {
            _pending.Enqueue(() =>
            {
                ActivityRecord owner = activity.Record;
                if (owner.Finished)
                {
                    return;
                }
                fragment.Attach(tag);
                var shown = new ShownDialog { Fragment = fragment };
                shown.Root = fragment.OnCreateView(new LayoutInflater(activity), null, null);
                owner.Dialogs.Add(shown);
                fragment.OnResume();
            });
        }

        internal void RequestShow(Activity activity, AlertDialog alert)
        {
            _pending.Enqueue(() =>
            {
                // An alert is shown as one positive button in a layout here; nothing else of it is
                // drawn or tappable.
                var root = new LinearLayout(activity);
                var button = new Button(activity) { Text = alert.PositiveText };
                var shown = new ShownDialog { Alert = alert, Root = root };
                button.Click += (sender, e) =>
                {
                    if (alert.PositiveHandler != null)
                    {
                        alert.PositiveHandler(alert, new DialogClickEventArgs());
                    }
                    activity.Record.Dialogs.Remove(shown);
                };
                root.AddView(button);
                activity.Record.Dialogs.Add(shown);
            });
        }

        internal void Dismiss(DialogFragment fragment)
        {
            foreach (ActivityRecord r in _stack)
            {
                ShownDialog shown = r.Dialogs.FirstOrDefault(d => d.Fragment == fragment);
                if (shown != null)
                {
                    r.Dialogs.Remove(shown);
                    fragment.OnDismiss(fragment.Dialog);
                    return;
                }
            }
        }

        private void _cancel(ShownDialog d)
        {
            if (d.Alert != null)
            {
                // An alert is just taken off the dialog lists; no cancel or dismiss listener runs,
                // unlike Android.
                _stack.ForEach(r => r.Dialogs.Remove(d));
                return;
            }
            d.Fragment.OnCancel(d.Fragment.Dialog);
            Dismiss(d.Fragment);
        }

        /// <summary>Runs one input as the main thread does: the callback, then whatever it asked for, in order.</summary>
        private void _run(Action action)
        {
            _guard(action);
            while (_pending.Count > 0)
            {
                _guard(_pending.Dequeue());
            }
        }

        /// <summary>
        /// A crash is recorded and the phone goes on; on Android an uncaught exception ends the
        /// app's process.
        /// </summary>
        private void _guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Crashes.Add(ex);
                AddMessage("crash: " + ex.GetType().Name + ": " + ex.Message);
                Android.Util.Log.Error("AndroidRuntime", ex.ToString());
            }
        }

        private void _start(ActivityRecord caller, Intent intent, int requestCode, bool fromShell)
        {
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
            {
                throw new InvalidOperationException("ActivityNotFoundException: no activity for " + intent.Component);
            }
            // Each start pushes a new instance; launch modes and task handling are not modelled.
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            var record = new ActivityRecord { Activity = activity, Caller = caller, RequestCode = requestCode, FromShell = fromShell };
            activity.Record = record;

            ActivityRecord below = _stack.Count == 0 ? null : _stack[_stack.Count - 1];
            if (below != null)
            {
                below.Activity.PerformPause();
            }
            _stack.Add(record);
            try
            {
                activity.PerformCreate();
                activity.PerformStart();
                activity.PerformResume();
            }
            catch
            {
                _stack.Remove(record);
                record.Finished = true;
                if (below != null)
                {
                    below.Activity.PerformResume();
                }
                throw;
            }
            if (below != null)
            {
                below.Activity.PerformStop();
                below.Stopped = true;
            }
        }

        private void _finish(ActivityRecord record)
        {
            if (record.Finished || !_stack.Contains(record))
            {
                return;
            }
            record.Finished = true;
            record.Dialogs.Clear();
            bool wasTop = record == _stack[_stack.Count - 1];
            if (wasTop)
            {
                record.Activity.PerformPause();
            }
            _stack.Remove(record);

            if (record.RequestCode >= 0)
            {
                if (record.FromShell)
                {
                    string extras = record.ResultData == null ? "" : record.ResultData.DescribeExtras();
                    AddMessage(("result: " + record.ResultCode + " " + extras).TrimEnd());
                }
                else if (record.Caller != null && !record.Caller.Finished)
                {
                    // The result arrives before the caller's restart and start; Android calls
                    // onActivityResult after onStart, just before onResume.
                    record.Caller.Activity.PerformActivityResult(record.RequestCode, record.ResultCode, record.ResultData);
                }
            }

            if (wasTop && _stack.Count > 0)
            {
                ActivityRecord next = _stack[_stack.Count - 1];
                if (next.Stopped)
                {
                    next.Activity.PerformRestart();
                    next.Activity.PerformStart();
                    next.Stopped = false;
                }
                next.Activity.PerformResume();
            }
            if (!record.Stopped)
            {
                record.Activity.PerformStop();
            }
            record.Activity.PerformDestroy();
        }

        /// <summary>Hands a tag to the activity that has foreground dispatch: NDEF_DISCOVERED when the
        /// first record's MIME type is in its filters, else TAG_DISCOVERED.</summary>
        private void _dispatch(Tag tag)
        {
            Activity target = Nfc.DispatchActivity;
            // Only foreground dispatch is modelled: without a foreground activity the tag is
            // dropped, whereas Android would try the manifest's intent filters.
            if (!Nfc.IsEnabled || target == null)
            {
                return;
            }
            NdefMessage message = null;
            if (tag.Message != null)
            {
                try
                {
                    message = new NdefMessage(tag.Message);
                }
                catch (FormatException)
                {
                }
            }
            NdefRecord first = message == null ? null : message.GetRecords()[0];
            string mime = first != null && first.Tnf == NdefRecord.TnfMimeMedia ? first.TypeText : null;

            string action = null;
            // Only a MIME type on the first record is matched; URI records and TECH_DISCOVERED,
            // which Android also dispatches, are not.
            if (Nfc.Filters.Any(f => f.Action == NfcAdapter.ActionNdefDiscovered && mime != null && string.Equals(f.DataType, mime, StringComparison.OrdinalIgnoreCase)))
            {
                action = NfcAdapter.ActionNdefDiscovered;
            }
            else if (Nfc.Filters.Any(f => f.Action == NfcAdapter.ActionTagDiscovered))
            {
                action = NfcAdapter.ActionTagDiscovered;
            }
            if (action == null)
            {
                return;
            }
            var intent = new Intent(action);
            intent.PutExtra(NfcAdapter.ExtraTag, tag);
            if (message != null)
            {
                intent.PutExtra(NfcAdapter.ExtraNdefMessages, new IParcelable[] { message });
            }
            target.PerformNewIntent(intent);
        }

        private ActivityRecord _top()
        {
            if (_stack.Count == 0)
            {
                throw new InvalidOperationException("No activity is running");
            }
            return _stack[_stack.Count - 1];
        }

        private View _frontRoot()
        {
            ActivityRecord top = _top();
            return top.Dialogs.Count > 0 ? top.Dialogs[top.Dialogs.Count - 1].Root : top.Content;
        }

        /// <summary>A view that takes a tap: shown and enabled.</summary>
        private View _tappable(string idOrText)
        {
            View v = Find(idOrText);
            if (v == null)
            {
                throw new ArgumentException("No view " + idOrText + " on the screen");
            }
            if (!v.Enabled)
            {
                throw new ArgumentException(idOrText + " is disabled");
            }
            return v;
        }

        /// <summary>The views of a tree that are shown: none that is gone or invisible, or inside one.</summary>
        private static IEnumerable<View> _visible(View root)
        {
            if (root == null || root.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return root;
            var group = root as ViewGroup;
            if (group != null)
            {
                foreach (View child in group.Children.ToList())
                {
                    foreach (View v in _visible(child))
                    {
                        yield return v;
                    }
                }
            }
        }

        private static void _lines(View root, StringBuilder sb)
        {
            foreach (View v in _visible(root))
            {
                var text = v as TextView;
                if (v.IdName == null && (text == null || text.Text.Length == 0))
                {
                    continue;
                }
                sb.Append(v.IdName ?? "-").Append(' ').Append(v.GetType().Name);
                if (text != null)
                {
                    sb.Append(" \"").Append(text.Text.Replace("\n", "\\n")).Append('"');
                }
                if (!v.Enabled)
                {
                    sb.Append(" [disabled]");
                }
                var image = v as ImageView;
                if (image != null && image.ImageName != null)
                {
                    sb.Append(" [image=").Append(image.ImageName).Append(']');
                }
                if (text != null && text.EndDrawable != null)
                {
                    sb.Append(" [image=").Append(text.EndDrawable).Append(']');
                }
                if (v.Background != null)
                {
                    sb.Append(" [bg=").Append(v.Background).Append(']');
                }
                var seek = v as SeekBar;
                if (seek != null)
                {
                    sb.Append(" [progress=").Append(seek.Progress).Append('/').Append(seek.Max).Append(']');
                }
                var picker = v as NumberPicker;
                if (picker != null)
                {
                    sb.Append(" [value=").Append(picker.Value).Append(']');
                }
                sb.AppendLine();
            }
        }
    }
}
