/*
 * Shows a modal print dialog where the user picks an installed printer, a paper tray, a page
 * range, copy count, collation and emulation, and on an optional tab a duplex mode. A caller
 * assigns Settings to prefill the controls, uses the Show… properties to hide group boxes or allow
 * the Options tab, opens the dialog through ShowDlg or ShowDialog, and reads Settings back. After
 * OK or Übernehmen, the getter builds a fresh DruckVorgaben from the controls. Each change of the
 * printer selection runs AktualisiereAnsicht, which reloads trays and printer details only when
 * the name differs from the last one handled, and adds or removes the Options tab. Hiding group
 * boxes shrinks the form through SetFormHeight, measured against the layout saved right after
 * InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Daltetec.Lohn.BasicServices.Services;
using Daltetec.Lohn.BasicServices.Properties;

namespace Daltetec.Lohn.BasicServices.Dialoge {
    public class DaltetecPrinterDialog : Form {
        #region Member

        /// <summary>
        /// Supplies the printer list, the default printer, trays, duplex capability and status data
        /// used throughout the dialog.
        /// </summary>
        readonly PrinterInfoSvc _printerInfoSvc = new PrinterInfoSvc();
        /// <summary>
        /// Captured once in the constructor; used when the settings name no printer.
        /// </summary>
        readonly string _defaultPrinterName;
        /// <summary>
        /// Form height with every group box visible; SetFormHeight always subtracts from this
        /// value, never from the current height.
        /// </summary>
        readonly int _formHeightBak;
        /// <summary>
        /// Designer positions saved before any Show… property moves the group boxes, so hiding and
        /// showing can restore them.
        /// </summary>
        private Point _grpDruckbereichLocationBak;
        private Point _grpEmulationLocationBak;
        /// <summary>
        /// Caller's presets; replaced by the Settings setter, and returned unchanged by the getter
        /// unless the dialog ended with OK or Retry.
        /// </summary>
        private DruckVorgaben _settings;
        /// <summary>
        /// Only allows the Options tab; AktualisiereAnsicht still adds it only for a printer that
        /// can print duplex.
        /// </summary>
        private bool _showTabOptionen;
        /// <summary>
        /// Name of the printer whose trays and details were last loaded. It starts as null, so the
        /// first selection always loads them.
        /// </summary>
        private string _tabDruckenPrinterName;
        #endregion

        #region Konstruktor

        /// <summary>
        /// The backups must be taken right after InitializeComponent, before any property can move
        /// group boxes or change the height.
        /// </summary>
        public DaltetecPrinterDialog() {
            _settings = new DruckVorgaben();
            InitializeComponent();
            _grpEmulationLocationBak = grpEmulation.Location;
            _grpDruckbereichLocationBak = grpDruckbereich.Location;
            _formHeightBak = Height;
            // Runs while cmbDrucker is still empty, so the lookup uses an empty name; if it fails,
            // the designer placeholder texts in the info labels are cleared.
            SetDruckerZusatzInfos();
            // ShowTabOptionen is still false: the Options tab goes, also when no printer exists.
            tabCtrlMain.TabPages.Remove(tabOptionen);
            cmbDrucker.Items.Clear();
            cmbDrucker.Items.AddRange(_printerInfoSvc.InstalledPrinters());
            _defaultPrinterName = _printerInfoSvc.DefaultPrinterName();
            // Selecting the default printer raises SelectedIndexChanged, which loads its trays.
            cmbDrucker.SelectedItem = _defaultPrinterName;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read after the dialog closes, and assigned before it opens to prefill the controls.
        /// </summary>
        public DruckVorgaben Settings {
            get {
                // OK and Retry (the Übernehmen button) read the controls. Cancel or closing the
                // window returns the same _settings instance the setter received.
                if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Retry) {
                    var vorgabe = new DruckVorgaben();
                    // An empty selection becomes an empty name, not null, so the Equals call below
                    // is safe.
                    vorgabe.DruckerName = (string)cmbDrucker.SelectedItem ?? string.Empty;
                    if (cmbSchacht.SelectedItem != null) {
                        vorgabe.SchachtIndex = ((PaperSource)cmbSchacht.SelectedItem).RawKind;
                        vorgabe.ReturnSchachtName = ((PaperSource)cmbSchacht.SelectedItem).SourceName;
                    }
                    else {
                        vorgabe.ReturnSchachtName = string.Empty;
                    }
                    if (rbAktuelleSeite.Checked) {
                        vorgabe.Auswahl = SeitenAuswahl.AktuelleSeite;
                        // The current page is not read from the text boxes but passed back from
                        // the caller's SeiteVon, as a one-page range: SeiteVon 4 gives 4 to 4.
                        vorgabe.SeiteVon = _settings.SeiteVon;
                        vorgabe.SeiteBis = vorgabe.SeiteVon;
                    }
                    else if (rbSeiten.Checked) {
                        vorgabe.Auswahl = SeitenAuswahl.VonBisSeiten;
                        vorgabe.SeiteVon = txtSeiteVon.AsInteger;
                        vorgabe.SeiteBis = txtSeiteBis.AsInteger;
                    }
                    else {
                        vorgabe.Auswahl = SeitenAuswahl.AlleSeiten;
                    }
                    vorgabe.AnzahlKopien = Convert.ToInt32(nudAnzahl.Value);
                    vorgabe.Sortieren = chkSortieren.Checked;
                    if (rbEpson.Checked) {
                        vorgabe.Emulation = PrnEmulation.Epson;
                    }
                    else {
                        vorgabe.Emulation = PrnEmulation.IBM;
                    }
                    // A missing Options tab means the user never saw the duplex choice, so the
                    // value comes from the presets or the printer itself.
                    if (!tabCtrlMain.TabPages.Contains(tabOptionen)) {
                        // Duplex Optionen wurden nicht angezeigt. Übernehme Settings vom StartUp bzw. hole es aus Registry,
                        // falls es der Drucker in den Settings nicht gibt
                        if (vorgabe.DruckerName.Equals(GetSettingsDruckerNameOrDefault())) {
                            vorgabe.Duplex = _settings.Duplex;
                        }
                        else {
                            vorgabe.Duplex = _printerInfoSvc.GetPrinterDuplex(vorgabe.DruckerName);
                        }
                    }
                    else {
                        // The tab is visible, so the checked duplex radio button decides.
                        if (rbDupVertical.Checked) {
                            vorgabe.Duplex = System.Drawing.Printing.Duplex.Vertical;
                        }
                        else if (rbDupHorizontal.Checked) {
                            vorgabe.Duplex = System.Drawing.Printing.Duplex.Horizontal;
                        }
                        else {
                            vorgabe.Duplex = System.Drawing.Printing.Duplex.Simplex;
                        }
                    }
                    return vorgabe;
                }
                else {
                    return _settings;
                }
            }
            set {
                _settings = value;
                // Raises SelectedIndexChanged for a different printer, which reloads the trays
                // before the tray match below. A name not in the list leaves nothing selected.
                cmbDrucker.SelectedItem = GetSettingsDruckerNameOrDefault();
                // Trays are only matched when the preset printer really got selected; otherwise
                // the printer's default tray chosen by AktualisiereAnsicht stays.
                if (cmbDrucker.SelectedItem != null && cmbDrucker.SelectedItem.ToString().Equals(GetSettingsDruckerNameOrDefault())) {
                    for (int i = 0; i < cmbSchacht.Items.Count; i++) {
                        // Trays are matched by RawKind, not by name; if none matches, the default
                        // tray selection stays.
                        if (((PaperSource)cmbSchacht.Items[i]).RawKind == _settings.SchachtIndex) {
                            cmbSchacht.SelectedIndex = i;
                            break;
                        }
                    }
                }
                // Clamps the copy count into the control's range: AnzahlKopien 0 becomes the
                // Minimum of 1, and values above Maximum are cut to Maximum.
                nudAnzahl.Value = Math.Min(nudAnzahl.Maximum, Math.Max(_settings.AnzahlKopien, nudAnzahl.Minimum));
                // SeiteVon 0 or less leaves the boxes at their previous values. Otherwise Bis is
                // raised to at least Von: Von 5 and Bis 3 shows 5 to 5.
                if (_settings.SeiteVon > 0) {
                    txtSeiteVon.AsInteger = _settings.SeiteVon;
                    txtSeiteBis.AsInteger = Math.Max(_settings.SeiteVon, _settings.SeiteBis);
                }
                chkSortieren.Checked = _settings.Sortieren;
                // Any value other than the two named selections falls back to all pages.
                switch (_settings.Auswahl) {
                    case SeitenAuswahl.AktuelleSeite:
                        rbAktuelleSeite.Checked = true;
                        break;
                    case SeitenAuswahl.VonBisSeiten:
                        rbSeiten.Checked = true;
                        break;
                    default:
                        rbAlles.Checked = true;
                        break;
                }
                // Setze Werte im Optionen Tab, falls Drucker aus den Settings angefordert wurde
                if (cmbDrucker.SelectedItem != null && cmbDrucker.SelectedItem.ToString().Equals(GetSettingsDruckerNameOrDefault())) {
                    switch (_settings.Emulation) {
                        case PrnEmulation.Epson:
                            rbEpson.Checked = true;
                            break;
                        default:
                            rbIbm.Checked = true;
                            break;
                    }
                    // Duplex.Default carries no choice, so the printer's own setting is asked for
                    // instead.
                    var dup = _settings.Duplex;
                    if (dup == System.Drawing.Printing.Duplex.Default) {
                        dup = _printerInfoSvc.GetPrinterDuplex(GetSettingsDruckerNameOrDefault());
                    }
                    AktualisiereDuplexOptionenInAnsicht(dup);
                }
            }
        }

        /// <summary>
        /// Disabling the group blocks user input only; Settings still reads the radio buttons and
        /// text boxes inside it.
        /// </summary>
        public bool AuswahlDruckbereichEnabled {
            get { return grpDruckbereich.Enabled; }
            set { grpDruckbereich.Enabled = value; }
        }

        public bool ShowButtonUebernehmen {
            get { return btnUebernehmen.Visible; }
            set { btnUebernehmen.Visible = value; }
        }

        /// <summary>
        /// Both groups are hidden together. Each Visible change triggers
        /// grpOptional_VisibleChanged, which recomputes the form height.
        /// </summary>
        public bool ShowAuswahlDruckbereichExemplare {
            get { return grpDruckbereich.Visible; }
            set {
                grpDruckbereich.Visible = value;
                grpExemplare.Visible = value;
            }
        }

        /// <summary>
        /// Hiding moves the page-range group up to the emulation group's saved Y, e.g. from 242 to
        /// 192. The copies group is then aligned to the same Y, and showing restores the saved
        /// location.
        /// </summary>
        public bool ShowAuswahlEmulation {
            get { return grpEmulation.Visible; }
            set {
                if (value) {
                    grpDruckbereich.Location = _grpDruckbereichLocationBak;
                }
                else {
                    grpDruckbereich.Location = new Point(grpDruckbereich.Location.X, _grpEmulationLocationBak.Y);
                }
                grpExemplare.Location = new Point(grpExemplare.Location.X, grpDruckbereich.Location.Y);
                grpEmulation.Visible = value;
            }
        }

        /// <summary>
        /// The setter applies at once: AktualisiereAnsicht keeps the tray list because the printer
        /// name is unchanged, and only adds or removes the Options tab.
        /// </summary>
        public bool ShowTabOptionen {
            get {
                return _showTabOptionen;
            }
            set {
                _showTabOptionen = value;
                AktualisiereAnsicht();
            }
        }
        #endregion

        #region private Methoden

        /// <summary>
        /// A null or empty preset name falls back to the system default printer captured at
        /// construction.
        /// </summary>
        private string GetSettingsDruckerNameOrDefault() {
            if (!string.IsNullOrEmpty(_settings.DruckerName)) {
                return _settings.DruckerName;
            }
            return _defaultPrinterName;
        }

        /// <summary>
        /// Every value other than Vertical or Horizontal, including Default, selects no duplex.
        /// Checking a radio button raises rbDup_CheckedChanged, which swaps the preview image.
        /// </summary>
        private void AktualisiereDuplexOptionenInAnsicht(System.Drawing.Printing.Duplex dup) {
            switch (dup) {
                case System.Drawing.Printing.Duplex.Vertical:
                    rbDupVertical.Checked = true;
                    break;
                case System.Drawing.Printing.Duplex.Horizontal:
                    rbDupHorizontal.Checked = true;
                    break;
                default:
                    rbDupSimplex.Checked = true;
                    break;
            }
        }
        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Widens a 32-bit window handle into an IntPtr and forwards it; the result is the
        /// DialogResult as a number.
        /// </summary>
        public int ShowDlg(uint hwndOwner) {
            return ShowDialog(new IntPtr(hwndOwner));
        }

        /// <summary>
        /// A zero handle opens the dialog without an owner; otherwise the raw handle is wrapped so
        /// it can serve as owner. The cast returns DialogResult values such as OK 1, Cancel 2,
        /// Retry 4.
        /// </summary>
        public int ShowDialog(IntPtr hwndOwner) {
            if (hwndOwner == IntPtr.Zero) {
                return (int)base.ShowDialog();
            }
            else {
                return (int)base.ShowDialog(new Window32Wrapper(hwndOwner));
            }
        }
        #endregion

        #region Ereignisse

        private void DaltetecPrinterDialog_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Any exception from the view update is only reported in a message box, so the selection
        /// change itself stands.
        /// </summary>
        private void cmbDrucker_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                AktualisiereAnsicht();
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode cmbDrucker_SelectedIndexChanged.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads trays (choosing the printer's default tray by SourceName), toggles the Options
        /// tab, and refreshes the info labels. Trays and labels are only refreshed for a printer
        /// name not handled last time.
        /// </summary>
        private void AktualisiereAnsicht() {
            // Wenn der Druckername nicht identisch mit dem aus dem letzten Tab "Drucken" ist, verändert der Benutzer in diesem Dialog
            // die Druckerauswahl. Passe dann die Schachtauswahl an.
            if (!cmbDrucker.Text.Equals(_tabDruckenPrinterName)) {
                cmbSchacht.Text = string.Empty;
                // DataSource replaces the tray list completely; DisplayMember makes the combo show
                // SourceName instead of the object text.
                cmbSchacht.DataSource = _printerInfoSvc.GetPaperSources(cmbDrucker.Text);
                cmbSchacht.DisplayMember = "SourceName";
                cmbSchacht.Enabled = cmbSchacht.Items.Count > 0;
                var ps = _printerInfoSvc.GetDefaultPaperSource(cmbDrucker.Text);
                for (int i = 0; i < cmbSchacht.Items.Count; i++) {
                    if (((PaperSource)cmbSchacht.Items[i]).SourceName.Equals(ps.SourceName)) {
                        cmbSchacht.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The tab needs both conditions. When either fails, an existing tab is removed, so
            // switching to a simplex-only printer hides it.
            if (_showTabOptionen && _printerInfoSvc.PrinterCanDuplex(cmbDrucker.Text)) {
                if (!tabCtrlMain.TabPages.Contains(tabOptionen)) {
                    tabCtrlMain.TabPages.Add(tabOptionen);
                }
                // For the preset printer, the preset duplex is shown; for any other printer, its
                // own current duplex setting is shown.
                if (cmbDrucker.Text.Equals(GetSettingsDruckerNameOrDefault())) {
                    AktualisiereDuplexOptionenInAnsicht(_settings.Duplex);
                }
                else {
                    AktualisiereDuplexOptionenInAnsicht(_printerInfoSvc.GetPrinterDuplex(cmbDrucker.Text));
                }
            }
            else if (tabCtrlMain.TabPages.Contains(tabOptionen)) {
                tabCtrlMain.TabPages.Remove(tabOptionen);
            }
            if (!cmbDrucker.Text.Equals(_tabDruckenPrinterName)) {
                SetDruckerZusatzInfos();
            }
            // Stored last, so the comparisons above still see the previous printer.
            _tabDruckenPrinterName = cmbDrucker.Text;
        }

        /// <summary>
        /// Adds the text only if every bit of the flag is set in dwStatus, so several states can
        /// appear together.
        /// </summary>
        private void AddStatusText(List<string> arrText, uint dwStatus, PRINTER_STATUS status, string text) {
            if ((dwStatus & (uint)status) == (uint)status) {
                arrText.Add(text);
            }
        }

        /// <summary>
        /// Fills type, port, comment and status labels for the selected printer; on a failed
        /// lookup, all four are cleared and nothing else is shown.
        /// </summary>
        private void SetDruckerZusatzInfos() {
            PRINTER_INFO_2 pi2;
            if (!_printerInfoSvc.GetPrinterInfos2(cmbDrucker.Text, out pi2)) {
                lblTyp.Text = string.Empty;
                lblOrt.Text = string.Empty;
                lblKommentar.Text = string.Empty;
                lblStatus.Text = string.Empty;
                return;
            }
            lblTyp.Text = pi2.pDriverName;
            lblOrt.Text = pi2.pPortName;
            lblKommentar.Text = pi2.pComment;
            var arrText = new List<string>();
            // Status 0 means no flag is set. Any set bits add their texts instead, e.g. paused
            // plus paper out gives "Angehalten; Kein Papier".
            if (pi2.Status == 0) { // Ready
                arrText.Add("Bereit");
            }
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.PAUSED, "Angehalten");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.ERROR, "Fehler");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.PAPER_JAM, "Papierstau");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.PAPER_OUT, "Kein Papier");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.PAPER_PROBLEM, "Papierproblem");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.OFFLINE, "Offline");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.BUSY, "Beschäftigt");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.PRINTING, "Druckt");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.OUTPUT_BIN_FULL, "Ausgabefach voll");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.NOT_AVAILABLE, "Nicht verfügbar");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.WAITING, "Wartet");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.INITIALIZING, "Anlaufphase");
            // INITIALIZING and WARMING_UP share one text, so it appears twice when both bits are
            // set.
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.WARMING_UP, "Anlaufphase");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.TONER_LOW, "Wenig Toner");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.NO_TONER, "Kein Toner");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.PAGE_PUNT, "Fehler beim Drucken der aktuellen Seite");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.USER_INTERVENTION, "Fehler. Benutzereingriff erforderlich");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.OUT_OF_MEMORY, "Druckerspeicher voll");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.DOOR_OPEN, "Gerät offen");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.SERVER_UNKNOWN, "Unbekannt");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.POWER_SAVE, "Power Save Modus");
            AddStatusText(arrText, pi2.Status, PRINTER_STATUS.SERVER_OFFLINE, "Server offline");
            lblStatus.Text = string.Join("; ", arrText.ToArray());
        }

        /// <summary>
        /// KeyPreview lets the form see Enter first. Focus moves to the next tab-stop control,
        /// wrapping at the end, and the key counts as handled only if focus moved.
        /// </summary>
        private void DaltetecPrinterDialog_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    e.Handled = SelectNextControl(ActiveControl, true, true, true, true);
                }
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode DaltetecPrinterDialog_KeyDown.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fires on both check and uncheck, so the page boxes are enabled exactly while the range
        /// option is selected.
        /// </summary>
        private void rbSeiten_CheckedChanged(object sender, EventArgs e) {
            try {
                txtSeiteVon.Enabled = rbSeiten.Checked;
                txtSeiteBis.Enabled = txtSeiteVon.Enabled;
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode rbSeiten_CheckedChanged.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void nudAnzahl_ValueChanged(object sender, EventArgs e) {
            try {
                // Collation only matters for two or more copies; the checkbox keeps its state
                // while disabled, and Settings still returns it.
                chkSortieren.Enabled = (nudAnzahl.Value > 1);
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode nudAnzahl_ValueChanged.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs for the radio button losing its check as well as the one gaining it; the branches
        /// look only at the one now checked.
        /// </summary>
        private void rbDup_CheckedChanged(object sender, EventArgs e) {
            try {
                if (rbDupSimplex.Checked) {
                    pbVorschau.Image = Resources.DuplexAus;
                }
                else if (rbDupVertical.Checked) {
                    pbVorschau.Image = Resources.DuplexLang;
                }
                else if (rbDupHorizontal.Checked) {
                    pbVorschau.Image = Resources.DuplexKurz;
                }
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode rbDup_CheckedChanged.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DaltetecPrinterDialog_FormClosed(object sender, FormClosedEventArgs e) {

        }

        private void btnOk_Click(object sender, EventArgs e) {
            try {
                // Only an explicit page range needs checking; all pages and the current page close
                // at once.
                if (!rbSeiten.Checked) {
                    DialogResult = DialogResult.OK;
                    return;
                }
                // The caller's SeiteBis is the upper limit for both ends. With SeiteBis 10, the
                // range 3 to 12 and the range 7 to 4 are both rejected. The button has no
                // DialogResult of its own (Mono closes a modal form on it): an invalid range
                // leaves the dialog open, a valid one closes it with OK.
                if (txtSeiteVon.AsInteger < 1 || txtSeiteVon.AsInteger > _settings.SeiteBis) {
                    MessageBox.Show("Ungültiger Druckbereich", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtSeiteVon.Focus();
                }
                else if (txtSeiteBis.AsInteger < 1 || txtSeiteBis.AsInteger > _settings.SeiteBis || txtSeiteVon.AsInteger > txtSeiteBis.AsInteger) {
                    MessageBox.Show("Ungültiger Druckbereich", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtSeiteBis.Focus();
                }
                else {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode btnOk_Click.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared by the emulation, page-range and copies groups, so any of them showing or hiding
        /// recomputes the height.
        /// </summary>
        private void grpOptional_VisibleChanged(object sender, EventArgs e) {
            try {
                SetFormHeight();
            }
            catch (Exception) {
                MessageBox.Show("Fehler in Methode grpOptional_VisibleChanged.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts from the full height and subtracts each hidden group plus its gap. Hidden
        /// emulation takes 44 + (192 − 186) = 50 pixels; hidden page range takes 110 + (242 − 236)
        /// = 116.
        /// </summary>
        private void SetFormHeight() {
            int hvorgabe = _formHeightBak;
            if (!grpEmulation.Visible) {
                hvorgabe -= grpEmulation.Height;
                hvorgabe -= _grpEmulationLocationBak.Y - grpDrucker.Bounds.Bottom;
            }
            // Korrektur aufgrund Änderung in den UI Vorgaben
            if (!grpDruckbereich.Visible || !grpExemplare.Visible) {
                hvorgabe -= grpDruckbereich.Height;
                hvorgabe -= _grpDruckbereichLocationBak.Y - (_grpEmulationLocationBak.Y + grpEmulation.Height);
            }
            Height = hvorgabe;
        }

        #endregion

        #region Designer

        /// <summary>
        /// The component container is disposed only when disposing is true; base.Dispose releases
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with layout suspended. The starting states apply until the Settings
        /// setter runs: all pages, IBM emulation, no duplex, one copy, page boxes and collation
        /// disabled, Übernehmen hidden returning Retry, Esc mapped to Abbrechen, and the Options
        /// tab present until the constructor removes it.
        /// </summary>
        private void InitializeComponent()
        {
            pnlButtons = new System.Windows.Forms.Panel();
            btnAbbrechen = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            btnUebernehmen = new System.Windows.Forms.Button();
            tabCtrlMain = new Controls.DaltetecTabControl();
            tabDrucken = new System.Windows.Forms.TabPage();
            grpExemplare = new System.Windows.Forms.GroupBox();
            chkSortieren = new System.Windows.Forms.CheckBox();
            nudAnzahl = new Controls.DaltetecNumericUpDown();
            label8 = new System.Windows.Forms.Label();
            grpDruckbereich = new System.Windows.Forms.GroupBox();
            txtSeiteBis = new Controls.DaltetecTextBox();
            txtSeiteVon = new Controls.DaltetecTextBox();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            rbSeiten = new System.Windows.Forms.RadioButton();
            rbAktuelleSeite = new System.Windows.Forms.RadioButton();
            rbAlles = new System.Windows.Forms.RadioButton();
            grpEmulation = new System.Windows.Forms.GroupBox();
            rbEpson = new System.Windows.Forms.RadioButton();
            rbIbm = new System.Windows.Forms.RadioButton();
            grpDrucker = new System.Windows.Forms.GroupBox();
            lblKommentar = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            lblOrt = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            lblTyp = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            cmbSchacht = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            cmbDrucker = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            tabOptionen = new System.Windows.Forms.TabPage();
            groupBox1 = new System.Windows.Forms.GroupBox();
            pbVorschau = new System.Windows.Forms.PictureBox();
            rbDupHorizontal = new System.Windows.Forms.RadioButton();
            rbDupVertical = new System.Windows.Forms.RadioButton();
            rbDupSimplex = new System.Windows.Forms.RadioButton();
            pnlButtons.SuspendLayout();
            tabCtrlMain.SuspendLayout();
            tabDrucken.SuspendLayout();
            grpExemplare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(nudAnzahl)).BeginInit();
            grpDruckbereich.SuspendLayout();
            grpEmulation.SuspendLayout();
            grpDrucker.SuspendLayout();
            tabOptionen.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbVorschau)).BeginInit();
            SuspendLayout();
            //
            // pnlButtons
            //
            pnlButtons.Controls.Add(btnAbbrechen);
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnUebernehmen);
            pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlButtons.Location = new System.Drawing.Point(0, 387);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(534, 36);
            pnlButtons.TabIndex = 1;
            //
            // btnAbbrechen
            //
            btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnAbbrechen.Location = new System.Drawing.Point(422, 6);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(100, 23);
            btnAbbrechen.TabIndex = 2;
            btnAbbrechen.Text = "&Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            //
            // btnOk
            //
            btnOk.Location = new System.Drawing.Point(316, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(100, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "&OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            //
            // btnUebernehmen
            //
            btnUebernehmen.DialogResult = System.Windows.Forms.DialogResult.Retry;
            btnUebernehmen.Location = new System.Drawing.Point(210, 6);
            btnUebernehmen.Name = "btnUebernehmen";
            btnUebernehmen.Size = new System.Drawing.Size(100, 23);
            btnUebernehmen.TabIndex = 0;
            btnUebernehmen.TabStop = false;
            btnUebernehmen.Text = "Übernehmen";
            btnUebernehmen.UseVisualStyleBackColor = true;
            btnUebernehmen.Visible = false;
            //
            // tabCtrlMain
            //
            tabCtrlMain.Controls.Add(tabDrucken);
            tabCtrlMain.Controls.Add(tabOptionen);
            tabCtrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabCtrlMain.Location = new System.Drawing.Point(0, 0);
            tabCtrlMain.Name = "tabCtrlMain";
            tabCtrlMain.SelectedIndex = 0;
            tabCtrlMain.Size = new System.Drawing.Size(534, 387);
            tabCtrlMain.TabIndex = 2;
            //
            // tabDrucken
            //
            tabDrucken.Controls.Add(grpExemplare);
            tabDrucken.Controls.Add(grpDruckbereich);
            tabDrucken.Controls.Add(grpEmulation);
            tabDrucken.Controls.Add(grpDrucker);
            tabDrucken.Location = new System.Drawing.Point(4, 25);
            tabDrucken.Name = "tabDrucken";
            tabDrucken.Padding = new System.Windows.Forms.Padding(3);
            tabDrucken.Size = new System.Drawing.Size(526, 358);
            tabDrucken.TabIndex = 0;
            tabDrucken.Text = "Drucken";
            tabDrucken.UseVisualStyleBackColor = true;
            //
            // grpExemplare
            //
            grpExemplare.Controls.Add(chkSortieren);
            grpExemplare.Controls.Add(nudAnzahl);
            grpExemplare.Controls.Add(label8);
            grpExemplare.Location = new System.Drawing.Point(334, 243);
            grpExemplare.Name = "grpExemplare";
            grpExemplare.Size = new System.Drawing.Size(183, 109);
            grpExemplare.TabIndex = 3;
            grpExemplare.TabStop = false;
            grpExemplare.Text = "Exemplare";
            grpExemplare.VisibleChanged += new System.EventHandler(grpOptional_VisibleChanged);
            //
            // chkSortieren
            //
            chkSortieren.AutoSize = true;
            chkSortieren.Enabled = false;
            chkSortieren.Location = new System.Drawing.Point(63, 47);
            chkSortieren.Name = "chkSortieren";
            chkSortieren.Size = new System.Drawing.Size(85, 21);
            chkSortieren.TabIndex = 9;
            chkSortieren.Text = "Sortieren";
            chkSortieren.UseVisualStyleBackColor = true;
            //
            // nudAnzahl
            //
            nudAnzahl.Location = new System.Drawing.Point(63, 21);
            nudAnzahl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudAnzahl.Name = "nudAnzahl";
            nudAnzahl.Size = new System.Drawing.Size(64, 22);
            nudAnzahl.TabIndex = 8;
            nudAnzahl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudAnzahl.ValueChanged += new System.EventHandler(nudAnzahl_ValueChanged);
            //
            // label8
            //
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(6, 24);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(51, 17);
            label8.TabIndex = 0;
            label8.Text = "Anzahl";
            //
            // grpDruckbereich
            //
            grpDruckbereich.Controls.Add(txtSeiteBis);
            grpDruckbereich.Controls.Add(txtSeiteVon);
            grpDruckbereich.Controls.Add(label6);
            grpDruckbereich.Controls.Add(label4);
            grpDruckbereich.Controls.Add(rbSeiten);
            grpDruckbereich.Controls.Add(rbAktuelleSeite);
            grpDruckbereich.Controls.Add(rbAlles);
            grpDruckbereich.Location = new System.Drawing.Point(8, 242);
            grpDruckbereich.Name = "grpDruckbereich";
            grpDruckbereich.Size = new System.Drawing.Size(320, 110);
            grpDruckbereich.TabIndex = 2;
            grpDruckbereich.TabStop = false;
            grpDruckbereich.Text = "Druckbereich";
            grpDruckbereich.VisibleChanged += new System.EventHandler(grpOptional_VisibleChanged);
            //
            // txtSeiteBis
            //
            txtSeiteBis.Datentyp = Daltetec.Lohn.Controls.TextBoxDatentyp.Ganzzahl;
            txtSeiteBis.Enabled = false;
            txtSeiteBis.Location = new System.Drawing.Point(263, 75);
            txtSeiteBis.Name = "txtSeiteBis";
            txtSeiteBis.Size = new System.Drawing.Size(46, 22);
            txtSeiteBis.TabIndex = 8;
            txtSeiteBis.Text = "0";
            //
            // txtSeiteVon
            //
            txtSeiteVon.Datentyp = Daltetec.Lohn.Controls.TextBoxDatentyp.Ganzzahl;
            txtSeiteVon.Enabled = false;
            txtSeiteVon.Location = new System.Drawing.Point(160, 75);
            txtSeiteVon.Name = "txtSeiteVon";
            txtSeiteVon.Size = new System.Drawing.Size(46, 22);
            txtSeiteVon.TabIndex = 7;
            txtSeiteVon.Text = "0";
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(231, 77);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(26, 17);
            label6.TabIndex = 5;
            label6.Text = "bis";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(123, 77);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(31, 17);
            label4.TabIndex = 3;
            label4.Text = "von";
            //
            // rbSeiten
            //
            rbSeiten.AutoSize = true;
            rbSeiten.Location = new System.Drawing.Point(9, 75);
            rbSeiten.Name = "rbSeiten";
            rbSeiten.Size = new System.Drawing.Size(66, 21);
            rbSeiten.TabIndex = 2;
            rbSeiten.Text = "&Seiten";
            rbSeiten.UseVisualStyleBackColor = true;
            rbSeiten.CheckedChanged += new System.EventHandler(rbSeiten_CheckedChanged);
            //
            // rbAktuelleSeite
            //
            rbAktuelleSeite.AutoSize = true;
            rbAktuelleSeite.Location = new System.Drawing.Point(9, 48);
            rbAktuelleSeite.Name = "rbAktuelleSeite";
            rbAktuelleSeite.Size = new System.Drawing.Size(112, 21);
            rbAktuelleSeite.TabIndex = 1;
            rbAktuelleSeite.Text = "A&ktuelle Seite";
            rbAktuelleSeite.UseVisualStyleBackColor = true;
            //
            // rbAlles
            //
            rbAlles.AutoSize = true;
            rbAlles.Checked = true;
            rbAlles.Location = new System.Drawing.Point(9, 21);
            rbAlles.Name = "rbAlles";
            rbAlles.Size = new System.Drawing.Size(56, 21);
            rbAlles.TabIndex = 0;
            rbAlles.TabStop = true;
            rbAlles.Text = "A&lles";
            rbAlles.UseVisualStyleBackColor = true;
            //
            // grpEmulation
            //
            grpEmulation.Controls.Add(rbEpson);
            grpEmulation.Controls.Add(rbIbm);
            grpEmulation.Location = new System.Drawing.Point(8, 192);
            grpEmulation.Name = "grpEmulation";
            grpEmulation.Size = new System.Drawing.Size(510, 44);
            grpEmulation.TabIndex = 1;
            grpEmulation.TabStop = false;
            grpEmulation.Text = "Emulation";
            grpEmulation.VisibleChanged += new System.EventHandler(grpOptional_VisibleChanged);
            //
            // rbEpson
            //
            rbEpson.AutoSize = true;
            rbEpson.Location = new System.Drawing.Point(234, 15);
            rbEpson.Name = "rbEpson";
            rbEpson.Size = new System.Drawing.Size(128, 21);
            rbEpson.TabIndex = 1;
            rbEpson.Text = "Epson Standard";
            rbEpson.UseVisualStyleBackColor = true;
            //
            // rbIbm
            //
            rbIbm.AutoSize = true;
            rbIbm.Checked = true;
            rbIbm.Location = new System.Drawing.Point(95, 15);
            rbIbm.Name = "rbIbm";
            rbIbm.Size = new System.Drawing.Size(111, 21);
            rbIbm.TabIndex = 0;
            rbIbm.TabStop = true;
            rbIbm.Text = "IBM Standard";
            rbIbm.UseVisualStyleBackColor = true;
            //
            // grpDrucker
            //
            grpDrucker.Controls.Add(lblKommentar);
            grpDrucker.Controls.Add(label9);
            grpDrucker.Controls.Add(lblOrt);
            grpDrucker.Controls.Add(label7);
            grpDrucker.Controls.Add(lblTyp);
            grpDrucker.Controls.Add(label5);
            grpDrucker.Controls.Add(lblStatus);
            grpDrucker.Controls.Add(label3);
            grpDrucker.Controls.Add(cmbSchacht);
            grpDrucker.Controls.Add(label2);
            grpDrucker.Controls.Add(cmbDrucker);
            grpDrucker.Controls.Add(label1);
            grpDrucker.Location = new System.Drawing.Point(8, 6);
            grpDrucker.Name = "grpDrucker";
            grpDrucker.Size = new System.Drawing.Size(510, 180);
            grpDrucker.TabIndex = 0;
            grpDrucker.TabStop = false;
            grpDrucker.Text = "Drucker";
            //
            // lblKommentar
            //
            lblKommentar.AutoSize = true;
            lblKommentar.Location = new System.Drawing.Point(92, 156);
            lblKommentar.Name = "lblKommentar";
            lblKommentar.Size = new System.Drawing.Size(94, 17);
            lblKommentar.TabIndex = 11;
            lblKommentar.Text = "lblKommentar";
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 156);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(80, 17);
            label9.TabIndex = 10;
            label9.Text = "Kommentar";
            //
            // lblOrt
            //
            lblOrt.AutoSize = true;
            lblOrt.Location = new System.Drawing.Point(92, 130);
            lblOrt.Name = "lblOrt";
            lblOrt.Size = new System.Drawing.Size(42, 17);
            lblOrt.TabIndex = 9;
            lblOrt.Text = "lblOrt";
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(6, 130);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(28, 17);
            label7.TabIndex = 8;
            label7.Text = "Ort";
            //
            // lblTyp
            //
            lblTyp.AutoSize = true;
            lblTyp.Location = new System.Drawing.Point(92, 104);
            lblTyp.Name = "lblTyp";
            lblTyp.Size = new System.Drawing.Size(46, 17);
            lblTyp.TabIndex = 7;
            lblTyp.Text = "lblTyp";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 104);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(32, 17);
            label5.TabIndex = 6;
            label5.Text = "Typ";
            //
            // lblStatus
            //
            lblStatus.AutoSize = true;
            lblStatus.Location = new System.Drawing.Point(92, 78);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(62, 17);
            lblStatus.TabIndex = 5;
            lblStatus.Text = "lblStatus";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 78);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(48, 17);
            label3.TabIndex = 4;
            label3.Text = "Status";
            //
            // cmbSchacht
            //
            cmbSchacht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSchacht.FormattingEnabled = true;
            cmbSchacht.Location = new System.Drawing.Point(95, 45);
            cmbSchacht.Name = "cmbSchacht";
            cmbSchacht.Size = new System.Drawing.Size(409, 24);
            cmbSchacht.TabIndex = 3;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 48);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(59, 17);
            label2.TabIndex = 2;
            label2.Text = "Schacht";
            //
            // cmbDrucker
            //
            cmbDrucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDrucker.FormattingEnabled = true;
            cmbDrucker.Location = new System.Drawing.Point(95, 15);
            cmbDrucker.Name = "cmbDrucker";
            cmbDrucker.Size = new System.Drawing.Size(409, 24);
            cmbDrucker.TabIndex = 1;
            cmbDrucker.SelectedIndexChanged += new System.EventHandler(cmbDrucker_SelectedIndexChanged);
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(45, 17);
            label1.TabIndex = 0;
            label1.Text = "&Name";
            //
            // tabOptionen
            //
            tabOptionen.Controls.Add(groupBox1);
            tabOptionen.Location = new System.Drawing.Point(4, 25);
            tabOptionen.Name = "tabOptionen";
            tabOptionen.Padding = new System.Windows.Forms.Padding(3);
            tabOptionen.Size = new System.Drawing.Size(526, 358);
            tabOptionen.TabIndex = 1;
            tabOptionen.Text = "Optionen";
            tabOptionen.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(pbVorschau);
            groupBox1.Controls.Add(rbDupHorizontal);
            groupBox1.Controls.Add(rbDupVertical);
            groupBox1.Controls.Add(rbDupSimplex);
            groupBox1.Location = new System.Drawing.Point(8, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(510, 143);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Beidseitiger Druck";
            //
            // pbVorschau
            //
            pbVorschau.Image = Properties.Resources.DuplexAus;
            pbVorschau.Location = new System.Drawing.Point(410, 21);
            pbVorschau.Name = "pbVorschau";
            pbVorschau.Size = new System.Drawing.Size(77, 105);
            pbVorschau.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbVorschau.TabIndex = 3;
            pbVorschau.TabStop = false;
            //
            // rbDupHorizontal
            //
            rbDupHorizontal.AutoSize = true;
            rbDupHorizontal.Location = new System.Drawing.Point(6, 75);
            rbDupHorizontal.Name = "rbDupHorizontal";
            rbDupHorizontal.Size = new System.Drawing.Size(328, 21);
            rbDupHorizontal.TabIndex = 2;
            rbDupHorizontal.Text = "Kurze Seite (Seiten entlang Oberkante wenden)";
            rbDupHorizontal.UseVisualStyleBackColor = true;
            rbDupHorizontal.CheckedChanged += new System.EventHandler(rbDup_CheckedChanged);
            //
            // rbDupVertical
            //
            rbDupVertical.AutoSize = true;
            rbDupVertical.Location = new System.Drawing.Point(6, 48);
            rbDupVertical.Name = "rbDupVertical";
            rbDupVertical.Size = new System.Drawing.Size(339, 21);
            rbDupVertical.TabIndex = 1;
            rbDupVertical.Text = "&Lange Seite (Seiten entlang Seitenkante wenden)";
            rbDupVertical.UseVisualStyleBackColor = true;
            rbDupVertical.CheckedChanged += new System.EventHandler(rbDup_CheckedChanged);
            //
            // rbDupSimplex
            //
            rbDupSimplex.AutoSize = true;
            rbDupSimplex.Checked = true;
            rbDupSimplex.Location = new System.Drawing.Point(6, 21);
            rbDupSimplex.Name = "rbDupSimplex";
            rbDupSimplex.Size = new System.Drawing.Size(54, 21);
            rbDupSimplex.TabIndex = 0;
            rbDupSimplex.TabStop = true;
            rbDupSimplex.Text = "&Kein";
            rbDupSimplex.UseVisualStyleBackColor = true;
            rbDupSimplex.CheckedChanged += new System.EventHandler(rbDup_CheckedChanged);
            //
            // DaltetecPrinterDialog
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = btnAbbrechen;
            ClientSize = new System.Drawing.Size(534, 423);
            Controls.Add(tabCtrlMain);
            Controls.Add(pnlButtons);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DaltetecPrinterDialog";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Drucken";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(DaltetecPrinterDialog_FormClosed);
            KeyDown += new System.Windows.Forms.KeyEventHandler(DaltetecPrinterDialog_KeyDown);
            pnlButtons.ResumeLayout(false);
            tabCtrlMain.ResumeLayout(false);
            tabDrucken.ResumeLayout(false);
            grpExemplare.ResumeLayout(false);
            grpExemplare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(nudAnzahl)).EndInit();
            grpDruckbereich.ResumeLayout(false);
            grpDruckbereich.PerformLayout();
            grpEmulation.ResumeLayout(false);
            grpEmulation.PerformLayout();
            grpDrucker.ResumeLayout(false);
            grpDrucker.PerformLayout();
            tabOptionen.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pbVorschau)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlButtons;
        private Controls.DaltetecTabControl tabCtrlMain;
        private System.Windows.Forms.TabPage tabDrucken;
        private System.Windows.Forms.TabPage tabOptionen;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.GroupBox grpDrucker;
        private System.Windows.Forms.Label lblKommentar;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblOrt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSchacht;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDrucker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpEmulation;
        private System.Windows.Forms.RadioButton rbEpson;
        private System.Windows.Forms.RadioButton rbIbm;
        private System.Windows.Forms.GroupBox grpDruckbereich;
        private System.Windows.Forms.RadioButton rbSeiten;
        private System.Windows.Forms.RadioButton rbAktuelleSeite;
        private System.Windows.Forms.RadioButton rbAlles;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpExemplare;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkSortieren;
        private Controls.DaltetecNumericUpDown nudAnzahl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pbVorschau;
        private System.Windows.Forms.RadioButton rbDupHorizontal;
        private System.Windows.Forms.RadioButton rbDupVertical;
        private System.Windows.Forms.RadioButton rbDupSimplex;
        /// <summary>
        /// Integer-typed boxes; Settings and btnOk_Click read them through AsInteger.
        /// </summary>
        private Controls.DaltetecTextBox txtSeiteBis;
        private Controls.DaltetecTextBox txtSeiteVon;

    }

}
