/*
 * Edits the external device and speech options held in MyApplication.Setting. The constructor
 * copies the stored values into the controls, and OK writes them back only after the port has been
 * opened or closed to match the checkbox. Cancel closes through its DialogResult and leaves the
 * settings untouched. OK has no DialogResult of its own, so the dialog stays open until
 * okButton_Click sets one. When speech is unavailable, its group is disabled and the voice lists
 * stay empty.
 */
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// オプション設定ダイアログ
    /// 外部機器制御と音声合成の設定を行います。
    /// </summary>
    public class SettingDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.GroupBox oscGroupBox;
        private System.Windows.Forms.CheckBox oscCheckBox;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.NumericUpDown portNumericUpDown;
        private System.Windows.Forms.Label previousLabel;
        private System.Windows.Forms.NumericUpDown previousNumericUpDown;
        private System.Windows.Forms.Label previousUnitLabel;
        private System.Windows.Forms.GroupBox speechGroupBox;
        private System.Windows.Forms.Label japaneseLabel;
        private System.Windows.Forms.ComboBox japaneseComboBox;
        private System.Windows.Forms.Label englishLabel;
        private System.Windows.Forms.ComboBox englishComboBox;
        private System.Windows.Forms.Label rateLabel;
        /// <summary>
        /// Range −10 to 10; ratioNumericUpDown below takes 0.1 to 3 in steps of 0.1 and is the only
        /// value stored as decimal rather than int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown rateNumericUpDown;
        private System.Windows.Forms.Label ratioLabel;
        private System.Windows.Forms.NumericUpDown ratioNumericUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// portError が真なら、ポートを開けなかったことを上部に表示します
        /// </summary>
        public SettingDialog(bool portError)
        {
            InitializeComponent();

            warningLabel.Visible = portError;
            InitialSetting setting = MyApplication.Setting;
            oscCheckBox.Checked = setting.OscOperation;
            MyApplication.SetNumericValue(portNumericUpDown, setting.OscPortNum);
            MyApplication.SetNumericValue(previousNumericUpDown, setting.OscPreviousTime);
            MyApplication.SetNumericValue(rateNumericUpDown, setting.SpeechRate);
            MyApplication.SetNumericValue(ratioNumericUpDown, setting.SpeechVolumeRatio);

            // 声はインストールされているものから選ぶ
            speechGroupBox.Enabled = MyApplication.TextSpeechEnabled;
            if (MyApplication.TextSpeechEnabled)
            {
                // Only voices whose culture is exactly ja-JP or en-US are offered; a voice for any
                // other culture appears in neither list.
                foreach (InstalledVoice voice in new SpeechSynthesizer().GetInstalledVoices())
                {
                    if (voice.VoiceInfo.Culture.Name == "ja-JP") japaneseComboBox.Items.Add(voice.VoiceInfo.Name);
                    if (voice.VoiceInfo.Culture.Name == "en-US") englishComboBox.Items.Add(voice.VoiceInfo.Name);
                }
                // If the stored name is not among the listed voices, nothing is selected, and
                // okButton_Click then keeps the stored name.
                japaneseComboBox.SelectedItem = setting.JapaneseVoiceName;
                englishComboBox.SelectedItem = setting.EnglishVoiceName;
            }
            // Called directly because setting Checked to its current value, false by default,
            // raises no CheckedChanged, which would leave the port and lead-time boxes enabled.
            oscCheckBox_CheckedChanged(this, EventArgs.Empty);
        }

        private void oscCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            portNumericUpDown.Enabled = oscCheckBox.Checked;
            previousNumericUpDown.Enabled = oscCheckBox.Checked;
        }

        /// <summary>
        /// 外部機器制御用ポートを開き直し、設定を保存します。ポートが開けなければ設定を変えず、閉じません。
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Called before any control Value is read below.
            MyApplication.CommitNumericText(this);
            if (oscCheckBox.Checked)
            {
                if (!IOControl.Open((int)portNumericUpDown.Value))
                {
                    return;
                }
            }
            else
            {
                IOControl.Close();
            }

            InitialSetting setting = MyApplication.Setting;
            setting.OscOperation = oscCheckBox.Checked;
            setting.OscPortNum = (int)portNumericUpDown.Value;
            setting.OscPreviousTime = (int)previousNumericUpDown.Value;
            if (MyApplication.TextSpeechEnabled)
            {
                if (japaneseComboBox.SelectedItem != null) setting.JapaneseVoiceName = (string)japaneseComboBox.SelectedItem;
                if (englishComboBox.SelectedItem != null) setting.EnglishVoiceName = (string)englishComboBox.SelectedItem;
            }
            // Rate and ratio are written even when speech is unavailable; the disabled controls
            // still hold the values loaded in the constructor, so they are stored unchanged.
            setting.SpeechRate = (int)rateNumericUpDown.Value;
            setting.SpeechVolumeRatio = ratioNumericUpDown.Value;
            // Set on every successful OK, even when no value differs from before.
            setting.Modified = true;
            // Assigning DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.warningLabel = new System.Windows.Forms.Label();
            this.oscGroupBox = new System.Windows.Forms.GroupBox();
            this.oscCheckBox = new System.Windows.Forms.CheckBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.previousLabel = new System.Windows.Forms.Label();
            this.previousNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.previousUnitLabel = new System.Windows.Forms.Label();
            this.speechGroupBox = new System.Windows.Forms.GroupBox();
            this.japaneseLabel = new System.Windows.Forms.Label();
            this.japaneseComboBox = new System.Windows.Forms.ComboBox();
            this.englishLabel = new System.Windows.Forms.Label();
            this.englishComboBox = new System.Windows.Forms.ComboBox();
            this.rateLabel = new System.Windows.Forms.Label();
            this.rateNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ratioLabel = new System.Windows.Forms.Label();
            this.ratioNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.oscGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousNumericUpDown)).BeginInit();
            this.speechGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rateNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratioNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(12, 9);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(360, 30);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "外部機器制御用ポートが開けませんでした。\nポート番号を確認するか、外部機器制御を止めて下さい。";
            // 
            // oscGroupBox
            // 
            this.oscGroupBox.Controls.Add(this.oscCheckBox);
            this.oscGroupBox.Controls.Add(this.portLabel);
            this.oscGroupBox.Controls.Add(this.portNumericUpDown);
            this.oscGroupBox.Controls.Add(this.previousLabel);
            this.oscGroupBox.Controls.Add(this.previousNumericUpDown);
            this.oscGroupBox.Controls.Add(this.previousUnitLabel);
            this.oscGroupBox.Location = new System.Drawing.Point(12, 42);
            this.oscGroupBox.Name = "oscGroupBox";
            this.oscGroupBox.Size = new System.Drawing.Size(360, 100);
            this.oscGroupBox.TabIndex = 1;
            this.oscGroupBox.TabStop = false;
            this.oscGroupBox.Text = "外部機器制御";
            // 
            // oscCheckBox
            // 
            this.oscCheckBox.AutoSize = true;
            this.oscCheckBox.Location = new System.Drawing.Point(12, 20);
            this.oscCheckBox.Name = "oscCheckBox";
            this.oscCheckBox.Size = new System.Drawing.Size(160, 16);
            this.oscCheckBox.TabIndex = 0;
            this.oscCheckBox.Text = "アンプの電源を制御する";
            this.oscCheckBox.UseVisualStyleBackColor = true;
            this.oscCheckBox.CheckedChanged += new System.EventHandler(this.oscCheckBox_CheckedChanged);
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(28, 46);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(90, 12);
            this.portLabel.TabIndex = 1;
            this.portLabel.Text = "ポート番号  COM";
            // 
            // portNumericUpDown
            // 
            this.portNumericUpDown.Location = new System.Drawing.Point(140, 43);
            this.portNumericUpDown.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.portNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.portNumericUpDown.Name = "portNumericUpDown";
            this.portNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.portNumericUpDown.TabIndex = 2;
            this.portNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // previousLabel
            // 
            this.previousLabel.AutoSize = true;
            this.previousLabel.Location = new System.Drawing.Point(28, 72);
            this.previousLabel.Name = "previousLabel";
            this.previousLabel.Size = new System.Drawing.Size(90, 12);
            this.previousLabel.TabIndex = 3;
            this.previousLabel.Text = "放送開始の";
            // 
            // previousNumericUpDown
            // 
            this.previousNumericUpDown.Location = new System.Drawing.Point(140, 69);
            this.previousNumericUpDown.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.previousNumericUpDown.Name = "previousNumericUpDown";
            this.previousNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.previousNumericUpDown.TabIndex = 4;
            // 
            // previousUnitLabel
            // 
            this.previousUnitLabel.AutoSize = true;
            this.previousUnitLabel.Location = new System.Drawing.Point(206, 72);
            this.previousUnitLabel.Name = "previousUnitLabel";
            this.previousUnitLabel.Size = new System.Drawing.Size(120, 12);
            this.previousUnitLabel.TabIndex = 5;
            this.previousUnitLabel.Text = "秒前に電源を入れる";
            // 
            // speechGroupBox
            // 
            this.speechGroupBox.Controls.Add(this.japaneseLabel);
            this.speechGroupBox.Controls.Add(this.japaneseComboBox);
            this.speechGroupBox.Controls.Add(this.englishLabel);
            this.speechGroupBox.Controls.Add(this.englishComboBox);
            this.speechGroupBox.Controls.Add(this.rateLabel);
            this.speechGroupBox.Controls.Add(this.rateNumericUpDown);
            this.speechGroupBox.Controls.Add(this.ratioLabel);
            this.speechGroupBox.Controls.Add(this.ratioNumericUpDown);
            this.speechGroupBox.Location = new System.Drawing.Point(12, 150);
            this.speechGroupBox.Name = "speechGroupBox";
            this.speechGroupBox.Size = new System.Drawing.Size(360, 128);
            this.speechGroupBox.TabIndex = 2;
            this.speechGroupBox.TabStop = false;
            this.speechGroupBox.Text = "音声合成";
            // 
            // japaneseLabel
            // 
            this.japaneseLabel.AutoSize = true;
            this.japaneseLabel.Location = new System.Drawing.Point(12, 24);
            this.japaneseLabel.Name = "japaneseLabel";
            this.japaneseLabel.Size = new System.Drawing.Size(90, 12);
            this.japaneseLabel.TabIndex = 0;
            this.japaneseLabel.Text = "日本語の声";
            // 
            // japaneseComboBox
            // 
            this.japaneseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.japaneseComboBox.Location = new System.Drawing.Point(124, 21);
            this.japaneseComboBox.Name = "japaneseComboBox";
            this.japaneseComboBox.Size = new System.Drawing.Size(220, 20);
            this.japaneseComboBox.TabIndex = 1;
            // 
            // englishLabel
            // 
            this.englishLabel.AutoSize = true;
            this.englishLabel.Location = new System.Drawing.Point(12, 50);
            this.englishLabel.Name = "englishLabel";
            this.englishLabel.Size = new System.Drawing.Size(90, 12);
            this.englishLabel.TabIndex = 2;
            this.englishLabel.Text = "英語の声";
            // 
            // englishComboBox
            // 
            this.englishComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.englishComboBox.Location = new System.Drawing.Point(124, 47);
            this.englishComboBox.Name = "englishComboBox";
            this.englishComboBox.Size = new System.Drawing.Size(220, 20);
            this.englishComboBox.TabIndex = 3;
            // 
            // rateLabel
            // 
            this.rateLabel.AutoSize = true;
            this.rateLabel.Location = new System.Drawing.Point(12, 76);
            this.rateLabel.Name = "rateLabel";
            this.rateLabel.Size = new System.Drawing.Size(90, 12);
            this.rateLabel.TabIndex = 4;
            this.rateLabel.Text = "読上げ速度";
            // 
            // rateNumericUpDown
            // 
            this.rateNumericUpDown.Location = new System.Drawing.Point(124, 73);
            this.rateNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.rateNumericUpDown.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.rateNumericUpDown.Name = "rateNumericUpDown";
            this.rateNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.rateNumericUpDown.TabIndex = 5;
            // 
            // ratioLabel
            // 
            this.ratioLabel.AutoSize = true;
            this.ratioLabel.Location = new System.Drawing.Point(12, 102);
            this.ratioLabel.Name = "ratioLabel";
            this.ratioLabel.Size = new System.Drawing.Size(100, 12);
            this.ratioLabel.TabIndex = 6;
            this.ratioLabel.Text = "チャイムとの音量比";
            // 
            // ratioNumericUpDown
            // 
            this.ratioNumericUpDown.DecimalPlaces = 1;
            this.ratioNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.ratioNumericUpDown.Location = new System.Drawing.Point(124, 99);
            this.ratioNumericUpDown.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.ratioNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.ratioNumericUpDown.Name = "ratioNumericUpDown";
            this.ratioNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.ratioNumericUpDown.TabIndex = 7;
            this.ratioNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(206, 290);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(292, 290);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SettingDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 330);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.speechGroupBox);
            this.Controls.Add(this.oscGroupBox);
            this.Controls.Add(this.warningLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "オプション";
            this.oscGroupBox.ResumeLayout(false);
            this.oscGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousNumericUpDown)).EndInit();
            this.speechGroupBox.ResumeLayout(false);
            this.speechGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rateNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratioNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
