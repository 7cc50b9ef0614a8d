/*
 * Routes text commands from an embedded Flash movie to Windows actions. Command splits the method
 * name at its first dot: the prefixes Dialogs, MessageBox and Registry pass the rest of the name
 * to a handler, and an undotted name may open a document through the shell. The handlers send
 * results back by setting a movie variable, with list as the payload.
 */
using System;
using System.Windows.Forms;
using Mueller.Wddx;
using AxShockwaveFlashObjects;
using Microsoft.Win32;

namespace SharpFlash
{
    public class sfSystem
    {
        public sfSystem() {
        }

	    public static void Command(Form form, AxShockwaveFlash flashApp, String list, String method)
	    {

            String firstLevel;
            String secondLevel;

            // A dot at index 0 counts as no dot, so ".x" takes the undotted branch. Example:
            // "Registry.get.color" gives firstLevel "Registry" and secondLevel "get.color".
            // Unknown prefixes do nothing.
            if (method.IndexOf(".") > 0) {
                firstLevel = method.Substring(0, method.IndexOf("."));
                secondLevel = method.Substring(method.IndexOf(".") + 1);

                switch (firstLevel) {

                    //Show Dialogs
                    case ("Dialogs"):

                        sfSystemDialogs.Command(form, flashApp, list, secondLevel);

                        break;

                    //Show MessageBoxes
                    case ("MessageBox"):

                        sfSystemMessageBox.Command(form, flashApp, list, secondLevel);

                        break;

                    case ("Registry"):

                        sfSystemRegistry.Command(form, flashApp, list, secondLevel);

                        break;
                }

            } else {
                switch (method) {

                    case ("shellOpenDocument"):
                        shellOpenDocument(form, flashApp, list);
                        break;

                }
            }
	    }

        /// <summary>
        /// Opens the document named by list as the shell would.
        /// </summary>
        public static void shellOpenDocument(Form form, AxShockwaveFlash flashApp, String list) { 
            System.Diagnostics.Process.Start(list);
        }

        private static WddxSerializer wddxSerializer = new WddxSerializer();

    }

    // Puts the button pressed into the movie's variable named by method.
    public class sfSystemMessageBox
    {
        public static void Command(Form form, AxShockwaveFlash flashApp, String list, String method) {
            // The variable receives the name of the pressed button's DialogResult, such as "OK" or
            // "Cancel".
            flashApp.SetVariable(method, MessageBox.Show(form, list, form.Text, MessageBoxButtons.OKCancel).ToString());
        }
    }

    public class sfSystemDialogs
    {
        public static void Command(Form form, AxShockwaveFlash flashApp, String list, String method) {
            OpenFileDialog dialog = new OpenFileDialog();
            // list must use the filter syntax of alternating descriptions and patterns separated
            // by '|', or setting Filter throws ArgumentException.
            dialog.Filter = list;
            // A cancelled dialog writes an empty string, so the movie can tell "no file chosen"
            // apart from a path.
            flashApp.SetVariable(method, dialog.ShowDialog(form) == DialogResult.OK ? dialog.FileName : "");
        }
    }

    // set stores list under name in the application's key; get puts it into the movie's variable.
    public class sfSystemRegistry
    {
        public static void Command(Form form, AxShockwaveFlash flashApp, String list, String method) {
            String name = method.Substring(method.IndexOf(".") + 1);
            // The prefix keeps its dot, so "get.color" matches "get." with name "color". Without a
            // dot the prefix is empty and no case runs.
            switch (method.Substring(0, method.IndexOf(".") + 1)) {
                case ("set."):
                    Application.UserAppDataRegistry.SetValue(name, list);
                    break;
                case ("get."):
                    // A missing value comes back as the empty-string default.
                    flashApp.SetVariable(name, (String)Application.UserAppDataRegistry.GetValue(name, ""));
                    break;
            }
        }
    }
}
