/*
 * Drives the extension menu of the game window through the registration states. Each menu item is
 * paired with the message it must leave last in the notes. Afterwards the test reads the open
 * command written under SDK_FILE in the registry.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace JSudoku.Tests
{
    public class ExtensionTests
    {
        [Fact]
        public void ExtensionMenuRegistersAndUnregistersSdkFiles()
        {
            using (var game = new Game())
            {
                // The form has registered the extension silently at start.
                string[] steps =
                {
                    "checkStatusToolStripMenuItem", "Information: SDK file extension is registered.",
                    "registerToolStripMenuItem", "Error: SDK file extension was already registered.",
                    "unregisterToolStripMenuItem", "Information: SDK file extension was unregistered.",
                    "checkStatusToolStripMenuItem", "Information: SDK file extension is not registered.",
                    "unregisterToolStripMenuItem", "Error: SDK file extension wasn't registered.",
                    "registerToolStripMenuItem", "Information: SDK file extension was registered.",
                    "checkStatusToolStripMenuItem", "Information: SDK file extension is registered.",
                };
                // steps alternates a menu item name with its expected message, hence the stride of
                // two. The order matters because each step depends on the registration state the
                // previous step left.
                for (int i = 0; i < steps.Length; i += 2)
                {
                    game.Menu(steps[i]).PerformClick();
                    Assert.Equal(steps[i + 1], game.Notes.Last);
                }

                // The command quotes the program's path too, which may hold spaces.
                using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(@"SDK_FILE\Shell\Open\Command"))
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(null));
            }
        }
    }
}
