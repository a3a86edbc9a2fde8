/*
 * Creates the main window, attaches a MainViewController to it and runs the message loop until
 * that window closes.
 */
using System;
using System.Windows.Forms;
using Controller;

namespace View {
    static class Program {
        [STAThread]
        static void Main() {
            MainView view = new MainView();
            new MainViewController(view);
            Application.Run(view);
        }
    }
}
