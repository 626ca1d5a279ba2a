using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IP_Installer.Tests
{
    // Runs the message loop of the test thread for the forms and callbacks the jobs marshal to it, and
    // answers the message boxes the program opens meanwhile (their texts are kept in Shown).
    static class MessagePump
    {
        public static readonly List<string> Shown = new List<string>();

        private static System.Windows.Forms.Timer Answerer()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f is UI.Control.CustomMsgBox).ToList())
                {
                    Shown.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { box.Text })));
                    box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        // Calls action with message boxes answered.
        public static T Answering<T>(Func<T> action)
        {
            using (Answerer()) return action();
        }

        public static bool Until(Func<bool> done, int milliseconds = 20000)
        {
            using (Answerer())
            {
                var watch = Stopwatch.StartNew();
                while (!done() && watch.ElapsedMilliseconds < milliseconds)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return done();
            }
        }
    }
}
