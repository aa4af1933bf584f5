using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELTAZA.ELNOREN.Data;
using MELTAZA.ELNOREN.Forms;

namespace MELTAZA.ELNOREN.Editors
{
	/// <summary>
	/// The base of the editor plug-ins: holds the job's data blob and the settings the host gives,
	/// and reads the editor's texts from its text database (TextDBFilename in ExecutionPath, in the
	/// format OBTranslation describes) for Language. TranslateUI runs once, when the editor is
	/// first shown or first loads job data, whichever comes first.
	/// </summary>
	public class Editor2 : UserControl, IEditor
	{
		private IDataAccessible myDataBlob;
		private bool translated;
		private OBTranslation translation;
		private string translationPath;
		private string translationLanguage;

		public Editor2()
		{
			Language = "";
			ExecutionPath = "";
		}

		#region Host settings
		public object CmdManager { get; set; }
		public string CountryID { get; set; }
		public ContextMenuStrip EditorMenu { get; set; }
		public virtual string ExecutionPath { get; set; }
		public bool GenerateThumbnailImages { get; set; }
		public bool IsActive { get; set; }
		public virtual string Language { get; set; }
		public string OBRootPath { get; set; }
		public Image Thumbnail { get; set; }
		#endregion

		protected IDataAccessible MyDataBlob
		{
			get { return myDataBlob; }
		}

		#region Translation
		protected virtual bool TextDBXML
		{
			get { return false; }
		}

		protected virtual string TextDBFilename
		{
			get { return ""; }
		}

		protected virtual void TranslateUI()
		{
		}

		private void TranslateOnce()
		{
			if (!translated)
			{
				translated = true;
				TranslateUI();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			TranslateOnce();
			base.OnLoad(e);
		}

		/// <summary>
		/// The text stored for id in Language, or defaultText when the text database holds none.
		/// </summary>
		protected string GetTranslation(long id, string defaultText)
		{
			string path = Path.Combine(ExecutionPath ?? "", TextDBFilename);
			if (translation == null || path != translationPath || Language != translationLanguage)
			{
				translation = new OBTranslation(path, Language, TextDBXML);
				translationPath = path;
				translationLanguage = Language;
			}
			return translation.GetTranslation(id, defaultText);
		}
		#endregion

		/// <summary>
		/// Stores a measurement (in millimetres) as a job value of the data blob.
		/// </summary>
		protected bool SetJobValue(string fieldName, double value)
		{
			myDataBlob.SetJobValue(fieldName, value, Category.Measurement, string.Empty);
			return true;
		}

		#region IEditor Members
		public virtual bool SetDataBlob(IDataAccessible whichDataBlob)
		{
			myDataBlob = whichDataBlob;
			return true;
		}

		public virtual bool JobDataToControlValues()
		{
			TranslateOnce();
			return true;
		}

		public virtual ValidStatus ControlValuesValid(IInvalidElementCollection controls)
		{
			return ValidStatus.ValidData;
		}

		public virtual bool ControlValuesToJobData()
		{
			return true;
		}
		#endregion

		public virtual bool PreparePrintableReport(PrintableReportDetails reportDetails)
		{
			return true;
		}
	}
}
