using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VisitorManagementSystem.Tests
{
    /// <summary>
    /// Runs program code that may show a message box, and answers every box itself, so that no
    /// test waits on a dialog. Returns the titles of the boxes that were shown.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(form.Text);
                        form.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
