/*
 * Holds an add-on launch list read from exe.xml or dll.xml in the module directory, keeps it as
 * FSModule entries, shows it in a ListView and writes it back. LoadFSXml and SaveFSXml choose the
 * file by add-on type and pass it to LoadFromFile and SaveToFile; a save first copies the current
 * file to a timestamped backup and stops if that copy fails. Every change goes through
 * SetIsDirtyFlag, which stores the flag and raises FSAddOnUpdated with a title of "FSX " plus the
 * file name, ending in "*" when dirty. AddOnType decides whether command lines are saved and
 * shown, and whether a backup can be named.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace ModuleToolX
{
	public class FSAddOn
	{
		private bool _disabled;
		private string _fileName;
		private bool _manualLoad;
		private FSAddOnType _addOnType;
		private bool _isDirty;
		/// <summary>
		/// FSModule entries in file order, which is also the ListView row order, so a row index can
		/// be passed to DeleteModule.
		/// </summary>
		public ArrayList AddOn;

		public FSAddOn()
		{
			_disabled = false;
			_fileName = string.Empty;
			_manualLoad = false;
			_addOnType= FSAddOnType.Unknown;
			_isDirty = false;
			AddOn = new ArrayList();
		}

		public bool Disabled
		{
			set { _disabled = value; }
			get { return _disabled; }
		}

		public string FileName
		{
			set { _fileName = value; }
			get { return _fileName; }
		}

		public FSAddOnType AddOnType
		{
			set { _addOnType = value; }
			get { return _addOnType; }
		}

		public bool LaunchManualLoad
		{
			set { _manualLoad = value; }
			get { return _manualLoad; }
		}

		public bool IsDirty
		{
			// Raises FSAddOnUpdated on every set, even when the value does not change.
			set
			{
				if (value)
					_isDirty = true;
				else
					_isDirty = false;

				SetIsDirtyFlag(value);
			}
			get { return _isDirty; }
		}

		/// <summary>
		/// SetIsDirtyFlag invokes this directly, so a handler must be attached before any load,
		/// add, save or delete.
		/// </summary>
		public event FSAddOnUpdateHandler FSAddOnUpdated;

		public delegate void FSAddOnUpdateHandler(object sender, DirtyFlagUpdateEventArgs e);

		/// <summary>
		/// Returns false for Unknown or a missing file; AddOnType is only set after a load
		/// succeeds.
		/// </summary>
		public bool LoadFSXml(FSAddOnType fsAddOnType)
		{
			bool bRet = false;
			string fileName = mtxTools.getModuleDirectory();

			if (fsAddOnType == FSAddOnType.Exe)
			{
				fileName += "exe.xml";
			}
			else if (fsAddOnType == FSAddOnType.Dll)
			{
				fileName += "dll.xml";
			}
			else
			{
				return false;
			}

			if (System.IO.File.Exists(fileName))
			{
				bRet = LoadFromFile(fileName);
				if (bRet)
				{
					AddOnType = fsAddOnType;
				}
				else
				{
					AddOn.Clear();
				}
			}
			return bRet;
		}

		public bool SaveFSXml(FSAddOnType fsAddOnType)
		{
			string fileName = mtxTools.getModuleDirectory();

			if (fsAddOnType == FSAddOnType.Exe)
				fileName += "exe.xml";
			else if (fsAddOnType == FSAddOnType.Dll)
				fileName += "dll.xml";
			else
				return false;

			return SaveToFile(fileName);
		}

		public bool LoadFromFile(string XmlFileName)
		{
			string name = "";
			string path = "";
			string cmdLine = "";
			bool disabled = false;
			bool manualLoad = false;

			AddOn.Clear();
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(XmlFileName);

			// Only direct children of the root element are read; unknown element names are
			// ignored.
			for (XmlNode node1 = doc.DocumentElement.FirstChild; node1 != null; node1 = node1.NextSibling)
			{
				switch (node1.Name)
				{
					case "Filename":
						this.FileName = node1.InnerText;
						break;
					case "Disabled":
						// Booleans are true only for the text "TRUE" in any letter case; any other
						// text reads as false.
						this.Disabled = node1.InnerText.ToUpper() == "TRUE";
						break;
					case "Launch.ManualLoad":
						this.LaunchManualLoad = node1.InnerText.ToUpper() == "TRUE";
						break;
				}
				// Each Launch.Addon starts from empty fields, so a child omitted in an entry reads
				// as empty or false and not as the earlier entry's value.
				if (node1.Name == "Launch.Addon")
				{
					name = path = cmdLine = "";
					disabled = manualLoad = false;
					int xmlChildNodes = node1.ChildNodes.Count;
					for (int i = 0; i < xmlChildNodes; i++)
					{
						switch (node1.ChildNodes[i].Name)
						{
							case "Name":
								name = node1.ChildNodes[i].InnerText;
								break;
							case "Disabled":
								disabled = node1.ChildNodes[i].InnerText.ToUpper() == "TRUE";
								break;
							case "ManualLoad":
								manualLoad = node1.ChildNodes[i].InnerText.ToUpper() == "TRUE";
								break;
							case "Path":
								path = node1.ChildNodes[i].InnerText;
								break;
							case "CommandLine":
								cmdLine = node1.ChildNodes[i].InnerText;
								break;
						}
					}
					// Entries go through AddModule, so a CommandLine is kept even in a dll file.
					AddModule(name, disabled, manualLoad, path, cmdLine);
				}
			}
			// Each AddModule call marked the list dirty, so the flag is reset here and a freshly
			// loaded list shows as unchanged.
			SetIsDirtyFlag(false);

			return true;
		}

		public bool SaveToFile(string XmlFileName)
		{
			XmlWriter oSw = null;
			bool bRet = false;
			string fileDateTime;
			XmlWriterSettings settings;

			DateTime dateTime = DateTime.Now;
			// This timestamp only appears in the leading XML comment.
			fileDateTime = dateTime.ToLongDateString() + " - " + DateTime.Now.ToLongTimeString();

			// If the backup fails, the target file is not touched, the dirty flag keeps its value
			// and false is returned.
			if (!BackupFSXml(XmlFileName))
			{
				return false;
			}

			try
			{
				settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.Encoding = System.Text.Encoding.Default;
				oSw = XmlWriter.Create(XmlFileName, settings);
				oSw.WriteComment("   Generated by " + Application.ProductName + " " + Application.ProductVersion + " - " + fileDateTime + "   ");

				oSw.WriteStartElement("SimBase.Document");
				oSw.WriteAttributeString("Type", "Launch");
				oSw.WriteAttributeString("version", "1,0");
				oSw.WriteElementString("Descr", "Launch");
				oSw.WriteElementString("Filename", this.FileName);
				oSw.WriteElementString("Disabled", BoolToString(this.Disabled));
				oSw.WriteElementString("Launch.ManualLoad", BoolToString(this.LaunchManualLoad));

				foreach (FSModule module in AddOn)
				{
					oSw.WriteStartElement("Launch.Addon");
					oSw.WriteElementString("Name", module._name);
					oSw.WriteElementString("Disabled", BoolToString(module._disabled));
					oSw.WriteElementString("ManualLoad", BoolToString(module._manualLoad));
					oSw.WriteElementString("Path", module._path);
					// Dll entries get no CommandLine element; on reload the missing element reads
					// as an empty string.
					if (this.AddOnType == FSAddOnType.Exe)
					{
						oSw.WriteElementString("CommandLine", module._commandLine);
					}
					oSw.WriteEndElement();
				}
				oSw.WriteEndElement();

				oSw.Flush();
				oSw.Close();
				bRet = true;
			}
			finally
			{
				if (oSw != null) oSw.Close();
			}

			// This line runs only after the try block completed, so bRet is true here and the flag
			// is cleared; an exception while writing skips it and leaves the flag as it was.
			SetIsDirtyFlag(!bRet);

			return bRet;
		}

		/// <summary>
		/// Leaves _commandLine unassigned.
		/// </summary>
		public void AddModule(string Name, bool Disabled, bool ManualLoad, string Path)
		{
			FSModule module = new FSModule();
			module._name = Name;
			module._disabled = Disabled;
			module._manualLoad = ManualLoad;
			module._path = Path;
			AddOn.Add(module);
			SetIsDirtyFlag(true);
		}

		public void AddModule(string Name, bool Disabled, bool ManualLoad, string Path, string CommandLine)
		{
			FSModule module = new FSModule();
			module._name = Name;
			module._disabled = Disabled;
			module._manualLoad = ManualLoad;
			module._path = Path;
			module._commandLine = CommandLine;
			AddOn.Add(module);
			SetIsDirtyFlag(true);
		}

		/// <summary>
		/// Rebuilds the columns and rows from scratch; the fifth column, Command Line, exists only
		/// for Exe.
		/// </summary>
		public void FillListView(ListView lv)
		{
			ListViewItem li;

			lv.BeginUpdate();

			lv.Items.Clear();
			lv.Columns.Clear();
			lv.Columns.Add("Name");
			lv.Columns.Add("Disabled");
			lv.Columns.Add("Manual Load");
			lv.Columns.Add("Path");
			if (this.AddOnType == FSAddOnType.Exe)
			{
				lv.Columns.Add("Command Line");
				lv.Columns[4].Width = 250;
			}
			lv.Columns[0].Width = 150;
			lv.Columns[1].Width = 70;
			lv.Columns[2].Width = 85;
			lv.Columns[3].Width = 650;

			foreach (FSModule module in AddOn)
			{
				li = new ListViewItem();
				li.Text = module._name;
				li.SubItems.Add(BoolToString(module._disabled));
				li.SubItems.Add(BoolToString(module._manualLoad));
				li.SubItems.Add(module._path);
				if (this.AddOnType == FSAddOnType.Exe)
				{
					li.SubItems.Add(module._commandLine);
				}
				lv.Items.Add(li);
			}
			lv.EndUpdate();
		}

		/// <summary>
		/// Sets the flag, raising FSAddOnUpdated, before the list is redrawn.
		/// </summary>
		public void FillListView(ListView lv, bool setDirty)
		{
			SetIsDirtyFlag(setDirty);
			FillListView(lv);
		}

		private string BoolToString(bool b)
		{
			string ret;
			if (b)
				ret = "True";
			else
				ret = "False";

			return ret;
		}

		/// <summary>
		/// Returns true without copying when the source does not exist, and false when the file
		/// exists but AddOnType is Unknown.
		/// </summary>
		public bool BackupFSXml(string sourceFileName)
		{
			bool ok = true;

			// check that the file exists because if not then we have
			// nothing to backup. e.g. we haven't saved module changes yet.
			if (!System.IO.File.Exists(sourceFileName))
			{
				return ok;
			}

			string backupFile = mtxTools.getBackupDirectory();
			if (!System.IO.Directory.Exists(backupFile))
			{
				System.IO.Directory.CreateDirectory(backupFile);
			}

			if (AddOnType == FSAddOnType.Exe)
			{
				backupFile += "exe";
			}
			else if (AddOnType == FSAddOnType.Dll)
			{
				backupFile += "dll";
			}
			else
			{
				return false;
			}

			System.Text.StringBuilder sDate = new System.Text.StringBuilder();
			System.Text.StringBuilder sTime = new System.Text.StringBuilder();
			System.DateTime dt = System.DateTime.Now;
			String Date, Time;

			sDate.Append(dt.Day.ToString());
			sDate.Append(dt.Month.ToString());
			sDate.Append(dt.Year.ToString());
			Date = sDate.ToString();

			sTime.Append(dt.Hour.ToString());
			sTime.Append(dt.Minute.ToString());
			sTime.Append(dt.Second.ToString());
			sTime.Append(dt.Millisecond.ToString());
			Time = sTime.ToString();

			// Date and time parts are joined without padding, so hour 9, minute 5, second 7,
			// millisecond 30 give "95730". The prefix "exe" or "dll" is appended directly to the
			// directory string.
			backupFile += "_" + Date + "_" + Time + ".xml";

			try
			{
				// File.Copy does not overwrite, so an existing backup name throws; the error is
				// shown in a message box and the save is stopped.
				System.IO.File.Copy(sourceFileName, backupFile);
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, "Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ok = false;
			}

			return ok;
		}

		/// <summary>
		/// Index must be valid for AddOn, or RemoveAt throws; it is refreshed and marked dirty, and
		/// always returns true.
		/// </summary>
		public bool DeleteModule(int index, ListView lv)
		{
			AddOn.RemoveAt(index);
			FillListView(lv);

			SetIsDirtyFlag(true);

			return true;
		}

		private void SetIsDirtyFlag(bool setDirty)
		{
			this._isDirty = setDirty;
			// The title is built from FileName, so it shows the Filename element read from the
			// XML.
			string fName = "FSX " + FileName;
			if (setDirty)
				fName += "*";
			FSAddOnUpdated(this, new DirtyFlagUpdateEventArgs(setDirty, fName));
		}
	}
}
