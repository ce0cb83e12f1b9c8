/*
 * Persists the first-play flag in the Android app's private shared preferences. loadData reads it,
 * defaulting to true when nothing has been saved, and saveData records that the first play has
 * happened.
 */
using System;

using Android.App;
using Android.Util;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Content;

namespace Staking_Claims
{
    class SCSaveManager
    {
        public static bool firstPlay;
        public static bool DEBUGMODE = false;

        

        public SCSaveManager() {
            
        }

        public static void loadData()
        {
            firstPlay = getBool("firstPlay");
        }

        public static void saveData()
        {
            saveBool(false, "firstPlay");
            firstPlay = false;
        }

        private static bool getBool(String ID) 
        {
            // A private preferences file named "Staking Claims", shared by reads and writes.
            ISharedPreferences myPrefs = Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", FileCreationMode.Private);
            // A missing key reads as true, so a fresh install counts as a first play.
            return myPrefs.GetBoolean(ID, true);
        }

        private static void saveBool(bool p_bool, String ID)
        {
            ISharedPreferences myPrefs = Microsoft.Xna.Framework.Game.Activity.GetSharedPreferences("Staking Claims", FileCreationMode.Private);
            ISharedPreferencesEditor prefEditor = myPrefs.Edit();
            prefEditor.PutBoolean(ID, p_bool);
            // Commit writes the change synchronously before returning.
            prefEditor.Commit();
        }
    }
}
