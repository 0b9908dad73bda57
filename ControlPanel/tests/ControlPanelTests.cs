/*
 * UI tests that build the real ControlPanel on the test thread, find its controls by name, and
 * check what the form shows or which files the scripts leave in a user's folder. The constructor
 * prepares a fresh temporary data folder and Dispose removes it. Dispose also disposes the last
 * form, so every test must call Show or Open. A click that starts a script returns before the
 * script ends, so RunScript and WaitFor poll and pump messages until the form is usable again.
 * CaptureOutput points the process's standard output at a file to read what the scripts print.
 * Parallel runs are turned off because the working directory, VJPATH and standard output belong to
 * the whole process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlPanel.Tests
{
    /// <summary>
    /// Each test shows the real form, started as the README starts it: the working directory is
    /// stubs/vjlib/bin/scripts, where the three engine scripts are, and VJPATH points at a
    /// temporary folder for the users.
    /// </summary>
    public class ControlPanelTests : IDisposable
    {
        /// <summary>
        /// A randomly named folder under the system temp path; Dispose deletes it with everything
        /// the scripts wrote there.
        /// </summary>
        private readonly string vjPath;
        private readonly string usersDir;
        /// <summary>
        /// Replaced by each Show; only the last form shown is disposed in Dispose.
        /// </summary>
        private ControlPanel form;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty users folder.
        /// </summary>
        public ControlPanelTests()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one parent at a time until a folder holding "stubs" is found; if no
            // ancestor has one, root becomes null past the filesystem root and Path.Combine
            // throws.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            // A process-wide setting, so it also applies to any script the form starts.
            Environment.CurrentDirectory = Path.Combine(root, "stubs", "vjlib", "bin", "scripts");
            vjPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // AddUser makes one folder here per user, and the tests expect the form to list these
            // folders as users.
            usersDir = Path.Combine(vjPath, "data", "users");
            Directory.CreateDirectory(usersDir);
            // Set before any form is created in the test, so the form sees this test's folder.
            Environment.SetEnvironmentVariable("VJPATH", vjPath);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(vjPath, true);
        }

        #region Helpers

        /// <summary>
        /// Disposes any earlier form first, so Get searches only the form just shown; a second Show
        /// builds a new form, which lets a test check what it restores.
        /// </summary>
        private void Show()
        {
            if (form != null)
            {
                form.Dispose();
            }
            form = new ControlPanel();
            form.Show();
        }

        private void Open(string user = "default", int vowels = 4)
        {
            Show();
            Get<ComboBox>("username_comboBox").SelectedItem = user;
            // Builds the radio button's name from the count, e.g. 8 gives "vowels_8_radioButton".
            Get<RadioButton>("vowels_" + vowels + "_radioButton").Checked = true;
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches nested containers too; throws IndexOutOfRangeException when no control has
            // the name, and InvalidCastException when it is not a T.
            return (T)form.Controls.Find(name, true)[0];
        }

        private Button Button(string name)
        {
            return Get<Button>(name);
        }

        private void WaitFor(Func<bool> condition)
        {
            // Gives up after 20 seconds; each pass runs pending UI messages so that handlers
            // queued to this thread can run, then sleeps 20 ms.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Clicks a button that runs a script and waits until the form is enabled again. The
        /// handler that enables it refreshes the buttons in the same call, on the UI thread.
        /// </summary>
        private void RunScript(string button)
        {
            Button(button).PerformClick();
            // newUser_button stands for the whole form, since the last test checks that every
            // control is disabled while a script runs.
            WaitFor(() => Button("newUser_button").Enabled);
        }

        /// <summary>
        /// A user folder holding the given non-empty files.
        /// </summary>
        private string AddUser(string name, params string[] files)
        {
            string dir = Path.Combine(usersDir, name);
            Directory.CreateDirectory(dir);
            foreach (string file in files)
            {
                // The content is non-empty because the run buttons test shows that an empty model
                // file does not count.
                File.WriteAllText(Path.Combine(dir, file), "data");
            }
            return dir;
        }

        /// <summary>
        /// The front end's files for recorded samples, e.g. Samples("d", 0) is d_0.mfcc,
        /// d_0.power and d_0.zerocross.
        /// </summary>
        private static string[] Samples(string prefix, params int[] slots)
        {
            // Samples("s", 0, 1) gives six names: s_0.mfcc, s_0.power, s_0.zerocross, s_1.mfcc,
            // s_1.power, s_1.zerocross.
            return slots.SelectMany(i => new[] { ".mfcc", ".power", ".zerocross" }.Select(ext => prefix + "_" + i + ext)).ToArray();
        }

        private static string[] Models(int vowels)
        {
            // Models(8) gives d.hmmf, d.zerocross, s8.power and s8.wts; the two d files are the
            // same for every count, so Models(4).Concat(Models(8)) names them twice and AddUser
            // just rewrites them.
            return new[] { "d.hmmf", "d.zerocross", "s" + vowels + ".power", "s" + vowels + ".wts" };
        }

        /// <summary>
        /// These libc calls work on raw file descriptors, so CaptureOutput works only where a libc
        /// library can be loaded.
        /// </summary>
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int close(int fd);

        /// <summary>
        /// What the scripts print while the action runs: they write to this process's standard
        /// output, so it is pointed at a file meanwhile.
        /// </summary>
        private static string CaptureOutput(Action action)
        {
            string path = Path.GetTempFileName();
            // The temp file already exists, so write-only access is enough and no create flag is
            // passed.
            int file = open(path, 1 /* O_WRONLY */, 0);
            // Keeps a second descriptor for the real standard output so it can be put back
            // afterwards.
            int stdout = dup(1);
            // Descriptor 1 now refers to the file, so whatever writes to this process's standard
            // output goes into it.
            dup2(file, 1);
            // Descriptor 1 keeps the file open, so this extra descriptor is no longer needed.
            close(file);
            try
            {
                action();
            }
            finally
            {
                // Runs in finally, so standard output is restored even when an assertion inside
                // the action fails.
                dup2(stdout, 1);
                close(stdout);
            }
            // Read only once descriptor 1 points back at the saved standard output.
            string output = File.ReadAllText(path);
            File.Delete(path);
            return output;
        }

        #endregion

        [Fact]
        public void Opening_ListsTheUsers_AndRestoresTheSavedUserAndVowelCount()
        {
            // ".hidden" starts with a dot and is expected to be left out of the list.
            AddUser("bob");
            AddUser("carol");
            AddUser(".hidden");
            Open("carol", 8);

            // A second form, expected to restore the user and the vowel count chosen on the first
            // one.
            Show();

            ComboBox users = Get<ComboBox>("username_comboBox");
            // "default" is expected first, ahead of the user folders.
            Assert.Equal(new object[] { "default", "bob", "carol" }, users.Items.Cast<object>());
            Assert.Equal("carol", users.SelectedItem);
            Assert.True(Get<RadioButton>("vowels_8_radioButton").Checked);
        }

        [Fact]
        public void ChoosingAUser_ColoursEachButton_AndTheDefaultUserCannotRecordOrTrain()
        {
            // bob has complete sample sets for vowel slots 0 and 1 and disc slot 1; s_1.mfcc is
            // then emptied, so slot 1 counts as missing.
            string bob = AddUser("bob", Samples("s", 0, 1).Concat(Samples("d", 1)).ToArray());
            File.WriteAllText(Path.Combine(bob, "s_1.mfcc"), "");
            Open("bob");

            // A slot with all its files is expected in PowderBlue and a missing or incomplete one
            // in Gold: vowel 0 is complete, vowel 1 has the empty file, disc 0 has no files and
            // disc 1 is complete.
            Assert.Equal(Color.PowderBlue, Button("vowel_0_button").BackColor);
            Assert.Equal(Color.Gold, Button("vowel_1_button").BackColor);
            Assert.Equal(Color.Gold, Button("disc_0_button").BackColor);
            Assert.Equal(Color.PowderBlue, Button("disc_1_button").BackColor);
            Assert.True(Button("vowel_1_button").Enabled);

            // The default user is expected to have recording and training turned off.
            Get<ComboBox>("username_comboBox").SelectedItem = "default";
            Assert.False(Button("vowel_0_button").Enabled);
            Assert.False(Button("disc_0_button").Enabled);
            Assert.False(Button("adapt_button").Enabled);
        }

        [Fact]
        public void NewUser_TheDialogCreatesTheUsersFolder_AndSelectsIt()
        {
            Open();
            // The click below waits while the dialog is open, so this Forms timer, which ticks on
            // this thread, fills in the name and presses OK once the dialog is open, checking
            // every 50 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                UsernameDialog dialog = Application.OpenForms.OfType<UsernameDialog>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    // The designer adds the text box straight to the dialog, so a search that
                    // skips nested containers finds it.
                    dialog.Controls.Find("username_textBox", false)[0].Text = "dora";
                    ((Button)dialog.Controls.Find("ok_button", false)[0]).PerformClick();
                }
            };
            timer.Start();

            // Returns only after the dialog has closed and the click handler has finished, so the
            // checks can follow at once.
            Button("newUser_button").PerformClick();
            timer.Dispose();

            Assert.True(Directory.Exists(Path.Combine(usersDir, "dora")));
            Assert.Equal("dora", Get<ComboBox>("username_comboBox").SelectedItem);
        }

        [Fact]
        public void AutoAddNewUser_CreatesTheNextNumberedUser()
        {
            // The next user is expected to be one past the highest number: 0007 gives user0008.
            // The gap from 0001 to 0006 is not filled, and "userdata" has no number, so it is not
            // counted.
            AddUser("user0000");
            AddUser("user0007");
            AddUser("userdata");
            Open();

            Button("autoAddNewUser_button").PerformClick();

            Assert.True(Directory.Exists(Path.Combine(usersDir, "user0008")));
            Assert.Equal("user0008", Get<ComboBox>("username_comboBox").SelectedItem);
        }

        [Fact]
        public void VowelCount_ShowsItsButtons_AndTheFourWayOptionsOnlyWithFour()
        {
            AddUser("bob");
            // With 8 vowels, slots 0 to 7 show, the ninth slot is hidden, and the four-way options
            // are hidden.
            Open("bob", 8);
            Assert.True(Button("vowel_7_button").Visible);
            Assert.False(Button("vowel_8_button").Visible);
            Assert.False(Get<ComboBox>("rotate_comboBox").Visible);

            // With 5 vowels the ninth slot stands in for the fifth.
            Get<RadioButton>("vowels_5_radioButton").Checked = true;
            // With 5 vowels, slot 8 is visible, and slot 4 is both hidden and disabled.
            Assert.True(Button("vowel_8_button").Visible);
            Assert.False(Button("vowel_4_button").Visible);
            Assert.False(Button("vowel_4_button").Enabled);

            Get<RadioButton>("vowels_4_radioButton").Checked = true;
            Assert.True(Button("vowel_3_button").Visible);
            Assert.False(Button("vowel_8_button").Visible);
            Assert.True(Get<ComboBox>("rotate_comboBox").Visible);
        }

        [Fact]
        public void FourWayOption_RelabelsSlotsZeroAndOne_AndTrainPassesItsSuffix()
        {
            string bob = AddUser("bob", Samples("s", 0, 1, 2, 3).Concat(Samples("d", 0, 1)).ToArray());
            Open("bob");

            // Option 2 is expected to relabel slots 0 and 1 as "e" and "a".
            Get<ComboBox>("rotate_comboBox").SelectedIndex = 2;
            Assert.Equal("e", Button("vowel_0_button").Text);
            Assert.Equal("a", Button("vowel_1_button").Text);
            Assert.Equal("b        d", Get<Label>("vowel_0_label").Text);

            // Other counts show the default labels, but the option is kept for the return to 4.
            Get<RadioButton>("vowels_8_radioButton").Checked = true;
            Assert.Equal("a", Button("vowel_0_button").Text);
            Get<RadioButton>("vowels_4_radioButton").Checked = true;
            Assert.Equal("e", Button("vowel_0_button").Text);

            RunScript("adapt_button");
            // The suffix joins the labels of slots 0 and 1 in order, "e" then "a", giving "_e_a";
            // the stub writes it into the weights file it trains.
            Assert.Contains("4-way suffix: _e_a", File.ReadAllText(Path.Combine(bob, "s4.wts")));
        }

        [Fact]
        public void ClassifierAndSmoothing_ArePassedToVj()
        {
            AddUser("bob", Models(4));
            Open("bob");
            // Index 2 is expected to reach vj as "classifier 2", and the checked smoothing box as
            // "smoothing 5"; the run buttons test shows the unchecked box as "smoothing off".
            Get<ComboBox>("classifier_comboBox").SelectedIndex = 2;
            Get<CheckBox>("kalman_checkBox").Checked = true;

            // The stub for vj prints its arguments to standard output rather than to a file, so
            // the output must be captured.
            string output = CaptureOutput(() => RunScript("vj_mouse_button"));

            Assert.Contains("classifier 2, smoothing 5", output);
        }

        [Fact]
        public void PhoneticSymbols_SwitchTheButtonLabels()
        {
            Open();
            CheckBox symbols = Get<CheckBox>("vowelSymbolFormat_checkBox");

            // With symbols on, vowel 3 reads "i", disc 1 reads "tʃ" and the vowel labels are
            // hidden; with symbols off, the text shows "ee" and "\"ch\"", quotes included.
            symbols.Checked = true;
            Assert.Equal("i", Button("vowel_3_button").Text);
            Assert.Equal("tʃ", Button("disc_1_button").Text);
            Assert.False(Get<Label>("vowel_3_label").Visible);

            symbols.Checked = false;
            Assert.Equal("ee", Button("vowel_3_button").Text);
            Assert.Equal("\"ch\"", Button("disc_1_button").Text);
            Assert.True(Get<Label>("vowel_3_label").Visible);
        }

        [Fact]
        public void SoundSamples_ShowThePlayButtons_AndEachPlaysItsSample()
        {
            Open();
            CheckBox samples = Get<CheckBox>("soundSamples_checkBox");
            samples.Checked = false;
            Assert.False(Button("vowel_0_sound_button").Visible);
            Assert.False(Button("disc_0_sound_button").Visible);
            samples.Checked = true;
            Assert.True(Button("vowel_0_sound_button").Visible);

            // soundPlayer is private, so it is read by reflection; the test checks which file it
            // points at and never listens to any sound.
            FieldInfo player = typeof(ControlPanel).GetField("soundPlayer", BindingFlags.NonPublic | BindingFlags.Instance);
            Button("vowel_3_sound_button").PerformClick();
            // The path is relative to the scripts working directory and is built from the slot:
            // vowel_3 for vowel button 3, disc_1 for disc button 1.
            Assert.Equal(@"..\..\..\vjlib\data\sound\vowel_3.wav", ((SoundPlayer)player.GetValue(form)).SoundLocation);
            Button("disc_1_sound_button").PerformClick();
            Assert.Equal(@"..\..\..\vjlib\data\sound\disc_1.wav", ((SoundPlayer)player.GetValue(form)).SoundLocation);
        }

        [Fact]
        public void VowelButton_RecordsItsSample_AndKeepsATimestampedTakeWhenRecording()
        {
            string bob = AddUser("bob");
            Open("bob");
            // With record checked, the take is expected to be kept as a timestamped fe_2_*.wav.
            Get<CheckBox>("record_checkBox").Checked = true;

            RunScript("vowel_2_button");

            Assert.Equal(Color.PowderBlue, Button("vowel_2_button").BackColor);
            // A vowel recording is expected to write a pitch file (.f0) as well; the disc test
            // below checks that a disc recording does not.
            foreach (string ext in new[] { "mfcc", "power", "zerocross", "f0" })
            {
                Assert.True(File.Exists(Path.Combine(bob, "s_2." + ext)));
            }
            Assert.Single(Directory.GetFiles(bob, "fe_2_*.wav"));
        }

        [Fact]
        public void DiscButton_RecordsItsDiscSound()
        {
            string bob = AddUser("bob");
            Open("bob");

            RunScript("disc_1_button");

            Assert.Equal(Color.PowderBlue, Button("disc_1_button").BackColor);
            Assert.True(File.Exists(Path.Combine(bob, "d_1.zerocross")));
            Assert.False(File.Exists(Path.Combine(bob, "d_1.f0")));
            // Record is not checked here, so no wav file is expected.
            Assert.Empty(Directory.GetFiles(bob, "*.wav"));
        }

        [Fact]
        public void Train_IsEnabledOnceTheSamplesExist_AndItsModelsEnableTheRunButtons()
        {
            // Slots 0 to 2 and both disc slots are complete, so with 4 vowels only slot 3 is
            // missing and Train stays off until it is recorded.
            string bob = AddUser("bob", Samples("s", 0, 1, 2).Concat(Samples("d", 0, 1)).ToArray());
            Open("bob");
            Assert.False(Button("adapt_button").Enabled);

            RunScript("vowel_3_button");
            Assert.True(Button("adapt_button").Enabled);
            Assert.False(Button("vj_mouse_button").Enabled);

            RunScript("adapt_button");
            // Training writes the model files for 4 vowels, which is expected to enable both run
            // buttons.
            Assert.True(Button("vj_mouse_button").Enabled);
            Assert.True(Button("vj_key_button").Enabled);
            Assert.All(Models(4), model => Assert.True(File.Exists(Path.Combine(bob, model))));
        }

        [Fact]
        public void FiveVowels_TrainOnTheNinthSlotInsteadOfTheFifth_WithNoSuffix()
        {
            // Slots 0 to 4 exist, yet Train is expected to stay off with 5 vowels, because slot 8
            // replaces slot 4.
            string bob = AddUser("bob", Samples("s", 0, 1, 2, 3, 4).Concat(Samples("d", 0, 1)).ToArray());
            Open("bob", 5);
            Assert.False(Button("adapt_button").Enabled);

            RunScript("vowel_8_button");
            RunScript("adapt_button");

            Assert.True(Button("vj_mouse_button").Enabled);
            // The four-way option applies only to 4 vowels, so no suffix is expected here.
            Assert.Contains("4-way suffix: none", File.ReadAllText(Path.Combine(bob, "s5.wts")));
        }

        [Fact]
        public void RunButtons_NeedEveryModelFileForTheVowelCount_NonEmpty()
        {
            // The model files for 4 and 8 vowels exist, but s4.wts is then emptied; so 4 vowels is
            // expected to be off, 8 on, and 9, which has no files, off.
            string bob = AddUser("bob", Models(4).Concat(Models(8)).ToArray());
            File.WriteAllText(Path.Combine(bob, "s4.wts"), "");
            Open("bob");
            Assert.False(Button("vj_mouse_button").Enabled);

            Get<RadioButton>("vowels_8_radioButton").Checked = true;
            Assert.True(Button("vj_key_button").Enabled);

            Get<RadioButton>("vowels_9_radioButton").Checked = true;
            Assert.False(Button("vj_key_button").Enabled);
        }

        [Fact]
        public void RunButtons_StartVjWithTheUsersArguments()
        {
            string bob = AddUser("bob", Models(4));
            Open("bob");
            Get<CheckBox>("record_checkBox").Checked = true;

            // Both run modes are expected to keep vj_*.wav takes while record is checked.
            string mouse = CaptureOutput(() => RunScript("vj_mouse_button"));
            string key = CaptureOutput(() => RunScript("vj_key_button"));

            Assert.Contains("vj: user bob, 4 vowels, control type mouse, classifier 0, smoothing off", mouse);
            Assert.Contains("vj: user bob, 4 vowels, control type key, classifier 0, smoothing off", key);
            Assert.NotEmpty(Directory.GetFiles(bob, "vj_*.wav"));
        }

        [Fact]
        public void RunningAScript_DisablesTheForm_UntilItEnds_AndThenRefreshesTheButtons()
        {
            AddUser("bob");
            Open("bob");
            var refreshThreads = new List<int>();
            // Records the thread of every colour change, to check that the refresh after the
            // script runs on the test's thread.
            Button("disc_0_button").BackColorChanged += delegate { refreshThreads.Add(Thread.CurrentThread.ManagedThreadId); };

            Button("disc_0_button").PerformClick();
            // Right after the click, the script is still running, and every top-level control is
            // expected to be disabled.
            Assert.All(form.Controls.Cast<Control>(), control => Assert.False(control.Enabled));

            // PowderBlue means disc 0 has been recorded and the buttons were refreshed.
            WaitFor(() => Button("disc_0_button").BackColor == Color.PowderBlue);
            WaitFor(() => !Button("vj_key_button").Enabled);
            Assert.True(Button("vowel_0_button").Enabled);
            // Only disc 0 has samples, so Train is expected to stay off.
            Assert.False(Button("adapt_button").Enabled);
            // Every refresh ran on the test's own thread, which is the UI thread.
            Assert.All(refreshThreads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));

            // A script that cannot be started leaves the form usable.
            Environment.CurrentDirectory = vjPath;
            // No script exists in the temp folder, so starting it is expected to throw
            // Win32Exception out of the click, and the form should not be left disabled.
            Assert.Throws<Win32Exception>(() => Button("disc_0_button").PerformClick());
            Assert.True(Button("newUser_button").Enabled);
        }
    }
}
