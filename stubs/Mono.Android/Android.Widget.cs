// Stand-in for Android.Widget: widgets keep their state and raise their events the Android way;
// nothing is drawn. Not the real Mono.Android.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Emulator;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>Every assignment raises AfterTextChanged, as a TextWatcher hears setText.</summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                if (AfterTextChanged != null)
                {
                    AfterTextChanged(this, new AfterTextChangedEventArgs());
                }
            }
        }

        /// <summary>The drawable at the end of the text, if one was set.</summary>
        internal Drawable EndDrawable { get; private set; }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public void Append(string text)
        {
            Text = _text + text;
        }

        /// <summary>
        /// Ignored: no text colour is kept here.
        /// </summary>
        public void SetTextColor(Color color) { }

        /// <summary>
        /// Only the end drawable is kept here; start, top and bottom are dropped, where Android
        /// shows all four.
        /// </summary>
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(Drawable start, Drawable top, Drawable end, Drawable bottom)
        {
            EndDrawable = end;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        /// <summary>
        /// Attributes and styles are ignored here.
        /// </summary>
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>The name of the drawable resource shown, or null.</summary>
        internal string ImageName { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageName = Phone.Current.Res.GetDrawable(resId).ToString();
        }

        /// <summary>
        /// Does nothing here; Android applies the alpha to the image.
        /// </summary>
        public void SetAlpha(int alpha) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class SeekBar : View
    {
        private int _max = 100;
        private int _progress;
        private readonly Drawable _thumb = new Drawable();

        public SeekBar(Context context) : base(context)
        {
        }

        public int Max
        {
            get { return _max; }
            set
            {
                _max = Math.Max(0, value);
                if (_progress > _max)
                {
                    _set(_max);
                }
            }
        }

        /// <summary>Clamped to 0..Max; ProgressChanged is raised only when the value changes.</summary>
        public int Progress
        {
            get { return _progress; }
            set { _set(value); }
        }

        public Drawable Thumb
        {
            get { return _thumb; }
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        private void _set(int progress)
        {
            progress = Math.Min(Math.Max(progress, 0), _max);
            if (progress == _progress)
            {
                return;
            }
            _progress = progress;
            if (ProgressChanged != null)
            {
                ProgressChanged(this, new ProgressChangedEventArgs(progress));
            }
        }

        /// <summary>
        /// Unlike Xamarin's args, these carry no FromUser or SeekBar, so changes made by the user
        /// and by code look alike.
        /// </summary>
        public class ProgressChangedEventArgs : EventArgs
        {
            internal ProgressChangedEventArgs(int progress)
            {
                Progress = progress;
            }

            public int Progress { get; private set; }
        }
    }

    /// <summary>
    /// The minimum is fixed at 0 here, with no MinValue and no ValueChanged event as Android's
    /// NumberPicker has.
    /// </summary>
    public class NumberPicker : LinearLayout
    {
        private int _value;
        private int _maxValue;

        public NumberPicker(Context context) : base(context)
        {
        }

        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                Value = _value;
            }
        }

        /// <summary>Clamped to 0..MaxValue.</summary>
        public int Value
        {
            get { return _value; }
            set { _value = Math.Min(Math.Max(value, 0), _maxValue); }
        }
    }

    public class Toolbar : ViewGroup
    {
        internal readonly Menu Menu = new Menu();

        public Toolbar(Context context) : base(context)
        {
        }

        public string Title { get; set; }

        public void SetTitleTextColor(Color color) { }

        public void InflateMenu(int resId)
        {
            Phone.Current.Res.InflateMenu(resId, Menu);
        }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        internal void PerformMenuItemClick(IMenuItem item)
        {
            if (MenuItemClick != null)
            {
                MenuItemClick(this, new MenuItemClickEventArgs(item));
            }
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            internal MenuItemClickEventArgs(IMenuItem item)
            {
                Item = item;
            }

            public IMenuItem Item { get; private set; }
        }
    }

    public enum ToastLength
    {
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.GetString(resId));
        }

        /// <summary>
        /// The duration is ignored; the text becomes a "toast:" line in the next Phone.Screen
        /// output instead of being drawn.
        /// </summary>
        public void Show()
        {
            Phone.Current.AddMessage("toast: " + _text);
        }
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>Stand-in for the support library's DrawerLayout: only its LayoutParams are used.</summary>
    public class DrawerLayout : Android.Views.ViewGroup
    {
        public DrawerLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : Android.Views.ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}
