/*
 * Base activity for the device settings screens. OnCreate builds a table of touch-sensitivity
 * labels, then calls the subclass hooks LayoutInit, EventInit and Feltolt in that order. It then
 * reads an optional JSON IDPacket and the user level from the intent and calls SetFromUserLevel.
 * The hooks look up views, so subclasses set their content view before calling base.OnCreate. The
 * toolbar menu opens either a save dialog, whose returned name is passed to SaveDevice, or a
 * summary dialog that receives the saved name and IDPacket.
 */
namespace MaterialButton.Activities.Devices {
    using System;
    using System.Collections.Generic;

    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Widget;

    using MaterialButton.Devices;
    using MaterialButton.Fragments;

    using Newtonsoft.Json;

    public abstract class ADeviceActivity : AActivity {

        /// <summary>
        /// Device name shown before the subtitle in the toolbar title; it is taken from the intent
        /// in InitAlCim and replaced after a save.
        /// </summary>
        protected string deviceName;
        protected Dictionary<int, string> touchSenseErtekek;
        /// <summary>
        /// Name chosen in the last save dialog on this screen; it stays null until a save and is
        /// handed to the summary dialog.
        /// </summary>
        private string _name;

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            // Maps a sensitivity value to its display text; each pair of values shares one label,
            // so 32 shows the same text as 48 and 2 the same as 4.
            touchSenseErtekek = new Dictionary<int, string>() {
                { 48, GetString(Resource.String.Erzekenyseg48) },
                { 32, GetString(Resource.String.Erzekenyseg48) },
                { 24, GetString(Resource.String.Erzekenyseg24) },
                { 16, GetString(Resource.String.Erzekenyseg24) },
                { 12, GetString(Resource.String.Erzekenyseg12) },
                { 8, GetString(Resource.String.Erzekenyseg12) },
                { 4, GetString(Resource.String.Erzekenyseg4) },
                { 2, GetString(Resource.String.Erzekenyseg4) } };

            // Feltolt fills views that LayoutInit looks up, so this order must be kept.
            this.LayoutInit();
            this.EventInit();
            this.Feltolt();

            string idPacketJson = Intent.GetStringExtra("idPacket");

            // Without the extra, _idPacket keeps whatever value it already had.
            if (!string.IsNullOrEmpty(idPacketJson)) {
                _idPacket = JsonConvert.DeserializeObject<IDPacket>(idPacketJson);
            }

            // A missing extra gives level 0; SetFromUserLevel runs last because it changes the
            // visibility of views found in LayoutInit.
            this.userLevel = Intent.GetIntExtra("userLevel", 0);
            this.SetFromUserLevel();
        }

        protected void InitAlCim(string alcim) {
            if (!string.IsNullOrEmpty(Intent.GetStringExtra("deviceName"))) {
                // The extra holds a JSON-encoded string, so it is deserialized rather than used as
                // is; the title becomes "device - subtitle".
                deviceName = (JsonConvert.DeserializeObject<string>(Intent.GetStringExtra("deviceName")));
                this.SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), string.Format("{0} - {1}", deviceName, alcim));
            } else {
                this.SetAlCim(FindViewById<Toolbar>(Resource.Id.toolbar), alcim);
            }
        }

        /// <summary>
        /// Each call inflates the menu again and adds another click handler, so call it once per
        /// toolbar and use SetAlCimText for later title changes.
        /// </summary>
        protected void SetAlCim(Toolbar tbAlCim, string alcim) {
            tbAlCim.Title = alcim;
            tbAlCim.SetTitleTextColor(Resources.GetColor(Resource.Color.primaryColor));
            tbAlCim.InflateMenu(Resource.Menu.deviceActions);

            tbAlCim.MenuItemClick += (object sender, Toolbar.MenuItemClickEventArgs e) => {
                switch (e.Item.ItemId) {
                    case Resource.Id.actionDeviceSettingsSaveDevice:
                        var dialog = new SaveDialog();
                        dialog.DialogClosed += Dialog_DialogClosed;
                        dialog.Show(this.FragmentManager, "Save");

                        break;
                    case Resource.Id.actionDeviceSettingsDeviceSummary:

                        var summarydialog = new SummaryDialog();
                        summarydialog.Show(this.FragmentManager, "Summary");
                        summarydialog.Name = this._name;
                        summarydialog.idPacket = this._idPacket;

                        break;
                    default:
                        break;
                }
            };
        }

        protected void SetAlCimText(Toolbar tbAlCim, string alcim) {
            tbAlCim.Title = alcim;
        }

        /// <summary>
        /// Splits seconds into hours, minutes and seconds with resource unit suffixes; for example,
        /// 3725 gives 62 minutes and 5 seconds, then 1 hour and 2 minutes, so it returns "1h 2m 5s"
        /// style text. Once a larger unit is shown, the smaller ones are shown even when zero, and
        /// zero or negative input returns the TimeZero string.
        /// </summary>
        protected string SecondsToTimeString(int second) {
            int hour = 0;
            int minute = 0;
            if (second >= 60) {
                minute = second / 60;
                second %= 60;
            }
            if (minute >= 60) {
                hour = minute / 60;
                minute %= 60;
            }

            if (hour > 0) {
                return string.Format("{0}{1} {2}{3} {4}{5}", hour, GetString(Resource.String.Hour), minute, GetString(Resource.String.Minute), second, GetString(Resource.String.Second));
            }

            if (minute > 0) {
                return string.Format("{0}{1} {2}{3}", minute, GetString(Resource.String.Minute), second, GetString(Resource.String.Second));
            }

            if (second > 0) {
                return string.Format("{0}{1}", second, GetString(Resource.String.Second));
            }

            return GetString(Resource.String.TimeZero);
        }

        /// <summary>
        /// true selects the primary colour and false the secondary text colour; the subclasses use
        /// true to mark a changed value.
        /// </summary>
        protected Color ConvertBoolToColor(bool input) {
            if (input == false) {
                return Resources.GetColor(Resource.Color.secondaryText);
            } else {
                return Resources.GetColor(Resource.Color.primaryColor);
            }
        }

        private void Dialog_DialogClosed(object sender, DialogEventArgs e) {
            // A null return value means no name was given, so nothing is saved.
            if (e.ReturnValue != null) {
                this._name = e.ReturnValue;
                this.SaveDevice(this._name);
            }
        }

        protected abstract void LayoutInit();

        protected abstract void EventInit();

        protected abstract void Feltolt();

        protected abstract void SetFromUserLevel();

        protected abstract void SaveDevice(string saveName);
    }
}
