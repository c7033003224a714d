using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Daltetec.Lohn.BasicServices.Dialoge;
using Daltetec.Lohn.BasicServices.Services;
using Daltetec.Lohn.Controls;
using Xunit;

namespace Daltetec.Lohn.Tests.Controls
{
    public class ControlsTests
    {
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>Shows the dialog modally and runs the steps once it is on screen.</summary>
        static DialogResult Drive(DaltetecPrinterDialog dlg, Action steps)
        {
            Exception error = null;
            dlg.Shown += (s, e) => dlg.BeginInvoke((Action)(() =>
            {
                try { steps(); }
                catch (Exception ex) { error = ex; dlg.DialogResult = DialogResult.Abort; }
            }));
            var result = (DialogResult)dlg.ShowDlg(0);
            if (error != null) throw error;
            return result;
        }

        [Fact]
        public void Controls_MarkFocus_FilterDigits_PassFocusIntoPage()
        {
            using (var form = new Form())
            {
                var txt = new DaltetecTextBox { Datentyp = TextBoxDatentyp.Ganzzahl, BackColor = Color.White };
                var nud = new DaltetecNumericUpDown { Top = 30 };
                var tabs = new DaltetecTabControl { Top = 60 };
                var inner = new TextBox();
                var inner2 = new TextBox();
                tabs.TabPages.Add(new TabPage());
                tabs.TabPages.Add(new TabPage());
                tabs.TabPages[0].Controls.Add(inner);
                tabs.TabPages[1].Controls.Add(inner2);
                form.Controls.AddRange(new Control[] { txt, nud, tabs });
                form.Show();

                txt.Focus();
                Assert.Equal(SystemColors.Info, txt.BackColor);
                foreach (var key in "4a2") // WM_CHAR through the control's own message path
                {
                    var wmChar = Message.Create(txt.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
                    txt.WindowTarget.OnMessage(ref wmChar);
                }
                Assert.Equal("42", txt.Text);
                Assert.Equal(42, txt.AsInteger);
                txt.Text = "x";
                Assert.Equal(0, txt.AsInteger);

                nud.Focus();
                Assert.Equal(SystemColors.Info, nud.BackColor);
                Assert.Equal(Color.White, txt.BackColor);

                tabs.Focus();
                Assert.True(inner.Focused);

                // a mouse click on the second page's header (WM_LBUTTONDOWN, MK_LBUTTON at its middle)
                var header = tabs.GetTabRect(1);
                var at = (IntPtr)((header.Y + header.Height / 2) << 16 | (header.X + header.Width / 2));
                foreach (var msg in new[] { 0x0201, 0x0202 })
                {
                    var click = Message.Create(tabs.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), at);
                    tabs.WindowTarget.OnMessage(ref click);
                }
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.True(inner2.Focused);
            }
        }
    
        [Fact]
        public void PrinterDialog_ShowsSettings_ReturnsChoicesOnOk()
        {
            using (var dlg = new DaltetecPrinterDialog { ShowTabOptionen = true })
            {
                dlg.Settings = new DruckVorgaben { Auswahl = SeitenAuswahl.VonBisSeiten, SeiteVon = 2, SeiteBis = 5, AnzahlKopien = 3, Sortieren = true };
                string shown = null;
                var result = Drive(dlg, () =>
                {
                    shown = $"{Find<RadioButton>(dlg, "rbSeiten").Checked} {Find<TextBox>(dlg, "txtSeiteVon").Text}-{Find<TextBox>(dlg, "txtSeiteBis").Text} "
                        + $"{Find<NumericUpDown>(dlg, "nudAnzahl").Value} {Find<CheckBox>(dlg, "chkSortieren").Checked} {Find<TabControl>(dlg, "tabCtrlMain").TabCount}";
                    Find<RadioButton>(dlg, "rbEpson").Checked = true;
                    Find<NumericUpDown>(dlg, "nudAnzahl").Value = 4;
                    Find<Button>(dlg, "btnOk").PerformClick();
                });
                var v = dlg.Settings;
                Assert.Equal(DialogResult.OK, result);
                // the Optionen tab shows only if the default printer can print duplex
                var printers = new PrinterInfoSvc();
                Assert.Equal($"True 2-5 3 True {(printers.PrinterCanDuplex(printers.DefaultPrinterName()) ? 2 : 1)}", shown);
                Assert.Equal((SeitenAuswahl.VonBisSeiten, 2, 5, 4, true, PrnEmulation.Epson), (v.Auswahl, v.SeiteVon, v.SeiteBis, v.AnzahlKopien, v.Sortieren, v.Emulation));
            }
        }

