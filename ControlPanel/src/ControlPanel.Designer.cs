using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Media;

namespace ControlPanel {
    public partial class ControlPanel {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanel));
            this.arrow_pictureBox = new System.Windows.Forms.PictureBox();
            this.logo_pictureBox = new System.Windows.Forms.PictureBox();
            this.num_vowels_label = new System.Windows.Forms.Label();
            this.vowels_4_radioButton = new System.Windows.Forms.RadioButton();
            this.vowels_8_radioButton = new System.Windows.Forms.RadioButton();
            this.vowel_0_button = new System.Windows.Forms.Button();
            this.vowel_1_button = new System.Windows.Forms.Button();
            this.vowel_2_button = new System.Windows.Forms.Button();
            this.vowel_3_button = new System.Windows.Forms.Button();
            this.vowel_4_button = new System.Windows.Forms.Button();
            this.vowel_5_button = new System.Windows.Forms.Button();
            this.vowel_6_button = new System.Windows.Forms.Button();
            this.vowel_7_button = new System.Windows.Forms.Button();
            this.adapt_button = new System.Windows.Forms.Button();
            this.vj_mouse_button = new System.Windows.Forms.Button();
            this.username_label = new System.Windows.Forms.Label();
            this.username_comboBox = new System.Windows.Forms.ComboBox();
            this.newUser_button = new System.Windows.Forms.Button();
            this.vj_key_button = new System.Windows.Forms.Button();
            this.autoAddNewUser_button = new System.Windows.Forms.Button();
            this.vowel_8_button = new System.Windows.Forms.Button();
            this.vowelSymbolFormat_checkBox = new System.Windows.Forms.CheckBox();
            this.record_checkBox = new System.Windows.Forms.CheckBox();
            this.vowels_9_radioButton = new System.Windows.Forms.RadioButton();
            this.disc_0_button = new System.Windows.Forms.Button();
            this.disc_1_button = new System.Windows.Forms.Button();
            this.kalman_checkBox = new System.Windows.Forms.CheckBox();
            this.vowel_0_label = new System.Windows.Forms.Label();
            this.vowel_4_label = new System.Windows.Forms.Label();
            this.vowel_1_label = new System.Windows.Forms.Label();
            this.vowel_2_label = new System.Windows.Forms.Label();
            this.vowel_6_label = new System.Windows.Forms.Label();
            this.vowel_3_label = new System.Windows.Forms.Label();
            this.vowel_7_label = new System.Windows.Forms.Label();
            this.vowel_5_label = new System.Windows.Forms.Label();
            this.vowel_8_label = new System.Windows.Forms.Label();
            this.disc_1_sound_button = new System.Windows.Forms.Button();
            this.disc_0_sound_button = new System.Windows.Forms.Button();
            this.vowel_8_sound_button = new System.Windows.Forms.Button();
            this.vowel_7_sound_button = new System.Windows.Forms.Button();
            this.vowel_6_sound_button = new System.Windows.Forms.Button();
            this.vowel_5_sound_button = new System.Windows.Forms.Button();
            this.vowel_4_sound_button = new System.Windows.Forms.Button();
            this.vowel_3_sound_button = new System.Windows.Forms.Button();
            this.vowel_2_sound_button = new System.Windows.Forms.Button();
            this.vowel_1_sound_button = new System.Windows.Forms.Button();
            this.vowel_0_sound_button = new System.Windows.Forms.Button();
            this.soundSamples_checkBox = new System.Windows.Forms.CheckBox();
            this.rotate_label = new System.Windows.Forms.Label();
            this.rotate_comboBox = new System.Windows.Forms.ComboBox();
            this.vowels_5_radioButton = new System.Windows.Forms.RadioButton();
            this.classifier_label = new System.Windows.Forms.Label();
            this.classifier_comboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.arrow_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // arrow_pictureBox
            // 
            this.arrow_pictureBox.Image = global::ControlPanel.Properties.Resources.arrow;
            this.arrow_pictureBox.Location = new System.Drawing.Point(245, 55);
            this.arrow_pictureBox.Name = "arrow_pictureBox";
            this.arrow_pictureBox.Size = new System.Drawing.Size(154, 151);
            this.arrow_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.arrow_pictureBox.TabIndex = 0;
            this.arrow_pictureBox.TabStop = false;
            // 
            // logo_pictureBox
            // 
            this.logo_pictureBox.Image = global::ControlPanel.Properties.Resources.vj_logo;
            this.logo_pictureBox.Location = new System.Drawing.Point(7, 11);
            this.logo_pictureBox.Name = "logo_pictureBox";
            this.logo_pictureBox.Size = new System.Drawing.Size(138, 132);
            this.logo_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logo_pictureBox.TabIndex = 1;
            this.logo_pictureBox.TabStop = false;
            // 
            // num_vowels_label
            // 
            this.num_vowels_label.AutoSize = true;
            this.num_vowels_label.Location = new System.Drawing.Point(9, 150);
            this.num_vowels_label.Name = "num_vowels_label";
            this.num_vowels_label.Size = new System.Drawing.Size(65, 13);
            this.num_vowels_label.TabIndex = 2;
            this.num_vowels_label.Text = "# of vowels:";
            // 
            // vowels_4_radioButton
            // 
            this.vowels_4_radioButton.AutoSize = true;
            this.vowels_4_radioButton.Checked = true;
            this.vowels_4_radioButton.Location = new System.Drawing.Point(12, 166);
            this.vowels_4_radioButton.Name = "vowels_4_radioButton";
            this.vowels_4_radioButton.Size = new System.Drawing.Size(31, 17);
            this.vowels_4_radioButton.TabIndex = 1;
            this.vowels_4_radioButton.TabStop = true;
            this.vowels_4_radioButton.Tag = "4";
            this.vowels_4_radioButton.Text = "4";
            this.vowels_4_radioButton.UseVisualStyleBackColor = true;
            this.vowels_4_radioButton.CheckedChanged += new System.EventHandler(this.numVowelsChanged);
            // 
            // vowels_8_radioButton
            // 
            this.vowels_8_radioButton.AutoSize = true;
            this.vowels_8_radioButton.Location = new System.Drawing.Point(82, 166);
            this.vowels_8_radioButton.Name = "vowels_8_radioButton";
            this.vowels_8_radioButton.Size = new System.Drawing.Size(31, 17);
            this.vowels_8_radioButton.TabIndex = 2;
            this.vowels_8_radioButton.Tag = "8";
            this.vowels_8_radioButton.Text = "8";
            this.vowels_8_radioButton.UseVisualStyleBackColor = true;
            this.vowels_8_radioButton.CheckedChanged += new System.EventHandler(this.numVowelsChanged);
            // 
            // vowel_0_button
            // 
            this.vowel_0_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_0_button.Location = new System.Drawing.Point(304, 21);
            this.vowel_0_button.Name = "vowel_0_button";
            this.vowel_0_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_0_button.TabIndex = 5;
            this.vowel_0_button.Tag = "0";
            this.vowel_0_button.Text = "a";
            this.vowel_0_button.UseVisualStyleBackColor = true;
            this.vowel_0_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_1_button
            // 
            this.vowel_1_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_1_button.Location = new System.Drawing.Point(412, 114);
            this.vowel_1_button.Name = "vowel_1_button";
            this.vowel_1_button.Size = new System.Drawing.Size(39, 28);
            this.vowel_1_button.TabIndex = 6;
            this.vowel_1_button.Tag = "1";
            this.vowel_1_button.Text = "aw";
            this.vowel_1_button.UseVisualStyleBackColor = true;
            this.vowel_1_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_2_button
            // 
            this.vowel_2_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_2_button.Location = new System.Drawing.Point(304, 212);
            this.vowel_2_button.Name = "vowel_2_button";
            this.vowel_2_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_2_button.TabIndex = 7;
            this.vowel_2_button.Tag = "2";
            this.vowel_2_button.Text = "oo";
            this.vowel_2_button.UseVisualStyleBackColor = true;
            this.vowel_2_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_3_button
            // 
            this.vowel_3_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_3_button.Location = new System.Drawing.Point(197, 114);
            this.vowel_3_button.Name = "vowel_3_button";
            this.vowel_3_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_3_button.TabIndex = 8;
            this.vowel_3_button.Tag = "3";
            this.vowel_3_button.Text = "ee";
            this.vowel_3_button.UseVisualStyleBackColor = true;
            this.vowel_3_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_4_button
            // 
            this.vowel_4_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_4_button.Location = new System.Drawing.Point(387, 55);
            this.vowel_4_button.Name = "vowel_4_button";
            this.vowel_4_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_4_button.TabIndex = 9;
            this.vowel_4_button.Tag = "4";
            this.vowel_4_button.Text = "a";
            this.vowel_4_button.UseVisualStyleBackColor = true;
            this.vowel_4_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_5_button
            // 
            this.vowel_5_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_5_button.Location = new System.Drawing.Point(387, 178);
            this.vowel_5_button.Name = "vowel_5_button";
            this.vowel_5_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_5_button.TabIndex = 10;
            this.vowel_5_button.Tag = "5";
            this.vowel_5_button.Text = "oh";
            this.vowel_5_button.UseVisualStyleBackColor = true;
            this.vowel_5_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_6_button
            // 
            this.vowel_6_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_6_button.Location = new System.Drawing.Point(222, 178);
            this.vowel_6_button.Name = "vowel_6_button";
            this.vowel_6_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_6_button.TabIndex = 11;
            this.vowel_6_button.Tag = "6";
            this.vowel_6_button.Text = "i";
            this.vowel_6_button.UseVisualStyleBackColor = true;
            this.vowel_6_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowel_7_button
            // 
            this.vowel_7_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_7_button.Location = new System.Drawing.Point(222, 55);
            this.vowel_7_button.Name = "vowel_7_button";
            this.vowel_7_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_7_button.TabIndex = 12;
            this.vowel_7_button.Tag = "7";
            this.vowel_7_button.Text = "e";
            this.vowel_7_button.UseVisualStyleBackColor = true;
            this.vowel_7_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // adapt_button
            // 
            this.adapt_button.Location = new System.Drawing.Point(12, 305);
            this.adapt_button.Name = "adapt_button";
            this.adapt_button.Size = new System.Drawing.Size(128, 40);
            this.adapt_button.TabIndex = 13;
            this.adapt_button.Text = "Train";
            this.adapt_button.UseVisualStyleBackColor = true;
            this.adapt_button.Click += new System.EventHandler(this.runAdaptation);
            // 
            // vj_mouse_button
            // 
            this.vj_mouse_button.Location = new System.Drawing.Point(183, 305);
            this.vj_mouse_button.Name = "vj_mouse_button";
            this.vj_mouse_button.Size = new System.Drawing.Size(128, 40);
            this.vj_mouse_button.TabIndex = 14;
            this.vj_mouse_button.Tag = "mouse";
            this.vj_mouse_button.Text = "Run Vocal Joystick";
            this.vj_mouse_button.UseVisualStyleBackColor = true;
            this.vj_mouse_button.Click += new System.EventHandler(this.runVJ);
            // 
            // username_label
            // 
            this.username_label.AutoSize = true;
            this.username_label.Location = new System.Drawing.Point(9, 228);
            this.username_label.Name = "username_label";
            this.username_label.Size = new System.Drawing.Size(58, 13);
            this.username_label.TabIndex = 15;
            this.username_label.Text = "Username:";
            // 
            // username_comboBox
            // 
            this.username_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.username_comboBox.FormattingEnabled = true;
            this.username_comboBox.Location = new System.Drawing.Point(12, 244);
            this.username_comboBox.Name = "username_comboBox";
            this.username_comboBox.Size = new System.Drawing.Size(121, 21);
            this.username_comboBox.TabIndex = 3;
            this.username_comboBox.SelectedIndexChanged += new System.EventHandler(this.userChanged);
            // 
            // newUser_button
            // 
            this.newUser_button.Location = new System.Drawing.Point(139, 242);
            this.newUser_button.Name = "newUser_button";
            this.newUser_button.Size = new System.Drawing.Size(60, 23);
            this.newUser_button.TabIndex = 4;
            this.newUser_button.Text = "New...";
            this.newUser_button.UseVisualStyleBackColor = true;
            this.newUser_button.Click += new System.EventHandler(this.newUser_button_Click);
            // 
            // vj_key_button
            // 
            this.vj_key_button.Location = new System.Drawing.Point(337, 305);
            this.vj_key_button.Name = "vj_key_button";
            this.vj_key_button.Size = new System.Drawing.Size(128, 40);
            this.vj_key_button.TabIndex = 15;
            this.vj_key_button.Tag = "key";
            this.vj_key_button.Text = "Run VJ (key)";
            this.vj_key_button.UseVisualStyleBackColor = true;
            this.vj_key_button.Click += new System.EventHandler(this.runVJ);
            // 
            // autoAddNewUser_button
            // 
            this.autoAddNewUser_button.Location = new System.Drawing.Point(12, 271);
            this.autoAddNewUser_button.Name = "autoAddNewUser_button";
            this.autoAddNewUser_button.Size = new System.Drawing.Size(121, 23);
            this.autoAddNewUser_button.TabIndex = 16;
            this.autoAddNewUser_button.Text = "Auto add new user";
            this.autoAddNewUser_button.UseVisualStyleBackColor = true;
            this.autoAddNewUser_button.Click += new System.EventHandler(this.autoAddNewUser_button_Click);
            // 
            // vowel_8_button
            // 
            this.vowel_8_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_8_button.Location = new System.Drawing.Point(304, 114);
            this.vowel_8_button.Name = "vowel_8_button";
            this.vowel_8_button.Size = new System.Drawing.Size(38, 28);
            this.vowel_8_button.TabIndex = 13;
            this.vowel_8_button.Tag = "8";
            this.vowel_8_button.Text = "u";
            this.vowel_8_button.UseVisualStyleBackColor = true;
            this.vowel_8_button.Click += new System.EventHandler(this.collectVowel);
            // 
            // vowelSymbolFormat_checkBox
            // 
            this.vowelSymbolFormat_checkBox.AutoSize = true;
            this.vowelSymbolFormat_checkBox.Location = new System.Drawing.Point(381, 8);
            this.vowelSymbolFormat_checkBox.Name = "vowelSymbolFormat_checkBox";
            this.vowelSymbolFormat_checkBox.Size = new System.Drawing.Size(137, 17);
            this.vowelSymbolFormat_checkBox.TabIndex = 17;
            this.vowelSymbolFormat_checkBox.Text = "Show phonetic symbols";
            this.vowelSymbolFormat_checkBox.UseVisualStyleBackColor = true;
            this.vowelSymbolFormat_checkBox.CheckedChanged += new System.EventHandler(this.vowelDisplayFormat_checkBox_CheckedChanged);
            // 
            // record_checkBox
            // 
            this.record_checkBox.AutoSize = true;
            this.record_checkBox.Location = new System.Drawing.Point(422, 266);
            this.record_checkBox.Name = "record_checkBox";
            this.record_checkBox.Size = new System.Drawing.Size(61, 17);
            this.record_checkBox.TabIndex = 18;
            this.record_checkBox.Text = "Record";
            this.record_checkBox.UseVisualStyleBackColor = true;
            // 
            // vowels_9_radioButton
            // 
            this.vowels_9_radioButton.AutoSize = true;
            this.vowels_9_radioButton.Location = new System.Drawing.Point(117, 166);
            this.vowels_9_radioButton.Name = "vowels_9_radioButton";
            this.vowels_9_radioButton.Size = new System.Drawing.Size(31, 17);
            this.vowels_9_radioButton.TabIndex = 19;
            this.vowels_9_radioButton.Tag = "9";
            this.vowels_9_radioButton.Text = "9";
            this.vowels_9_radioButton.UseVisualStyleBackColor = true;
            this.vowels_9_radioButton.CheckedChanged += new System.EventHandler(this.numVowelsChanged);
            // 
            // disc_0_button
            // 
            this.disc_0_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disc_0_button.Location = new System.Drawing.Point(251, 255);
            this.disc_0_button.Name = "disc_0_button";
            this.disc_0_button.Size = new System.Drawing.Size(56, 28);
            this.disc_0_button.TabIndex = 20;
            this.disc_0_button.Tag = "0";
            this.disc_0_button.Text = @"""k""";
            this.disc_0_button.UseVisualStyleBackColor = true;
            this.disc_0_button.Click += new System.EventHandler(this.collectDisc);
            // 
            // disc_1_button
            // 
            this.disc_1_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disc_1_button.Location = new System.Drawing.Point(333, 255);
            this.disc_1_button.Name = "disc_1_button";
            this.disc_1_button.Size = new System.Drawing.Size(56, 28);
            this.disc_1_button.TabIndex = 21;
            this.disc_1_button.Tag = "1";
            this.disc_1_button.Text = @"""ch""";
            this.disc_1_button.UseVisualStyleBackColor = true;
            this.disc_1_button.Click += new System.EventHandler(this.collectDisc);
            // 
            // kalman_checkBox
            // 
            this.kalman_checkBox.AutoSize = true;
            this.kalman_checkBox.Location = new System.Drawing.Point(422, 245);
            this.kalman_checkBox.Name = "kalman_checkBox";
            this.kalman_checkBox.Size = new System.Drawing.Size(76, 17);
            this.kalman_checkBox.TabIndex = 22;
            this.kalman_checkBox.Text = "Smoothing";
            this.kalman_checkBox.UseVisualStyleBackColor = true;
            // 
            // vowel_0_label
            // 
            this.vowel_0_label.AutoSize = true;
            this.vowel_0_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_0_label.Location = new System.Drawing.Point(291, 26);
            this.vowel_0_label.Name = "vowel_0_label";
            this.vowel_0_label.Size = new System.Drawing.Size(61, 17);
            this.vowel_0_label.TabIndex = 23;
            this.vowel_0_label.Text = AE_ORIG_LABEL;
            // 
            // vowel_4_label
            // 
            this.vowel_4_label.AutoSize = true;
            this.vowel_4_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_4_label.Location = new System.Drawing.Point(373, 60);
            this.vowel_4_label.Name = "vowel_4_label";
            this.vowel_4_label.Size = new System.Drawing.Size(84, 17);
            this.vowel_4_label.TabIndex = 24;
            this.vowel_4_label.Text = AH_ALT_LABEL;
            // 
            // vowel_1_label
            // 
            this.vowel_1_label.AutoSize = true;
            this.vowel_1_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_1_label.Location = new System.Drawing.Point(398, 119);
            this.vowel_1_label.Name = "vowel_1_label";
            this.vowel_1_label.Size = new System.Drawing.Size(17, 17);
            this.vowel_1_label.TabIndex = 25;
            this.vowel_1_label.Text = AH_ORIG_LABEL;
            // 
            // vowel_2_label
            // 
            this.vowel_2_label.AutoSize = true;
            this.vowel_2_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_2_label.Location = new System.Drawing.Point(290, 217);
            this.vowel_2_label.Name = "vowel_2_label";
            this.vowel_2_label.Size = new System.Drawing.Size(62, 17);
            this.vowel_2_label.TabIndex = 26;
            this.vowel_2_label.Text = "b        t";
            // 
            // vowel_6_label
            // 
            this.vowel_6_label.AutoSize = true;
            this.vowel_6_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_6_label.Location = new System.Drawing.Point(191, 183);
            this.vowel_6_label.Name = "vowel_6_label";
            this.vowel_6_label.Size = new System.Drawing.Size(80, 17);
            this.vowel_6_label.TabIndex = 27;
            this.vowel_6_label.Text = "deb        t";
            // 
            // vowel_3_label
            // 
            this.vowel_3_label.AutoSize = true;
            this.vowel_3_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_3_label.Location = new System.Drawing.Point(187, 119);
            this.vowel_3_label.Name = "vowel_3_label";
            this.vowel_3_label.Size = new System.Drawing.Size(58, 17);
            this.vowel_3_label.TabIndex = 28;
            this.vowel_3_label.Text = "f        t";
            // 
            // vowel_7_label
            // 
            this.vowel_7_label.AutoSize = true;
            this.vowel_7_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_7_label.Location = new System.Drawing.Point(209, 60);
            this.vowel_7_label.Name = "vowel_7_label";
            this.vowel_7_label.Size = new System.Drawing.Size(66, 17);
            this.vowel_7_label.TabIndex = 29;
            this.vowel_7_label.Text = AE_ALT_LABEL;
            // 
            // vowel_5_label
            // 
            this.vowel_5_label.AutoSize = true;
            this.vowel_5_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_5_label.Location = new System.Drawing.Point(375, 182);
            this.vowel_5_label.Name = "vowel_5_label";
            this.vowel_5_label.Size = new System.Drawing.Size(0, 20);
            this.vowel_5_label.TabIndex = 30;
            // 
            // vowel_8_label
            // 
            this.vowel_8_label.AutoSize = true;
            this.vowel_8_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.818182F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_8_label.Location = new System.Drawing.Point(290, 120);
            this.vowel_8_label.Name = "vowel_8_label";
            this.vowel_8_label.Size = new System.Drawing.Size(62, 17);
            this.vowel_8_label.TabIndex = 31;
            this.vowel_8_label.Text = "b        t";
            // 
            // disc_1_sound_button
            // 
            this.disc_1_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.disc_1_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("disc_1_sound_button.BackgroundImage")));
            this.disc_1_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.disc_1_sound_button.FlatAppearance.BorderSize = 0;
            this.disc_1_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.disc_1_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disc_1_sound_button.Location = new System.Drawing.Point(391, 270);
            this.disc_1_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.disc_1_sound_button.Name = "disc_1_sound_button";
            this.disc_1_sound_button.Size = new System.Drawing.Size(16, 16);
            this.disc_1_sound_button.TabIndex = 42;
            this.disc_1_sound_button.Tag = "d1";
            this.disc_1_sound_button.UseVisualStyleBackColor = false;
            this.disc_1_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // disc_0_sound_button
            // 
            this.disc_0_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.disc_0_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("disc_0_sound_button.BackgroundImage")));
            this.disc_0_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.disc_0_sound_button.FlatAppearance.BorderSize = 0;
            this.disc_0_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.disc_0_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disc_0_sound_button.Location = new System.Drawing.Point(309, 270);
            this.disc_0_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.disc_0_sound_button.Name = "disc_0_sound_button";
            this.disc_0_sound_button.Size = new System.Drawing.Size(16, 16);
            this.disc_0_sound_button.TabIndex = 41;
            this.disc_0_sound_button.Tag = "d0";
            this.disc_0_sound_button.UseVisualStyleBackColor = false;
            this.disc_0_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_8_sound_button
            // 
            this.vowel_8_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_8_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_8_sound_button.BackgroundImage")));
            this.vowel_8_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_8_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_8_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_8_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_8_sound_button.Location = new System.Drawing.Point(341, 143);
            this.vowel_8_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_8_sound_button.Name = "vowel_8_sound_button";
            this.vowel_8_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_8_sound_button.TabIndex = 40;
            this.vowel_8_sound_button.Tag = "v8";
            this.vowel_8_sound_button.UseVisualStyleBackColor = false;
            this.vowel_8_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_7_sound_button
            // 
            this.vowel_7_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_7_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_7_sound_button.BackgroundImage")));
            this.vowel_7_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_7_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_7_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_7_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_7_sound_button.Location = new System.Drawing.Point(263, 79);
            this.vowel_7_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_7_sound_button.Name = "vowel_7_sound_button";
            this.vowel_7_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_7_sound_button.TabIndex = 39;
            this.vowel_7_sound_button.Tag = "v7";
            this.vowel_7_sound_button.UseVisualStyleBackColor = false;
            this.vowel_7_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_6_sound_button
            // 
            this.vowel_6_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_6_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_6_sound_button.BackgroundImage")));
            this.vowel_6_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_6_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_6_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_6_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_6_sound_button.Location = new System.Drawing.Point(263, 202);
            this.vowel_6_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_6_sound_button.Name = "vowel_6_sound_button";
            this.vowel_6_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_6_sound_button.TabIndex = 38;
            this.vowel_6_sound_button.Tag = "v6";
            this.vowel_6_sound_button.UseVisualStyleBackColor = false;
            this.vowel_6_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_5_sound_button
            // 
            this.vowel_5_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_5_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_5_sound_button.BackgroundImage")));
            this.vowel_5_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_5_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_5_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_5_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_5_sound_button.Location = new System.Drawing.Point(428, 202);
            this.vowel_5_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_5_sound_button.Name = "vowel_5_sound_button";
            this.vowel_5_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_5_sound_button.TabIndex = 37;
            this.vowel_5_sound_button.Tag = "v5";
            this.vowel_5_sound_button.UseVisualStyleBackColor = false;
            this.vowel_5_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_4_sound_button
            // 
            this.vowel_4_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_4_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_4_sound_button.BackgroundImage")));
            this.vowel_4_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_4_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_4_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_4_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_4_sound_button.Location = new System.Drawing.Point(428, 79);
            this.vowel_4_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_4_sound_button.Name = "vowel_4_sound_button";
            this.vowel_4_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_4_sound_button.TabIndex = 36;
            this.vowel_4_sound_button.Tag = "v4";
            this.vowel_4_sound_button.UseVisualStyleBackColor = false;
            this.vowel_4_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_3_sound_button
            // 
            this.vowel_3_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_3_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_3_sound_button.BackgroundImage")));
            this.vowel_3_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_3_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_3_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_3_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_3_sound_button.Location = new System.Drawing.Point(238, 142);
            this.vowel_3_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_3_sound_button.Name = "vowel_3_sound_button";
            this.vowel_3_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_3_sound_button.TabIndex = 35;
            this.vowel_3_sound_button.Tag = "v3";
            this.vowel_3_sound_button.UseVisualStyleBackColor = false;
            this.vowel_3_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_2_sound_button
            // 
            this.vowel_2_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_2_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_2_sound_button.BackgroundImage")));
            this.vowel_2_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_2_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_2_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_2_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_2_sound_button.Location = new System.Drawing.Point(345, 233);
            this.vowel_2_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_2_sound_button.Name = "vowel_2_sound_button";
            this.vowel_2_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_2_sound_button.TabIndex = 34;
            this.vowel_2_sound_button.Tag = "v2";
            this.vowel_2_sound_button.UseVisualStyleBackColor = false;
            this.vowel_2_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_1_sound_button
            // 
            this.vowel_1_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_1_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_1_sound_button.BackgroundImage")));
            this.vowel_1_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_1_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_1_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_1_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_1_sound_button.Location = new System.Drawing.Point(449, 142);
            this.vowel_1_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_1_sound_button.Name = "vowel_1_sound_button";
            this.vowel_1_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_1_sound_button.TabIndex = 33;
            this.vowel_1_sound_button.Tag = "v1";
            this.vowel_1_sound_button.UseVisualStyleBackColor = false;
            this.vowel_1_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // vowel_0_sound_button
            // 
            this.vowel_0_sound_button.BackColor = System.Drawing.Color.Transparent;
            this.vowel_0_sound_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vowel_0_sound_button.BackgroundImage")));
            this.vowel_0_sound_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.vowel_0_sound_button.FlatAppearance.BorderSize = 0;
            this.vowel_0_sound_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vowel_0_sound_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vowel_0_sound_button.Location = new System.Drawing.Point(348, 43);
            this.vowel_0_sound_button.Margin = new System.Windows.Forms.Padding(0);
            this.vowel_0_sound_button.Name = "vowel_0_sound_button";
            this.vowel_0_sound_button.Size = new System.Drawing.Size(16, 16);
            this.vowel_0_sound_button.TabIndex = 32;
            this.vowel_0_sound_button.Tag = "v0";
            this.vowel_0_sound_button.UseVisualStyleBackColor = false;
            this.vowel_0_sound_button.Click += new System.EventHandler(this.playSound);
            // 
            // soundSamples_checkBox
            // 
            this.soundSamples_checkBox.AutoSize = true;
            this.soundSamples_checkBox.Checked = true;
            this.soundSamples_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.soundSamples_checkBox.Location = new System.Drawing.Point(381, 28);
            this.soundSamples_checkBox.Name = "soundSamples_checkBox";
            this.soundSamples_checkBox.Size = new System.Drawing.Size(98, 17);
            this.soundSamples_checkBox.TabIndex = 43;
            this.soundSamples_checkBox.Text = "Sound samples";
            this.soundSamples_checkBox.UseVisualStyleBackColor = true;
            this.soundSamples_checkBox.CheckedChanged += new System.EventHandler(this.soundSamples_checkBox_CheckedChanged);
            // 
            // rotate_label
            // 
            this.rotate_label.AutoSize = true;
            this.rotate_label.Location = new System.Drawing.Point(154, 5);
            this.rotate_label.Name = "rotate_label";
            this.rotate_label.Size = new System.Drawing.Size(75, 13);
            this.rotate_label.TabIndex = 44;
            this.rotate_label.Text = "4-way options:";
            // 
            // rotate_comboBox
            // 
            this.rotate_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotate_comboBox.FormattingEnabled = true;
            this.rotate_comboBox.Items.AddRange(new object[] {
            "default",
            "ae, a",
            "e, ah",
            "e, a"});
            this.rotate_comboBox.Location = new System.Drawing.Point(157, 23);
            this.rotate_comboBox.Name = "rotate_comboBox";
            this.rotate_comboBox.Size = new System.Drawing.Size(81, 21);
            this.rotate_comboBox.TabIndex = 45;
            this.rotate_comboBox.SelectedIndexChanged += new System.EventHandler(this.rotate_comboBox_SelectedIndexChanged);
            // 
            // vowels_5_radioButton
            // 
            this.vowels_5_radioButton.AutoSize = true;
            this.vowels_5_radioButton.Location = new System.Drawing.Point(47, 166);
            this.vowels_5_radioButton.Name = "vowels_5_radioButton";
            this.vowels_5_radioButton.Size = new System.Drawing.Size(31, 17);
            this.vowels_5_radioButton.TabIndex = 46;
            this.vowels_5_radioButton.Tag = "5";
            this.vowels_5_radioButton.Text = "5";
            this.vowels_5_radioButton.UseVisualStyleBackColor = true;
            this.vowels_5_radioButton.CheckedChanged += new System.EventHandler(this.numVowelsChanged);
            // 
            // classifier_label
            // 
            this.classifier_label.AutoSize = true;
            this.classifier_label.Location = new System.Drawing.Point(12, 187);
            this.classifier_label.Name = "classifier_label";
            this.classifier_label.Size = new System.Drawing.Size(51, 13);
            this.classifier_label.TabIndex = 47;
            this.classifier_label.Text = "Classifier:";
            // 
            // classifier_comboBox
            // 
            this.classifier_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classifier_comboBox.FormattingEnabled = true;
            this.classifier_comboBox.Location = new System.Drawing.Point(12, 202);
            this.classifier_comboBox.Name = "classifier_comboBox";
            this.classifier_comboBox.Size = new System.Drawing.Size(121, 21);
            this.classifier_comboBox.TabIndex = 48;
            this.classifier_comboBox.SelectedIndexChanged += new System.EventHandler(this.classifier_comboBox_SelectedIndexChanged);
            // 
            // ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(513, 363);
            this.Controls.Add(this.classifier_comboBox);
            this.Controls.Add(this.classifier_label);
            this.Controls.Add(this.vowels_5_radioButton);
            this.Controls.Add(this.rotate_comboBox);
            this.Controls.Add(this.rotate_label);
            this.Controls.Add(this.vowel_8_button);
            this.Controls.Add(this.soundSamples_checkBox);
            this.Controls.Add(this.disc_1_sound_button);
            this.Controls.Add(this.disc_0_sound_button);
            this.Controls.Add(this.vowel_8_sound_button);
            this.Controls.Add(this.vowel_7_sound_button);
            this.Controls.Add(this.vowel_6_sound_button);
            this.Controls.Add(this.vowel_5_sound_button);
            this.Controls.Add(this.vowel_4_sound_button);
            this.Controls.Add(this.vowel_3_sound_button);
            this.Controls.Add(this.vowel_2_sound_button);
            this.Controls.Add(this.vowel_1_sound_button);
            this.Controls.Add(this.vowel_0_sound_button);
            this.Controls.Add(this.vowel_8_label);
            this.Controls.Add(this.kalman_checkBox);
            this.Controls.Add(this.disc_1_button);
            this.Controls.Add(this.disc_0_button);
            this.Controls.Add(this.vowels_9_radioButton);
            this.Controls.Add(this.record_checkBox);
            this.Controls.Add(this.vowelSymbolFormat_checkBox);
            this.Controls.Add(this.autoAddNewUser_button);
            this.Controls.Add(this.vj_key_button);
            this.Controls.Add(this.newUser_button);
            this.Controls.Add(this.username_comboBox);
            this.Controls.Add(this.username_label);
            this.Controls.Add(this.vj_mouse_button);
            this.Controls.Add(this.adapt_button);
            this.Controls.Add(this.vowel_7_button);
            this.Controls.Add(this.vowel_6_button);
            this.Controls.Add(this.vowel_5_button);
            this.Controls.Add(this.vowel_4_button);
            this.Controls.Add(this.vowel_3_button);
            this.Controls.Add(this.vowel_2_button);
            this.Controls.Add(this.vowel_1_button);
            this.Controls.Add(this.vowel_0_button);
            this.Controls.Add(this.vowels_8_radioButton);
            this.Controls.Add(this.vowels_4_radioButton);
            this.Controls.Add(this.num_vowels_label);
            this.Controls.Add(this.logo_pictureBox);
            this.Controls.Add(this.vowel_0_label);
            this.Controls.Add(this.vowel_4_label);
            this.Controls.Add(this.vowel_1_label);
            this.Controls.Add(this.vowel_2_label);
            this.Controls.Add(this.vowel_6_label);
            this.Controls.Add(this.vowel_3_label);
            this.Controls.Add(this.vowel_7_label);
            this.Controls.Add(this.vowel_5_label);
            this.Controls.Add(this.arrow_pictureBox);
            this.Name = "ControlPanel";
            this.Text = "Vocal Joystick Control Panel";
            this.Load += new System.EventHandler(this.ControlPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.arrow_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox arrow_pictureBox;
        private System.Windows.Forms.PictureBox logo_pictureBox;
        private System.Windows.Forms.Label num_vowels_label;
        private System.Windows.Forms.RadioButton vowels_4_radioButton;
        private System.Windows.Forms.RadioButton vowels_8_radioButton;
        private System.Windows.Forms.Button vowel_0_button;
        private System.Windows.Forms.Button vowel_1_button;
        private System.Windows.Forms.Button vowel_2_button;
        private System.Windows.Forms.Button vowel_3_button;
        private System.Windows.Forms.Button vowel_4_button;
        private System.Windows.Forms.Button vowel_5_button;
        private System.Windows.Forms.Button vowel_6_button;
        private System.Windows.Forms.Button vowel_7_button;
        private System.Windows.Forms.Button adapt_button;
        private System.Windows.Forms.Button vj_mouse_button;
        private System.Windows.Forms.Label username_label;
        private System.Windows.Forms.ComboBox username_comboBox;
        private System.Windows.Forms.Button newUser_button;
        private System.Windows.Forms.Button vj_key_button;
        private System.Windows.Forms.Button autoAddNewUser_button;
        private System.Windows.Forms.Button vowel_8_button;
        private System.Windows.Forms.CheckBox vowelSymbolFormat_checkBox;
        private System.Windows.Forms.CheckBox record_checkBox;
        private System.Windows.Forms.RadioButton vowels_9_radioButton;
        private System.Windows.Forms.Button disc_0_button;
        private System.Windows.Forms.Button disc_1_button;
        private System.Windows.Forms.CheckBox kalman_checkBox;
        private Label vowel_0_label;
        private Label vowel_4_label;
        private Label vowel_1_label;
        private Label vowel_2_label;
        private Label vowel_6_label;
        private Label vowel_3_label;
        private Label vowel_7_label;
        private Label vowel_5_label;
        private Label vowel_8_label;
        private Button disc_1_sound_button;
        private Button disc_0_sound_button;
        private Button vowel_8_sound_button;
        private Button vowel_7_sound_button;
        private Button vowel_6_sound_button;
        private Button vowel_5_sound_button;
        private Button vowel_4_sound_button;
        private Button vowel_3_sound_button;
        private Button vowel_2_sound_button;
        private Button vowel_1_sound_button;
        private Button vowel_0_sound_button;
        private CheckBox soundSamples_checkBox;
        private Label rotate_label;
        private ComboBox rotate_comboBox;
        private RadioButton vowels_5_radioButton;
        private Label classifier_label;
        private ComboBox classifier_comboBox;
    }
}
