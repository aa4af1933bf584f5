/*
 * Builds one demo window of library controls on three tab pages: Measurements, Choices and Notes.
 * The header strip and the tab control keep each other in step through two event handlers that use
 * the page text as the shared key. Each page's controls are wired to labels that echo their
 * values. Two buttons at the bottom open a control-modal dialog over the pages and show a splash
 * screen that a timer closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELTAZA.ELNOREN;
using MELTAZA.ELNOREN.ElnorenGlobals;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;

namespace Controls
{
    // One window with the Forms controls: the header strip switches the pages of an OBTabControl.
    internal static class Program
    {
        /// <summary>
        /// Draws text in the default font at (2, 12) on a 48x40 bitmap filled with color; the
        /// Graphics is disposed here, but the returned bitmap belongs to the caller.
        /// </summary>
        private static Bitmap Picture(string text, Color color)
        {
            Bitmap bitmap = new Bitmap(48, 40);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
                g.DrawString(text, SystemFonts.DefaultFont, Brushes.Black, 2, 12);
            }
            return bitmap;
        }

        /// <summary>
        /// Sets the location before adding the control to parent, and returns it as its own type T
        /// so callers can keep configuring it without a cast.
        /// </summary>
        private static T Add<T>(Control parent, T control, int x, int y) where T : Control
        {
            control.Location = new Point(x, y);
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Form form = new Form { Text = "ELNOREN controls", ClientSize = new Size(760, 600) };
            OBTabControl pages = Add(form, new OBTabControl { Size = new Size(740, 460) }, 10, 70);
            TabPage measures = new TabPage("Measurements"), choices = new TabPage("Choices"), notes = new TabPage("Notes");
            pages.TabPages.AddRange(new[] { measures, choices, notes });

            OBHeaderStrip header = Add(form, new OBHeaderStrip { Width = 760, Caption = "Patient | AFO", LoggedOnUser = "demo" }, 0, 0);
            foreach (TabPage page in pages.TabPages)
                header.AddEditorTab(page.Text, page.Text);
            // IndexOfKey searches the pages by Name, which is why the loop below copies each Text
            // into Name. Without it, the lookup gives -1 and the indexer throws.
            header.TabChanged += (s, e) => pages.SelectedTab = pages.TabPages[pages.TabPages.IndexOfKey(e.NewTabKey)];
            foreach (TabPage page in pages.TabPages)
                page.Name = page.Text;
            // Header keys were added as the page texts, which now equal the page names, so the
            // next page's Name selects the matching header tab.
            pages.SelectedIndexChanging += (s, e) => header.SelectTab(e.NextTab.Name);

            // Measurements: a length in mm shown in the chosen unit, foot size, reduction, date.
            Add(measures, new Label { Text = "Length (5-400 mm):", AutoSize = true }, 10, 14);
            NumTextBoxShaped length = Add(measures, new NumTextBoxShaped { DisplayName = "Length", MinValue = 5, MaxValue = 400, IsRequired = true, AllowOnlyNumbers = true, Size = new Size(80, 22) }, 130, 10);
            ComboBox unit = Add(measures, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 }, 220, 10);
            unit.Items.AddRange(new object[] { "mm", "cm", "inch" });
            Label stored = Add(measures, new Label { AutoSize = true }, 310, 14);
            ValidRangeToolTip ranges = new ValidRangeToolTip();
            // The index maps onto the array in the same order as the items: 0 is mm, 1 is cm, 2 is
            // inch. The unit goes to both the box and the tooltips, then every control on the page
            // gets its tooltip set again.
            unit.SelectedIndexChanged += (s, e) => { length.DisplayUnit = ranges.MyUnit = new[] { MeasurementUnit.MilliMeter, MeasurementUnit.CentiMeter, MeasurementUnit.Inches }[unit.SelectedIndex]; ranges.SetToolTips(measures.Controls); };
            // A DropDownList starts with no selection; setting index 0 raises
            // SelectedIndexChanged, so millimetres are applied before the form shows.
            unit.SelectedIndex = 0;
            // The label reports the value in millimetres whatever the display unit.
            length.TextChanged += (s, e) => stored.Text = "stored: " + length.ValueInBaseUnit + " mm, " + (length.ValueValid ? "valid" : "out of range");
            Add(measures, new FootMeasure(), 10, 50);
            OBReductionCtl reduction = Add(measures, new OBReductionCtl(), 400, 50);
            OBReductionSlider slider = Add(measures, new OBReductionSlider { TextLeft = "loose", TextRight = "tight" }, 400, 120);
            slider.ReductionCtl = reduction;
            // The handler casts the third argument to OBReductionCtl and scales the slider value
            // by a tenth, so 25 becomes 2.5.
            slider.SliderMoves += (s, value, ctl) => ((OBReductionCtl)ctl).MyValue = value / 10.0;
            // Each click switches between Percent and Millimeter.
            reduction.ButtonClicked += (s, e) => reduction.ReductionType = reduction.ReductionType == ReduType.Percent ? ReduType.Millimeter : ReduType.Percent;
            Add(measures, new Label { Text = "Fitting date:", AutoSize = true }, 10, 180);
            Add(measures, new OBDateTimePicker { InfoText = "Tick to give a date", Width = 220 }, 90, 176);

            // Choices: a row of pictures with a group of alternatives, and a question band.
            OBRowSelector row = Add(choices, new OBRowSelector { RowTitle = "Ankle joint", Size = new Size(700, 130) }, 10, 10);
            OBRowSelectorItem rigid = row.AddItem("rigid", "Rigid", Picture("rigid", Color.LightSteelBlue), null);
            rigid.TooltipHeader = "Ankle joint";
            rigid.TooltipAddContentItem("Rigid", "No ankle motion.", "");
            OBRowSelectorItemGroup hinge = row.AddItemGroup("free", "Free hinge", Picture("free", Color.LightGreen), null);
            hinge.AddItem("stop", "Plantar stop", Picture("stop", Color.Khaki), null).MiscText = "with stop";
            row.AddSeparator();
            row.AddTextItem("none", "None", "no joint");
            row.ShowItems();
            Label chosen = Add(choices, new Label { AutoSize = true, Text = "Click a picture; the group's button or Down shows its alternatives. Click the band to open it." }, 10, 150);
            row.ItemSelected += (s, e) => chosen.Text = "Selected: " + e.WhichItem.DisplayName;
            InterrogatorHandleDialog questions = Add(choices, new InterrogatorHandleDialog { HeaderText = "Strap", Width = 300, ExpandedHeight = 230 }, 10, 180);
            questions.Interrogator.AddInterrogatorControl(controlType.ctTextBox, "colour", "Colour", "", "black");
            questions.Interrogator.AddInterrogatorControl(controlType.ctCheckBox, "padded", "Padded", "", true);
            questions.Interrogator.LayoutControls();
            questions.CollapseView();
            // true.Equals gives false for null or any non-bool value, so only a boolean true adds
            // ", padded".
            questions.Confirmed += (s, e) => { chosen.Text = "Strap: " + questions.Interrogator.GetControlValue("colour") + (true.Equals(questions.Interrogator.GetControlValue("padded")) ? ", padded" : ""); questions.CollapseView(); };
            questions.Cancelled += (s, e) => questions.CollapseView();

            // Notes: text with photos.
            Add(notes, new OBNote { Dock = DockStyle.Fill, NoteText = "Notes for the technician" }, 0, 0);

            // The control-modal dialog masks the pages until a button is pressed; the splash shows for two seconds.
            Button ask = Add(form, new Button { Text = "Finish job...", Width = 120 }, 10, 550);
            ask.Click += (s, e) =>
            {
                FrmControlModalDialog dialog = new FrmControlModalDialog("Finish job", "Save the job before closing?") { TargetContainer = pages, IndicateDisabledArea = true };
                dialog.AddButton("Save", "save", false, true);
                dialog.AddButton("Cancel", "cancel", true, false);
                // Any key other than "save" turns the dirty indicator on. For example, Cancel
                // shows it and Save clears it. Each click builds a new dialog with its own
                // handler.
                dialog.ButtonPressed += (s2, e2) => { header.ShowDirtyIndicator = e2.ButtonKey != "save"; dialog.Close(); };
                dialog.Show(form);
            };
            Button splash = Add(form, new Button { Text = "Splash screen", Width = 120 }, 140, 550);
            // This is the Windows Forms timer, so Tick runs on the UI thread; the splash is closed
            // about 2000 ms after the click.
            Timer closeSplash = new Timer { Interval = 2000 };
            // Stopping first makes each Start give exactly one Tick.
            closeSplash.Tick += (s, e) => { closeSplash.Stop(); SplashScreenManager.CloseSplashScreen(); };
            splash.Click += (s, e) => { SplashScreenManager.SetSplashTitle("ELNOREN"); SplashScreenManager.SetSplashStatus("Loading editors..."); closeSplash.Start(); };

            // The key "Measurements" is the first page's text, which AddEditorTab used as its key.
            form.Shown += (s, e) => header.SelectTab("Measurements");
            Application.Run(form);
        }
    }
}
