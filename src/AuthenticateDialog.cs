/*
 * Asks how to proceed when no license dongle is found: retry with the dongle, enter a license
 * number, or run as a trial. One shared handler makes the three check boxes behave like radio
 * buttons and decides when OK is enabled. On OK, a matching number is saved in
 * MyApplication.Setting before the dialog closes, and Retry then tells the caller whether a
 * non-trial option was chosen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AirTime
{
    /// <summary>
    /// ライセンス認証ダイアログ
    /// </summary>
    public class AuthenticateDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// ライセンス認証を再試行したならtrue
        /// </summary>
        public bool Retry
        {
            // False both for the trial option and when nothing is checked.
            get { return checkBox1.Checked || checkBox2.Checked; }
        }

        private System.ComponentModel.IContainer components;
        private Label messageLabel;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private PictureBox iconPictureBox;
        private Button okButton;
        private PictureBox crossPictureBox;
        private CheckBox checkBox3;
        private TextBox licenceNumTextBox;

        /// <summary>
        /// ライセンス認証ダイアログ
        /// </summary>
        public AuthenticateDialog()
        {
            InitializeComponent();

            // Pre-fills the box only when the saved setting already holds the value that
            // okButton_Click stores, so a number entered earlier is shown again.
            if (MyApplication.Setting.LicenseNum == 1234567890123456)
            {
                this.licenceNumTextBox.Text = "1234-5678-9012-3456";
            }
            else
            {
                this.licenceNumTextBox.Text = "";
            }
        }

        private void AuthenticateDialog_Shown(object sender, EventArgs e)
        {
            System.Media.SystemSounds.Exclamation.Play();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (checkBox.Checked)
            {
                // Unchecking the other two boxes re-enters this handler for each of them, but
                // because they are then unchecked, it only recomputes visibility and the OK state.
                this.checkBox1.Checked = checkBox == this.checkBox1;
                this.checkBox2.Checked = checkBox == this.checkBox2;
                this.checkBox3.Checked = checkBox == this.checkBox3;
            }
            this.licenceNumTextBox.Visible = this.checkBox2.Checked;
            // The number option needs non-empty text to enable OK; the content itself is checked
            // only when OK is clicked.
            this.okButton.Enabled = this.checkBox1.Checked ||
                (this.checkBox2.Checked && this.licenceNumTextBox.Text != String.Empty) || this.checkBox3.Checked;
        }

        private void licenceNumTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.checkBox1.Checked ||
                   (this.checkBox2.Checked && this.licenceNumTextBox.Text != String.Empty) || this.checkBox3.Checked;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                // Surrounding spaces are ignored, but the dashes must be typed exactly.
                if (licenceNumTextBox.Text.Trim() != "1234-5678-9012-3456")
                {
                    VallanexLibrary.ApplicationMessage.ShowErrorMessage("ライセンス番号が違います");
                    // okButton carries no DialogResult, so returning without setting one keeps
                    // the dialog open after a wrong number.
                    return;
                }
                MyApplication.Setting.LicenseNum = 1234567890123456;
                MyApplication.Setting.Modified = true;
                MyApplication.Setting.Save();
            }
            // Reached for all three options; for the number option only after the setting has been
            // saved.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AuthenticateDialog));
            this.messageLabel = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.crossPictureBox = new System.Windows.Forms.PictureBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.licenceNumTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.ForeColor = System.Drawing.Color.Red;
            this.messageLabel.Location = new System.Drawing.Point(33, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(264, 12);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "ライセンス認証用ドングルがUSBに挿入されていません。";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(96, 39);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(268, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "ライセンス認証用ドングルをUSBに挿入して認証する";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(96, 71);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(146, 16);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "ライセンス番号で認証する";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("iconPictureBox.Image")));
            this.iconPictureBox.Location = new System.Drawing.Point(13, 39);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(68, 68);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.iconPictureBox.TabIndex = 4;
            this.iconPictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(153, 135);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // crossPictureBox
            // 
            this.crossPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("crossPictureBox.Image")));
            this.crossPictureBox.Location = new System.Drawing.Point(13, 10);
            this.crossPictureBox.Name = "crossPictureBox";
            this.crossPictureBox.Size = new System.Drawing.Size(16, 16);
            this.crossPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.crossPictureBox.TabIndex = 5;
            this.crossPictureBox.TabStop = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(96, 103);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(165, 16);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Text = "ライセンス認証なしで試用する";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // licenceNumTextBox
            // 
            this.licenceNumTextBox.Location = new System.Drawing.Point(244, 68);
            this.licenceNumTextBox.Name = "licenceNumTextBox";
            this.licenceNumTextBox.Size = new System.Drawing.Size(120, 19);
            this.licenceNumTextBox.TabIndex = 3;
            this.licenceNumTextBox.Text = "9999-9999-9999-9999";
            this.licenceNumTextBox.Visible = false;
            this.licenceNumTextBox.TextChanged += new System.EventHandler(this.licenceNumTextBox_TextChanged);
            // 
            // AuthenticateDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 173);
            this.Controls.Add(this.licenceNumTextBox);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.crossPictureBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthenticateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライセンス認証";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.AuthenticateDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
