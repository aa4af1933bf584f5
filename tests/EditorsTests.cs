/*
 * Each spec editor is driven along the path a host takes. The launcher picks the editor from the
 * data blob's first unclaimed owner, and Open puts it on a shown form and copies job values into
 * its boxes. The tests then read boxes, type into them, validate, and save back into the same
 * blob. The helpers walk the whole control tree, so boxes are found by FieldName and other
 * controls by Name however deeply the editor nests them. Each test disposes the window through
 * FindForm, so the next editor starts on a fresh form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Host;
using MELTAZA.ELNOREN.Editors;
using MELTAZA.ELNOREN.Forms;
using MELTAZA.ELNOREN.Forms.Controls;
using MELTAZA.ELNOREN.Printing;
using ReportEngine;
using Xunit;

// Windows shown by several test classes at once take each other's focus: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELTAZA.ELNOREN.Tests
{
    // The spec editors driven as the host example (examples/host) drives them: the plug-in
    // launcher gives the editor for the data blob's owner, the editor is shown in a window, then loaded,
    // validated and saved through IEditor. Run under xvfb-run.
    public class EditorsTests
    {
        // Each editor's owner name and one length box it shows.
        private static readonly string[][] Editors =
        {
            new[] { "SpecContainerAfo", "LLOrthFootHeelToToe" },
            new[] { "SpecContainerAfoDS", "LLOrthFootHeelToToe" },
            new[] { "SpecContainerFo", "LLOrthFootHeelToToe" },
            new[] { "SpecContainerHiKaFo", "LLOrthTuberToFloor" },
            new[] { "SpecContainerKafo", "LLOrthFootHeelToToe" },
            new[] { "SpecContainerKo", "CoPDeviceKneeToProximalEnd" },
        };

        // The host's order: settings, window, data blob, display unit, shown (translated), job values.
        private static SpecContainer Open(DataBlob blob, MeasurementUnit unit = MeasurementUnit.MilliMeter, string language = "en", string executionPath = null)
        {
            // The blob's owners decide which SpecContainer subclass comes back. For an unknown
            // owner the launcher returns null, so the cast gives null and the next line throws
            // NullReferenceException.
            SpecContainer editor = (SpecContainer)new B1_LLOrthoSpecLauncher().LaunchEditor(blob);
            editor.Language = language;
            // By default the folder of the assembly that defines IEditor is used. The translation
            // test passes a temporary folder holding its own text database instead.
            editor.ExecutionPath = executionPath ?? Path.GetDirectoryName(typeof(IEditor).Assembly.Location);
            Form window = new Form();
            window.Controls.Add(editor);
            // Attaching the blob and setting the unit fill no boxes yet. JobDataToControlValues is
            // the step that copies stored values in, and the compatibility test calls it again
            // after switching field names.
            editor.SetDataBlob(blob);
            editor.DisplayUnit = unit;
            window.Show();
            editor.JobDataToControlValues();
            return editor;
        }

        /// <summary>
        /// Depth-first pre-order: each control is yielded before its children, and recursion goes
        /// as deep as the nesting. The enumeration is lazy, so it reads the tree as it stands when
        /// iterated.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        private static NumTextBoxShaped Box(Control editor, string fieldName)
        {
            // First throws InvalidOperationException when no box has that FieldName. If several
            // match, the first in pre-order wins.
            return All(editor).OfType<NumTextBoxShaped>().First(b => b.FieldName == fieldName);
        }

        private static T Named<T>(Control editor, string name) where T : Control
        {
            // Find searches all descendants. Indexing [0] throws when the name is absent, and the
            // cast throws InvalidCastException when the control has another type.
            return (T)editor.Controls.Find(name, true)[0];
        }

        // What the box shows, in the display unit.
        private static string Shown(Control editor, string fieldName)
        {
            // The inner control holds the text in the display unit. The box's own Text stays in
            // millimetres: FormsTests sees Text "50" while the inner text is "5" in centimetres.
            return Box(editor, fieldName).ToolTipControl.Text;
        }

        // A key goes down, then the box's text changes: the box takes the text as typed in its display unit.
        private static void Type(Control editor, string fieldName, string text)
        {
            Control input = Box(editor, fieldName).ToolTipControl;
            // OnKeyDown is protected on Control, so it is reached by reflection. Keys.D1 does not
            // have to match the text; the Text assignment that follows decides the value.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(input, new object[] { new KeyEventArgs(Keys.D1) });
            input.Text = text;
        }

        [Fact]
        public void LauncherGivesTheEditorOfTheFirstUnclaimedOwnerAndClaimsTheOwnersItPasses()
        {
            // One launcher instance serves every call. The owner names are upper-cased, yet the
            // editor type names must equal the mixed-case names, so matching ignores case.
            IEditorLauncher launcher = new B1_LLOrthoSpecLauncher();
            foreach (string[] e in Editors)
                using (Control editor = (Control)launcher.LaunchEditor(new DataBlob(e[0].ToUpperInvariant())))
                    Assert.Equal(e[0], editor.GetType().Name);

            // Three owners, one of which the launcher does not know: each call hands out the next
            // editor it can serve.
            DataBlob blob = new DataBlob("SpecContainerKo", "OtherPlugIn", "SpecContainerFo");
            // The first call claims the KO owner.
            Assert.IsType<SpecContainerKo>(launcher.LaunchEditor(blob));
            // The second call skips the unknown owner and claims the FO owner.
            Assert.IsType<SpecContainerFo>(launcher.LaunchEditor(blob));
            // The passed-over owner is marked: its state value is set to that owner's GUID, taken
            // from the owners list at index 1.
            Assert.Equal(((Data.DataBlobOwner)blob.GetOwnersList()[1]).GUID, blob.GetStateValue("OtherPlugIn"));
            // With every owner claimed or passed, the launcher returns null.
            Assert.Null(launcher.LaunchEditor(blob));
            Assert.Null(launcher.LaunchEditor(new DataBlob("SpecContainerUnknown")));
        }

        [Fact]
        public void EachEditorShowsTheStoredValuesAndSideAndSavesThemBack()
        {
            foreach (string[] e in Editors)
            {
                // 250 mm is stored under the editor's length field, with a right side.
                DataBlob blob = new DataBlob(e[0]) { JobValues = { [e[1]] = 250.0, ["AmputationSide"] = "Right" } };
                SpecContainer editor = Open(blob);
                using (editor.FindForm())
                {
                    // The HiKaFo editor has no side handling. Its right button stays unchecked,
                    // its flip panel shows LeftPrimary, and saving writes no AmputationSide.
                    bool sided = e[0] != "SpecContainerHiKaFo";
                    // In the default millimetres, 250.0 shows as "250", without decimals.
                    Assert.Equal("250", Shown(editor, e[1]));
                    Assert.Equal(sided, Named<RadioButton>(editor, "optSideRight").Checked);
                    Assert.Equal(sided ? FlipStatus.RightPrimary : FlipStatus.LeftPrimary, editor.MeasurementsControl.obFlipPanel.Flip);

                    // The job values are emptied first, so the asserts below see only what the
                    // save writes.
                    blob.JobValues.Clear();
                    // The save returns true when it succeeds.
                    Assert.True(editor.ControlValuesToJobData());
                    Assert.Equal(250.0, blob.JobValues[e[1]]);
                    Assert.Equal(sided, blob.JobValues.ContainsKey("AmputationSide"));
                }
            }
        }

        [Fact]
        public void SaveStoresTypedValuesInMillimetresRemovesEmptiedOnesAndStoresSideAndArchStyle()
        {
            // An AFO-DS blob with a length, a circumference and an arch style of "high".
            DataBlob blob = new DataBlob("SpecContainerAfoDS") { JobValues = { ["LLOrthFootHeelToToe"] = 250.0, ["LLOrthBelowKneeCircAtCalf"] = 345.0, ["LLOrthArchStyle"] = "high" } };
            SpecContainer editor = Open(blob);
            using (editor.FindForm())
            {
                ComboBox archStyle = Named<ComboBox>(editor, "comboBox1");
                Assert.Equal("high", archStyle.Text);
                // The unit changes before typing, so "26.5" is read as centimetres: 26.5 × 10 =
                // 265 mm, checked to six decimals.
                editor.DisplayUnit = MeasurementUnit.CentiMeter;
                Type(editor, "LLOrthFootHeelToToe", "26.5");
                // Emptying a box removes its key on save rather than storing zero or an empty
                // value.
                Type(editor, "LLOrthBelowKneeCircAtCalf", "");
                Named<RadioButton>(editor, "optSideLeft").PerformClick();
                // Index 1 of the arch-style list is saved as "medium".
                archStyle.SelectedIndex = 1;

                editor.ControlValuesToJobData();
                Assert.Equal(265.0, (double)blob.JobValues["LLOrthFootHeelToToe"], 6);
                Assert.False(blob.JobValues.ContainsKey("LLOrthBelowKneeCircAtCalf"));
                Assert.Equal("Left", blob.JobValues["AmputationSide"]);
                Assert.Equal("medium", blob.JobValues["LLOrthArchStyle"]);
            }
        }

        [Fact]
        public void ValidationReportsRequiredEmptyOutOfRangeMissingValuesAndAMissingSide()
        {
            // AFO-DS: heel-to-toe required and left empty, heel height above its 40 mm, no side.
            DataBlob blob = new DataBlob("SpecContainerAfoDS") { JobValues = { ["LLOrthLevelHeelToFloor"] = 50.0 } };
            // The AFO-DS editor is opened with one out-of-range value and nothing else.
            SpecContainer editor = Open(blob);
            using (editor.FindForm())
            {
                InvalidElements invalid = new InvalidElements();
                // One Error anywhere makes the overall status Error.
                Assert.Equal(ValidStatus.Error, editor.ControlValuesValid(invalid));
                // The message for a required empty box names the field by its FieldName.
                Assert.Contains(invalid, i => i.Control == Box(editor, "LLOrthFootHeelToToe") && i.Status == ValidStatus.Error && i.Message == "Please enter a valid value for LLOrthFootHeelToToe.");
                Assert.Contains(invalid, i => i.Control == Box(editor, "LLOrthLevelHeelToFloor") && i.Status == ValidStatus.Error);
                // A missing side is reported on the right-hand side button.
                Assert.Contains(invalid, i => i.Control.Name == "optSideRight" && i.Status == ValidStatus.Error && i.Message == "Please select a device side.");
                // An optional empty box is reported as Missing.
                Assert.Contains(invalid, i => i.Control == Box(editor, "LLOrthMLAtAnkle") && i.Status == ValidStatus.Missing);
            }

            // AFO: every box optional; the empty ones are missing.
            editor = Open(new DataBlob("SpecContainerAfo") { JobValues = { ["LLOrthFootHeelToToe"] = 250.0 } });
            using (editor.FindForm())
            {
                InvalidElements invalid = new InvalidElements();
                // With only optional boxes empty, the overall status is Missing.
                Assert.Equal(ValidStatus.Missing, editor.ControlValuesValid(invalid));
                // 18 optional AFO boxes are empty and are each reported Missing.
                Assert.Equal(18, invalid.Count(i => i.Status == ValidStatus.Missing));
                // An earlier Invalid status stays when the boxes are only missing, an earlier Missing when none is checked.
                MethodInfo validate = typeof(SpecForm).GetMethod("ValidateControls", BindingFlags.Instance | BindingFlags.NonPublic);
                // ValidateControls is non-public on SpecForm, so it is invoked by reflection on
                // the editor's measurements control. The third argument is the status carried in.
                Assert.Equal(ValidStatus.Invalid, validate.Invoke(editor.MeasurementsControl, new object[] { editor.MeasurementsControl.obFlipPanel.Controls, invalid, ValidStatus.Invalid }));
                // A control with no children gives an empty collection to check.
                Assert.Equal(ValidStatus.Missing, validate.Invoke(editor.MeasurementsControl, new object[] { new Control().Controls, invalid, ValidStatus.Missing }));
            }

            // KO: only its required empty box is reported, as an error, without changing the status.
            editor = Open(new DataBlob("SpecContainerKo"));
            using (editor.FindForm())
            {
                InvalidElements invalid = new InvalidElements();
                // For KO, the required empty box is listed but the returned status stays
                // ValidData.
                Assert.Equal(ValidStatus.ValidData, editor.ControlValuesValid(invalid));
                // Single also proves that exactly one entry has the Error status.
                Assert.Equal(Box(editor, "CoPDevicePaddingWidthAtTop"), invalid.Single(i => i.Status == ValidStatus.Error).Control);
            }
        }

        [Fact]
        public void DisplayUnitChangesWhatLengthBoxesShowNotWhatIsStoredAlsoFromTheAfoDSViewMenu()
        {
            // A stored length of 254 mm and an angle of 12.
            DataBlob blob = new DataBlob("SpecContainerAfo") { JobValues = { ["LLOrthFootHeelToToe"] = 254.0, ["CoPAngleAtAnkle"] = 12.0 } };
            SpecContainer editor = Open(blob);
            using (editor.FindForm())
            {
                editor.DisplayUnit = MeasurementUnit.CentiMeter;
                // 254 mm / 10 = 25.4 cm.
                Assert.Equal("25.4", Shown(editor, "LLOrthFootHeelToToe"));
                editor.DisplayUnit = MeasurementUnit.Inches;
                // 254 mm / 25.4 = 10 inches.
                Assert.Equal("10", Shown(editor, "LLOrthFootHeelToToe"));
                // The angle box is not a length, so a unit change leaves it at 12.
                Assert.Equal("12", Shown(editor, "CoPAngleAtAnkle"));
                editor.ControlValuesToJobData();
                // Saving after only unit changes leaves the stored value at exactly 254.0 mm.
                Assert.Equal(254.0, blob.JobValues["LLOrthFootHeelToToe"]);
            }

            editor = Open(new DataBlob("SpecContainerAfoDS") { JobValues = { ["LLOrthFootHeelToToe"] = 254.0 } });
            using (editor.FindForm())
            {
                // The unit entries sit under the first top-level menu item, in its first
                // sub-item's drop-down.
                ToolStripItemCollection units = ((ToolStripMenuItem)((ToolStripMenuItem)editor.EditorMenu.Items[0]).DropDownItems[0]).DropDownItems;
                // Single throws unless exactly one entry has this GlobalMenuName.
                units.OfType<OBMenuStripItem>().Single(i => i.GlobalMenuName == "ViewUnitInches").PerformClick();
                Assert.Equal("10", Shown(editor, "LLOrthFootHeelToToe"));
                // Besides the boxes, the menu choice rewrites the units label.
                Assert.Equal("All measurements are in inches (unless otherwise specified)", Named<Label>(editor, "lblAllMeasurements").Text);
                units.OfType<OBMenuStripItem>().Single(i => i.GlobalMenuName == "ViewUnitMillimetres").PerformClick();
                // Switching back to millimetres shows 254 mm again as "254".
                Assert.Equal("254", Shown(editor, "LLOrthFootHeelToToe"));
            }
        }

        [Fact]
        public void SideButtonsFlipThePanel()
        {
            // No side is stored, so the buttons start from the editor's default state.
            SpecContainer editor = Open(new DataBlob("SpecContainerFo"));
            using (editor.FindForm())
            {
                Named<RadioButton>(editor, "optSideRight").PerformClick();
                Assert.Equal(FlipStatus.RightPrimary, editor.MeasurementsControl.obFlipPanel.Flip);
                Named<RadioButton>(editor, "optSideLeft").PerformClick();
                Assert.Equal(FlipStatus.LeftPrimary, editor.MeasurementsControl.obFlipPanel.Flip);
                // Clicking left unchecks right, so the two buttons act as one group.
                Assert.False(Named<RadioButton>(editor, "optSideRight").Checked);
            }
        }

        [Fact]
        public void TranslateUIShowsTheLanguagesTextsAndTheDefaultForATextNotThere()
        {
            // A fresh random temporary folder serves as the execution path, so the editor reads
            // only the text database written below.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The right button has a German text. The left button has only an English one, which
            // the German editor must not use.
            File.WriteAllText(Path.Combine(folder, "LLOrthoSpecification.dat"),
                "<TextDatabase><Text id=\"10001\" language=\"de\">rechts</Text><Text id=\"10000\" language=\"en\">links</Text></TextDatabase>");
            SpecContainer editor = Open(new DataBlob("SpecContainerFo"), language: "de", executionPath: folder);
            using (editor.FindForm())
            {
                Assert.Equal("rechts", Named<RadioButton>(editor, "optSideRight").Text);
                // With no German text for the left button, the control keeps its default "left"
                // rather than the English database entry.
                Assert.Equal("left", Named<RadioButton>(editor, "optSideLeft").Text);
            }
            // The folder is deleted after the window is disposed.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WithPropertyNameCompatibilityTheOldFieldNamesAreReadAndWritten()
        {
            // The value is stored under the old field name, 800 mm.
            DataBlob blob = new DataBlob("SpecContainerKafo") { JobValues = { ["DistTuberToBottomOfFoot1"] = 800.0 } };
            SpecContainer editor = Open(blob);
            using (editor.FindForm())
            {
                // The flag is set after Open has loaded values, so the next line reloads them with
                // the old names.
                editor.MeasurementsControl.PropertyNameCompatibilty = true;
                editor.JobDataToControlValues();
                Assert.Equal("800", Shown(editor, "SoundTuberToFloor"));
                Type(editor, "SoundTuberToFloor", "810");
                editor.ControlValuesToJobData();
                // With the flag on, the save writes under the old name, not under the box's
                // FieldName.
                Assert.Equal(810.0, blob.JobValues["DistTuberToBottomOfFoot1"]);
                Assert.False(blob.JobValues.ContainsKey("SoundTuberToFloor"));
            }
        }

        [Fact]
        public void HostPrintsTheAfoSheetInTheUnitTheEditorShows()
        {
            // As the host's -print: after saving, the editor prepares its printable report (AFO-DS: the
            // print unit), then the AFO print job, created by name, prepares the sheet.
            DataBlob blob = new DataBlob("SpecContainerAfoDS") { JobValues = { ["LLOrthFootHeelToToe"] = 254.0, ["AmputationSide"] = "Left" } };
            // The editor displays inches throughout.
            SpecContainer editor = Open(blob, MeasurementUnit.Inches);
            using (editor.FindForm())
            {
                // Saving comes first, so the report preparation and the print job read the saved
                // job values.
                editor.ControlValuesToJobData();
                editor.PreparePrintableReport(new PrintableReportDetails());
            }
            // The print job reads this print value from the blob.
            blob.SetPrintValue("IncludeJobReport-PatientMeasurements", true);
            // The print type is found by full name in the Printing assembly. If it is absent,
            // GetType returns null and CreateInstance throws.
            PrintJob job = (PrintJob)Activator.CreateInstance(typeof(PrintJob).Assembly.GetType("MELTAZA.ELNOREN.Printing.PrintAFO"));
            job.DataBlob = blob;
            job.Language = "en";
            // Single asserts that exactly one report is prepared.
            Assert.Equal("AFOSpecReport", ((ReportDetails)job.PrepareReports().Cast<object>().Single()).ReportName);
            Dictionary<string, ReportControl> labels = job.PrintReport.ReportControls("AFOSpecReport");
            // 254 mm printed in inches is 254 / 25.4 = 10.
            Assert.Equal("10", labels["LLOrthFootHeelToToe"].Text);
            Assert.Equal("All measurements in inches (unless otherwise specified)", labels["lblMeasurementUnits"].Text);
            // No arch style was stored at the start, yet after save and print preparation the
            // sheet shows "medium".
            Assert.Equal("medium", labels["LLOrthArchStyle"].Text);
        }
    }
}
