using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AirTime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AirTime.Tests
{
    /// <summary>
    /// Fresh settings and schedule in a temporary data folder, WAV files, and a message pump
    /// for the WinForms timers that the players run on.
    /// </summary>
    static class TestData
    {
        public static string NewDataFolder()
        {
            string location = Path.Combine(Path.GetTempPath(), "AirTimeTests", Guid.NewGuid().ToString("N"));
            MyApplication.Setting = new InitialSetting();
            MyApplication.Setting.DataLocation = location;
            MyApplication.Setting.DataFolder = "data";
            MyApplication.ScheduleData = new ScheduleData();
            Directory.CreateDirectory(MyApplication.Setting.FullChimeFolder);
            Directory.CreateDirectory(MyApplication.Setting.FullVoiceFolder);
            Directory.CreateDirectory(MyApplication.Setting.FullMusicFolder);
            return MyApplication.Setting.FullDataFolder;
        }

        /// <summary>
        /// A silent 8 kHz mono 8-bit WAV file of the given length.
        /// </summary>
        public static void WriteWave(string fileName, int milliseconds)
        {
            int dataSize = 8 * milliseconds;
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + dataSize);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(8000);
                writer.Write(8000);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write("data".ToCharArray());
                writer.Write(dataSize);
                writer.Write(new byte[dataSize]);
            }
        }

        public static bool Pump(Func<bool> done, int timeoutMilliseconds = 8000)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!done())
            {
                if (DateTime.Now > limit)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Runs action, answering each modal dialog that it opens, newest first, with the next
        /// answer. Gives the message of each dialog answered (a message box's text, else the
        /// form's title).
        /// </summary>
        public static List<string> AnswerModals(System.Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || queue.Count == 0)
                {
                    return;
                }
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                messages.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                // Answered after the tick, so that a dialog the answer opens does not hold up
                // this timer.
                Action<Form> answer = queue.Dequeue();
                dialog.BeginInvoke((MethodInvoker)(() => answer(dialog)));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// An answer that clicks the button with this text.
        /// </summary>
        public static Action<Form> Click(string buttonText)
        {
            return form => Find<Button>(form, b => b.Text == buttonText).PerformClick();
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = (control as T) != null && match((T)control) ? (T)control : Find(control, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Find<T>(parent, c => c.Name == name);
        }

        /// <summary>
        /// A private field of a form or control, such as a menu item to click.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a private event handler of a form or control.
        /// </summary>
        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Shows a page in a form, as MainForm's tabs do, so that its lists raise their events.
        /// </summary>
        public static Form Host(Control page)
        {
            Form host = new Form { Size = new System.Drawing.Size(1000, 800) };
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            host.Show();
            return host;
        }

        public static int NowSecond()
        {
            return (int)DateTime.Now.TimeOfDay.TotalSeconds;
        }
    }
}
