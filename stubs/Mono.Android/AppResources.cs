// Part of the Android stand-in: the app's resources as an installed APK would hold them. Ids map to
// names through the app's generated Resource class (by reflection), and names to the copied XML
// under Resources/ and Properties/AndroidManifest.xml beside the app's assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace Emulator
{
    internal sealed class AppResources
    {
        private static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        private readonly string _dir;
        private readonly Dictionary<int, Tuple<string, string>> _byId = new Dictionary<int, Tuple<string, string>>();
        private readonly Dictionary<string, int> _ids = new Dictionary<string, int>();
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>();

        public AppResources(Assembly app)
        {
            Type resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            foreach (Type kind in resource.GetNestedTypes())
            {
                foreach (FieldInfo f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                {
                    int value = (int)f.GetRawConstantValue();
                    _byId[value] = Tuple.Create(kind.Name.ToLowerInvariant(), f.Name);
                    if (kind.Name == "Id")
                    {
                        _ids[f.Name] = value;
                    }
                }
            }

            string appDir = Path.GetDirectoryName(app.Location);
            _dir = Path.Combine(appDir, "Resources");
            // Only the unqualified values folder is read, so locale and other qualified folders
            // never apply as they would on Android.
            foreach (string file in Directory.GetFiles(Path.Combine(_dir, "values"), "*.xml"))
            {
                foreach (XElement e in XDocument.Load(file).Root.Elements())
                {
                    string name = (string)e.Attribute("name");
                    if (e.Name == "string")
                    {
                        _strings[name] = _unescape(e.Value);
                    }
                    else if (e.Name == "color")
                    {
                        _colors[name] = _parseColor(e.Value.Trim());
                    }
                }
            }

            XElement manifest = XDocument.Load(Path.Combine(appDir, "Properties", "AndroidManifest.xml")).Root;
            PackageName = (string)manifest.Attribute("package");
            VersionName = (string)manifest.Attribute(A + "versionName");
        }

        public string PackageName { get; private set; }
        public string VersionName { get; private set; }

        public string GetString(int id)
        {
            string name = _name(id, "string");
            if (!_strings.ContainsKey(name))
            {
                throw new Resources.NotFoundException("String resource ID #0x" + id.ToString("x") + " (" + name + ")");
            }
            return _strings[name];
        }

        public Color GetColor(int id)
        {
            string name = _name(id, "color");
            if (!_colors.ContainsKey(name))
            {
                throw new Resources.NotFoundException("Color resource ID #0x" + id.ToString("x") + " (" + name + ")");
            }
            return _colors[name];
        }

        /// <summary>A drawable file, or a colour resource as a ColorDrawable, as Android resolves both.</summary>
        public Drawable GetDrawable(int id)
        {
            Tuple<string, string> entry = _entry(id);
            if (entry.Item1 == "color")
            {
                return new ColorDrawable(GetColor(id));
            }
            string name = _name(id, "drawable");
            string dir = Path.Combine(_dir, "drawable");
            if (!Directory.Exists(dir) || Directory.GetFiles(dir, name + ".*").Length == 0)
            {
                throw new Resources.NotFoundException("Drawable resource ID #0x" + id.ToString("x") + " (" + name + ")");
            }
            return new Drawable(name);
        }

        public View Inflate(int layoutId, Context context)
        {
            return _create(_load(layoutId, "layout").Root, context);
        }

        public void InflateMenu(int menuId, Menu menu)
        {
            // Only top-level item elements are read; groups and submenus, which Android inflates,
            // are skipped.
            foreach (XElement item in _load(menuId, "menu").Root.Elements("item"))
            {
                string idName = _refName((string)item.Attribute(A + "id"));
                menu.Items.Add(new Android.Views.MenuItem { IdName = idName, ItemId = _idOf(idName), Title = _text((string)item.Attribute(A + "title")) });
            }
        }

        private View _create(XElement e, Context context)
        {
            // Only the last dotted part is kept and looked up in Android.Widget (or taken as
            // View), so custom views that Android would create by full class name throw here.
            string typeName = e.Name.LocalName.Split('.').Last();
            Type type = typeName == "View" ? typeof(View) : typeof(TextView).Assembly.GetType("Android.Widget." + typeName);
            if (type == null)
            {
                throw new InvalidOperationException("Unknown view in layout: " + e.Name.LocalName);
            }
            var view = (View)Activator.CreateInstance(type, context);

            // Only id, text, visibility, max, layout_width and layout_height are read; every other
            // attribute is ignored.
            string id = (string)e.Attribute(A + "id");
            if (id != null)
            {
                view.IdName = _refName(id);
                view.Id = _idOf(view.IdName);
            }
            string text = (string)e.Attribute(A + "text");
            if (text != null && view is TextView)
            {
                ((TextView)view).Text = _text(text);
            }
            string visibility = (string)e.Attribute(A + "visibility");
            if (visibility != null)
            {
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            }
            string max = (string)e.Attribute(A + "max");
            if (max != null && view is SeekBar)
            {
                ((SeekBar)view).Max = int.Parse(max);
            }
            view.Width = _dp((string)e.Attribute(A + "layout_width"));
            view.Height = _dp((string)e.Attribute(A + "layout_height"));

            var group = view as ViewGroup;
            if (group != null)
            {
                foreach (XElement child in e.Elements())
                {
                    group.AddView(_create(child, context));
                }
            }
            return view;
        }

        private XDocument _load(int id, string kind)
        {
            string name = _name(id, kind);
            string file = Path.Combine(_dir, kind, name + ".xml");
            if (!File.Exists(file))
            {
                throw new Resources.NotFoundException(kind + " resource ID #0x" + id.ToString("x") + " (" + name + ")");
            }
            return XDocument.Load(file);
        }

        private Tuple<string, string> _entry(int id)
        {
            Tuple<string, string> entry;
            if (!_byId.TryGetValue(id, out entry))
            {
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return entry;
        }

        private string _name(int id, string kind)
        {
            Tuple<string, string> entry = _entry(id);
            if (entry.Item1 != kind)
            {
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is a " + entry.Item1 + ", not a " + kind);
            }
            return entry.Item2;
        }

        private int _idOf(string name)
        {
            int id;
            return _ids.TryGetValue(name, out id) ? id : 0;
        }

        /// <summary>"@+id/name", "@id/name" or "@string/name" to name.</summary>
        private static string _refName(string reference)
        {
            return reference.Substring(reference.IndexOf('/') + 1);
        }

        private string _text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                string name = _refName(value);
                if (!_strings.ContainsKey(name))
                {
                    throw new Resources.NotFoundException("String resource " + name);
                }
                return _strings[name];
            }
            return value;
        }

        /// <summary>
        /// Only whole dp values are read: for example "48dp" gives 48, while match_parent,
        /// wrap_content, px or sp give 0.
        /// </summary>
        private static int _dp(string size)
        {
            int value;
            return size != null && size.EndsWith("dp") && int.TryParse(size.Substring(0, size.Length - 2), out value) ? value : 0;
        }

        private static Color _parseColor(string hex)
        {
            uint argb = Convert.ToUInt32(hex.TrimStart('#'), 16);
            if (hex.Length <= 7)
            {
                argb |= 0xFF000000;
            }
            return new Color((int)((argb >> 16) & 0xFF), (int)((argb >> 8) & 0xFF), (int)(argb & 0xFF), (int)(argb >> 24));
        }

        /// <summary>Android string escapes: \' \" \n \\ and surrounding quotes.</summary>
        private static string _unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
            {
                s = s.Substring(1, s.Length - 2);
            }
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\\\", "\\");
        }
    }
}
