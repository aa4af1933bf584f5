/*
 * Builds the AFO print job's reports from the print data. PrepareReports loads the unit setting
 * and the translation table, then, according to two inclusion flags, fills a measurement
 * specification report and a device view report, in that order. Each builder creates its target
 * report and a scratch "CopyReport", opens an .rpx layout into the scratch, copies it into the
 * target, records the target's name and length in the generated list, and deletes the scratch.
 * Measurements are stored in millimetres and shown in inches when the Inch unit is chosen.
 */
using System;
using System.Collections;
using MELTAZA.ELNOREN;
using MELTAZA.ELNOREN.Data;


namespace MELTAZA.ELNOREN.Printing
{
	internal class PrintAFO : PrintJob
	{
		/// <summary>
		/// Set at the start of PrepareReports and read by the value and unit-label helpers, so
		/// those helpers only give the chosen unit after that call.
		/// </summary>
		MeasurementUnit units;

        public PrintAFO()
        {
            // Names the text file the translation table is built from in PrepareReports.
            TextDatabaseFileName = "AFOPrintingText.dat";
        }


        public override ArrayList PrepareReports()
        {
            // Falls back to Metric when the print data holds no "Unit" value.
            units = (MeasurementUnit)DataBlob.GetPrintValue("Unit", MeasurementUnit.Metric);
            // The table is built on the first call and reused on later calls.
            if (obTranslation == null)
            {
                obTranslation = new OBTranslation(GetFixedDataItemPath(TextDatabaseFileName, false), Language, true);
            }

            // Both flags default to false, so a report is produced only when its flag is
            // explicitly set.
            if ((bool)DataBlob.GetPrintValue("IncludeJobReport-PatientMeasurements", false))
			{
				PrepareSpecificationReport();
			}

			if ((bool)DataBlob.GetPrintValue("IncludeJobReport-View", false))
			{
                PrepareDeviceViewReport();
            }
            return generatedReports;
        }


		private void PrepareDeviceViewReport()
		{
			// "CopyReport" is a scratch report holding the opened layout; it is deleted at the end
			// of this method.
			whichARPrintReport.ReportCreate("AFOViewReport");
			whichARPrintReport.ReportCreate("CopyReport");

			whichARPrintReport.ReportSetCurrent("CopyReport");
            string reportFilePath = GetFixedDataItemPath("DeviceView.rpx", false);
			int openErr = whichARPrintReport.ReportOpen(reportFilePath);
			// Code 1 is reported with the file path, any other non-zero code with the code alone;
			// in both cases building continues.
			if (openErr == 1)
			{
				System.Windows.Forms.MessageBox.Show("Error - " + openErr + "\nCould not load report file: " + reportFilePath);
			}
			else if (openErr != 0)
			{
				System.Windows.Forms.MessageBox.Show("Error - " + openErr);
			}

			// Unlike the specification report, the label here is replaced after the copy, directly
			// on the target report.
			whichARPrintReport.ReportSetCurrent("AFOViewReport");
			whichARPrintReport.CopyAll("CopyReport", 0);
			whichARPrintReport.LabelTextReplace("lblDetailsType", obTranslation.GetTranslation(100000));

			System.Drawing.Image img = (System.Drawing.Image)DataBlob.GetPrintValue("ImageData");
			if (img != null)
			{
				double aspectRatioImg = ((double)img.Width) / ((double)img.Height);
				double fitWidth = 0;
				double fitHeight = 0;
				double desiredWidth = 0;
				double desiredHeight = 0;
				double left = 0;
				double top = 0;

				whichARPrintReport.ControlGet("picture1", ref desiredWidth, ref desiredHeight, ref left, ref top);

				// Shrinks the picture box by 0.1 in each direction before fitting the image inside
				// it.
				desiredWidth -= 0.1;
				desiredHeight -= 0.1;

				// Fits the image while keeping its aspect ratio: with a 4 x 3 box and a 1000 x 500
				// image (ratio 2), 3 * 2 = 6 > 4, so the size is 4 x 2; with a 500 x 1000 image
				// (ratio 0.5), 1.5 <= 4, so the size is 1.5 x 3.
				if (((desiredHeight) * aspectRatioImg > desiredWidth))
				{
					fitWidth = desiredWidth;
					fitHeight = desiredWidth / aspectRatioImg;
				}
				else if (((desiredHeight) * aspectRatioImg <= desiredWidth))
				{
					fitHeight = desiredHeight;
					fitWidth = (desiredHeight) * aspectRatioImg;
				}
				whichARPrintReport.ImageBoxSetSize("picture1", fitWidth, fitHeight);
				whichARPrintReport.ImageBoxLoadImage("picture1", img);
			}

			ReportDetails reportDetail = new ReportDetails();
			reportDetail.ReportName = "AFOViewReport";
			// Page length recorded for this report alongside its name.
			reportDetail.ReportLength = 7.5;
			
			generatedReports.Add(reportDetail);
			whichARPrintReport.ReportDelete("CopyReport");
		}
        

