/*
 * Drives the AFO print job through PrepareReports and inspects the controls of the resulting
 * report by name. Input goes into a DataBlob as print values (which sections to include, unit,
 * image) and job values (measurements), and the radio button checked in AmputationSideGet picks
 * the layout. Prepare asserts how many reports came out and returns the named report's controls,
 * or null when no name is given.
 */
using System.Collections;
using Host;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Editors;
using MELTAZA.ELNOREN.Printing;
using ReportEngine;
using Xunit;

namespace MELTAZA.ELNOREN.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// Each test switches on at most one include flag, so one report is the usual count and
        /// zero means nothing was included.
        /// </summary>
        static Dictionary<string, ReportControl> Prepare(DataBlob blob, string reportName, int expectedReports = 1)
        {
            PrintAFO job = new PrintAFO { DataBlob = blob, Language = "en" };
            ArrayList reports = job.PrepareReports();
            Assert.Equal(expectedReports, reports.Count);
            return reportName == null ? null : job.PrintReport.ReportControls(reportName);
        }

        [Fact]
        public void SpecificationSheetShowsMeasurementsInPrintUnitAndSideLayout()
        {
            DataBlob blob = new DataBlob();
            blob.SetPrintValue("IncludeJobReport-PatientMeasurements", true);
            // Measurements are stored in millimetres: 254 prints as "254" in mm and as "10" in
            // inches (254 / 25.4).
            blob.SetJobValue("LLOrthLevelHeelToFloor", 254.0, Category.Measurement, "");
            blob.SetJobValue("LLOrthArchStyle", "high", Category.Measurement, "");
            AmputationSide.AmputationSideGet(blob, new RadioButton { Checked = true }, new RadioButton());
            Dictionary<string, ReportControl> mm = Prepare(blob, "AFOSpecReport");
            Assert.Equal("254", mm["LLOrthLevelHeelToFloor"].Text);
            // A measurement that was never set prints as empty text, not as zero.
            Assert.Equal("", mm["LLOrthFootMLAtBall"].Text);
            Assert.Equal("high", mm["LLOrthArchStyle"].Text);
            Assert.Equal("All measurements in mm (unless otherwise specified)", mm["lblMeasurementUnits"].Text);
            // With the first radio button checked the field sits at Left 0.5; checking the second
            // moves it to 5.5.
            Assert.Equal(0.5, mm["LLOrthLevelHeelToFloor"].Left); // the right side opens AFOSpecReportLeft.rpx

            // The unit is stored as the integer value of the enum.
            blob.SetPrintValue("Unit", (int)MeasurementUnit.Inches);
            blob.SetJobValue("LLOrthFootMLAtBall", 250.0, Category.Measurement, "");
            AmputationSide.AmputationSideGet(blob, new RadioButton(), new RadioButton { Checked = true });
            Dictionary<string, ReportControl> inch = Prepare(blob, "AFOSpecReport");
            Assert.Equal("10", inch["LLOrthLevelHeelToFloor"].Text);
            // 250 / 25.4 is 9.8425…, shown to three decimals as 9.843.
            Assert.Equal("9.843", inch["LLOrthFootMLAtBall"].Text);
            Assert.Equal("All measurements in inches (unless otherwise specified)", inch["lblMeasurementUnits"].Text);
            Assert.Equal(5.5, inch["LLOrthLevelHeelToFloor"].Left);
        }

        [Fact]
        public void DeviceViewFitsImageIntoPictureKeepingAspectRatio()
        {
            DataBlob blob = new DataBlob();
            // A 200 by 100 image has a 2:1 aspect ratio.
            Bitmap image = new Bitmap(200, 100);
            blob.SetPrintValue("IncludeJobReport-View", true);
            blob.SetPrintValue("ImageData", image);
            Dictionary<string, ReportControl> view = Prepare(blob, "AFOViewReport");
            Assert.Equal("Device view", view["lblDetailsType"].Text);
            // 6.9 by 3.45 keeps the 2:1 ratio; the last argument is the number of decimal places
            // compared.
            Assert.Equal(6.9, view["picture1"].Width, 6);
            Assert.Equal(3.45, view["picture1"].Height, 6);
            // The picture holds the very Bitmap passed in, not a copy.
            Assert.Same(image, view["picture1"].Image);
        }

        [Fact]
        public void NeitherIncludeFlagGivesNoReport()
        {
            // With neither include flag set no report is produced, and the null name skips
            // fetching controls.
            Prepare(new DataBlob(), null, 0);
        }
    }
}
