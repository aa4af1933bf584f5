/*
 * Each test builds Forms controls, puts them on a shown form and drives them the way a user would,
 * calling their protected input handlers by reflection. After each step it pumps the message loop
 * so painting, focus changes and event handlers run before the asserts. Open finds windows the
 * controls create themselves, such as the column selector, the tooltip window and dialogs.
 * ClipsCentre checks that a shaped control's Region covers its centre point. The tests share no
 * fields. Only Application.OpenForms and the splash manager's static state persist between them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Applications;
using MELTAZA.ELNOREN.ElnorenGlobals;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;
using MELTAZA.ELNOREN.Tools;
using Xunit;

namespace MELTAZA.ELNOREN.Tests
{
    // The Forms controls on a window, run under xvfb-run; user input goes through the
    // controls' own input handlers (OnKeyDown, OnKeyPress, ProcessCmdKey).
    public class FormsTests
    {
        private static Form Show(params Control[] controls)
        {
            // The caller owns the form and disposes it, usually in a using block.
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            // The pump runs once, so handles are created and layout and first paints happen before
            // the test touches the controls.
            Application.DoEvents();
            return form;
        }

        private static void Input(Control control, string handler, params object[] args)
        {
            // The first method with that name and parameter count is taken, public or not. When
            // overloads share a count, the one GetMethods lists first wins. Exceptions from the
            // handler arrive wrapped in TargetInvocationException.
            control.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == handler && m.GetParameters().Length == args.Length).Invoke(control, args);
            Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        private static T Open<T>() where T : Form
        {
            // LastOrDefault gives the most recently opened form of that type, or null when none is
            // open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        // Mono paints a control only inside the scans of its Region (libgdiplus gives none for an open figure).
        private static bool ClipsCentre(Control control)
        {
            // Refresh forces a paint before the Region is read. A control without a Region makes
            // the next line throw NullReferenceException, so this helper suits only shaped
            // controls.
            control.Refresh();
            // Integer division gives the centre: a 736-pixel-wide strip is tested at x = 368.
            return control.Region.GetRegionScans(new Matrix()).Any(r => r.Contains(control.Width / 2, control.Height / 2));
        }

        private static Images Photo(string name)
        {
            // A blank 40×30 bitmap is enough; the Name becomes the tab text in the notes.
            return new Images { Name = name, ImageBmp = new Bitmap(40, 30) };
        }

        [Fact]
        public void HeaderStripAddsSelectsAndVetoesTabsAndShowsStatus()
        {
            OBHeaderStrip strip = new OBHeaderStrip { Width = 736 };
            using (Show(strip))
            {
                // Tabs keep the order they are added in, which GetEditorTabKey(1) relies on below.
                strip.AddEditorTab("afo", "AFO");
                strip.AddEditorTab("kafo", "KAFO");
                List<string> changed = new List<string>();
                strip.TabChanged += (s, e) => changed.Add(e.NewTabKey);
                // This first selection raises TabChanged, the only entry the list will get.
                strip.SelectTab("afo");
                // The veto is attached after the first selection and stays attached for the rest
                // of the test.
                strip.TabChanging += (s, e) => e.Cancel = e.NewTabKey == "kafo";
                // The cancelled change leaves "afo" current and raises no TabChanged.
                strip.SelectTab("kafo");

                Assert.True(ClipsCentre(strip.GetTab("kafo")));
                Assert.Equal("afo", strip.CurrentTabKey);
                Assert.Equal(new[] { "afo" }, changed);
                Assert.False(strip.GetTab("kafo").Checked);
                Assert.Equal("kafo", strip.GetEditorTabKey(1));

                // A Warning status gives the tab an icon; setting Untouched takes it away.
                strip.SetTabStatus("kafo", OBHeaderStrip.TabStatus.Warning, "Check the heel");
                Assert.NotNull(strip.GetTab("kafo").StatusIcon);
                strip.SetTabStatus("kafo", OBHeaderStrip.TabStatus.Untouched);
                Assert.Null(strip.GetTab("kafo").StatusIcon);

                strip.Caption = "Smith | AFO";
                // The dirty indicator appends "*" to the caption's text.
                strip.ShowDirtyIndicator = true;
                Assert.Contains(All(strip), c => c.Text == "Smith | AFO*");

                strip.ClearEditorTabs();
                strip.AddEditorTab("kafo", "KAFO");
                strip.SelectTab("kafo");
                // After clearing, the veto from above still cancels "kafo". With "afo" gone, no
                // tab is current and the key is empty.
                Assert.Equal("", strip.CurrentTabKey);
            }
        }

        [Fact]
        public void RowSelectorSelectsItemsAlternativesAndMovesByKeyboard()
        {
            OBRowSelector row = new OBRowSelector { Width = 600, Height = 120 };
            OBRowSelectorItem plain = row.AddItem("plain", "Plain", new Bitmap(300, 30), null);
            OBRowSelectorItemGroup group = row.AddItemGroup("g1", "Hinge", new Bitmap(300, 30), null);
            OBRowSelectorItem second = group.AddItem("g2", "Free hinge", new Bitmap(40, 30), null);
            second.MiscText = "free";
            // A 900-pixel image in a 600-pixel row checks that an item wider than the row can
            // still be added.
            row.AddItem("wide", "Wider than the row", new Bitmap(900, 30), null);
            // AddTextItem returns the item control, which holds exactly one OBLabel.
            OBLabel none = All(row.AddTextItem("none", "None", "no joint")).OfType<OBLabel>().Single();
            List<OBRowSelectorItem> selected = new List<OBRowSelectorItem>();
            // ItemSelected collects the top-level items in selection order.
            row.ItemSelected += (s, e) => selected.Add(e.WhichItem);
            using (Show(row))
            {
                row.ShowItems();
                Assert.Contains(All(row).OfType<Button>(), b => b.Enabled && b.Text == "4");
                // The text item's label colour must differ from its parent's background.
                Assert.NotEqual(none.Parent.BackColor.ToArgb(), none.ForeColor.ToArgb());
                // A space key press on an item selects it.
                Input(plain, "OnKeyPress", new KeyPressEventArgs(' '));
                Assert.Same(plain, row.SelectedItem);

                OBPictureBox picture = All(plain).OfType<OBPictureBox>().Single();
                plain.AddStatusIcon(new StatusIcon("done", new Bitmap(8, 8), ContentAlignment.TopRight));
                bool repainted = false;
                // The handler is attached after the icon is added, so only the removal counts.
                picture.Invalidated += (s, e) => repainted = true;
                plain.RemoveStatusIcon("done");
                Assert.True(repainted);

                // Down on a group opens a FrmColumnSelector that lists the group's sub-items.
                Input(group, "OnKeyDown", new KeyEventArgs(Keys.Down));
                FrmColumnSelector column = Open<FrmColumnSelector>();
                OBRowSelectorItem alternative = All(column).OfType<OBRowSelectorItem>().Single();
                // The alternative is sized to the selector's client width minus 24.
                Assert.Equal(column.ClientSize.Width - 24, alternative.Width);
                Input(alternative, "OnKeyPress", new KeyPressEventArgs(' '));
                Assert.Same(second, group.SelectedSubItem);
                // Choosing a sub-item raises ItemSelected for the group, not for the sub-item.
                Assert.True(selected.SequenceEqual(new OBRowSelectorItem[] { plain, group }));

                plain.Focus();
                // Right moves focus from an item to the next one in the row.
                Input(plain, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.True(group.Focused);

                group.Greyed = true;
                group.Greyed = false;
                // Greying and then ungreying the group leaves its sub-item ungreyed.
                Assert.False(second.Greyed);
            }
        }

        [Fact]
        public void ContentsTooltipShowsItsEntries()
        {
            Button target = new Button();
            using (Show(target))
            {
                OBContentsTooltip tooltip = new OBContentsTooltip(target) { Header = "Hinges" };
                tooltip.AddContentItem("Free", "Moves freely", "");
                // The second item's text is RTF; its third argument is a further note.
                tooltip.AddContentItem("Locked", @"{\rtf1 Locked at 90}", "Needs a pin");
                tooltip.ShowTooltip();
                OBContentsTooltipForm form = Open<OBContentsTooltipForm>();
                ListView list = All(form).OfType<ListView>().Single();

                Assert.True(form.Visible);
                Assert.True(form.TopMost);
                // The list shows the entries in the order they were added.
                Assert.Equal(new[] { "Free", "Locked" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[0].Selected = true;
                Application.DoEvents();
                // Selecting an entry shows its description in a RichTextBox on the same form.
                Assert.Contains(All(form).OfType<RichTextBox>(), r => r.Text.Contains("Moves freely"));
                form.Close();
            }
        }

        // A designer's site: the control is in design mode.
        private class DesignSite : System.ComponentModel.ISite
        {
            public System.ComponentModel.IComponent Component => null;
            public System.ComponentModel.IContainer Container => null;
            /// <summary>
            /// This is the only member that does anything: a site reporting DesignMode makes the
            /// sited control's DesignMode true. Every service lookup returns null.
            /// </summary>
            public bool DesignMode => true;
            public string Name { get; set; }
            public object GetService(Type serviceType) => null;
        }

        private class PhotoNote : ObDsNote
        {
            /// <summary>
            /// imageList is not reachable from outside ObDsNote, so the subclass sets it and
            /// rebuilds the tabs with ShowDetails.
            /// </summary>
            public void Load(List<IImages> images)
            {
                imageList = images;
                ShowDetails();
            }
        }

        [Fact]
        public void NotesAddRenameDeleteAndClearPhotos()
        {
            OBNote note = new OBNote();
            PhotoNote dsNote = new PhotoNote();
            using (Show(note, dsNote))
            {
                int changed = 0;
                note.NoteChanged += (s, e) => changed++;
                // Each image gets a tab after the note's first tab.
                note.AddImage(new List<IImages> { Photo("heel"), Photo("toe") });
                TabControl noteTabs = All(note).OfType<TabControl>().Single();
                // Skip(1) leaves out the first tab, which is not a photo.
                Assert.Equal(new[] { "heel", "toe" }, noteTabs.TabPages.Cast<TabPage>().Skip(1).Select(t => t.Text));
                note.NoteText = "Pressure mark";
                Input(All(note).OfType<TextBox>().Single(), "OnKeyPress", new KeyPressEventArgs('!'));
                // After setting NoteText and one key press, NoteChanged has been raised exactly
                // once.
                Assert.Equal(1, changed);
                Assert.True(note.Modified);
                // Clear removes the photo tabs and resets Modified.
                note.Clear();
                Assert.Single(noteTabs.TabPages);
                Assert.False(note.Modified);

                List<NoteModifiedEventArgs> modified = new List<NoteModifiedEventArgs>();
                dsNote.NoteModified += (s, e) => modified.Add(e);
                // The handler takes the name by ref and appends " left"; Rename uses the result,
                // so "a" becomes "a left".
                dsNote.SetTabPageText += (object s, ref string name) => name = name + " left";
                dsNote.Clear();
                List<IImages> photos = new List<IImages> { Photo("a"), Photo("b"), Photo("c"), Photo("d") };
                dsNote.Load(photos);
                TabControl tabs = All(dsNote).OfType<TabControl>().Single();
                // Four photos plus the first tab make five pages.
                Assert.Equal(5, tabs.TabPages.Count);

                // Page 1 is the first photo, "a"; page 2 below is the second, "b".
                tabs.SelectedIndex = 1;
                ContextMenuStrip menu = tabs.ContextMenuStrip;
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith("Rename")).PerformClick();
                Assert.Equal("a left", tabs.TabPages[1].Text);
                // The change is written back into the caller's image object.
                Assert.Equal(ImageStatus.Modified, photos[0].Status);
                tabs.SelectedIndex = 2;
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith("Delete")).PerformClick();
                Assert.Equal(ImageStatus.Deleted, photos[1].Status);
                Assert.True(dsNote.ImageListModified);
                // One NoteModified for the rename and one for the delete. The second carries the
                // very list that was passed in.
                Assert.Equal(2, modified.Count);
                Assert.Same(photos, modified[1].Images);

                dsNote.Clear();
                Assert.Single(tabs.TabPages);
                // Clear empties the caller's own list as well as the tabs.
                Assert.Empty(photos);
            }

            using (ShowImageForm viewer = new ShowImageForm { MyImage = new Bitmap(280, 184) })
            {
                viewer.Show();
                Application.DoEvents();
                PictureBox box = All(viewer).OfType<PictureBox>().Single();
                // The image's aspect is kept to one decimal: 280 / 184 ≈ 1.52.
                Assert.Equal(280.0 / 184, (double)box.Width / box.Height, 1);
                // The picture fits inside the viewer's client area in both directions.
                Assert.True(box.Width <= viewer.ClientSize.Width && box.Height <= viewer.ClientSize.Height);
            }
        }

        [Fact]
        public void ReductionControlConvertsPercentToMillimetresAndFollowsTheSlider()
        {
            OBReductionCtl reduction = new OBReductionCtl();
            OBReductionSlider slider = new OBReductionSlider();
            using (Show(reduction, slider))
            {
                List<double> values = new List<double>();
                // ValueChanged passes the new value as a double; every raise is collected.
                reduction.ValueChanged += (s, v) => values.Add(v);
                reduction.MyValue = 6;
                reduction.ReductionType = ReduType.Millimeter;
                // Changing the reduction type turns the value 6 into 50, and the display text
                // follows.
                Assert.Equal(50, reduction.MyValue);
                Assert.Equal("50", reduction.MyDisplayValue);
                // The event is raised for the set value and again for the converted one.
                Assert.Equal(new double[] { 6, 50 }, values);

                slider.ReductionCtl = reduction;
                // The handler copies the slider position into the control passed along with it.
                slider.SliderMoves += (s, position, ctl) => ((OBReductionCtl)ctl).MyValue = position;
                slider.SetSliderMinMax(0, 200);
                // Setting the limits moves the value to the new minimum: 0 here, 10 on the next
                // call.
                Assert.Equal(0, reduction.MyValue);
                slider.SetSliderMinMax(10, 20);
                Assert.Equal(10, reduction.MyValue);
            }
        }

        [Fact]
        public void OptionalDatePickerResetsToItsDefaultWhenUnticked()
        {
            OBDateTimePicker picker = new OBDateTimePicker();
            using (Show(picker))
            {
                int raised = 0;
                picker.DateTimePickerValueChanged += (s, e) => raised++;
                picker.CheckMark = true;
                picker.DateTimePickerValue = new DateTime(2020, 5, 1);
                // Setting a value while the box is ticked raises no DateTimePickerValueChanged.
                Assert.Equal(0, raised);
                picker.DateTimePickerDefaultValue = new DateTime(2019, 1, 1);
                picker.CheckMark = false;
                // Unticking replaces the value with the default and raises the event once.
                Assert.Equal(new DateTime(2019, 1, 1), picker.DateTimePickerValue);
                Assert.Equal(1, raised);
            }
        }

        [Fact]
        public void InterrogatorDialogBuildsFieldsAndConfirms()
        {
            InterrogatorHandleDialog dialog = new InterrogatorHandleDialog { Width = 300, ExpandedHeight = 300 };
            using (Show(dialog))
            {
                Interrogator questions = dialog.Interrogator;
                // The last argument is the text box's starting value.
                questions.AddInterrogatorControl(controlType.ctTextBox, "name", "Name", "", "Smith");
                questions.AddInterrogatorControl(controlType.ctFrame, "frame", "Options", "");
                // The fourth argument names the parent, so the check box is created inside the
                // frame.
                questions.AddInterrogatorControl(controlType.ctCheckBox, "strap", "Strap", "frame", true);
                InterrogatorControl sides = questions.AddInterrogatorControl(controlType.ctList, "side", "Side", "");
                sides.AddListValue("Left");
                sides.AddListValue("Right");
                // LayoutControls arranges the fields before their target controls are inspected.
                questions.LayoutControls();

                Assert.IsType<TextBox>(questions.GetInterrogatorControl("name").TargetControl);
                Assert.IsType<GroupBox>(questions.GetInterrogatorControl("frame").TargetControl);
                Assert.Equal("Smith", questions.GetControlValue("name"));
                Assert.Equal(true, questions.GetControlValue("strap"));
                questions.SetControlValue("name", "Jones");
                Assert.Equal("Jones", questions.GetControlValue("name"));
                ((ListBox)sides.TargetControl).SelectedIndex = 1;
                // Selecting index 1 of the list gives its second value.
                Assert.Equal(new object[] { "Right" }, sides.GetCheckedListItems());
                questions.AddInterrogatorControl(controlType.ctFrame, "inner", "Inner", "frame");
                questions.AddInterrogatorControl(controlType.ctCheckBox, "pad", "Pad", "inner", false);
                // Removing a frame also removes the frames and fields nested inside it, down to
                // the check box under "inner".
                questions.RemoveInterrogatorControl("frame");
                Assert.False(questions.ContainsInterrogatorControl("pad"));

                int confirmed = 0, cancelled = 0;
                dialog.Confirmed += (s, e) => confirmed++;
                dialog.Cancelled += (s, e) => cancelled++;
                // ExpandView and CollapseView switch IsExpanded.
                dialog.ExpandView();
                Assert.True(dialog.IsExpanded);
                // The accept button sets OK and raises Confirmed; the cancel button sets Cancel
                // and raises Cancelled, once each.
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                dialog.CancelButton.PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Equal(1, confirmed);
                Assert.Equal(1, cancelled);
                dialog.CollapseView();
                Assert.False(dialog.IsExpanded);
            }
        }

        [Fact]
        public void ControlModalDialogMasksItsTargetUntilClosed()
        {
            Panel target = new Panel { Size = new Size(400, 300) };
            TextBox box = new TextBox();
            target.Controls.Add(box);
            using (Form owner = Show(target))
            {
                // The dialog masks the given container rather than the whole form.
                FrmControlModalDialog dialog = new FrmControlModalDialog("Save", "Save the job?") { TargetContainer = target };
                dialog.AddButton("Yes", "yes", false, true);
                dialog.AddButton("No", "no", true, false);
                string pressed = null;
                // The handler closes the dialog, and closing gives the target back.
                dialog.ButtonPressed += (s, e) => { pressed = e.ButtonKey; dialog.Close(); };
                dialog.Show(owner);
                Application.DoEvents();
                // While the dialog is shown, the controls inside the target are disabled.
                Assert.False(box.Enabled);
                // The dialog is shaped, and its Region covers its centre.
                Assert.True(ClipsCentre(dialog));

                All(dialog).OfType<Button>().Single(b => b.Text == "No").PerformClick();
                Application.DoEvents();
                Assert.Equal("no", pressed);
                // Once the dialog has closed, the box is enabled again.
                Assert.True(box.Enabled);
            }
        }

        [Fact]
        public void SplashScreenShowsStatusAndCloses()
        {
            SplashScreenManager.ShowSplashScreen();
            SplashScreenManager.SetSplashStatus("Loading editors");
            // The splash form is held in a private static field, read here by reflection.
            FrmSimpleSplash splash = (FrmSimpleSplash)typeof(SplashScreenManager).GetField("frmSplash", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The status arrives asynchronously, so the test polls up to 50 × 20 ms, about one
            // second, before asserting.
            for (int i = 0; i < 50 && !All(splash).Any(c => c.Text == "Loading editors"); i++)
                Thread.Sleep(20);
            Assert.Contains(All(splash), c => c.Text == "Loading editors");

            SplashScreenManager.CloseSplashScreen();
            // Closing is polled the same way; the form must end up hidden.
            for (int i = 0; i < 50 && splash.Visible; i++)
                Thread.Sleep(20);
            Assert.False(splash.Visible);
        }

        [Fact]
        public void MeasurementBoxesStoreMillimetresAndCheckRanges()
        {
            // The range is 5 to 40 mm, the box is required, and the trapezium shape gives it a
            // Region.
            NumTextBoxShaped length = new NumTextBoxShaped { DisplayName = "Length", MinValue = 5, MaxValue = 40, IsRequired = true, Shape = OBControlShape.Trapezium };
            FootMeasure foot = new FootMeasure();
            NumericTextBox count = new NumericTextBox();
            using (Form form = Show(length, foot, count))
            {
                Assert.True(ClipsCentre(length));
                // An empty required box is invalid.
                Assert.False(length.ValueValid);
                // Text is in millimetres: 25.4 mm shows as 1 inch and as 2.54 cm.
                length.Text = "25.4";
                length.DisplayUnit = MeasurementUnit.Inches;
                Assert.Equal("1", length.ToolTipControl.Text);
                length.DisplayUnit = MeasurementUnit.CentiMeter;
                Assert.Equal("2.54", length.ToolTipControl.Text);
                // The base value stays 25.4 whichever unit is shown.
                Assert.Equal(25.4, length.ValueInBaseUnit, 6);
                Assert.True(length.ValueValid);

                Input(length.ToolTipControl, "OnKeyDown", new KeyEventArgs(Keys.D5));
                length.ToolTipControl.Text = "5";
                // "5" typed in centimetres becomes 50 mm, above the 40 mm maximum, so the box is
                // invalid.
                Assert.Equal("50", length.Text);
                Assert.False(length.ValueValid);

                ValidRangeToolTip tips = new ValidRangeToolTip { MyUnit = MeasurementUnit.cm };
                tips.SetToolTips(form.Controls);
                // The tooltip converts the range to centimetres: 5 mm → 0.5 cm, 40 mm → 4 cm.
                Assert.Equal("Length: 0.5cm - 4cm", tips.GetToolTip(length.ToolTipControl));

                foot.FootSize.Text = "25";
                foot.HeelHeight.Text = "70";
                Assert.True(foot.FootSizeValid);
                // A heel height of 70 is out of range; a foot size of 25 is accepted.
                Assert.False(foot.HeelHeightValid);

                TextBox inner = All(count).OfType<TextBox>().Single();
                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
                Input(inner, "OnKeyPress", letter);
                Input(inner, "OnKeyPress", digit);
                // A letter is marked Handled, so it is rejected; a digit passes through.
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
                inner.Text = "7.5";
                // "7.5" gives 7, so the fraction is dropped rather than rounded up.
                Assert.Equal(7, count.TextAsInt);
                inner.Text = ".";
                // A lone "." reads as 0.
                Assert.Equal(0, count.TextAsDouble);
            }
        }

        [Fact]
        public void TabControlVetoesChangesAndSkipsDisabledTabs()
        {
            OBTabControl tabs = new OBTabControl { Size = new Size(300, 200) };
            tabs.TabPages.Add("a", "A");
            tabs.TabPages.Add("b", "B");
            tabs.TabPages.Add("c", "C");
            tabs.TabPages[1].Enabled = false;
            using (Show(tabs))
            {
                bool veto = true;
                tabs.SelectedIndexChanging += (s, e) => e.Cancel = veto;
                Message msg = new Message();
                // Ctrl+Tab is sent through ProcessCmdKey; the veto keeps page 0.
                Input(tabs, "ProcessCmdKey", msg, Keys.Control | Keys.Tab);
                Assert.Equal(0, tabs.SelectedIndex);
                veto = false;
                Input(tabs, "ProcessCmdKey", msg, Keys.Control | Keys.Tab);
                // With the veto off, the disabled page 1 is skipped and page 2 is selected.
                Assert.Equal(2, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void ExifPropertyIsSetOnAJpegAndReadBack()
        {
            MemoryStream jpeg = new MemoryStream();
            new Bitmap(8, 8).Save(jpeg, ImageFormat.Jpeg);
            Image photo = Image.FromStream(jpeg);
            // A freshly read JPEG has no such tag, so setting it returns false.
            Assert.False(ExifUtilities.SetExifProperty(photo, new ExifProperty((int)ExifCodes.ImageDescription, 2, new byte[] { 65, 0 }, 2)));

            // The tag a camera would have written: the platform's JPEG reader keeps no EXIF, so it is put on the image here.
            PropertyItem item = (PropertyItem)Activator.CreateInstance(typeof(PropertyItem), true);
            item.Id = (int)ExifCodes.ImageDescription;
            item.Type = 2;
            item.Value = new byte[] { 65, 0 };
            item.Len = 2;
            photo.SetPropertyItem(item);

            // EXIF type 2 is ASCII, stored with a terminating zero; the length counts that zero.
            byte[] text = System.Text.Encoding.ASCII.GetBytes("Left foot\0");
            // With the tag present, setting it succeeds.
            Assert.True(ExifUtilities.SetExifProperty(photo, new ExifProperty((int)ExifCodes.ImageDescription, 2, text, text.Length)));
            // Reading back drops the terminating zero.
            Assert.Equal("Left foot", ExifUtilities.GetExifProperty(photo, ExifCodes.ImageDescription).ToAsciiString());
            // The ExifProperties reader returns the same value.
            Assert.Equal("Left foot", new ExifProperties(photo).GetProperty(ExifCodes.ImageDescription).ToAsciiString());
        }

        [Fact]
        public void SmallDisplayControlsAreCreatedAndPainted()
        {
            OBLabel label = new OBLabel { Text = "Label" };
            OBPanel panel = new OBPanel { Text = "Panel" };
            OBLine line = new OBLine { Point2 = new Point(100, 100) };
            Panel khaki = new Panel { BackColor = Color.Khaki };
            khaki.Controls.Add(label);
            Control[] controls =
            {
                khaki, panel, line, new OBHeadedPanel(),
                new OBFlipPanel(), new OBComboBox(), new OBPictureBox { Image = new Bitmap(20, 20) }, new OBCircularButton(),
                new InfoButton(), new MobisGraphic(), new OBRowSelectorTextItem(), new OBRowSelectorSeparator(), new InterrogatorHandle(),
            };
            using (Show(controls))
            {
                foreach (Control c in controls)
                    c.DrawToBitmap(new Bitmap(Math.Max(1, c.Width), Math.Max(1, c.Height)), new Rectangle(Point.Empty, c.Size));
                Bitmap text = new Bitmap(label.Width, label.Height);
                label.DrawToBitmap(text, new Rectangle(Point.Empty, label.Size));
                // The label's bottom-right pixel shows the parent's khaki, so the label leaves
                // that area in its parent's colour.
                Assert.Equal(Color.Khaki.ToArgb(), text.GetPixel(label.Width - 1, label.Height - 1).ToArgb());
                Assert.True(ClipsCentre(panel));
                Assert.True(ClipsCentre(line));
            }

            // In the designer the line takes its points' bounds, so the placeholder shows.
            OBLine designed = new OBLine { Site = new DesignSite() };
            // In design mode, the bounds span the points with one pixel above and below: y from -1
            // to 21 for points at y 0 and 20, giving height 22 and width 50.
            designed.Point2 = new Point(50, 20);
            Assert.Equal(new Rectangle(0, -1, 50, 22), designed.Bounds);
        }
    }
}
