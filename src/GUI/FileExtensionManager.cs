/*
 * Adds or removes the Windows shell registration under HKEY_CLASSES_ROOT that opens .sdk files
 * with the running executable. The JSudokuFileExtensionRegistered property both reports and
 * toggles it.
 */
using System;
using Microsoft.Win32;
using Microsoft.CSharp;
using System.Windows.Forms;

namespace JSudoku.GUI
{
    static internal class FileExtensionManager
    {
        private static void RegisterJSudokuFileExtension()
        {
            // ",0" selects the first icon in the executable, and the shell replaces "%1" with the
            // opened file's path; the quotes keep each path with spaces as one argument.
            string appIcon = Application.ExecutablePath + ",0";
            string openWith = "\"" + Application.ExecutablePath + "\" \"%1\"";
            string regFileType = "SDK_FILE";

            // First create the file type in Root
            RegistryKey filetypeKey = Registry.ClassesRoot.CreateSubKey(regFileType);

            filetypeKey.SetValue(null, "JSudoku");
            RegistryKey iconKey = filetypeKey.CreateSubKey("DefaultIcon");
            iconKey.SetValue(null, appIcon);
            iconKey.Close();
            RegistryKey commandKey = filetypeKey.CreateSubKey(@"Shell\Open\Command");
            commandKey.SetValue(null, openWith);
            commandKey.Close();
            filetypeKey.Close();

            // Next create the association to the .sdk extension
            RegistryKey fileExtKey = Registry.ClassesRoot.CreateSubKey(".sdk");

            fileExtKey.SetValue(null, regFileType);
            fileExtKey.Close();
        }

        /// <summary>
        /// Searches only the immediate subkey names of regKey, ignoring case as the registry does.
        /// </summary>
        private static bool HasSubKey(RegistryKey regKey, string subKeyName)
        {
            Predicate<string> p = delegate(string param) { return subKeyName.Equals(param, StringComparison.OrdinalIgnoreCase); };

            return Array.Exists<string>(regKey.GetSubKeyNames(), p);
        }

        /// <summary>
        /// Registration is reported from the SDK_FILE type key alone; the .sdk extension key is not
        /// checked.
        /// </summary>
        public static bool JSudokuFileExtensionRegistered
        {
            get
            {
                return HasSubKey(Registry.ClassesRoot, "SDK_FILE");
            }

            set{
                if (value){
                    RegisterJSudokuFileExtension();
                }
                else{
                    UnregisterJSudokuFileExtension();
                }
            }
        }

        /// <summary>
        /// Passing false lets DeleteSubKey skip a missing .sdk key without throwing, while the type
        /// key tree is deleted only after HasSubKey confirms it exists.
        /// </summary>
        private static void UnregisterJSudokuFileExtension()
        {
            Registry.ClassesRoot.DeleteSubKey(".sdk", false);

            if (HasSubKey(Registry.ClassesRoot, "SDK_FILE")){
                Registry.ClassesRoot.DeleteSubKeyTree("SDK_FILE");
            }
        }
    }
}
