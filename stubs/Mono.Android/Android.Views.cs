// Stand-in for Android.Views: views that keep their state and raise their events, menus, keys and
// windows; nothing is drawn. Not the real Mono.Android.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Emulator;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1
    }

    public enum SoftInput
    {
        StateVisible = 4
    }

    public enum WindowFeatures
    {
        NoTitle = 1
    }

    public enum Keycode
    {
        Back = 4
    }

    public class KeyEvent : Java.Lang.Object
    {
        internal KeyEvent()
        {
        }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float _x, _y;

        internal MotionEvent(float x, float y)
        {
            _x = x;
            _y = y;
        }

        public float GetX() { return _x; }
        public float GetY() { return _y; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Enabled = true;
        }

        public int Id { get; set; }

        /// <summary>The android:id name the view was inflated with, or null.</summary>
        internal string IdName { get; set; }

        internal ViewGroup ParentView { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; }

        /// <summary>Size in dp, from the layout's layout_width and layout_height.</summary>
        public int Width { get; internal set; }
        public int Height { get; internal set; }

        public float Rotation { get; set; }

        public Drawable Background { get; set; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        /// <summary>
        /// These three do nothing here; Android stores the minimum size and the foreground gravity.
        /// </summary>
        public void SetMinimumWidth(int minWidth) { }
        public void SetMinimumHeight(int minHeight) { }
        public void SetForegroundGravity(GravityFlags gravity) { }

        public T FindViewById<T>(int id) where T : View
        {
            View found = FindView(v => v.Id == id && id != 0);
            if (found == null)
            {
                return null;
            }
            if (!(found is T))
            {
                throw new InvalidCastException(string.Format("{0} is a {1}, not a {2}", found.IdName, found.GetType().Name, typeof(T).Name));
            }
            return (T)found;
        }

        internal virtual View FindView(Predicate<View> match)
        {
            return match(this) ? this : null;
        }

        internal virtual IEnumerable<View> Descendants()
        {
            yield return this;
        }

        internal void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        internal void PerformTouch(float x, float y)
        {
            if (Touch != null)
            {
                Touch(this, new TouchEventArgs(new MotionEvent(x, y)));
            }
        }

        public class TouchEventArgs : EventArgs
        {
            internal TouchEventArgs(MotionEvent e)
            {
                Event = e;
            }

            public MotionEvent Event { get; private set; }
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        /// <summary>
        /// There is no existing-parent check here; Android throws IllegalStateException when the
        /// child already has a parent.
        /// </summary>
        public void AddView(View child)
        {
            child.ParentView = this;
            Children.Add(child);
        }

        /// <summary>
        /// The layout parameters are ignored here, unlike Android, which stores them on the child.
        /// </summary>
        public void AddView(View child, LayoutParams parameters)
        {
            AddView(child);
        }

        public void RemoveAllViewsInLayout()
        {
            Children.Clear();
        }

        internal override View FindView(Predicate<View> match)
        {
            if (match(this))
            {
                return this;
            }
            foreach (View child in Children)
            {
                View found = child.FindView(match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal override IEnumerable<View> Descendants()
        {
            yield return this;
            foreach (View child in Children)
            {
                foreach (View v in child.Descendants())
                {
                    yield return v;
                }
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are dropped here; Android keeps them in the Width and Height
            /// fields.
            /// </summary>
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        internal LayoutInflater(Context context)
        {
            _context = context;
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = Phone.Current.Res.Inflate(resource, _context);
            // When root is given but not attached, Android still uses it for the view's layout
            // parameters; this stub ignores root then.
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu
    {
    }

    /// <summary>A menu's items, as MenuInflater and Toolbar.InflateMenu fill it from menu XML.</summary>
    internal sealed class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
    }

    internal sealed class MenuItem : IMenuItem
    {
        public int ItemId { get; internal set; }
        internal string IdName { get; set; }
        internal string Title { get; set; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater()
        {
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            Phone.Current.Res.InflateMenu(menuRes, (Menu)menu);
        }
    }

    public class Window : Java.Lang.Object
    {
        public void SetStatusBarColor(Color color) { }
        public void SetBackgroundDrawable(Drawable drawable) { }
        public void SetSoftInputMode(SoftInput mode) { }
        public void SetLayout(int width, int height) { }

        /// <summary>
        /// Always true here, whenever it is called; Android throws once content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId)
        {
            return true;
        }
    }
}
