/*
 * Starts the application. A serial is read from the current user's registry and checked by
 * ValidateSerial; if none is stored or it fails, an activation dialog is shown and the static
 * _isDemo flag is set from its result. The saved Language setting is then applied to the thread's
 * cultures before the main window runs, so the activation dialog and demo message appear under the
 * default culture.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SysExWinMM
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);



            var serial = LoadActivation();
            if (!(serial != null && ValidateSerial(serial)))
            {
                using (var dlg = new ActivationForm())
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        MessageBox.Show("Programm läuft im Demo-Modus.");
                        _isDemo = true;
                    }
                    else
                    {
                        _isDemo = false;
                    }
                }
            }
            else
            {
                _isDemo = false;
            }


            string lang = Settings.Default.Language;
            if (!string.IsNullOrEmpty(lang))
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
            }

            Application.Run(new Form1());
        }


        /// <summary>
        /// Needs four dash-separated parts, with "SEV3" first. The character codes of parts two and
        /// three are summed and written as at least four uppercase hex digits: "AB"+"CD" gives
        /// 65+66+67+68 = 266 = "010A", which the last part must match, ignoring case.
        /// </summary>
        public static bool ValidateSerial(string serial)
        {
            if (string.IsNullOrWhiteSpace(serial)) return false;
            // Beispiel: SEV3-ABCD-EFGH-XYZ9
            var parts = serial.Split('-');
            if (parts.Length != 4) return false;
            if (parts[0] != "SEV3") return false;
            string payload = parts[1] + parts[2];
            int sum = 0;
            foreach (char c in payload) sum += (int)c;
            string check = sum.ToString("X4");
            return check.Equals(parts[3], StringComparison.OrdinalIgnoreCase);
        }

        public static string LoadActivation()
        {
            // Returns null when the key or value is missing; a non-string value makes the cast
            // throw.
            return (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\SEV3", "Serial", null);
        }
        public static void SaveActivation(string serial)
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\SEV3", "Serial", serial);
        }

        public static bool _isDemo = true;

    }
}
