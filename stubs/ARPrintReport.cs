// Stand-in for the commercial report engine behind PrintJob.whichARPrintReport (its .rpx layouts,
// named reports and controls). It draws and prints nothing: it reads a layout's named controls
// (<Label Name=.. Left=.. Top=.. Width=.. Height=..>text</Label>, <Image Name=.. .../>, sizes in
// inches), keeps each report's controls, and lets the host read them back by report name.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace ReportEngine
{
	public class ReportControl
	{
		public string Name;
		public bool IsImage;
		public string Text = "";
		public double Width, Height, Left, Top;
		public Image Image;

		public ReportControl Copy()
		{
			return (ReportControl)MemberwiseClone();
		}
	}

	public class ARPrintReport
	{
		readonly Dictionary<string, Dictionary<string, ReportControl>> reports = new Dictionary<string, Dictionary<string, ReportControl>>();
		Dictionary<string, ReportControl> current;

		public void ReportCreate(string reportName)
		{
			reports[reportName] = new Dictionary<string, ReportControl>();
		}

		public void ReportSetCurrent(string reportName)
		{
			current = reports[reportName];
		}

		public void ReportDelete(string reportName)
		{
			reports.Remove(reportName);
		}

		// The report's controls by name, for the host to print.
		public Dictionary<string, ReportControl> ReportControls(string reportName)
		{
			return reports[reportName];
		}

		// Loads a layout file into the current report: 0 when loaded, 1 when the file can't be read.
		public int ReportOpen(string rpxPath)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(rpxPath);
			}
			catch (System.Exception)
			{
				return 1;
			}
			current.Clear();
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("*"))
			{
				ReportControl c = new ReportControl();
				c.Name = e.GetAttribute("Name");
				c.IsImage = e.Name == "Image";
				c.Text = e.InnerText;
				c.Width = Inches(e, "Width");
				c.Height = Inches(e, "Height");
				c.Left = Inches(e, "Left");
				c.Top = Inches(e, "Top");
				current[c.Name] = c;
			}
			return 0;
		}

		static double Inches(XmlElement e, string attribute)
		{
			return double.Parse(e.GetAttribute(attribute), CultureInfo.InvariantCulture);
		}

		// Copies every control of the source report into the current report (PrintAFO passes 0 as options).
		public void CopyAll(string sourceReport, int options)
		{
			foreach (ReportControl c in reports[sourceReport].Values)
			{
				current[c.Name] = c.Copy();
			}
		}

		public void LabelTextReplace(string labelName, string text)
		{
			current[labelName].Text = text;
		}

		public void ControlGet(string controlName, ref double width, ref double height, ref double left, ref double top)
		{
			ReportControl c = current[controlName];
			width = c.Width;
			height = c.Height;
			left = c.Left;
			top = c.Top;
		}

		public void ImageBoxSetSize(string controlName, double width, double height)
		{
			current[controlName].Width = width;
			current[controlName].Height = height;
		}

		public void ImageBoxLoadImage(string controlName, Image image)
		{
			current[controlName].Image = image;
		}
	}
}
