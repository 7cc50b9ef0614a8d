/*
 * Each test calls sfSystem.Command with a form, a Flash control, an argument and a dotted command
 * name, then reads the answer from the control's indexer. Dialog tests first start xdotool, which
 * waits for the named window and then sends keys, so no user is needed.
 */
using System.Diagnostics;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Xunit;

namespace SharpFlash
{
    public class sfSystemTests
    {
        Form form = new Form();
        AxShockwaveFlash flashApp = new AxShockwaveFlash();

        [Fact]
        public void MessageBoxEscape() {
            Process.Start("xdotool", "search --sync --name Cancel sleep 1 key Escape");
            sfSystem.Command(form, flashApp, "", "MessageBox.show");
            // Pressing Escape is expected to yield "Cancel".
            Assert.Equal("Cancel", flashApp["show"]);
        }

        [Fact]
        public void DialogsTypedPath() {
            // The trailing carriage return presses Enter to accept the typed path.
            Process.Start("xdotool", "search --sync --name File sleep 1 type \"/etc/hosts\r\"");
            sfSystem.Command(form, flashApp, "", "Dialogs.openFile");
            Assert.Equal("/etc/hosts", flashApp["openFile"]);
        }

        [Fact]
        public void RegistrySetGet() {
            sfSystem.Command(form, flashApp, "green", "Registry.set.colour");
            // This read depends on the preceding set.
            sfSystem.Command(form, flashApp, "", "Registry.get.colour");
            Assert.Equal("green", flashApp["colour"]);
        }

        [Fact]
        public void ShellOpenMissing() {
            // A nonexistent path must raise Win32Exception.
            Assert.Throws<System.ComponentModel.Win32Exception>(() => sfSystem.Command(form, flashApp, "/none", "shellOpenDocument"));
        }
    }
}
