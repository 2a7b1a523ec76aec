/*
 * Tests the instrument picker FormInstrumente and its use from the main window. The shipped list
 * is filtered by group, search text and bank, and sorted. Favourites outlive the form through a
 * file. A pick writes bank and program into a channel row, while Cancel writes nothing. xUnit
 * builds a new instance for each test and disposes it afterwards, so the constructor lays out the
 * list folder and starts without a favourites file, and Dispose puts back what was there before.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SysExWinMM.Tests.Fenster;

namespace SysExWinMM.Tests
{
    public class InstrumentTests : IDisposable
    {
        /// <summary>
        /// The value is read through reflection from the form's private static field, so the test
        /// clears and restores exactly the file the picker uses; GetValue(null) is used because the
        /// field is static.
        /// </summary>
        private readonly string favoritenDatei = (string)typeof(FormInstrumente).GetField("FAVORITE_FILE", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        private readonly string favoritenVorher;
        private readonly string listeNebenExe;

        public InstrumentTests()
        {
            // The picker reads Instrumente/ beside the running exe; under dotnet test that is the test host,
            // so the shipped list is laid there for the test, as the build lays it beside SysExWinMM.exe.
            string ziel = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Instrumente");
            if (!Directory.Exists(ziel))
            {
                Directory.CreateDirectory(ziel);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Instrumente", "Instrumente.txt"), Path.Combine(ziel, "Instrumente.txt"));
                // Set only when this instance created the folder, so Dispose removes what the test
                // laid down and leaves an already existing folder alone.
                listeNebenExe = ziel;
            }
            // null records that no favourites file existed, which Dispose turns into a delete
            // instead of a rewrite.
            favoritenVorher = File.Exists(favoritenDatei) ? File.ReadAllText(favoritenDatei) : null;
            File.Delete(favoritenDatei);
        }

        public void Dispose()
        {
            if (listeNebenExe != null)
                Directory.Delete(listeNebenExe, true);
            if (favoritenVorher != null)
                File.WriteAllText(favoritenDatei, favoritenVorher);
            else
                File.Delete(favoritenDatei);
        }

        private static string[] Namen(Form form, string liste)
        {
            // The third column holds the instrument name. Items come back in displayed order, so
            // sort and filter results can be compared as arrays.
            return Element<ListView>(form, liste).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
        }

        private static void Waehlen(Form form, string liste, string name)
        {
            // First throws when the name is not in the current view, so a filter that hides it
            // fails the test at once.
            Element<ListView>(form, liste).Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == name).Selected = true;
        }

        [Fact]
        public void Liste_aus_der_mitgelieferten_Datei_nach_Gruppe_Suche_und_Sortierung()
        {
            using (var form = new FormInstrumente())
            {
                form.Show();
                Assert.Equal("GS-Soundmodul (General MIDI)", Element<Label>(form, "labelSoundboard").Text);
                // With no filter, the view shows all 128 entries of the shipped list.
                Assert.Equal(128, Namen(form, "listViewInstruments").Length);
                Assert.Equal(17, Element<ComboBox>(form, "comboBoxGroups").Items.Count);

                Element<ComboBox>(form, "comboBoxGroups").SelectedItem = "Brass";
                Assert.Equal(new[] { "Trumpet", "Trombone", "Tuba", "Muted Trumpet", "French Horn", "Brass Section", "SynthBrass 1", "SynthBrass 2" }, Namen(form, "listViewInstruments"));

                // Sort index 1 orders by name. Of the eight brass entries, "Brass Section" comes
                // first alphabetically, whereas index 0 had shown Trumpet first.
                Element<ComboBox>(form, "comboBoxSort").SelectedIndex = 1;
                Assert.Equal("Brass Section", Namen(form, "listViewInstruments")[0]);

                Element<ComboBox>(form, "comboBoxGroups").SelectedIndex = 0;
                Element<ComboBox>(form, "comboBoxSort").SelectedIndex = 0;
                // The search ignores case: "PIANO" matches names spelled "Piano".
                Element<TextBox>(form, "textBoxSearch").Text = "PIANO";
                var klaviere = new[] { "Acoustic Grand Piano", "Bright Acoustic Piano", "Electric Grand Piano", "Honky-tonk Piano", "Electric Piano 1", "Electric Piano 2" };
                Assert.Equal(klaviere, Namen(form, "listViewInstruments"));

                // Bank filter 0 and sort index 2 leave the same six pianos in the same order.
                Element<ComboBox>(form, "comboBoxBankFilter").SelectedItem = 0;
                Element<ComboBox>(form, "comboBoxSort").SelectedIndex = 2;
                Assert.Equal(klaviere, Namen(form, "listViewInstruments"));
                form.Close();
            }
        }

        [Fact]
        public void Favorit_bleibt_nach_dem_Schliessen_gespeichert_bis_er_entfernt_wird()
        {
            using (var form = new FormInstrumente())
            {
                form.Show();
                Waehlen(form, "listViewInstruments", "Trumpet");
                Klicken(form, "buttonAddFavorite");
                form.Close();
            }
            // A fresh instance must still show the favourite, so it must have been written to the
            // favourites file and reloaded rather than kept in memory.
            using (var form = new FormInstrumente())
            {
                form.Show();
                Assert.Equal(new[] { "Trumpet" }, Namen(form, "listViewFavorites"));
                Waehlen(form, "listViewFavorites", "Trumpet");
                Klicken(form, "buttonRemoveFavorite");
                form.Close();
            }
            using (var form = new FormInstrumente())
            {
                form.Show();
                Assert.Empty(Namen(form, "listViewFavorites"));
                form.Close();
            }
        }

        [Fact]
        public void Auswahl_schreibt_Bank_und_Programm_in_die_Kanalzeile_Abbrechen_nichts()
        {
            MitHauptfenster(form =>
            {
                Eingeben(form, "TextBox_Bank_K5", "3");
                // ImDialog lets the click open the picker modally. The lambda picks an entry and
                // presses OK, which closes the picker and lets the click return.
                ImDialog(() => Klicken(form, "button_Instrument_K5"), f => f is FormInstrumente, dialog =>
                {
                    Waehlen(dialog, "listViewInstruments", "Trumpet");
                    Klicken(dialog, "buttonOK");
                });
                // The bank typed beforehand is overwritten with the chosen entry's bank, here 0,
                // and Trumpet's program 56 lands in the program field.
                Assert.Equal("0", Element<TextBox>(form, "TextBox_Bank_K5").Text);
                Assert.Equal("56", Element<TextBox>(form, "TextBox_Programmnr_K5").Text);

                ImDialog(() => Klicken(form, "button_Instrument_K5"), f => f is FormInstrumente, dialog =>
                {
                    Waehlen(dialog, "listViewInstruments", "Tuba");
                    Klicken(dialog, "buttonCancel");
                });
                // Cancel, with Tuba picked, leaves the previous program 56 unchanged.
                Assert.Equal("56", Element<TextBox>(form, "TextBox_Programmnr_K5").Text);
            });
        }
    }
}
