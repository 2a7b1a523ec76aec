/*
 * Implements a modal instrument picker that reads a bank/group/program listing from
 * Instrumente.txt next to the executable, shows it in a list that can be filtered, searched and
 * sorted, and keeps a favorites list in a per-user file. On Load, the text file is parsed into the
 * shared groups and allInstruments collections. InitUI then fills and wires the combo boxes, and
 * only after that are favorites read. Every filter, sort or search change rebuilds the instrument
 * list from those collections. A double-click or OK writes the chosen entry as "Bank;Program;Name"
 * into AuswahlErgebnis and sets DialogResult to OK, and favorites are written back when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using System.IO;

namespace SysExWinMM
{
    public class FormInstrumente : Form
    {
        /// <summary>
        /// Per-user favorites file under the roaming application data folder, one
        /// "Bank;Program;Name" line per entry; its folder is created only when SaveFavorites runs.
        /// </summary>
        private static readonly string FAVORITE_FILE = Path.Combine(
    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
    "CalvoRio Technology", "SEv3 Patcheditor", "CalvoRio.fav");

        private ComboBox comboBoxGroups;
        private ComboBox comboBoxSort;
        private ComboBox comboBoxBankFilter;
        private TextBox textBoxSearch;
        private ListView listViewInstruments;
        private ListView listViewFavorites;
        private Button buttonAddFavorite;
        private Button buttonRemoveFavorite;
        private Button buttonExportFav;
        private Button buttonImportFav;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelGroup;
        private Label labelSort;
        private Label labelBank;
        private Label labelSearch;
        private Label labelFav;
        private Label labelSoundboardTitle;
        private Label labelSoundboard;
        private IContainer components = null;

        /// <summary>
        /// Keyed by the text after the ")" of each "(Group" line; the same Instrument objects also
        /// sit in allInstruments, so both views show identical entries.
        /// </summary>
        private Dictionary<string, InstrumentGroup> groups = new Dictionary<string, InstrumentGroup>();
        private List<Instrument> allInstruments = new List<Instrument>();
        /// <summary>
        /// Entries are matched by Bank and Program, never by reference, because items added from
        /// the list share objects with allInstruments while loaded or imported ones are new
        /// objects.
        /// </summary>
        private List<Instrument> favorites = new List<Instrument>();
        /// <summary>
        /// Null until a selection is confirmed; for example, bank 2, program 5, name Strings gives
        /// "2;5;Strings".
        /// </summary>
        public string AuswahlErgebnis { get; private set; }

        public FormInstrumente()
        {
            InitializeComponent();
            this.Load += FormInstrumente_Load;
            // Hooked to FormClosed, so favorites are saved whether the dialog ends via OK, Cancel,
            // a double-click or the close box.
            this.FormClosed += (s, e) => SaveFavorites();
        }




        /// <summary>
        /// The order matters: the groups must exist before InitUI fills the group combo, and the
        /// list views get their columns in InitUI before favorites are shown. A missing
        /// Instrumente.txt makes File.ReadAllLines throw out of this handler.
        /// </summary>
        private void FormInstrumente_Load(object sender, EventArgs e)
        {
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
            string instrumenteDir = Path.Combine(exeDir, "Instrumente");
            string instrumentePath = Path.Combine(instrumenteDir, "Instrumente.txt");
            LoadInstrumentFile(instrumentePath);
            InitUI();
            LoadFavorites();
        }

        private void LoadInstrumentFile(string path)
        {
            var lines = File.ReadAllLines(path);
            if (lines.Length == 0) return;

            int idx = 0;
            string firstLine = lines[0].Trim();
            // A first line that is not a bank header is taken as the soundboard name and skipped
            // by the parse loop, even if it looks like a group or program line.
            if (!firstLine.StartsWith("[Bank", StringComparison.OrdinalIgnoreCase))
            {
                labelSoundboard.Text = firstLine;
                idx = 1;
            }
            else
            {
                labelSoundboard.Text = "Unbekanntes Soundboard";
                idx = 0;
            }

            string currentGroup = null;
            int currentBank = 0;
            // Each line is trimmed and blank lines are ignored; a line that matches none of the
            // three prefixes is silently skipped.
            for (int i = idx; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0) continue;
                if (line.StartsWith("[Bank", StringComparison.OrdinalIgnoreCase))
                {
                    // "[Bank 3]" gives Substring(5) = " 3]", then "3", so currentBank = 3. If
                    // parsing fails, TryParse sets currentBank to 0 for all following programs.
                    int.TryParse(line.Substring(5).Replace("]", "").Trim(), out currentBank);
                }
                else if (line.StartsWith("(Group"))
                {
                    // "(Group 1) Piano" yields "Piano". With no ")", IndexOf returns -1 and the
                    // whole line becomes the group name. A repeated name adds to the existing
                    // group.
                    int endFmt = line.IndexOf(")");
                    currentGroup = line.Substring(endFmt + 1).Trim();
                    if (!groups.ContainsKey(currentGroup))
                        groups[currentGroup] = new InstrumentGroup { GroupName = currentGroup };
                }
                else if (line.StartsWith("Program"))
                {
                    // 'Program 12 = "Grand Piano"' splits into program 12 and name Grand Piano. A
                    // line with more than one '=' is skipped, and a non-numeric number makes
                    // int.Parse throw.
                    var split = line.Split('=');
                    if (split.Length == 2)
                    {
                        int program = int.Parse(split[0].Replace("Program", "").Trim());
                        string name = split[1].Trim().Trim('"');
                        var inst = new Instrument { Program = program, Name = name, Bank = currentBank };
                        // Expects a "(Group" line before any program line, because the instrument
                        // is added to the group named by currentGroup.
                        groups[currentGroup].Instruments.Add(inst);
                        allInstruments.Add(inst);
                    }
                }
            }
        }

        private void LoadInstrumentFile_orig(string path)
        {
            string currentGroup = null;
            int currentBank = 0;
            foreach (var rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.Length == 0) continue;
                if (line.StartsWith("[Bank"))
                    int.TryParse(line.Replace("[Bank", "").Replace("]", "").Trim(), out currentBank);
                else if (line.StartsWith("(Group"))
                {
                    int endFmt = line.IndexOf(")");
                    currentGroup = line.Substring(endFmt + 1).Trim();
                    if (!groups.ContainsKey(currentGroup))
                        groups[currentGroup] = new InstrumentGroup { GroupName = currentGroup };
                }
                else if (line.StartsWith("Program"))
                {
                    var split = line.Split('=');
                    if (split.Length == 2)
                    {
                        int program = int.Parse(split[0].Replace("Program", "").Trim());
                        string name = split[1].Trim().Trim('"');
                        var inst = new Instrument { Program = program, Name = name, Bank = currentBank };
                        groups[currentGroup].Instruments.Add(inst);
                        allInstruments.Add(inst);
                    }
                }
            }
        }

        private void LoadFavorites()
        {
            // If no favorites file exists, the list stays as it is and is not redrawn.
            if (!File.Exists(FAVORITE_FILE)) return;
            var lines = File.ReadAllLines(FAVORITE_FILE);
            favorites.Clear();
            foreach (var line in lines)
            {
                var parts = line.Split(';');
                // Lines whose parts do not split into exactly three are skipped, so a name
                // containing ';' is dropped. The number fields use int.Parse here, so a
                // non-numeric one throws, whereas import skips such lines.
                if (parts.Length == 3)
                    favorites.Add(new Instrument { Bank = int.Parse(parts[0]), Program = int.Parse(parts[1]), Name = parts[2] });
            }
            UpdateFavoritesList();
        }
        private void SaveFavorites()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FAVORITE_FILE));
            // Overwrites the whole file with the current list in memory, in display order.
            File.WriteAllLines(FAVORITE_FILE, favorites.Select(f => $"{f.Bank};{f.Program};{f.Name}"));
        }

        private void InitUI()
        {
            comboBoxGroups.Items.Clear();
            comboBoxGroups.Items.Add("Alles");
            comboBoxGroups.Items.AddRange(groups.Keys.ToArray());
            // "Alles" at index 0 stands for all groups; FillBankFilter and UpdateInstrumentList
            // compare the selected text against it. The index is set before the handlers below are
            // attached, so no event fires yet.
            comboBoxGroups.SelectedIndex = 0;

            comboBoxSort.Items.Add("Nach Programnummer");
            comboBoxSort.Items.Add("Alphabetisch");
            comboBoxSort.Items.Add("Nach Bank");
            comboBoxSort.SelectedIndex = 0;

            // The bank list is rebuilt before the instrument list, because the available banks
            // depend on the group and a bank chosen earlier may not exist in the new group.
            comboBoxGroups.SelectedIndexChanged += (s, e) => { FillBankFilter(); UpdateInstrumentList(); };
            comboBoxSort.SelectedIndexChanged += (s, e) => UpdateInstrumentList();
            comboBoxBankFilter.SelectedIndexChanged += (s, e) => UpdateInstrumentList();
            textBoxSearch.TextChanged += (s, e) => UpdateInstrumentList();

            listViewInstruments.View = View.Details;
            listViewInstruments.FullRowSelect = true;
            listViewInstruments.Columns.Add("Bank", 60);
            listViewInstruments.Columns.Add("Prog", 60);
            listViewInstruments.Columns.Add("Name", 400);

            listViewFavorites.View = View.Details;
            listViewFavorites.FullRowSelect = true;
            listViewFavorites.Columns.Add("Bank", 60);
            listViewFavorites.Columns.Add("Prog", 60);
            listViewFavorites.Columns.Add("Name", 300);


            listViewInstruments.DoubleClick += listViewInstruments_DoubleClick;
            listViewFavorites.DoubleClick += listViewFavorites_DoubleClick;

            // The bank-filter handler is already attached, so resetting its selection here can
            // rebuild the list once before the explicit call below.
            FillBankFilter();
            UpdateInstrumentList();
            UpdateFavoritesList();

        }

        private void FillBankFilter()
        {
            comboBoxBankFilter.Items.Clear();
            comboBoxBankFilter.Items.Add("Alle");
            string group = comboBoxGroups.SelectedItem.ToString();
            var list = group == "Alles" ? allInstruments : groups[group].Instruments;
            // Banks are distinct and ascending; instruments in banks 3, 1 and 3 give "Alle", 1, 3
            // as the choices.
            var banks = list.Select(i => i.Bank).Distinct().OrderBy(b => b);
            foreach (int bank in banks) comboBoxBankFilter.Items.Add(bank);
            comboBoxBankFilter.SelectedIndex = 0;
        }

        private void UpdateInstrumentList()
        {
            string group = comboBoxGroups.SelectedItem.ToString();
            // ToList copies the source, so the filtering and sorting below never reorder
            // allInstruments or a group's list.
            var list = group == "Alles" ? allInstruments.ToList() : groups[group].Instruments.ToList();

            if (comboBoxBankFilter.SelectedIndex > 0)
            {
                // Valid because every item after "Alle" was added as a boxed int by
                // FillBankFilter.
                int bank = (int)comboBoxBankFilter.SelectedItem;
                list = list.Where(i => i.Bank == bank).ToList();
            }

            // Both sides are lower-cased, so the match ignores case; "pia" matches "Grand Piano".
            string search = textBoxSearch.Text.Trim().ToLower();
            if (search.Length > 0)
                list = list.Where(i => i.Name.ToLower().Contains(search)).ToList();

            // OrderBy is stable, so equal keys keep their file order. Sorting by program alone
            // places, for example, program 1 of bank 0 next to program 1 of bank 2.
            switch (comboBoxSort.SelectedIndex)
            {
                case 0: list = list.OrderBy(i => i.Program).ToList(); break;
                case 1: list = list.OrderBy(i => i.Name).ToList(); break;
                case 2: list = list.OrderBy(i => i.Bank).ThenBy(i => i.Program).ToList(); break;
            }

            listViewInstruments.Items.Clear();
            foreach (var inst in list)
            {
                var item = new ListViewItem(inst.Bank.ToString());
                item.SubItems.Add(inst.Program.ToString());
                item.SubItems.Add(inst.Name);
                // The Tag carries the Instrument itself, which the double-click, OK and
                // add-favorite handlers read back.
                item.Tag = inst;
                listViewInstruments.Items.Add(item);
            }
        }

        private void UpdateFavoritesList()
        {
            listViewFavorites.Items.Clear();
            foreach (var fav in favorites)
            {
                var item = new ListViewItem(fav.Bank.ToString());
                item.SubItems.Add(fav.Program.ToString());
                item.SubItems.Add(fav.Name);
                item.Tag = fav;
                listViewFavorites.Items.Add(item);
            }
        }

        

      
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
        /// caller.
        /// </summary>
        private void listViewInstruments_DoubleClick(object sender, EventArgs e)
        {
            if (listViewInstruments.SelectedItems.Count == 0) return;
            var inst = listViewInstruments.SelectedItems[0].Tag as Instrument;
            AuswahlErgebnis = $"{inst.Bank};{inst.Program};{inst.Name}";
            this.DialogResult = DialogResult.OK;
        }

        private void listViewFavorites_DoubleClick(object sender, EventArgs e)
        {
            if (listViewFavorites.SelectedItems.Count == 0) return;
            var inst = listViewFavorites.SelectedItems[0].Tag as Instrument;
            AuswahlErgebnis = $"{inst.Bank};{inst.Program};{inst.Name}";
            this.DialogResult = DialogResult.OK;
        }

        private void buttonAddFavorite_Click(object sender, EventArgs e)
        {
            if (listViewInstruments.SelectedItems.Count == 0) return;
            var inst = listViewInstruments.SelectedItems[0].Tag as Instrument;
            // An instrument whose bank and program already exist among the favorites is ignored,
            // even if its name differs.
            if (!favorites.Any(f => f.Bank == inst.Bank && f.Program == inst.Program))
            {
                favorites.Add(inst);
                UpdateFavoritesList();
            }
        }

        private void buttonRemoveFavorite_Click(object sender, EventArgs e)
        {
            if (listViewFavorites.SelectedItems.Count == 0) return;
            var inst = listViewFavorites.SelectedItems[0].Tag as Instrument;
            // Removes every favorite with the same bank and program, not just the selected row.
            favorites.RemoveAll(f => f.Bank == inst.Bank && f.Program == inst.Program);
            UpdateFavoritesList();
        }

        private void buttonExportFav_Click(object sender, EventArgs e)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "Favoritenliste (*.fav)|*.fav|Alle (*.*)|*.*";
                sfd.Title = "Favoriten exportieren";
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Uses the same line format as FAVORITE_FILE, so an exported file can be
                    // imported again or copied over it.
                    File.WriteAllLines(sfd.FileName, favorites.Select(f => $"{f.Bank};{f.Program};{f.Name}"));
                }
            }
        }

        private void buttonImportFav_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Favoritenliste (*.fav)|*.fav|Textdatei (*.txt)|*.txt";
                ofd.Title = "Favoriten importieren";
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    var lines = File.ReadAllLines(ofd.FileName);
                    foreach (var line in lines)
                    {
                        var parts = line.Split(';');
                        // Import merges instead of replacing. Lines without three fields or with
                        // non-numeric numbers are skipped, and the first entry for a bank/program
                        // pair wins.
                        if (parts.Length == 3 && int.TryParse(parts[0], out int bank) && int.TryParse(parts[1], out int program))
                        {
                            string name = parts[2];
                            if (!favorites.Any(f => f.Bank == bank && f.Program == program))
                            {
                                favorites.Add(new Instrument { Bank = bank, Program = program, Name = name });
                            }
                        }
                    }
                    UpdateFavoritesList();
                }
            }
        }

        /// <summary>
        /// A selection in the instrument list takes precedence over one in the favorites; with
        /// neither selected, the form stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listViewInstruments.SelectedItems.Count > 0)
            {
                var inst = listViewInstruments.SelectedItems[0].Tag as Instrument;
                AuswahlErgebnis = $"{inst.Bank};{inst.Program};{inst.Name}";
                DialogResult = DialogResult.OK;
            }
            else if (listViewFavorites.SelectedItems.Count > 0)
            {
                var inst = listViewFavorites.SelectedItems[0].Tag as Instrument;
                AuswahlErgebnis = $"{inst.Bank};{inst.Program};{inst.Name}";
                DialogResult = DialogResult.OK;
            }
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Releases the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormInstrumente));
            this.comboBoxGroups = new ComboBox();
            this.comboBoxSort = new ComboBox();
            this.comboBoxBankFilter = new ComboBox();
            this.textBoxSearch = new TextBox();
            this.listViewInstruments = new ListView();
            this.listViewFavorites = new ListView();
            this.buttonAddFavorite = new Button();
            this.buttonRemoveFavorite = new Button();
            this.buttonExportFav = new Button();
            this.buttonImportFav = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.labelGroup = new Label();
            this.labelSort = new Label();
            this.labelBank = new Label();
            this.labelSearch = new Label();
            this.labelFav = new Label();
            this.labelSoundboardTitle = new Label();
            this.labelSoundboard = new Label();
            this.SuspendLayout();
            // 
            // comboBoxGroups
            // 
            this.comboBoxGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGroups.FormattingEnabled = true;
            this.comboBoxGroups.Location = new Point(15, 24);
            this.comboBoxGroups.Margin = new Padding(2);
            this.comboBoxGroups.Name = "comboBoxGroups";
            this.comboBoxGroups.Size = new Size(188, 21);
            this.comboBoxGroups.TabIndex = 0;
            // 
            // comboBoxSort
            // 
            this.comboBoxSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSort.FormattingEnabled = true;
            this.comboBoxSort.Location = new Point(218, 24);
            this.comboBoxSort.Margin = new Padding(2);
            this.comboBoxSort.Name = "comboBoxSort";
            this.comboBoxSort.Size = new Size(151, 21);
            this.comboBoxSort.TabIndex = 1;
            // 
            // comboBoxBankFilter
            // 
            this.comboBoxBankFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBankFilter.FormattingEnabled = true;
            this.comboBoxBankFilter.Location = new Point(382, 24);
            this.comboBoxBankFilter.Margin = new Padding(2);
            this.comboBoxBankFilter.Name = "comboBoxBankFilter";
            this.comboBoxBankFilter.Size = new Size(91, 21);
            this.comboBoxBankFilter.TabIndex = 2;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new Point(488, 24);
            this.textBoxSearch.Margin = new Padding(2);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(151, 20);
            this.textBoxSearch.TabIndex = 3;
            // 
            // listViewInstruments
            // 
            this.listViewInstruments.HideSelection = false;
            this.listViewInstruments.Location = new Point(15, 65);
            this.listViewInstruments.Margin = new Padding(2);
            this.listViewInstruments.Name = "listViewInstruments";
            this.listViewInstruments.Size = new Size(414, 342);
            this.listViewInstruments.TabIndex = 4;
            this.listViewInstruments.UseCompatibleStateImageBehavior = false;
            this.listViewInstruments.View = View.Details;
            // 
            // listViewFavorites
            // 
            this.listViewFavorites.HideSelection = false;
            this.listViewFavorites.Location = new Point(450, 65);
            this.listViewFavorites.Margin = new Padding(2);
            this.listViewFavorites.Name = "listViewFavorites";
            this.listViewFavorites.Size = new Size(264, 285);
            this.listViewFavorites.TabIndex = 5;
            this.listViewFavorites.UseCompatibleStateImageBehavior = false;
            this.listViewFavorites.View = View.Details;
            // 
            // buttonAddFavorite
            // 
            this.buttonAddFavorite.Location = new Point(450, 358);
            this.buttonAddFavorite.Margin = new Padding(2);
            this.buttonAddFavorite.Name = "buttonAddFavorite";
            this.buttonAddFavorite.Size = new Size(120, 24);
            this.buttonAddFavorite.TabIndex = 6;
            this.buttonAddFavorite.Text = "Zu Favoriten";
            this.buttonAddFavorite.UseVisualStyleBackColor = true;
            this.buttonAddFavorite.Click += new EventHandler(this.buttonAddFavorite_Click);
            // 
            // buttonRemoveFavorite
            // 
            this.buttonRemoveFavorite.Location = new Point(592, 358);
            this.buttonRemoveFavorite.Margin = new Padding(2);
            this.buttonRemoveFavorite.Name = "buttonRemoveFavorite";
            this.buttonRemoveFavorite.Size = new Size(120, 24);
            this.buttonRemoveFavorite.TabIndex = 7;
            this.buttonRemoveFavorite.Text = "Favorit entfernen";
            this.buttonRemoveFavorite.UseVisualStyleBackColor = true;
            this.buttonRemoveFavorite.Click += new EventHandler(this.buttonRemoveFavorite_Click);
            // 
            // buttonExportFav
            // 
            this.buttonExportFav.Location = new Point(450, 390);
            this.buttonExportFav.Margin = new Padding(2);
            this.buttonExportFav.Name = "buttonExportFav";
            this.buttonExportFav.Size = new Size(120, 24);
            this.buttonExportFav.TabIndex = 8;
            this.buttonExportFav.Text = "Favoriten speichern";
            this.buttonExportFav.UseVisualStyleBackColor = true;
            this.buttonExportFav.Click += new EventHandler(this.buttonExportFav_Click);
            // 
            // buttonImportFav
            // 
            this.buttonImportFav.Location = new Point(592, 390);
            this.buttonImportFav.Margin = new Padding(2);
            this.buttonImportFav.Name = "buttonImportFav";
            this.buttonImportFav.Size = new Size(120, 24);
            this.buttonImportFav.TabIndex = 9;
            this.buttonImportFav.Text = "Favoriten laden";
            this.buttonImportFav.UseVisualStyleBackColor = true;
            this.buttonImportFav.Click += new EventHandler(this.buttonImportFav_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(656, 435);
            this.buttonOK.Margin = new Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(68, 24);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(571, 435);
            this.buttonCancel.Margin = new Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(68, 24);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelGroup
            // 
            this.labelGroup.AutoSize = true;
            this.labelGroup.Location = new Point(15, 8);
            this.labelGroup.Margin = new Padding(2, 0, 2, 0);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new Size(45, 13);
            this.labelGroup.TabIndex = 12;
            this.labelGroup.Text = "Gruppe:";
            // 
            // labelSort
            // 
            this.labelSort.AutoSize = true;
            this.labelSort.Location = new Point(218, 8);
            this.labelSort.Margin = new Padding(2, 0, 2, 0);
            this.labelSort.Name = "labelSort";
            this.labelSort.Size = new Size(58, 13);
            this.labelSort.TabIndex = 13;
            this.labelSort.Text = "Sortierung:";
            // 
            // labelBank
            // 
            this.labelBank.AutoSize = true;
            this.labelBank.Location = new Point(382, 8);
            this.labelBank.Margin = new Padding(2, 0, 2, 0);
            this.labelBank.Name = "labelBank";
            this.labelBank.Size = new Size(35, 13);
            this.labelBank.TabIndex = 14;
            this.labelBank.Text = "Bank:";
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Location = new Point(488, 8);
            this.labelSearch.Margin = new Padding(2, 0, 2, 0);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new Size(41, 13);
            this.labelSearch.TabIndex = 15;
            this.labelSearch.Text = "Suche:";
            // 
            // labelFav
            // 
            this.labelFav.AutoSize = true;
            this.labelFav.Location = new Point(450, 49);
            this.labelFav.Margin = new Padding(2, 0, 2, 0);
            this.labelFav.Name = "labelFav";
            this.labelFav.Size = new Size(54, 13);
            this.labelFav.TabIndex = 16;
            this.labelFav.Text = "Favoriten:";
            // 
            // labelSoundboardTitle
            // 
            this.labelSoundboardTitle.AutoSize = true;
            this.labelSoundboardTitle.Location = new Point(19, 424);
            this.labelSoundboardTitle.Margin = new Padding(2, 0, 2, 0);
            this.labelSoundboardTitle.Name = "labelSoundboardTitle";
            this.labelSoundboardTitle.Size = new Size(68, 13);
            this.labelSoundboardTitle.TabIndex = 17;
            this.labelSoundboardTitle.Text = "Soundboard:";
            // 
            // labelSoundboard
            // 
            this.labelSoundboard.AutoSize = true;
            this.labelSoundboard.Location = new Point(19, 441);
            this.labelSoundboard.Name = "labelSoundboard";
            this.labelSoundboard.Size = new Size(35, 13);
            this.labelSoundboard.TabIndex = 18;
            this.labelSoundboard.Text = "label2";
            // 
            // FormInstrumente
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(735, 463);
            this.Controls.Add(this.labelSoundboard);
            this.Controls.Add(this.labelSoundboardTitle);
            this.Controls.Add(this.labelFav);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.labelBank);
            this.Controls.Add(this.labelSort);
            this.Controls.Add(this.labelGroup);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonImportFav);
            this.Controls.Add(this.buttonExportFav);
            this.Controls.Add(this.buttonRemoveFavorite);
            this.Controls.Add(this.buttonAddFavorite);
            this.Controls.Add(this.listViewFavorites);
            this.Controls.Add(this.listViewInstruments);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.comboBoxBankFilter);
            this.Controls.Add(this.comboBoxSort);
            this.Controls.Add(this.comboBoxGroups);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.Name = "FormInstrumente";
            this.Text = "Instrumente auswählen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    /// <summary>
    /// Plain record filled from Instrumente.txt or a favorites file; Program and Bank are taken as
    /// parsed, with no range check.
    /// </summary>
    public class Instrument
    {
        public int Program { get; set; }
        public string Name { get; set; }
        public int Bank { get; set; }
    }

    /// <summary>
    /// Groups the instruments listed under one "(Group" header, across any banks they came from.
    /// </summary>
    public class InstrumentGroup
    {
        public string GroupName { get; set; }
        public List<Instrument> Instruments { get; set; } = new List<Instrument>();
    }
}
