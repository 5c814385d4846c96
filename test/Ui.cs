using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ixtevik.Tests
{
    /// <summary>
    /// Helpers that drive the program's forms as a user would: raise their events, and answer the
    /// dialogs and message boxes that open while a button's handler runs.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A fresh working folder holding the data files, made current.</summary>
        public static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixtevik-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in new[] { "stars2.csv", "lines.csv", "names.csv" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
            }
            Environment.CurrentDirectory = dir;
            return dir;
        }

        /// <summary>Main, shown from a fresh working folder, at the given date and time.</summary>
        public static Main Start(string sDate = "2026年12月01日", string sTime = "20時00分")
        {
            Folder();
            Main m = new Main();
            m.Show();
            Application.DoEvents();
            if (sDate != null)
            {
                Get<MaskedTextBox>(m, "txtDate").Text = sDate;
                Get<MaskedTextBox>(m, "txtTime").Text = sTime;
                Click(m, "btnRefresh");
            }
            return m;
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Raises a control's protected On... method, so its wired handlers run.</summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void Mouse(Control c, string method, int x, int y)
        {
            Raise(c, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Paints a control into a bitmap through its Paint event.</summary>
        public static Bitmap Paint(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Raise(c, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, c.Width, c.Height)));
            }
            return bmp;
        }

        /// <summary>How many pixels of the rectangle (the whole bitmap if empty) are colour c.</summary>
        public static int Count(Bitmap bmp, Color c, Rectangle rc = new Rectangle())
        {
            if (rc.IsEmpty) rc = new Rectangle(0, 0, bmp.Width, bmp.Height);
            System.Drawing.Imaging.BitmapData d = bmp.LockBits(rc, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int[] px = new int[d.Stride / 4 * rc.Height];
            System.Runtime.InteropServices.Marshal.Copy(d.Scan0, px, 0, px.Length);
            bmp.UnlockBits(d);
            int n = 0;
            for (int y = 0; y < rc.Height; y++)
                for (int x = 0; x < rc.Width; x++)
                    if (px[y * d.Stride / 4 + x] == c.ToArgb()) n++;
            return n;
        }

        /// <summary>The text of a message box form (Mono keeps it in msgbox_text).</summary>
        public static string Message(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", Any);
            return fi == null ? null : (string)fi.GetValue(f);
        }

        /// <summary>
        /// Runs action, and answers each form that opens meanwhile with the next step, in order,
        /// from a timer as a user at the screen would. Fails if a step is left over, or if a form
        /// opens that no step is left for.
        /// </summary>
        public static void Drive(Action action, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception error = null;
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (top != null && queue.Count > 0)
                {
                    seen.Add(top);
                    try { queue.Dequeue()(top); }
                    catch (Exception ex) { error = error ?? ex; top.Close(); }
                }
                else if (top != null)
                {
                    // A form that no step waits for: a fault of the program.
                    seen.Add(top);
                    error = error ?? new Exception("unexpected form: " + (Message(top) ?? top.Name));
                    top.Close();
                }
            };
            t.Start();
            try { action(); }
            finally { t.Stop(); t.Dispose(); }
            if (error != null) throw new Exception("a dialog step failed", error);
            Assert.Empty(queue);
        }

        /// <summary>A step that checks a message box's text and closes it.</summary>
        public static Action<Form> Says(string text)
        {
            return f => { Assert.Equal(text, Message(f)); f.Close(); };
        }

        public const string Shareware = "本ソフトウェアはシェアウェアです。継続して使用される場合は、送金お願いします。";
    }
}
