// Stand-in for Android.Graphics and Android.Graphics.Drawables: colours and drawables as values the
// phone can show; nothing is painted.
namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }
        public byte A { get; private set; }

        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color Green { get { return new Color(0, 255, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color DarkGray { get { return new Color(169, 169, 169); } }
        public static Color Gold { get { return new Color(255, 215, 0); } }
        public static Color Transparent { get { return new Color(0, 0, 0, 0); } }

        public static explicit operator int(Color color)
        {
            return (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
        }

        /// <summary>#RRGGBB, as the phone's screen shows it.</summary>
        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", R, G, B);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Drawable()
        {
        }

        internal Drawable(string name)
        {
            Name = name;
        }

        /// <summary>The resource name the drawable was loaded from, or null.</summary>
        internal string Name { get; private set; }

        /// <summary>
        /// Empty in this stub, so a tint changes nothing the phone shows. On Android it tints the
        /// drawable.
        /// </summary>
        public virtual void SetTint(int tintColor)
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }

        public override string ToString()
        {
            return Color.ToString();
        }
    }
}
