using System;
using System.IO;
using System.Windows.Forms;
using VB = Microsoft.VisualBasic;

namespace ModuleToolX
{
    class mtxTools
    {
        public static string getModuleDirectory()
        {
            // The path is cut just before the first occurrence of ProductName, which must be
            // present. Otherwise IndexOf returns -1 and Substring throws.
            string ModuleTool = VB.FileIO.SpecialDirectories.CurrentUserApplicationData;

            int index = ModuleTool.IndexOf(Application.ProductName);
            ModuleTool = ModuleTool.Substring(0, index);
            // For ...\company\product\version\ this gives ...\company\Microsoft\FSX\.
            ModuleTool = ModuleTool + @"Microsoft\FSX\";
            if (!Directory.Exists(ModuleTool))
            {
                Directory.CreateDirectory(ModuleTool);
            }
            return ModuleTool;

        }
        public static string getBackupDirectory()
        {
            string BackupFolder = VB.FileIO.SpecialDirectories.CurrentUserApplicationData;

            // This cut keeps the product folder: ...\company\product\version\ becomes
            // ...\company\product\Backup\.
            int index = BackupFolder.IndexOf(Application.ProductVersion);
            BackupFolder = BackupFolder.Substring(0, index);
            BackupFolder = BackupFolder + @"Backup\";
            if (!Directory.Exists(BackupFolder))
            {
                Directory.CreateDirectory(BackupFolder);
            }
            return BackupFolder;


        }
    }
}
