/*
 * Builds per-user folder paths by cutting the current user's application-data path at the product
 * name or version, creating the folder if it is absent.
 */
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
            string ModuleFolder = VB.FileIO.SpecialDirectories.CurrentUserApplicationData;

            // Keeps the part before the product name; if the name is absent IndexOf gives -1 and
            // Substring throws.
            int index = ModuleFolder.IndexOf(Application.ProductName);
            ModuleFolder = ModuleFolder.Substring(0, index);
            ModuleFolder = ModuleFolder + @"Microsoft\FSX\";
            if (!Directory.Exists(ModuleFolder))
            {
                Directory.CreateDirectory(ModuleFolder);
            }
            return ModuleFolder;

        }
        public static string getBackupDirectory()
        {
            string BackupFolder = VB.FileIO.SpecialDirectories.CurrentUserApplicationData;

            // Cutting at the version keeps the product folder, so Backup sits beside the version
            // folders.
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
