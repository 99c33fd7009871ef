/*
 * Defines read-only event arguments that pair a dirty flag with tab text, plus three serializable
 * enums listing protocol, scope and add-on type choices.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

namespace ModuleToolX {
	public class DirtyFlagUpdateEventArgs : EventArgs {
		private bool mIsDirty;
		private string mTabText;

		/// <summary>
		/// Both values are set only here; the properties expose them unchanged.
		/// </summary>
		public DirtyFlagUpdateEventArgs(bool sIsDirty, string sTabText) {
			mIsDirty = sIsDirty;
			mTabText = sTabText;
		}
		public bool IsDirty {
			get {
				return mIsDirty;
			}
		}
		public string TabText {
			get {
				return mTabText;
			}
		}
	}

	[Serializable]
	public enum ProtocolEntries { Auto, IPv4, IPv6 };

	[Serializable]
	public enum ScopeEntries { local, global, linklocal, unrestricted };

    [Serializable]
    public enum FSAddOnType { Unknown, Exe, Dll };
}
