using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SysExWinMM.Tests
{
    /// <summary>
    /// Finds a form's controls by the names the program uses, and catches the message boxes an action opens.
    /// </summary>
    internal static class Fenster
    {
        public static T Element<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Eingeben(Control form, string name, string text)
        {
            Element<TextBox>(form, name).Text = text;
        }

        public static void Klicken(Control form, string name)
        {
            Element<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Runs the action; each modal window it opens that fits is handed to bedienen, which must close it.
        /// </summary>
        public static void ImDialog(Action aktion, Func<Form, bool> passt, Action<Form> bedienen)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && passt(f)).ToList())
                        bedienen(dialog);
                };
                timer.Start();
                aktion();
            }
        }

        /// <summary>
        /// Runs the action, closes every message box it opens and returns their texts.
        /// </summary>
        public static List<string> Meldungen(Action aktion)
        {
            var texte = new List<string>();
            ImDialog(aktion, f => f.GetType().Name == "MessageBoxForm", box =>
            {
                // Mono's message box keeps its text in this field.
                texte.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            });
            return texte;
        }

        /// <summary>
        /// Shows a main window, as the program does after its start, and closes it afterwards.
        /// </summary>
        public static void MitHauptfenster(Action<Form1> aktion)
        {
            using (var form = new Form1())
            {
                form.Show();
                try { aktion(form); }
                finally { form.Close(); }
            }
        }
    }
}
