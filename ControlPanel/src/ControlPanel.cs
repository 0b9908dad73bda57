/*
 * Runs a Windows Forms panel that drives three batch scripts for each user: frontend.bat collects
 * one vowel or discrete-sound sample, adapt.bat trains from the collected samples, and vj.bat runs
 * the joystick. The selected user, vowel count, 4-way model and classifier are held in fields and
 * read when each script's command line is built. update_buttons recomputes button colours, enabled
 * state and visibility from files in the user's directory, so it runs after every change of user,
 * vowel count or display option, and after each script exits. run_process disables the form while
 * a script runs, and process_Exited re-enables it and refreshes the buttons. The user and vowel
 * count are saved to application settings and restored in OnLoad.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace ControlPanel
{
    public partial class ControlPanel : Form
    {

        /// <summary>
        /// Background colours for a sample button: the first when both of its sample files exist
        /// and are non-empty, the second otherwise.
        /// </summary>
        private static Color RECORDED_COLOR = Color.PowderBlue;
        private static Color NOT_RECORDED_COLOR = Color.Gold;
        /// <summary>
        /// Count of discrete sounds passed to adapt.bat and checked by ready_to_adapt; it starts
        /// from the constant value, 2.
        /// </summary>
        private static int disc_count = TOTAL_NUM_DISC_SOUNDS;
        /// <summary>
        /// Relative path, so it is resolved against the process's current directory when a sample
        /// sound is played.
        /// </summary>
        private const string SOUND_DIR = @"..\..\..\vjlib\data\sound\";

        /// <summary>
        /// Always the first user-list entry; with this user selected, collection and training are
        /// disabled.
        /// </summary>
        private const string DEFAULT_USER_NAME = "default";
        private const string FRONTEND_SCRIPT_NAME = "frontend.bat";
        private const string ADAPT_SCRIPT_NAME = "adapt.bat";
        private const string VJ_SCRIPT_NAME = "vj.bat";
        /// <summary>
        /// Index into the 4-way options list, also one of the MODEL_ values below.
        /// </summary>
        private const int DEFAULT_4_WAY_MODEL = 0;

        private const int TOTAL_NUM_VOWELS = 9;
        private const int TOTAL_NUM_DISC_SOUNDS = 2;
        private const int MIN_NUM_ADAPT_VOWELS = 4;

        /// <summary>
        /// These values match the item order in populate_rotate_combobox, so a selected index is
        /// stored as a model number without any mapping.
        /// </summary>
        private const int MODEL_AE_AH = 0;
        private const int MODEL_AE_A = 1;
        private const int MODEL_E_A = 2;
        private const int MODEL_E_AH = 3;

        private const string MODEL_0_LABEL = "default";
        private const string MODEL_1_LABEL = "ɑ  ̶> a";
        private const string MODEL_2_LABEL = "æ  ̶> e, ɑ  ̶> a";
        private const string MODEL_3_LABEL = "æ  ̶> e";

        private const string CLASSIFIER_0_LABEL = "MLP";
        private const string CLASSIFIER_1_LABEL = "RSC";
        private const string CLASSIFIER_2_LABEL = "ML-RSC";

        /// <summary>
        /// Shown on vowel_labels[0] by update_model: the first for models 0 and 1, the second for
        /// models 2 and 3.
        /// </summary>
        private const string AE_ORIG_LABEL = "c        t";
        private const string AE_ALT_LABEL = "b        d";

        /// <summary>
        /// Shown on vowel_labels[1] by update_model: the first for models 0 and 3, the second for
        /// models 1 and 2.
        /// </summary>
        private const string AH_ORIG_LABEL = " l";
        private const string AH_ALT_LABEL = "p        ppa";

        /// <summary>
        /// Indexed by slot, as the button lists are; refreshed from disk by update_recording_state.
        /// </summary>
        private bool[] vowel_recorded;
        private bool[] disc_recorded;
        private string[] vowel_ipa_labels;
        private string[] vowel_phonetic_labels;
        private string[] disc_ipa_labels;
        private string[] disc_phonetic_labels;

        private string vj_path;
        private string users_dir;
        private string username;
        /// <summary>
        /// One of 4, 5, 8 or 9, taken from the Tag of the checked radio button; it decides which
        /// slots are shown and which files are required.
        /// </summary>
        private int vowel_count;
        /// <summary>
        /// Last selection in the 4-way options list; it decides the relabelling of slots 0 and 1
        /// and the suffix passed to adapt.bat.
        /// </summary>
        private int fourway_model;

        /// <summary>
        /// Passed to vj.bat as --classMode; it is also the index into classifier_type_labels.
        /// </summary>
        private int classifier_type;
        private string[] classifier_type_labels;

        private SoundPlayer soundPlayer;

        /// <summary>
        /// Each list is kept in slot order, so list index i matches the Tag i of the designer
        /// buttons and the s_i and d_i file names.
        /// </summary>
        private List<Button> vowel_buttons = new List<Button>();
        private List<Button> vowel_sound_buttons = new List<Button>();
        private List<Label>  vowel_labels  = new List<Label>();

        private List<Button> disc_buttons = new List<Button>();
        private List<Button> disc_sound_buttons = new List<Button>();

        private int classifier_list_count = 3;

        /// <summary>
        /// Registers the designer controls in slot order and fills the label tables; no file or
        /// settings access happens until OnLoad.
        /// </summary>
        public ControlPanel()
        {
            InitializeComponent();

            soundPlayer = new SoundPlayer();

            // UI elements
            vowel_buttons.Add(vowel_0_button);
            vowel_buttons.Add(vowel_1_button);
            vowel_buttons.Add(vowel_2_button);
            vowel_buttons.Add(vowel_3_button);
            vowel_buttons.Add(vowel_4_button);
            vowel_buttons.Add(vowel_5_button);
            vowel_buttons.Add(vowel_6_button);
            vowel_buttons.Add(vowel_7_button);
            vowel_buttons.Add(vowel_8_button);

            vowel_labels.Add(vowel_0_label);
            vowel_labels.Add(vowel_1_label);
            vowel_labels.Add(vowel_2_label);
            vowel_labels.Add(vowel_3_label);
            vowel_labels.Add(vowel_4_label);
            vowel_labels.Add(vowel_5_label);
            vowel_labels.Add(vowel_6_label);
            vowel_labels.Add(vowel_7_label);
            vowel_labels.Add(vowel_8_label);

            disc_buttons.Add(disc_0_button);
            disc_buttons.Add(disc_1_button);

            vowel_sound_buttons.Add(vowel_0_sound_button);
            vowel_sound_buttons.Add(vowel_1_sound_button);
            vowel_sound_buttons.Add(vowel_2_sound_button);
            vowel_sound_buttons.Add(vowel_3_sound_button);
            vowel_sound_buttons.Add(vowel_4_sound_button);
            vowel_sound_buttons.Add(vowel_5_sound_button);
            vowel_sound_buttons.Add(vowel_6_sound_button);
            vowel_sound_buttons.Add(vowel_7_sound_button);
            vowel_sound_buttons.Add(vowel_8_sound_button);

            disc_sound_buttons.Add(disc_0_sound_button);
            disc_sound_buttons.Add(disc_1_sound_button);

            // Sized from the button lists: 9 vowel slots and 2 discrete slots.
            vowel_recorded = new bool[vowel_buttons.Count];
            disc_recorded = new bool[disc_buttons.Count];

            // Plain-letter texts for each slot; slots 0 and 4 both read "a", so the rotation can
            // show slot 4's text on slot 1.
            vowel_phonetic_labels = new string[vowel_labels.Count];
            vowel_phonetic_labels[0] = "a";
            vowel_phonetic_labels[1] = "aw";
            vowel_phonetic_labels[2] = "oo";
            vowel_phonetic_labels[3] = "ee";
            vowel_phonetic_labels[4] = "a";
            vowel_phonetic_labels[5] = "oh";
            vowel_phonetic_labels[6] = "i";
            vowel_phonetic_labels[7] = "e";
            vowel_phonetic_labels[8] = "u";

            disc_phonetic_labels = new string[disc_buttons.Count];
            disc_phonetic_labels[0] = @"""k""";
            disc_phonetic_labels[1] = @"""ch""";

            vowel_ipa_labels = new string[vowel_labels.Count];
            vowel_ipa_labels[0] = "æ";
            vowel_ipa_labels[1] = "ɑ";
            vowel_ipa_labels[2] = "u";
            vowel_ipa_labels[3] = "i";
            vowel_ipa_labels[4] = "a";
            vowel_ipa_labels[5] = "o";
            vowel_ipa_labels[6] = "ɨ";
            vowel_ipa_labels[7] = "e";
            vowel_ipa_labels[8] = "ə";

            disc_ipa_labels = new string[disc_buttons.Count];
            disc_ipa_labels[0] = "k";
            disc_ipa_labels[1] = "tʃ";

            classifier_type_labels = new string[classifier_list_count];
            classifier_type_labels[0] = CLASSIFIER_0_LABEL;
            classifier_type_labels[1] = CLASSIFIER_1_LABEL;
            classifier_type_labels[2] = CLASSIFIER_2_LABEL;

        }

        /// <summary>
        /// Paths are resolved here rather than in the constructor because the form must be built
        /// before the user list can be filled and a user selected.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            vj_path = Environment.GetEnvironmentVariable("VJPATH");
            if (vj_path == null)
            {
                // With no VJPATH set, the fallback is ..\..\..\vjlib, taken relative to the
                // current directory.
                vj_path = Path.Combine(Path.Combine(Path.Combine("..", ".."),".."), "vjlib");
            }
            vj_path = Path.GetFullPath(vj_path);

            users_dir = Path.Combine(Path.Combine(vj_path,"data"), "users");

            // The list must be filled before set_user, which looks the saved name up in it; a name
            // that is not found falls back to the default user.
            populate_username_combobox();
            set_user(Properties.Settings.Default.CurrentUser);

            // set_user has already called update_buttons with the previous vowel_count, so the
            // buttons are computed again once the saved count is known.
            vowel_count = Properties.Settings.Default.CurrentNumVowels;
            update_buttons();
            // Setting Checked raises numVowelsChanged, which saves the count again. A saved value
            // other than 4, 5, 8 or 9 leaves the designer's checked button (4) in place while
            // vowel_count keeps the saved value.
            switch (vowel_count)
            {
                case 4:
                    vowels_4_radioButton.Checked = true;
                    break;
                case 5:
                    vowels_5_radioButton.Checked = true;
                    break;
                case 8:
                    vowels_8_radioButton.Checked = true;
                    break;
                case 9:
                    vowels_9_radioButton.Checked = true;
                    break;
            }

            // Initialize 4-way choices
            populate_rotate_combobox();
            // Setting SelectedIndex raises rotate_comboBox_SelectedIndexChanged, which stores
            // fourway_model and relabels slots 0 and 1.
            rotate_comboBox.SelectedIndex = DEFAULT_4_WAY_MODEL;

            populate_classifier_comboBox();
            classifier_comboBox.SelectedIndex = 0;

            // Raises the Load event.
            base.OnLoad(e);

            // Called directly so that the button texts match the checkbox state at startup,
            // because the checkbox's own event fires only on a change.
            vowelDisplayFormat_checkBox_CheckedChanged(vowelSymbolFormat_checkBox, null);
        }

        #region Control Updates

        private delegate void EnableFormCallback(bool enable);

        /// <summary>
        /// A call from another thread is marshalled to the UI thread with a blocking Invoke.
        /// Disabling every top-level control stops a second script from starting while one runs.
        /// </summary>
        private void EnableForm(bool enable)
        {
            // If not in the creation thread, pass the request on
            if (this.InvokeRequired)
            {
                this.Invoke(new EnableFormCallback(EnableForm), enable);
            }
            else
            {
                // Enable or disable all controls
                foreach (Control c in this.Controls)
                {
                    c.Enabled = enable;
                }
            }
        }

        #endregion      

        /// <summary>
        /// Shared by all four radio buttons, so it runs both for the button that becomes checked
        /// and for the one that loses the check.
        /// </summary>
        private void numVowelsChanged(Object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Only the newly checked button changes and saves the count; the button losing the
            // check skips to the visibility step with the current count.
            if (rb.Checked)
            {
                vowel_count = Convert.ToInt32(rb.Tag);
                update_buttons();
                Properties.Settings.Default.CurrentNumVowels = vowel_count;
                Properties.Settings.Default.Save();
            }

            // The 4-way options list is shown only for 4 vowels; with any other count, slots 0 and
            // 1 are set back to their default labels.
            if (vowel_count == 4)
            {
                rotate_comboBox.Visible = true;
                rotate_label.Visible = true;
                update_model(fourway_model);
            }
            else
            {
                rotate_comboBox.Visible = false;
                rotate_label.Visible = false;
                update_model(DEFAULT_4_WAY_MODEL);
            }
            
        }

        /// <summary>
        /// Also raised when set_user changes SelectedIndex; the index check in set_user ends that
        /// second pass.
        /// </summary>
        private void userChanged(object sender, EventArgs e)
        {
            set_user((String)username_comboBox.SelectedItem);
        }

        private void newUser_button_Click(object sender, EventArgs e)
        {
            // pop-up to get new user name
            UsernameDialog ud = new UsernameDialog();
            // A cancelled dialog adds nothing.
            if (ud.ShowDialog(this) == DialogResult.OK)
            {
                add_user(ud.Username);
            }
        }

        /// <summary>
        /// Picks the next free numbered name. For example, with user0007 and user0012 present, the
        /// maximum is 12 and user0013 is created; with none present, it creates user0000.
        /// </summary>
        private void autoAddNewUser_button_Click(object sender, EventArgs e)
        {
            int maxUserNum = -1;
            foreach (string d in Directory.GetDirectories(users_dir, "user????"))
            {
                string name = Path.GetFileName(d);
                int nameNum;
                // Folders whose text after "user" does not parse as an integer are skipped.
                if (int.TryParse(name.Substring(4), out nameNum) && nameNum > maxUserNum) maxUserNum = nameNum;
            }
            // The format pads the number to four digits; a number above 9999 gives more digits.
            add_user(String.Format("user{0:0000}", maxUserNum + 1));
        }

        /// <summary>
        /// Switches all slot texts between the symbol table and the plain-letter table.
        /// </summary>
        private void vowelDisplayFormat_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (vowelSymbolFormat_checkBox.Checked)
            {
                for (int i = 0; i < TOTAL_NUM_VOWELS; i++)
                {
                    vowel_buttons[i].Text = vowel_ipa_labels[i];
                }
                for (int i = 0; i < TOTAL_NUM_DISC_SOUNDS; i++)
                {
                    disc_buttons[i].Text = disc_ipa_labels[i];
                }
            }
            else
            {
                for (int i = 0; i < TOTAL_NUM_VOWELS; i++)
                {
                    vowel_buttons[i].Text = vowel_phonetic_labels[i];
                }
                for (int i = 0; i < TOTAL_NUM_DISC_SOUNDS; i++)
                {
                    disc_buttons[i].Text = disc_phonetic_labels[i];
                }
            }

            // The loops above write the unrotated texts to slots 0 and 1, so with 4 vowels the
            // selected model's texts are written back over them.
            if (vowel_count == 4) {
                update_model(fourway_model);
            }

            // Needed because label visibility depends on this checkbox.
            update_buttons();
        }

        /// <summary>
        /// Sound-button visibility depends on this checkbox, and update_buttons applies it.
        /// </summary>
        private void soundSamples_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            update_buttons();
        }

        /// <summary>
        /// The Tag is a letter followed by the slot number: "v3" plays vowel_3.wav and "d1" plays
        /// disc_1.wav, both from SOUND_DIR.
        /// </summary>
        private void playSound(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            string tag = Convert.ToString(b.Tag);

            // The number is parsed before the prefix is checked; the vowel file name is the
            // default and is replaced for a "d" prefix.
            int file_number = int.Parse(tag.Substring(1));
            string filename = SOUND_DIR + @"vowel_" + file_number + @".wav";
            if (tag.StartsWith("d"))
            {
                filename = SOUND_DIR + @"disc_" + file_number + @".wav";
            }

            soundPlayer.SoundLocation = filename;
            // Only a missing file is reported, in a message box; any other exception from Play is
            // not caught here.
            try
            {
                soundPlayer.Play();
            }
            catch (System.IO.FileNotFoundException) 
            {
                MessageBox.Show("We're sorry, but the audio file '" + filename + "' cannot be found. Please try reinstalling the application, or contact the creator.", "Audio file could not be found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


        }

        #region Username Selection

        /// <summary>
        /// FindStringExact matches the whole name and ignores case, so the first item equal to the
        /// name is chosen. If nothing matches, index 0 is used, which is always the default user.
        /// Setting SelectedIndex raises userChanged, which calls back in; the check at the next
        /// step ends that second pass.
        /// </summary>
        private void set_user(string newUsername)
        {
            int idx = username_comboBox.FindStringExact(newUsername);
            if (idx < 0)
            {
                idx = 0; // Use the default user
            }
            if (username_comboBox.SelectedIndex != idx)
            {
                username_comboBox.SelectedIndex = idx;
            }
            // The name is read back from the list, so the stored username and the saved setting
            // use the list entry's spelling and case, not the argument's.
            username = (string)username_comboBox.Items[idx];
            Properties.Settings.Default.CurrentUser = username;
            Properties.Settings.Default.Save();
            update_buttons();

            System.Console.WriteLine("User changed to {0}", username);
        }

        /// <summary>
        /// Rebuilds the list with the default user always at index 0, followed by the sorted folder
        /// names.
        /// </summary>
        private void populate_username_combobox()
        {
            username_comboBox.Items.Clear();
            username_comboBox.Items.Add(DEFAULT_USER_NAME);
            List<string> usernames = get_usernames();
            foreach (string un in usernames)
            {
                username_comboBox.Items.Add(un);
            }
        }

        /// <summary>
        /// Creates the user's folder if it does not exist; an existing name is only reselected, so
        /// a duplicate is never added to the list.
        /// </summary>
        private void add_user(string username)
        {
            string d = Path.Combine(users_dir, username);
            if (!Directory.Exists(d))
            {
                System.Console.WriteLine("Directory for user '{0}' does not exist. Creating...", username);
                Directory.CreateDirectory(d);
            }

            // Update the list
            populate_username_combobox();

            // Select the new user
            set_user(username);
        }

        /// <summary>
        /// Folder names beginning with "." are left out, and so is a "default" folder, which is
        /// already index 0.
        /// </summary>
        private List<string> get_usernames()
        {
            List<string> users = new List<string>();
            foreach (string d in Directory.GetDirectories(users_dir))
            {
                String name = Path.GetFileName(d);
                if (!name.StartsWith(".") && name != DEFAULT_USER_NAME)
                {
                    users.Add(name);
                }
            }
            // Sorted with the default string comparer, so list order does not depend on the order
            // in which the file system returns the folders.
            users.Sort();
            return users;
        }

        #endregion

        #region Vowels and Buttons

        /// <summary>
        /// Checks every slot, not only the visible ones, so that a later change of vowel count
        /// needs no extra scan.
        /// </summary>
        private void update_recording_state()
        {
            string cur_user_dir = Path.Combine(users_dir, username);

            for (int i = 0; i < vowel_recorded.Length; i++)
            {

                string mfccFilePath = Path.Combine(cur_user_dir, @"s_" + i + @".mfcc");
                string powerFilePath = Path.Combine(cur_user_dir, @"s_" + i + @".power");
                FileInfo mfccFile = new FileInfo(mfccFilePath);
                FileInfo powerFile = new FileInfo(powerFilePath);
                // A slot counts as recorded only if both its .mfcc and .power files exist and are
                // non-empty; the other files written by the front end are not checked.
                if (!mfccFile.Exists || !powerFile.Exists || mfccFile.Length == 0 || powerFile.Length == 0)
                {
                    vowel_recorded[i] = false;
                }
                else
                {
                    vowel_recorded[i] = true;
                }

            }

            for (int i = 0; i < disc_recorded.Length; i++)
            {

                string mfccFilePath = Path.Combine(cur_user_dir, @"d_" + i + @".mfcc");
                string powerFilePath = Path.Combine(cur_user_dir, @"d_" + i + @".power");
                FileInfo mfccFile = new FileInfo(mfccFilePath);
                FileInfo powerFile = new FileInfo(powerFilePath);
                if (!mfccFile.Exists || !powerFile.Exists || mfccFile.Length == 0 || powerFile.Length == 0)
                {
                    disc_recorded[i] = false;
                }
                else
                {
                    disc_recorded[i] = true;
                }

            }

        }

        /// <summary>
        /// True when every required vowel slot and every discrete slot is recorded. For example,
        /// with 8 vowels slots 0 to 7 are needed, and with 5 vowels slots 0 to 3 and 8 are needed.
        /// </summary>
        private bool ready_to_adapt()
        {
            // With 5 vowels, slot 8 takes the place of slot 4, matching the layout that
            // update_buttons shows.
            if (vowel_count == 5)
            {
                for (int i = 0; i < (vowel_count - 1); i++)
                {
                    if (!vowel_recorded[i]) return false;
                }
                if (!vowel_recorded[vowel_buttons.Count - 1]) return false;
            }
            else
            {
                for (int i = 0; i < vowel_count; i++)
                {
                    if (!vowel_recorded[i]) return false;
                }
            }

            // Both discrete sounds are always required, whatever the vowel count.
            for (int i = 0; i < disc_count; i++)
            {
                if (!disc_recorded[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// True when the four trained files for the current user and vowel count exist and are
        /// non-empty. For example, with 8 vowels it needs d.hmmf, d.zerocross, s8.power and s8.wts.
        /// </summary>
        private bool ready_to_vj()
        {
            string user_dir = Path.Combine(users_dir, username);

            string hmmFilePath = Path.Combine(user_dir, "d.hmmf");
            string zerocrossFilePath = Path.Combine(user_dir, "d.zerocross");
            // These names depend on vowel_count, so changing the count can change whether the run
            // buttons are enabled, even with the same user.
            string vowelPowerFilePath = Path.Combine(user_dir, "s" + vowel_count + ".power");
            string mlpFilePath = Path.Combine(user_dir, "s" + vowel_count + ".wts");

            FileInfo hmmFile = new FileInfo(hmmFilePath);
            FileInfo zerocrossFile = new FileInfo(zerocrossFilePath);
            FileInfo vowelPowerFile = new FileInfo(vowelPowerFilePath);
            FileInfo mlpFile = new FileInfo(mlpFilePath);

            if (   !hmmFile.Exists || !zerocrossFile.Exists || !vowelPowerFile.Exists || !mlpFile.Exists
            || hmmFile.Length == 0 || zerocrossFile.Length == 0 || vowelPowerFile.Length == 0 || mlpFile.Length == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recomputes all button state from disk and from the current settings; it is called after
        /// every change that affects it.
        /// </summary>
        private void update_buttons()
        {
            // The default user cannot record or train, so its sample buttons lose their colour and
            // the rotation is reset and locked. The run buttons below are still decided from that
            // user's folder.
            if (username == DEFAULT_USER_NAME)
            {
                adapt_button.Enabled = false;

                foreach (Button b in vowel_buttons)
                {
                    b.Enabled = false;
                    b.BackColor = Color.Empty;
                }
                foreach (Button b in disc_buttons)
                {
                    b.Enabled = false;
                    b.BackColor = Color.Empty;
                }
                update_model(DEFAULT_4_WAY_MODEL);
                rotate_comboBox.Enabled = false;
            }
            else
            {
                // Must run before the colouring loop, which reads the recorded flags.
                update_recording_state();

                // enable all vowel buttons
                for (int i = 0; i < TOTAL_NUM_VOWELS; i++)
                {
                    vowel_buttons[i].Enabled = true;
                    if (vowel_recorded[i])
                    {
                        vowel_buttons[i].BackColor = RECORDED_COLOR;
                    }
                    else
                    {
                        vowel_buttons[i].BackColor = NOT_RECORDED_COLOR;
                    }
                }

                // with 5 vowels, the ninth vowel button replaces the fifth
                if (vowel_count == 5)
                {
                    vowel_buttons[vowel_count - 1].Enabled = false;
                    vowel_buttons[vowel_buttons.Count - 1].Enabled = true;
                    if (vowel_recorded[vowel_buttons.Count - 1])
                    {
                        vowel_buttons[vowel_buttons.Count - 1].BackColor = RECORDED_COLOR;
                    }
                    else
                    {
                        vowel_buttons[vowel_buttons.Count - 1].BackColor = NOT_RECORDED_COLOR;
                    }
                }

                // enable all disc buttons
                for (int i = 0; i < TOTAL_NUM_DISC_SOUNDS; i++)
                {
                    disc_buttons[i].Enabled = true;
                    if (disc_recorded[i])
                    {
                        disc_buttons[i].BackColor = RECORDED_COLOR;
                    }
                    else
                    {
                        disc_buttons[i].BackColor = NOT_RECORDED_COLOR;
                    }
                }

                // Training is allowed only when ready_to_adapt finds every required sample
                // recorded.
                adapt_button.Enabled = ready_to_adapt();
                update_model(fourway_model);
                rotate_comboBox.Enabled = true;
            }

            // Visibility is applied after the enabling above, for both kinds of user. A slot is
            // shown when its index is below vowel_count; labels are shown only without symbols,
            // and sound buttons only with sound samples on.
            for (int i = 0; i < vowel_buttons.Count; i++)
            {
                vowel_buttons[i].Visible = (i < vowel_count);

                vowel_labels[i].Visible = (i < vowel_count && !vowelSymbolFormat_checkBox.Checked);
                vowel_sound_buttons[i].Visible = (i < vowel_count && soundSamples_checkBox.Checked);
            }

            // with 5 vowels, the ninth vowel replaces the fifth
            if (vowel_count == 5)
            {
                // For example, with vowel_count 5 the loop shows slots 0 to 4, and this block
                // hides slot 4 and shows slot 8, leaving slots 0, 1, 2, 3 and 8.
                vowel_buttons[vowel_count - 1].Visible = false;
                vowel_labels[vowel_count - 1].Visible = false;
                vowel_sound_buttons[vowel_count - 1].Visible = false;

                vowel_buttons[vowel_buttons.Count - 1].Visible = true;
                vowel_labels[vowel_buttons.Count - 1].Visible = !vowelSymbolFormat_checkBox.Checked;
                vowel_sound_buttons[vowel_buttons.Count - 1].Visible = soundSamples_checkBox.Checked;
            }

            for (int i = 0; i < disc_sound_buttons.Count; i++)
            {
                disc_sound_buttons[i].Visible = soundSamples_checkBox.Checked;
            }


            // Run VJ buttons
            bool vjReady = ready_to_vj();
            // Both run modes need the same trained files, so they share one check.
            vj_mouse_button.Enabled = vjReady;
            vj_key_button.Enabled = vjReady;

        }

        /// <summary>
        /// Starts frontend.bat in mode 1 for the vowel slot in the button's Tag, so the output
        /// files are named s_&lt;slot&gt; in the user's folder, the same names that
        /// update_recording_state checks.
        /// </summary>
        private void collectVowel(object sender, EventArgs e)
        {
            string userDir = Path.Combine(users_dir, username);
            Button src = (Button)sender;
            string tag = Convert.ToString(src.Tag);
            // With recording on, a wav file named fe_<slot>_ followed by the current time to the
            // second is added, so each recording gets its own file.
            string args = "--username \"" + username + "\" --numVowels " + vowel_count + " --mode 1 --powerFile \""
                + Path.Combine(userDir, "s_" + tag + ".power")
                + "\" --zerocrossFile \"" + Path.Combine(userDir, "s_" + tag + ".zerocross")
                + "\" --mfccFile \"" + Path.Combine(userDir, "s_" + tag + ".mfcc")
                + "\" --pitchFile \"" + Path.Combine(userDir, "s_" + tag + ".f0") + "\" "
                + (record_checkBox.Checked ? (" --outputFile \"" + Path.Combine(userDir, "fe_" + tag + "_" + DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss") + @".wav") + "\"") : "");

            run_process(".", FRONTEND_SCRIPT_NAME, args);
        }

        /// <summary>
        /// Like collectVowel, but in mode 2 with d_&lt;slot&gt; file names and no pitch file; the
        /// paths are joined with the separator character rather than Path.Combine.
        /// </summary>
        private void collectDisc(object sender, EventArgs e)
        {
            Button src = (Button)sender;
            string tag = Convert.ToString(src.Tag);
            string args = "--username \"" + username + "\" --numVowels " + vowel_count + " --mode 2 --powerFile \""
                + users_dir + Path.DirectorySeparatorChar + username + Path.DirectorySeparatorChar + "d_" + tag
                + ".power\" --zerocrossFile \""
                + users_dir + Path.DirectorySeparatorChar + username + Path.DirectorySeparatorChar + "d_" + tag
                + ".zerocross\" --mfccFile \""
                + users_dir + Path.DirectorySeparatorChar + username + Path.DirectorySeparatorChar + "d_" + tag
                + ".mfcc\" "
                + (record_checkBox.Checked ? (" --outputFile \"" + users_dir + Path.DirectorySeparatorChar + username
                    + Path.DirectorySeparatorChar + "fe_" + tag + "_" + DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss") + @".wav" + "\"") : "");

            run_process(".", FRONTEND_SCRIPT_NAME, args);
        }

        #endregion

        #region Adaptation and VJ

        /// <summary>
        /// With 4 vowels, the selected model adds a suffix built from two parts. For example, model
        /// 2 (MODEL_E_A) gives "_e" and "_a", so adapt.bat receives the quoted user, then 4, 2 and
        /// _e_a.
        /// </summary>
        private void runAdaptation(object sender, EventArgs e)
        {
            string mode_0_or_1,mode_2_or_3;
            // The two parts match update_model: slot 0 is "_ae" or "_e", and slot 1 is "_ah" or
            // "_a".
            if (vowel_count == 4)
            {
                if (fourway_model == MODEL_AE_AH || fourway_model == MODEL_AE_A) mode_0_or_1 = "_ae";
                else mode_0_or_1 = "_e";
                if (fourway_model == MODEL_AE_AH || fourway_model == MODEL_E_AH ) mode_2_or_3 = "_ah";
                else mode_2_or_3 = "_a";

                run_process(".", ADAPT_SCRIPT_NAME, "\"" + username + "\" " + this.vowel_count + " " + disc_count + " " + mode_0_or_1 + mode_2_or_3);
            }
            else
            {
                // Any other count passes only the user, the vowel count and the discrete count.
                run_process(".", ADAPT_SCRIPT_NAME, "\"" + username + "\" " + this.vowel_count + " " + disc_count);
            }
        }

        /// <summary>
        /// The button's Tag ("mouse" or "key") becomes --controlType, so both run buttons share
        /// this handler.
        /// </summary>
        private void runVJ(object sender, EventArgs e) {
            Button b = (Button)sender;
            run_process(".", VJ_SCRIPT_NAME, "--username \"" + username + "\" --numVowels " + vowel_count + " --controlType " + b.Tag
                + " --classMode " + classifier_type
                + " " + (kalman_checkBox.Checked ? " --doKalman 5" : "")
                + (record_checkBox.Checked ? (" --outputFile \"" + users_dir + Path.DirectorySeparatorChar + username + Path.DirectorySeparatorChar + @"vj_" + DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss") + @".wav" + "\"") : ""));

            // Runs after the command line is built, so it changes classifier_type only for later
            // launches.
            update_classifier(classifier_comboBox.SelectedIndex);
        }

        /// <summary>
        /// With the default shell execution, WorkingDirectory is also where the .bat file is looked
        /// for. Here that is the current directory. The form is disabled once the script has
        /// started, and stays so until the Exited handler re-enables it.
        /// </summary>
        private void run_process(string dir, string filename, string args)
        {
            // Start the process with the arguments
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = filename;
            psi.Arguments = args;
            psi.WorkingDirectory = Path.GetFullPath(dir);

            Process p = new Process();
            // Without this, Exited is never raised and the form would stay disabled.
            p.EnableRaisingEvents = true;
            // Exited is raised on the UI thread, which owns the controls that it updates.
            p.SynchronizingObject = this;
            p.Exited += new EventHandler(process_Exited);
            p.StartInfo = psi;
            // If Start throws, for example when the script is not found, the form is not disabled
            // and no Exited handler will run.
            p.Start();

            // Called after Start, so a failed start leaves the form usable.
            EnableForm(false);

        }

        /// <summary>
        /// This runs on the UI thread, through the process's SynchronizingObject. Close releases
        /// the process handle before the form is re-enabled.
        /// </summary>
        private void process_Exited(object sender, EventArgs e)
        {
            ((Process)sender).Close();
            EnableForm(true);
            // The script may have written sample or model files, so the colours and readiness
            // checks are computed again.
            update_buttons();
        }

        #endregion

        #region Model-rotation (4-way)

        /// <summary>
        /// Sets the label and text of slots 0 and 1 for a model number. Models 2 and 3 give slot 0
        /// the text of slot 7, and models 1 and 2 give slot 1 the text of slot 4, using whichever
        /// table the symbols checkbox selects.
        /// </summary>
        private void update_model(int newIndex)
        {
            if (newIndex == MODEL_AE_AH || newIndex == MODEL_AE_A)
            {
                vowel_labels[0].Text = AE_ORIG_LABEL;
                if (vowelSymbolFormat_checkBox.Checked)
                {
                    vowel_buttons[0].Text = vowel_ipa_labels[0]; // æ
                }
                else
                {
                    vowel_buttons[0].Text = vowel_phonetic_labels[0]; // a
                }
            }
            else
            {
                vowel_labels[0].Text = AE_ALT_LABEL;
                if (vowelSymbolFormat_checkBox.Checked)
                {
                    vowel_buttons[0].Text = vowel_ipa_labels[7]; // e
                }
                else
                {
                    vowel_buttons[0].Text = vowel_phonetic_labels[7];// e
                }
            }
            // Decided apart from slot 0, so each of the four models is a different pair of the two
            // choices.
            if (newIndex == MODEL_AE_AH || newIndex ==  MODEL_E_AH)
            {
                vowel_labels[1].Text = AH_ORIG_LABEL;
                if (vowelSymbolFormat_checkBox.Checked)
                {
                    vowel_buttons[1].Text = vowel_ipa_labels[1]; // ɑ
                }
                else
                {
                    vowel_buttons[1].Text = vowel_phonetic_labels[1]; // aw
                }
            }
            else
            {
                vowel_labels[1].Text = AH_ALT_LABEL;
                if (vowelSymbolFormat_checkBox.Checked)
                {
                    vowel_buttons[1].Text = vowel_ipa_labels[4]; // a
                }
                else
                {
                    vowel_buttons[1].Text = vowel_phonetic_labels[4]; // a
                }
            }

            System.Console.WriteLine("4-way model changed to {0}", newIndex);            
        }

        /// <summary>
        /// Replaces the designer's items with the MODEL_ labels in model order, so index i is model
        /// i.
        /// </summary>
        private void populate_rotate_combobox()
        {
            rotate_comboBox.Items.Clear();
            rotate_comboBox.Items.Add(MODEL_0_LABEL);
            rotate_comboBox.Items.Add(MODEL_1_LABEL);
            rotate_comboBox.Items.Add(MODEL_2_LABEL);
            rotate_comboBox.Items.Add(MODEL_3_LABEL);
        }


        
        /// <summary>
        /// Clearing the list can leave the index at -1; that and any out-of-range index fall back
        /// to the default, and selecting it raises this handler again with a valid index.
        /// </summary>
        private void rotate_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = rotate_comboBox.SelectedIndex;
            if (idx < 0 || idx >= rotate_comboBox.Items.Count)
            {
                idx = DEFAULT_4_WAY_MODEL; // Use the default
            }
            if (rotate_comboBox.SelectedIndex != idx)
            {
                rotate_comboBox.SelectedIndex = idx;
            }
            // Stored for runAdaptation and update_buttons, which read the model later.
            fourway_model = idx;
            update_model(idx);

        }
        #endregion

        /// <summary>
        /// Stores the index for the next vj.bat launch; the index must be 0 to 2 to match
        /// classifier_type_labels.
        /// </summary>
        private void update_classifier(int typeIdx)
        {
            classifier_type = typeIdx;
            System.Console.WriteLine("Classifier type {0} ({1})", typeIdx, classifier_type_labels[typeIdx]);
        }

        /// <summary>
        /// Item order matches classifier_type_labels, so the selected index is the classifier
        /// number.
        /// </summary>
        private void populate_classifier_comboBox()
        {
            classifier_comboBox.Items.Clear();
            classifier_comboBox.Items.Add(CLASSIFIER_0_LABEL);
            classifier_comboBox.Items.Add(CLASSIFIER_1_LABEL);
            classifier_comboBox.Items.Add(CLASSIFIER_2_LABEL);
        }
        
        /// <summary>
        /// Resetting an out-of-range index to 0 raises this handler again, and that nested call
        /// stores 0.
        /// </summary>
        private void classifier_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = classifier_comboBox.SelectedIndex;
            if (idx < 0 || idx >= classifier_comboBox.Items.Count)
            {
                classifier_comboBox.SelectedIndex = 0;
            }
            update_classifier(idx);
        }

        /// <summary>
        /// Raised from base.OnLoad; all startup work is done in OnLoad.
        /// </summary>
        private void ControlPanel_Load(object sender, EventArgs e)
        {

        }

        
    }

}
