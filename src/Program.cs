using System;
using System.Windows.Forms;

namespace AttributesEditor
{
    internal static class Program
    {
        /// <summary>
        /// The program starts here; args[0], when given, is the folder or file to open.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new AttributesEditorForm(args));
        }
    }
}
