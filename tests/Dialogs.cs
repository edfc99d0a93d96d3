/*
 * Answers modal forms and lets the test thread run pending UI work. The 100 ms WinForms timer
 * ticks on the thread that created it, so its handler still runs while a form blocks in its own
 * modal loop. Pump spins DoEvents so that async continuations and timer ticks proceed until a
 * condition holds or time runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QUADATIX.Tests
{
    // Answers the modal boxes the form opens (they run their own message loop on this thread):
    // clicks the button that answer(caption) names and records each caption.
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Captions = new List<string>();
        public string FileName;

        static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        public Dialogs(Func<string, string> answer)
        {
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because clicking a button closes the box and changes
                // OpenForms while the loop is still running.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var button = Descendants(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer(box.Text));
                    // A box with no matching button is left open and unrecorded, and the next tick
                    // tries it again.
                    if (button == null) { continue; }
                    // The first editable combo box is taken as the file name field, and FileName
                    // is typed in only when both exist.
                    var name = Descendants(box).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (FileName != null && name != null)
                    {
                        name.Text = FileName;
                    }
                    Captions.Add(box.Text);
                    button.PerformClick();
                }
            };
            timer.Start();
        }

        public static void Pump(Func<bool> done, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // On timeout it returns quietly, and callers check the outcome with asserts
            // afterwards.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
