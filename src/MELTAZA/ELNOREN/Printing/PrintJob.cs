using System;
using System.Collections;
using System.IO;
using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Editors;
using ReportEngine;


namespace MELTAZA.ELNOREN.Printing
{
	public enum Side
	{
		Left,
		Right,
		Unspecified
	}


	public class ReportDetails
	{
		public string ReportName { get; set; }

		// Length of the report in inches.
		public double ReportLength { get; set; }
	}


	// A print job builds its reports from the job's data blob in the report engine; the host hands in
	// DataBlob and Language, calls PrepareReports and prints each generated report by name from PrintReport.
	public abstract class PrintJob
	{
		protected OBTranslation obTranslation;
		protected ArrayList generatedReports = new ArrayList();
		protected ARPrintReport whichARPrintReport = new ARPrintReport();

		public IDataAccessible DataBlob { get; set; }

		public string Language { get; set; }

		public string TextDatabaseFileName { get; protected set; }

		public ArrayList GeneratedReports
		{
			get { return generatedReports; }
		}

		public ARPrintReport PrintReport
		{
			get { return whichARPrintReport; }
		}

		public virtual ArrayList PrepareReports()
		{
			return generatedReports;
		}

		// The product's fixed data files (text databases, report layouts) ship in the folder "PrintData"
		// beside the product assembly; the build copies them there. Every caller passes false for the flag,
		// whose meaning nothing shows; it changes nothing here.
		protected string GetFixedDataItemPath(string fileName, bool flag)
		{
			string assemblyFolder = Path.GetDirectoryName(new Uri(typeof(PrintJob).Assembly.CodeBase).LocalPath);
			return Path.Combine(Path.Combine(assemblyFolder, "PrintData"), fileName);
		}

		// The side the editors store (AmputationSide): "Right", "Left", or no value when none is chosen.
		protected Side GetAmputationSideFromDataBlob()
		{
			switch (DataBlob.GetJobValue(AmputationSide.JobValueName) as string)
			{
				case "Right":
					return Side.Right;
				case "Left":
					return Side.Left;
			}
			return Side.Unspecified;
		}
	}
}
