/*
 * Holds the data kept for one opened file: the input path, file-type info resolved from that path
 * at construction, the owning form, the application interface, document state and mode, and a
 * model number and name. Clear empties the file info and drops it along with the application and
 * owner references, after which FileInformation returns null.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace DRARINIX.EnSuiteUIUtility
{
	/// <summary>
	/// Base class for a loaded file that holds a number of models to be viewed/analyzed
	/// </summary>
	public class FileFormatBase
	{
		public string modelName;
		private FILEINFO m_FileInfo = new FILEINFO();
		private DOCUMENTSTATE m_DocState;
		private DOCUMENTMODE m_DocMode;
		private IAppInterface m_MainApp;
		private Form m_Owner;
		private string m_FileName;
		/// <summary>
		/// Stays -1 until a model number is assigned.
		/// </summary>
		public int modelNumber = -1;

		public String InputFile
		{
			get => m_FileName;
		}

		public FILEINFO FileInformation
		{
			get => m_FileInfo;
		}

		public Form Owner
		{
			set => m_Owner = value;
			get => m_Owner;
		}

		public IAppInterface Application
		{
			set => m_MainApp = value;
			get => m_MainApp;
		}

		public DOCUMENTSTATE DocumentState
		{
			set => m_DocState = value;
			get => m_DocState;
		}

		public DOCUMENTMODE DocumentMode
		{
			set => m_DocMode = value;
			get => m_DocMode;
		}

		public int ModelNumber
		{
			set => modelNumber = value;
			get => modelNumber;
		}

		public String ModelName
		{
			set => modelName = value;
			get => modelName;
		}

		public FileFormatBase(String file)
		{
			// Every construction forces a full collection and waits for pending finalizers before
			// the path is stored and resolved.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			m_FileName = file;

			FileDialogs.GetDoctypeFiletypeAndExtensions(m_FileName, m_FileInfo);
		}

		public void Clear()
		{
			if (m_FileInfo != null)
			{
				m_FileInfo.Clear();
				m_FileInfo = null;
			}
			if (m_MainApp != null)
			{
				m_MainApp = null;
			}
			if (m_Owner != null)
			{
				m_Owner = null;
			}
		}
	}
}
