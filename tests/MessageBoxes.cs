using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// Runs a call that shows message boxes, closing each box as it opens, as a user would.
    /// </summary>
    public static class MessageBoxes
    {
        static MessageBoxes()
        {
            // A native host has no WinForms synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        /// <summary>
        /// Gives the call's result; the captions of the boxes it showed are added to captions.
        /// </summary>
        public static T Closing<T>(Func<T> call, List<string> captions)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                return call();
            }
        }
    }
}
