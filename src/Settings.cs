/*
 * Stores the calendar-mode flag as True or False text in settings.txt. Reading gives false while
 * the file is missing, and other text makes bool.Parse throw.
 */
using System;
using System.IO;

namespace GymCalendar
{
    public static class Settings
    {
        static readonly string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "settings.txt");

        public static bool CalendarMode
        {
            get { return File.Exists(path) && bool.Parse(File.ReadAllText(path)); }
            set { File.WriteAllText(path, value.ToString()); }
        }
    }
}
