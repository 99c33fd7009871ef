/*
 * Tests FSAddOn loading and saving on its own, without any window. It inherits SettingsFolder, so
 * the missing-file case looks into a fresh, empty module folder.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ModuleToolX.Tests
{
    public class FSAddOnTests : SettingsFolder
    {
        private static FSAddOn NewAddOn()
        {
            // Each add-on gets a subscriber that does nothing on FSAddOnUpdated, since no form
            // listens here.
            FSAddOn addOn = new FSAddOn();
            addOn.FSAddOnUpdated += delegate { };
            return addOn;
        }

        [Fact]
        public void LoadReadsBooleansInAnyCaseAndGivesAnOmittedChildItsDefault()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Traces the parsing: Disabled "tRuE" reads true, while Launch.ManualLoad "yes" and
            // B's ManualLoad "1" read false; B's missing Disabled and Path become false and an
            // empty string.
            File.WriteAllText(file,
                "<SimBase.Document><Filename>dll.xml</Filename><Disabled>tRuE</Disabled><Launch.ManualLoad>yes</Launch.ManualLoad>" +
                "<Launch.Addon><Name>A</Name><Disabled>true</Disabled><ManualLoad>TRUE</ManualLoad><Path>a.dll</Path></Launch.Addon>" +
                "<Launch.Addon><Name>B</Name><ManualLoad>1</ManualLoad></Launch.Addon></SimBase.Document>");
            FSAddOn addOn = NewAddOn();

            Assert.True(addOn.LoadFromFile(file));

            Assert.True(addOn.Disabled);
            Assert.False(addOn.LaunchManualLoad);
            // A freshly loaded add-on is not dirty.
            Assert.False(addOn.IsDirty);
            FSModule a = (FSModule)addOn.AddOn[0];
            FSModule b = (FSModule)addOn.AddOn[1];
            Assert.True(a.Disabled && a.ManualLoad);
            Assert.Equal("B", b.Name);
            Assert.False(b.Disabled);
            Assert.False(b.ManualLoad);
            Assert.Equal("", b.Path);
        }

        [Fact]
        public void CommandLineIsWrittenForExeOnly()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Both types save the same module with the command line "-x", and only the Exe file
            // keeps a CommandLine element.
            foreach (FSAddOnType type in new[] { FSAddOnType.Exe, FSAddOnType.Dll })
            {
                FSAddOn addOn = NewAddOn();
                addOn.AddOnType = type;
                addOn.AddModule("M", false, false, "m", "-x");
                string file = Path.Combine(dir, type + ".xml");

                Assert.True(addOn.SaveToFile(file));

                bool written = XDocument.Load(file).Root.Element("Launch.Addon").Elements("CommandLine").Any();
                Assert.Equal(type == FSAddOnType.Exe, written);
            }
        }

        [Fact]
        public void AMissingFileReturnsFalseAndKeepsTheList()
        {
            FSAddOn addOn = NewAddOn();
            addOn.AddModule("Kept", false, false, "k");

            // dll.xml is looked up in the test's empty module folder, so the load fails; the one
            // module stays, and the type remains Unknown.
            Assert.False(addOn.LoadFSXml(FSAddOnType.Dll));

            Assert.Single(addOn.AddOn);
            Assert.Equal(FSAddOnType.Unknown, addOn.AddOnType);
        }
    }
}