        [Fact]
        public void PrinterDialog_InvalidRange_WarnsAndStaysOpen_ValidRangeReturnsOk()
        {
            using (var dlg = new DaltetecPrinterDialog())
            {
                dlg.Settings = new DruckVorgaben { Auswahl = SeitenAuswahl.VonBisSeiten, SeiteVon = 2, SeiteBis = 5 };
                var messages = new List<string>();
                bool openAfterOk = false;
                var later = new Timer { Interval = 300 };
                later.Tick += (s, e) =>
                {
                    later.Stop();
                    openAfterOk = dlg.Visible;
                    Find<TextBox>(dlg, "txtSeiteBis").Text = "4";
                    Find<Button>(dlg, "btnOk").PerformClick();
                };
                var result = Drive(dlg, () =>
                {
                    Find<TextBox>(dlg, "txtSeiteBis").Text = "7";
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        // Mono's MessageBox is a form holding its text in msgbox_text
                        foreach (Form f in Application.OpenForms)
                            if (f != dlg)
                            {
                                messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                                timer.Stop();
                                f.Close();
                                return;
                            }
                    };
                    timer.Start();
                    Find<Button>(dlg, "btnOk").PerformClick();
                    later.Start(); // still open once the dialog's loop ran on, then OK on a valid range
                });
                later.Dispose();
                Assert.Equal(new[] { "Ungültiger Druckbereich" }, messages);
                Assert.True(openAfterOk);
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal((SeitenAuswahl.VonBisSeiten, 2, 4), (dlg.Settings.Auswahl, dlg.Settings.SeiteVon, dlg.Settings.SeiteBis));
            }
        }

        [Fact]
        public void PrinterDialog_WithoutOptionenTab_OkReturnsDuplexPassedIn_OtherPrintersOwn()
        {
            using (var dlg = new DaltetecPrinterDialog())
            {
                dlg.Settings = new DruckVorgaben { Duplex = Duplex.Vertical };
                int tabCount = 0;
                var result = Drive(dlg, () =>
                {
                    tabCount = Find<TabControl>(dlg, "tabCtrlMain").TabCount;
                    Find<Button>(dlg, "btnOk").PerformClick();
                });
                Assert.Equal((DialogResult.OK, 1, Duplex.Vertical), (result, tabCount, dlg.Settings.Duplex));
            }
            // the printer passed in is gone: the duplex is the selected printer's own, a Duplex member
            using (var dlg = new DaltetecPrinterDialog())
            {
                dlg.Settings = new DruckVorgaben { DruckerName = "Weg", Duplex = Duplex.Vertical };
                Assert.Equal(DialogResult.OK, Drive(dlg, () => Find<Button>(dlg, "btnOk").PerformClick()));
                Assert.True(Enum.IsDefined(typeof(Duplex), dlg.Settings.Duplex), dlg.Settings.Duplex.ToString());
            }
        }

        [Fact]
        public void PrinterDialog_FlagsHideAndShowGroups_CancelKeepsSettings_UebernehmenReturnsRetry()
        {
            int fullHeight;
            Point fullRange;
            using (var dlg = new DaltetecPrinterDialog())
            {
                var vorgabe = new DruckVorgaben();
                dlg.Settings = vorgabe;
                Assert.Equal(DialogResult.Cancel, Drive(dlg, () => Find<Button>(dlg, "btnAbbrechen").PerformClick()));
                Assert.Same(vorgabe, dlg.Settings);
                fullHeight = dlg.Height;
                fullRange = Find<GroupBox>(dlg, "grpDruckbereich").Location;
            }
            using (var dlg = new DaltetecPrinterDialog { ShowAuswahlEmulation = false, ShowAuswahlDruckbereichExemplare = false, ShowButtonUebernehmen = true })
            {
                int height = 0;
                var result = Drive(dlg, () =>
                {
                    height = dlg.Height;
                    Find<Button>(dlg, "btnUebernehmen").PerformClick();
                });
                Assert.Equal(fullHeight - 50 - 116, height);
                Assert.Equal(DialogResult.Retry, result);
                Assert.Equal(SeitenAuswahl.AlleSeiten, dlg.Settings.Auswahl);
            }
            // shown again, Emulation's row is back and the range and copies groups sit below it
            using (var dlg = new DaltetecPrinterDialog { ShowAuswahlEmulation = false })
            {
                dlg.ShowAuswahlEmulation = true;
                int height = 0;
                Drive(dlg, () =>
                {
                    height = dlg.Height;
                    Find<Button>(dlg, "btnAbbrechen").PerformClick();
                });
                Assert.Equal((fullHeight, fullRange, fullRange.Y), (height, Find<GroupBox>(dlg, "grpDruckbereich").Location, Find<GroupBox>(dlg, "grpExemplare").Top));
            }
        }

        [Fact]
        public void SimpleLogger_ForwardsToHost_BlockLogWrapsAndRethrows()
        {
            var lines = new List<string>();
            SimpleLogger.NativeLogDelegate host = (level, modul, methode, text) => lines.Add($"{level} {methode} {text}");
            SimpleLogger.getInstance().SetNaviteLogger(Marshal.GetFunctionPointerForDelegate(host));
            try
            {
                var modul = typeof(ControlsTests).Module;
                SimpleLogger.Log(LogLevel.Warnung, modul, "M", "eins");
                Assert.Equal(7, SimpleLogger.BlockLog(modul, "M", "zwei", () => 7));
                Assert.Throws<InvalidOperationException>(() => SimpleLogger.BlockLog(modul, "M", "drei", () => throw new InvalidOperationException("kaputt")));
                Assert.Equal(new[] { "2 M eins", "4 M ++++> zwei", "4 M <++++ zwei", "4 M ++++> drei", "1 M <++++ drei | Error: kaputt" }, lines);
            }
            finally
            {
                SimpleLogger.getInstance().SetNaviteLogger(IntPtr.Zero);
                GC.KeepAlive(host);
            }
        }
    }
}
