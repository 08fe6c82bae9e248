/*
 * Adds extension methods on Application that read and write ints in a private preferences file
 * named after the package. A key that has not been saved reads as 0, and a save is written with
 * Commit, which writes synchronously.
 */
using Android.App;
using Android.Content;

namespace MaterialButton.Activities
{
    public static class SharedPreferences
    {
        public static int GetInt(this Application application, string key)
        {
            return Application.Context.GetSharedPreferences(application.PackageName, FileCreationMode.Private).GetInt(key, 0);
        }
        public static void SaveInt(this Application application, string key, int value)
        {
            ISharedPreferencesEditor editor = Application.Context.GetSharedPreferences(application.PackageName, FileCreationMode.Private).Edit();
            editor.PutInt(key, value);
            editor.Commit();
        }
    }
}
