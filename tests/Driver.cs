/*
 * Drives the main form in tests. It creates and shows the form with the given arguments, reads its
 * private fields and calls its private methods by reflection, and opens files the way the File
 * menu does. ClosingDialogs lets a test run code that shows modal dialogs by closing them from a
 * timer. Pixels counts one colour in a control's drawing so that charts can be checked.
 */
using ParseTCX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarminFootpodCalibration.Tests
{
    /// <summary>
    /// The main form as Program.cs creates it, shown, with its private handlers and controls
    /// reached by reflection.
    /// </summary>
    internal sealed class Driver : IDisposable
    {
        public readonly Form Form;

        public Driver(params string[] args)
        {
            // Shown so that its controls have handles and draw; Dispose disposes it.
            Form = new GarminFootpodCalibration(args);
            Form.Show();
        }

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public T Field<T>(string name)
        {
            return (T)Form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string control)
        {
            return Field<Control>(control).Text;
        }

        public TreeView Tree
        {
            get { return Field<TreeView>("treeView1"); }
        }

        public object Call(string method, params object[] args)
        {
            // Picks the single non-public instance method with that name and argument count;
            // Single throws when there is none or more than one.
            return Form.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        public void Click(string handler)
        {
            // Event handlers take a sender and EventArgs; the sender is passed as null.
            Call(handler, null, EventArgs.Empty);
        }

        /// <summary>What a chosen file in the File menu's open dialog leads to.</summary>
        public void Open(string file, ProcessFile parser)
        {
            Call("ProcessFile", file, new FileInfo(file).Name, parser);
            Call("DisplayFiles");
        }

        /// <summary>
        /// Runs action, closing each dialog that it opens; returns those dialogs, with the text
        /// they held.
        /// </summary>
        public static List<KeyValuePair<Form, string>> ClosingDialogs(Action action)
        {
            List<KeyValuePair<Form, string>> dialogs = new List<KeyValuePair<Form, string>>();
            // A Windows Forms timer ticks on this thread, so it fires only while a modal dialog's
            // message loop runs inside action. Closing the dialog ends that loop, and action goes
            // on.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The dialog's text is taken from its private string fields, joined by
                    // newlines.
                    string text = string.Join("\n", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog)));
                    dialogs.Add(new KeyValuePair<Form, string>(dialog, text));
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even when action throws, so no later dialog is closed.
                timer.Stop();
            }
            return dialogs;
        }

        /// <summary>How many pixels of the given colour the control draws.</summary>
        public int Pixels(string control, Color color)
        {
            Control chart = Field<Control>(control);
            using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
            {
                chart.DrawToBitmap(bitmap, new Rectangle(0, 0, chart.Width, chart.Height));
                int count = 0;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        // ARGB values must match exactly, so blended edge pixels of another shade
                        // are not counted.
                        count += bitmap.GetPixel(x, y).ToArgb() == color.ToArgb() ? 1 : 0;
                    }
                }
                return count;
            }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
