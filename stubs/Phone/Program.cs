// The console phone, part of the Android stand-in: it launches the app on the Phone engine, prints
// the screen, then turns one typed command a line into taps, typing, Back and NFC tags.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Emulator;
using MaterialButton;

namespace PhoneConsole
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = "phone-data";
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--data")
                {
                    data = args[i + 1];
                }
            }

            var phone = new Phone(data);
            phone.Launch(Assembly.Load("MaterialButton"));
            Console.Write(phone.Screen());

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                Console.WriteLine("> " + line);
                try
                {
                    _execute(phone, line);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is InvalidOperationException || ex is FormatException)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
                Console.Write(phone.Screen());
            }
            return 0;
        }

        private static void _execute(Phone phone, string line)
        {
            List<string> words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
            string command = words[0];
            switch (command)
            {
                case "click":
                    _need(words, 2);
                    phone.Click(words[1]);
                    break;
                case "type":
                    _need(words, 2);
                    phone.Type(words[1], string.Join(" ", words.Skip(2)));
                    break;
                case "seek":
                    _need(words, 3);
                    phone.Seek(words[1], int.Parse(words[2]));
                    break;
                case "touch":
                    _need(words, 4);
                    phone.Touch(words[1], float.Parse(words[2]), float.Parse(words[3]));
                    break;
                case "menu":
                    _need(words, 2);
                    phone.Menu(words[1]);
                    break;
                case "back":
                    phone.Back();
                    break;
                case "tag":
                    _need(words, 2);
                    _tag(phone, words[1], words.Count > 2 && words[2] == "ro");
                    break;
                case "nfc":
                    _need(words, 2);
                    phone.SetNfc(words[1] == "on");
                    break;
                case "start":
                    _need(words, 2);
                    var extras = new Dictionary<string, int>();
                    foreach (string pair in words.Skip(2))
                    {
                        string[] kv = pair.Split('=');
                        extras[kv[0]] = int.Parse(kv[1]);
                    }
                    phone.Start(words[1], extras);
                    break;
                case "screen":
                    break;
                default:
                    throw new ArgumentException("unknown command " + command);
            }
        }

        /// <summary>FILE holds the tag's NDEF message as hex; an empty file is a blank tag. What the
        /// app writes is saved back into FILE.</summary>
        private static void _tag(Phone phone, string file, bool readOnly)
        {
            byte[] message = File.ReadAllText(file).GetByteArrayFromHexText();
            byte[] before = message.Length == 0 ? null : message;
            var tag = phone.PresentTag(before, readOnly);
            if (tag.Message != null && (before == null || !tag.Message.SequenceEqual(before)))
            {
                File.WriteAllText(file, tag.Message.ByteDump());
            }
        }

        private static void _need(List<string> words, int count)
        {
            if (words.Count < count)
            {
                throw new ArgumentException("usage: see README (" + words[0] + " needs " + (count - 1) + " argument(s))");
            }
        }
    }
}
