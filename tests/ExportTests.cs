/*
 * Drives ConvertForm from start to finish through the Helpers. Each test writes small mbox files
 * into a fresh temporary folder and sets the output fields that the Browse dialog would set. It
 * then clicks Convert Now and pumps messages until the total label reports completion. Results are
 * read back with Aspose.Email: PST files through PersonalStorage, comparing the subjects in each
 * mailbox folder in order, and message files by their names and, for EML and EMLX, by loading one
 * of them. The assembly disables parallel tests, so the static Program settings and temporary
 * folders are never shared between runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mail;
using Aspose.Email.Outlook.Pst;
using Xunit;
using static MBoxToPST.Tests.Helpers;

namespace MBoxToPST.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// The expected folder names show that only the base name is kept, with its first letter
        /// upper-cased and the rest lower-cased: "WORK.MBOX" becomes "Work" and "home.mbx" becomes
        /// "Home". "Sent Items" is expected even though no mailbox has that name.
        /// </summary>
        [Fact]
        public void ExportToANewPstMakesAFolderPerMailboxAndTheDefaultFolders()
        {
            string folder = NewFolder();
            string work = Mbox(folder, "WORK.MBOX", 3);
            string home = Mbox(folder, "home.mbx", 2);
            string pst = Path.Combine(folder, "all.pst");

            // "Single" with a file path asks for one PST at that exact path, holding every checked
            // mailbox.
            Convert(NewConvertForm(work, home), "Single", pst);

            using (PersonalStorage store = PersonalStorage.FromFile(pst))
            {
                Assert.Equal(new[] { "Message 1", "Message 2", "Message 3" }, Subjects(store.RootFolder.GetSubFolder("Work")));
                Assert.Equal(new[] { "Message 1", "Message 2" }, Subjects(store.RootFolder.GetSubFolder("Home")));
                Assert.NotNull(store.RootFolder.GetSubFolder("Sent Items"));
            }
        }

        /// <summary>
        /// The first run builds the PST. The second run must open it rather than replace it, so the
        /// expected list keeps the two old messages first and appends the new one.
        /// </summary>
        [Fact]
        public void ExportIntoAnExistingPstKeepsItsMessagesAndAddsToTheMailboxFolder()
        {
            string folder = NewFolder();
            string pst = Path.Combine(folder, "all.pst");
            Convert(NewConvertForm(Mbox(folder, "work.mbox", 2)), "Single", pst);

            string later = Path.Combine(folder, "later");
            Directory.CreateDirectory(later);
            // This file is also named work.mbox, so it maps to the same "Work" folder even though
            // it lives in another directory. Its message number 7 has no effect on where the
            // message is placed.
            string work = Mbox(later, "work.mbox", Message(7, "Later one", "Body"));
            ConvertForm form = NewConvertForm(work);
            // Without this, the form would treat the path as a new PST rather than one to add to.
            Click(Get<RadioButton>(form, "rdExistingPST"));
            Convert(form, "Existing", pst);

            using (PersonalStorage store = PersonalStorage.FromFile(pst))
                Assert.Equal(new[] { "Message 1", "Message 2", "Later one" }, Subjects(store.RootFolder.GetSubFolder("Work")));
        }

        /// <summary>
        /// One PST is made for each mailbox. When Work.pst already exists, the test expects it to
        /// be left untouched and the output written to Work_copy.pst instead. Home.pst has no clash
        /// and keeps its plain name.
        /// </summary>
        [Fact]
        public void SeparatePstsMakeOnePerMailboxAndRetryWithCopyWhenTheFileExists()
        {
            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox", 2);
            string home = Mbox(folder, "home.mbox", 1);
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            // A plain text file with the target name, so the clash is real, and its content proves
            // it was not overwritten.
            File.WriteAllText(Path.Combine(output, "Work.pst"), "taken");

            ConvertForm form = NewConvertForm(work, home);
            Click(Get<CheckBox>(form, "chkPST"));
            // Checking chkPST must disable the existing-PST option, because a per-mailbox run
            // creates its files itself.
            Assert.False(Get<RadioButton>(form, "rdExistingPST").Enabled);
            Convert(form, "Multiple", output);

            Assert.Equal("taken", File.ReadAllText(Path.Combine(output, "Work.pst")));
            using (PersonalStorage store = PersonalStorage.FromFile(Path.Combine(output, "Work_copy.pst")))
                Assert.Equal(new[] { "Message 1", "Message 2" }, Subjects(store.RootFolder.GetSubFolder("Work")));
            using (PersonalStorage store = PersonalStorage.FromFile(Path.Combine(output, "Home.pst")))
                Assert.Equal(new[] { "Message 1" }, Subjects(store.RootFolder.GetSubFolder("Home")));
        }

        /// <summary>
        /// Each option button is paired with the extension its files are expected to have.
        /// </summary>
        [Theory]
        [InlineData("rdEML", "eml")]
        [InlineData("rdEMLx", "emlx")]
        [InlineData("rdMSG", "msg")]
        public void ExportToMessageFilesWritesOneFilePerMessageInAFolderPerMailbox(string option, string extension)
        {
            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox", 2);
            string output = Path.Combine(folder, "out");

            ConvertForm form = NewConvertForm(work);
            Click(Get<RadioButton>(form, option));
            Convert(form, "Multiple", output);

            // Names are the subject, an underscore and the 1-based position in the mailbox. The
            // folder keeps the full mailbox file name "work.mbox", unlike the PST folder, which
            // becomes "Work".
            string first = Path.Combine(output, "work.mbox", "Message 1_1." + extension);
            Assert.True(File.Exists(Path.Combine(output, "work.mbox", "Message 2_2." + extension)));
            if (extension == "msg")
            {
                // An Outlook .msg file is a compound file.
                Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(first).Take(4));
            }
            else
            {
                // EMLX files are loaded with EmlLoadOptions too, so both formats must keep a
                // readable subject and sender.
                MailMessage message = MailMessage.Load(first, new EmlLoadOptions());
                Assert.Equal("Message 1", message.Subject);
                Assert.Equal("sender1@example.com", message.From.Address);
            }
        }

        /// <summary>
        /// Worked example: the first 30 characters of "Budget Q3/Q4 plan for the whole team" are
        /// "Budget Q3/Q4 plan for the whol". Dropping the slash leaves 29, giving "Budget Q3Q4 plan
        /// for the whol_1.eml". The second message has no Subject header, so its name is just its
        /// position, "2.eml", with no underscore.
        /// </summary>
        [Fact]
        public void MessageFileNamesCutTheSubjectTo30CleanCharactersOrUseTheNumber()
        {
            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox",
                Message(1, "Budget Q3/Q4 plan for the whole team", "Body"),
                Message(2, null, "No subject here"));
            string output = Path.Combine(folder, "out");

            ConvertForm form = NewConvertForm(work);
            Click(Get<RadioButton>(form, "rdEML"));
            Convert(form, "Multiple", output);

            // Both sides are sorted, so the order in which the directory lists the files does not
            // matter.
            Assert.Equal(new[] { "2.eml", "Budget Q3Q4 plan for the whol_1.eml" },
                Directory.GetFiles(Path.Combine(output, "work.mbox")).Select(Path.GetFileName).OrderBy(n => n));
        }

        /// <summary>
        /// The first body contains "From " in the middle of a line. If that split the mailbox, a
        /// third message would appear and the subject list would not match.
        /// </summary>
        [Fact]
        public void ABodyLineWithFromInsideDoesNotSplitTheMessage()
        {
            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox",
                Message(1, "Forward", "Forwarded From Ann Lee\nsee below"),
                Message(2, "Second", "Body"));
            string pst = Path.Combine(folder, "all.pst");

            Convert(NewConvertForm(work), "Single", pst);

            using (PersonalStorage store = PersonalStorage.FromFile(pst))
                Assert.Equal(new[] { "Forward", "Second" }, Subjects(store.RootFolder.GetSubFolder("Work")));
        }

        [Fact]
        public void MailboxesOpenInAnotherProgramAreStillConverted()
        {
            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox", 2);
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            string[] both = { "Message 1", "Message 2" };

            // The mailbox is held open for reading with FileShare.Read. Any open that asks for
            // write access then fails, so all three kinds of output below must read the mailbox
            // read-only.
            using (new FileStream(work, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                string pst = Path.Combine(folder, "all.pst");
                Convert(NewConvertForm(work), "Single", pst);
                using (PersonalStorage store = PersonalStorage.FromFile(pst))
                    Assert.Equal(both, Subjects(store.RootFolder.GetSubFolder("Work")));

                ConvertForm form = NewConvertForm(work);
                Click(Get<CheckBox>(form, "chkPST"));
                // The output folder holds no Work.pst yet, so the name is expected without the
                // "_copy" suffix.
                Convert(form, "Multiple", output);
                using (PersonalStorage store = PersonalStorage.FromFile(Path.Combine(output, "Work.pst")))
                    Assert.Equal(both, Subjects(store.RootFolder.GetSubFolder("Work")));

                form = NewConvertForm(work);
                Click(Get<RadioButton>(form, "rdEML"));
                Convert(form, "Multiple", output);
                // The PST from the run above sits beside the "work.mbox" folder. Only this
                // folder's two EML files are counted.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(output, "work.mbox")).Length);
            }
        }

        [Fact]
        public void ConvertClickedAgainWhileConvertingStartsNoSecondRun()
        {
            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox", 3);
            string output = Path.Combine(folder, "out");

            ConvertForm form = NewConvertForm(work);
            Click(Get<RadioButton>(form, "rdEML"));
            // These are set by hand because the first click is made directly and is not waited
            // for.
            Set(form, "FinalOutputLocation", output);
            Set(form, "TypePST", "Multiple");
            // The first run waits for this thread to show its progress, so it is still running
            // when the user unchecks the mailbox and clicks again.
            Get<Button>(form, "btnConvertNow").PerformClick();
            // The mailbox is unchecked between the clicks. Any files must therefore come from the
            // run begun while it was still checked.
            Get<TreeView>(form, "treeViewLeftMenu").Nodes[0].Checked = false;
            Convert(form, "Multiple", output);

            System.Threading.Thread.Sleep(2000); Console.Error.WriteLine("FILES: " + string.Join(",", Directory.GetFiles(Path.Combine(output, "work.mbox")).Select(Path.GetFileName)));
            // Exactly the first run's three files are expected, each once.
            Assert.Equal(new[] { "Message 1_1.eml", "Message 2_2.eml", "Message 3_3.eml" },
                Directory.GetFiles(Path.Combine(output, "work.mbox")).Select(Path.GetFileName).OrderBy(n => n));
        }

        /// <summary>
        /// After switching from a single PST to EML files, the PST path from Browse must be
        /// dropped. The user then has to choose an output again.
        /// </summary>
        [Fact]
        public void AnOutputChosenForAnotherFormatIsChosenAgainBeforeAnythingIsWritten()
        {
            string folder = NewFolder();
            string pst = Path.Combine(folder, "all.pst");

            // Browse chose a new PST file; then the user picks EML files instead.
            ConvertForm form = NewConvertForm(Mbox(folder, "work.mbox", 1));
            Set(form, "FinalOutputLocation", pst);
            Set(form, "TypePST", "Single");
            Get<TextBox>(form, "txtOutput").Text = pst;
            Click(Get<RadioButton>(form, "rdEML"));
            Get<Button>(form, "btnConvertNow").PerformClick();
            // There is no completion label to wait for here, so messages are pumped for about half
            // a second (50 × 10 ms).
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            Assert.False(File.Exists(pst));
            Assert.Equal(string.Empty, Get<TextBox>(form, "txtOutput").Text);
            // Convert normally closes the form, but it is not used in this test.
            form.Close();
        }

        [Fact]
        public void DemoModeConvertsTheFirstTenMessagesAndTheLicenceIsRefused()
        {
            // A one-byte stream is not a valid licence, so SetLicense must throw and the library
            // stays in demo mode.
            Assert.ThrowsAny<Exception>(() => new Aspose.Email.License().SetLicense(new MemoryStream(new byte[] { 1 })));

            string folder = NewFolder();
            string work = Mbox(folder, "work.mbox", 12);
            string output = Path.Combine(folder, "out");

            ConvertForm form = NewConvertForm(work);
            Click(Get<RadioButton>(form, "rdEML"));
            Convert(form, "Multiple", output);

            string[] tenMessages = Enumerable.Range(1, 10).Select(n => "Message " + n).ToArray();
            // Worked example: n = 3 gives "Message 3_3.eml". Messages 11 and 12 must not appear in
            // the EML output or in the PST.
            Assert.Equal(tenMessages.Select((subject, i) => subject + "_" + (i + 1) + ".eml").OrderBy(n => n),
                Directory.GetFiles(Path.Combine(output, "work.mbox")).Select(Path.GetFileName).OrderBy(n => n));

            string pst = Path.Combine(folder, "all.pst");
            Convert(NewConvertForm(work), "Single", pst);
            using (PersonalStorage store = PersonalStorage.FromFile(pst))
                Assert.Equal(tenMessages, Subjects(store.RootFolder.GetSubFolder("Work")));
        }

        /// <summary>
        /// The slash and the NUL character are removed and the remaining characters kept in order.
        /// A null name comes back as null, not as an empty string.
        /// </summary>
        [Fact]
        public void ReturnValidFileNameDropsInvalidCharacters()
        {
            Assert.Equal("ab.eml", Program.returnValidFileName("a/b\0.eml"));
            Assert.Equal(string.Empty, Program.returnValidFileName("/"));
            Assert.Null(Program.returnValidFileName(null));
        }
    }
}
