using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MBoxToPST.Tests
{
    /// <summary>Small mailboxes, and the forms driven as a user drives them.</summary>
    static class Helpers
    {
        public static string NewFolder()
        {
            // Program.Main makes the temporary folder that the forms write through.
            Directory.CreateDirectory(Program.SpecialFolder + "tempfiles");
            string folder = Path.Combine(Path.GetTempPath(), "mboxtopst-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Message(int n, string subject, string body)
        {
            return "From sender" + n + "@example.com Mon Jan  1 00:00:00 2024\n"
                + "From: Sender " + n + " <sender" + n + "@example.com>\n"
                + "To: rcpt" + n + "@example.com\n"
                + (subject == null ? string.Empty : "Subject: " + subject + "\n")
                + "Date: Mon, 1 Jan 2024 00:00:00 +0000\n\n"
                + body + "\n\n";
        }

        /// <summary>Writes a mailbox of numbered messages and gives its path as BrowseForm does.</summary>
        public static string Mbox(string folder, string name, int count)
        {
            return Mbox(folder, name, Enumerable.Range(1, count).Select(n => Message(n, "Message " + n, "Body " + n)).ToArray());
        }

        public static string Mbox(string folder, string name, params string[] messages)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, string.Concat(messages));
            return path.Replace('/', '\\');
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        /// <summary>A click as the user makes it: a check box or option button changes, then Click is raised.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>The main window, without the timer that opens the modal chooser.</summary>
        public static MainForm NewMainForm()
        {
            MainForm main = new MainForm();
            Get<System.Windows.Forms.Timer>(main, "timer1").Enabled = false;
            return main;
        }

        public static ConvertForm NewConvertForm(params string[] mailboxes)
        {
            ConvertForm form = new ConvertForm();
            form.GMBoxFileNames.AddRange(mailboxes);
            form.arrSelectedFolders.AddRange(mailboxes);
            form.Show();
            return form;
        }

        /// <summary>
        /// Sets what the modal Browse dialog would set, clicks "Convert Now" and pumps messages
        /// until the worker reports that it is done.
        /// </summary>
        public static void Convert(ConvertForm form, string typePst, string output)
        {
            Set(form, "FinalOutputLocation", output);
            Set(form, "TypePST", typePst);
            Get<Button>(form, "btnConvertNow").PerformClick();
            Label total = Get<Label>(form, "lblTotalMails");
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!total.Text.StartsWith("Required files") && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.StartsWith("Required files", total.Text);
            form.Close();
        }

        public static List<string> Subjects(Aspose.Email.Outlook.Pst.FolderInfo folder)
        {
            return folder.GetContents(0, folder.ContentCount).Select(m => m.Subject).ToList();
        }
    }
}
