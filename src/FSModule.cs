/*
 * Describes one add-on module entry for a property grid. Each property reads and writes its own
 * public field with no checks. The attributes give the grid its category, help text and default
 * value, and give Path a file-picker editor limited to .exe and .dll files.
 */
using System.ComponentModel;
using static ModuleToolX.FileNameEditor;
using System.Drawing.Design;

namespace ModuleToolX
{
    /// <summary>
    /// Represents a visual FS Module Library (FSML)
    /// </summary>
    public class FSModule
    {
        /// <summary>
        /// Leaves every field at its language default: null strings and false flags.
        /// </summary>
        public FSModule()
        {
        }

        [CategoryAttribute("Command Line"),
        DescriptionAttribute("This applies to .exe files only. Provides a command line string to the application.")]
        public string CommandLine
        {
            get { return _commandLine; }
            set { _commandLine = value; }
        }

        /// <summary>
        /// DefaultValue(false) matches the field's initial value, so the grid treats an untouched
        /// flag as unchanged.
        /// </summary>
        [CategoryAttribute("Load Properties"),
        DefaultValueAttribute(false),
        DescriptionAttribute("Set to True to disable the client.")]
        public bool Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        [CategoryAttribute("Load Properties"),
        DefaultValueAttribute(false),
        DescriptionAttribute("Set this to True to force a dialog to appear, asking the user if they want the addon to be loaded. If this is set to False, no dialog appears.")]
        public bool ManualLoad
        {
            get { return _manualLoad; }
            set { _manualLoad = value; }
        }

        [Category("Module Name"),
        DescriptionAttribute("The client application or library name.")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The editor attribute puts FileNameEditor behind the grid's button for this property. The
        /// filter string gives the dialog alternating description and pattern pairs.
        /// </summary>
        [CategoryAttribute("Module Source"),
        DescriptionAttribute("The path relative to the main Microsoft Flight Simulator X folder where the game is installed, " +
        "and the client application or library name."),
        EditorAttribute(typeof(FileNameEditor), typeof(UITypeEditor)),
        FilterAttribute("*.exe |*.exe|*.dll |*.dll")]
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// These backing fields are public, so callers can read and set them without going through
        /// the properties; both routes share the same storage.
        /// </summary>
        public string _name;
        public bool _disabled;
        public bool _manualLoad;
        public string _path;
        public string _commandLine;
    }
}
