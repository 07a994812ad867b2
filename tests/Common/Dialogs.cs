using System;
using System.Windows.Forms;

namespace SollaTra.Tests
{
    /// <summary>
    /// Modal dialogs answered as an operator answers them, on the one UI thread (Ui): the call
    /// that shows a dialog is posted, each answer runs on that thread once its dialog shows.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>Posts a call that shows a modal dialog; the result tells whether it has returned.</summary>
        public static Func<bool> Post(Action call)
        {
            bool done = false;
            Ui.Host.BeginInvoke(new Action(() => { call(); done = true; }));
            return () => done;
        }

        /// <summary>Answers the dialog of type T once it shows; a click there that opens another
        /// dialog returns when that one is closed.</summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            T form = Ui.Shown<T>();
            form.BeginInvoke(new Action(() => act(form)));
        }

        /// <summary>The operator clicks a button of a dialog.</summary>
        public static void Click(Form form, string button)
        {
            ((Button)Ui.Field(form, button)).PerformClick();
        }
    }
}
