// A short host for the spec editor plug-ins: it does the host application's part and no more.
//   mono Host.exe OWNER [NAME=VALUE ...] [-side Right|Left] [-unit mm|cm|inch] [-language en] [-close]
//                [-print [-image FILE]]
// OWNER is the data blob's owner (e.g. SpecContainerAfo), NAME=VALUE its job values (numbers in mm).
// When the window is closed (-close: as soon as it is shown), the editor's values are validated, the
// invalid elements printed, the values saved to the job data and the job values printed, NAME=VALUE.
// -print then runs the AFO print job (measurement sheet and device view, with the image FILE) and
// prints each report's labels, NAME: TEXT, and image boxes, NAME: image WxH (pixels) in WxH (inches).
using System;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using MELTAZA.ELNOREN;
using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Editors;
using MELTAZA.ELNOREN.Printing;
using ReportEngine;

namespace Host
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            DataBlob blob = new DataBlob(args[0]);
            MeasurementUnit unit = MeasurementUnit.MilliMeter;
            string language = "en";
            bool close = false;
            bool print = false;
            for (int i = 1; i < args.Length; i++)
            {
                string[] nameValue = args[i].Split(new char[] { '=' }, 2);
                double number;
                if (args[i] == "-side")
                    blob.SetJobValue(AmputationSide.JobValueName, args[++i], Category.Measurement, "Host");
                else if (args[i] == "-unit")
                    unit = (MeasurementUnit)Enum.Parse(typeof(MeasurementUnit), args[++i], true);
                else if (args[i] == "-language")
                    language = args[++i];
                else if (args[i] == "-close")
                    close = true;
                else if (args[i] == "-print")
                    print = true;
                else if (args[i] == "-image")
                    blob.SetPrintValue("ImageData", Image.FromFile(args[++i]));
                else if (double.TryParse(nameValue[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    blob.SetJobValue(nameValue[0], number, Category.Measurement, "Host");
                else
                    blob.SetJobValue(nameValue[0], nameValue[1], Category.Measurement, "Host");
            }

            IEditor editor = LaunchEditor(blob);
            if (editor == null)
            {
                Console.Error.WriteLine("No editor for " + args[0]);
                return 1;
            }

            // The editor goes into a window first, with the host's settings; the text database
            // lies beside the product assembly.
            SpecContainer container = (SpecContainer)editor;
            container.Language = language;
            container.ExecutionPath = Path.GetDirectoryName(typeof(IEditor).Assembly.Location);
            container.Dock = DockStyle.Fill;
            Form window = new Form();
            window.Text = args[0];
            window.ClientSize = container.Size;
            window.Controls.Add(container);
            if (container.EditorMenu != null)
            {
                MenuStrip menu = new MenuStrip();
                window.Controls.Add(menu);
                ToolStripManager.Merge(container.EditorMenu, menu);
            }

            // The data blob before any transfer, the display unit before the editor's own load code
            // (AFO-DS's menu follows it there); shown (translated) before the values are loaded.
            editor.SetDataBlob(blob);
            container.DisplayUnit = unit;
            window.Show();
            editor.JobDataToControlValues();

            // Saved while the editor is still visible: hidden boxes lose their values.
            window.FormClosing += delegate
            {
                InvalidElements invalid = new InvalidElements();
                Console.WriteLine("Status: " + editor.ControlValuesValid(invalid));
                foreach (InvalidElements.Element element in invalid)
                    Console.WriteLine("Invalid: " + element.Control.Name + " " + element.Status + " " + element.Message);
                editor.ControlValuesToJobData();
                foreach (var jobValue in blob.JobValues)
                    Console.WriteLine(jobValue.Key + "=" + Convert.ToString(jobValue.Value, CultureInfo.InvariantCulture));
                if (print)
                    Print(editor, blob, language);
            };
            if (close)
                window.BeginInvoke((MethodInvoker)window.Close);
            Application.Run(window);
            return 0;
        }

        /// <summary>
        /// Asks the editor for its printable report, then has the AFO print job (created by name, as
        /// the product creates none) prepare the sheet and the device view and prints their labels
        /// and image boxes.
        /// </summary>
        static void Print(IEditor editor, DataBlob blob, string language)
        {
            editor.PreparePrintableReport(new PrintableReportDetails());
            blob.SetPrintValue("IncludeJobReport-PatientMeasurements", true);
            blob.SetPrintValue("IncludeJobReport-View", true);
            PrintJob job = (PrintJob)Activator.CreateInstance(typeof(PrintJob).Assembly.GetType("MELTAZA.ELNOREN.Printing.PrintAFO"));
            job.DataBlob = blob;
            job.Language = language;
            foreach (ReportDetails report in job.PrepareReports())
            {
                Console.WriteLine("Report " + report.ReportName);
                foreach (ReportControl control in job.PrintReport.ReportControls(report.ReportName).Values)
                    if (!control.IsImage)
                        Console.WriteLine(control.Name + ": " + control.Text);
                    else
                        Console.WriteLine(control.Name + ": " + (control.Image == null ? "no image" : "image " + control.Image.Width + "x" + control.Image.Height)
                            + " in " + control.Width.ToString("0.###", CultureInfo.InvariantCulture) + "x" + control.Height.ToString("0.###", CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Creates the plug-in launchers marked [LoadableEditor(true)] in the product assembly and
        /// returns the first editor one of them gives for the data blob, or null.
        /// </summary>
        static IEditor LaunchEditor(IDataAccessible blob)
        {
            foreach (Type type in typeof(IEditor).Assembly.GetTypes())
            {
                LoadableEditorAttribute loadable = (LoadableEditorAttribute)Attribute.GetCustomAttribute(type, typeof(LoadableEditorAttribute));
                if (loadable != null && loadable.Loadable && typeof(IEditorLauncher).IsAssignableFrom(type))
                {
                    IEditor editor = ((IEditorLauncher)Activator.CreateInstance(type)).LaunchEditor(blob);
                    if (editor != null)
                        return editor;
                }
            }
            return null;
        }
    }
}