		private void PrepareSpecificationReport()
		{
			whichARPrintReport.ReportCreate("AFOSpecReport");
			whichARPrintReport.ReportCreate("CopyReport");
			whichARPrintReport.ReportSetCurrent("CopyReport");

			string reportFilePath;
            Side side = GetAmputationSideFromDataBlob();

            // Right or Unspecified selects the AFOSpecReportLeft layout; any other side selects
            // AFOSpecReportRight.
            if (side == Side.Right || side == Side.Unspecified)
            {
                reportFilePath = GetFixedDataItemPath("AFOSpecReportLeft.rpx", false);
            }
            else 
            {
                reportFilePath = GetFixedDataItemPath("AFOSpecReportRight.rpx", false);
            }

            int openErr = whichARPrintReport.ReportOpen(reportFilePath);
			if (openErr == 1)
			{
				System.Windows.Forms.MessageBox.Show("Error - " + openErr + "\nCould not load report file: " + reportFilePath);
			}
			else if (openErr != 0)
			{
				System.Windows.Forms.MessageBox.Show("Error - " + openErr);
			}

			// These labels are filled in the scratch report before its contents are copied into
			// AFOSpecReport.
			whichARPrintReport.LabelTextReplace("lblDetailsType", obTranslation.GetTranslation(10000, "Measurements"));
			whichARPrintReport.LabelTextReplace("lblMeasurementUnits", GetAllMeasurementsStr());

            whichARPrintReport.LabelTextReplace("LLOrthLevelHeelToFloor", GetBlobValueInCurrentUnit("LLOrthLevelHeelToFloor"));
            whichARPrintReport.LabelTextReplace("LLOrthFootMLAtBall", GetBlobValueInCurrentUnit("LLOrthFootMLAtBall"));
            whichARPrintReport.LabelTextReplace("LLOrthMLAtAnkle", GetBlobValueInCurrentUnit("LLOrthMLAtAnkle"));
            whichARPrintReport.LabelTextReplace("LLOrthLevelAtCalfProxFloor", GetBlobValueInCurrentUnit("LLOrthLevelAtCalfProxFloor"));
            whichARPrintReport.LabelTextReplace("LLOrthLevelDistalEdgeFibulaHeadToFloor", GetBlobValueInCurrentUnit("LLOrthLevelDistalEdgeFibulaHeadToFloor"));
            whichARPrintReport.LabelTextReplace("LLOrthBelowKneeCircAtCalf", GetBlobValueInCurrentUnit("LLOrthBelowKneeCircAtCalf"));
			whichARPrintReport.LabelTextReplace("LLOrthFootHeelToToe", GetBlobValueInCurrentUnit("LLOrthFootHeelToToe"));
		    whichARPrintReport.LabelTextReplace("LLOrthBelowKneeCircAboveAnkle", GetBlobValueInCurrentUnit("LLOrthBelowKneeCircAboveAnkle"));

			string soleShapeLabel = "";
            // A missing or unrecognised arch style leaves the label empty.
            switch (DataBlob.GetJobValue("LLOrthArchStyle", "").ToString())
			{
				case "high":
					soleShapeLabel = obTranslation.GetTranslation(20000, "high");
				break;

				case "medium":
					soleShapeLabel = obTranslation.GetTranslation(20001, "medium");
				break;

				case "flat":
					soleShapeLabel = obTranslation.GetTranslation(20002, "flat");
				break;
			}
			whichARPrintReport.LabelTextReplace("LLOrthArchStyle", soleShapeLabel);


			whichARPrintReport.ReportSetCurrent("AFOSpecReport");
			whichARPrintReport.CopyAll("CopyReport", 0);

			ReportDetails reportDetail = new ReportDetails();
			reportDetail.ReportName = "AFOSpecReport";
            reportDetail.ReportLength = 4.688;
			
			GeneratedReports.Add(reportDetail);
			whichARPrintReport.ReportDelete("CopyReport");
		}

       
        private string GetBlobValueInCurrentUnit(string propertyName)
        {
            return GetBlobValueInCurrentUnit(propertyName, 0);
        }


        /// <summary>
        /// A stored value of 0 counts as absent: the offset is skipped and an empty string is
        /// returned. Otherwise the value is printed with at most three decimals, e.g. 254 mm in
        /// Inch mode gives "10" and 12.34567 mm in any other mode gives "12.346".
        /// </summary>
        private string GetBlobValueInCurrentUnit(string propertyName, double offsetValueInMM)
        {
            double valueInMM = (double)DataBlob.GetJobValue(propertyName, (double)0);
            
            if (valueInMM != 0)
            {
                valueInMM += offsetValueInMM;
            }

            double valueInCurrentUnits;
                
            if (units != MeasurementUnit.Inch)
            {
                valueInCurrentUnits = valueInMM;
            }
            else
            {
                valueInCurrentUnits = valueInMM / 25.4;
            }

            if (valueInCurrentUnits != 0)
            {
                return valueInCurrentUnits.ToString("##0.###");
            }

            return "";
        }


		private string GetAllMeasurementsStr()
		{
			// The %unit% placeholder is replaced with the translated unit name, which is "mm"
			// unless the Inch unit is chosen.
			string returnValue = obTranslation.GetTranslation(20012, "All measurements in %unit% (unless otherwise specified)");

			string unitsText = obTranslation.GetTranslation(20013, "mm");
			if (units == MeasurementUnit.Inch)
			{
				unitsText = obTranslation.GetTranslation(20014, "inches");
			}
			returnValue = returnValue.Replace("%unit%", unitsText);
			return returnValue;
		}
    }
}
