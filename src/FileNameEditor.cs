/*
 * A property-grid editor for string properties that opens a file dialog and returns the chosen
 * path. An optional FilterAttribute on the edited property supplies the dialog's filter.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace ModuleToolX
{
	public class FileNameEditor : UITypeEditor
	{
		public FileNameEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal makes the property grid show a button that opens the dialog.
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// A null value is a string property not yet set.
			if (value == null || value is string)
			{
				// Context and its PropertyDescriptor must be non-null here.
				FilterAttribute attr = (FilterAttribute)context.PropertyDescriptor.Attributes[typeof(FilterAttribute)];
				string filter = null;
				if (attr != null)
				{
					filter = attr.Filter;
				}
				return EditValue(value as string, filter);
			}
			else
			{
				throw new Exception("Invalid type");
			}
		}

		/// <summary>
		/// Returns the chosen path on OK; on cancel it returns the value it was given, including
		/// null.
		/// </summary>
		public string EditValue(string value, string filter)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				if (filter != null)
				{
					dlg.Filter = filter;
				}
				if ((value != null) && (value.Length > 0))
				{
					// GetFullPath resolves a relative value against the current directory.
					dlg.InitialDirectory = System.IO.Path.GetFullPath(value);
					dlg.FileName = System.IO.Path.GetFullPath(value);
				}
				DialogResult result = dlg.ShowDialog();
				if (result == DialogResult.OK)
				{
					return dlg.FileName;
				}
				return value;
			}
		}
		public class FilterAttribute : System.Attribute
		{
			private string m_filter;

			public FilterAttribute(string filter)
			{
				m_filter = filter;
			}
			public string Filter
			{
				get { return m_filter; }
			}
		}
	}
}
