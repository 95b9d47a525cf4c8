/*
 * Shows a fixed-size About box whose version and last-update labels are filled at run time from
 * Application.ProductVersion, replacing the designer's placeholder texts. The OK button carries
 * DialogResult.OK and is the AcceptButton, so clicking it or pressing Enter closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// About ダイアログ ボックス
    /// </summary>
    public class AboutDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lastUpdateTextBox;
        private System.Windows.Forms.Label versionTextBox;
        private System.Windows.Forms.Label productNameTextBox;
        private System.Windows.Forms.Label lastUpdateLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.Label copyRightTextLabel;
        private System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.PictureBox logoPictureBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutDialog()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            versionTextBox.Text = Application.ProductVersion;
            // The third part counts days and the fourth counts two-second steps from midnight at
            // the start of 2000. For example, build 31 with revision 30 gives 31 days and 60
            // seconds past that base. The version needs at least four numeric parts.
            string[] version = Application.ProductVersion.Split(new char[] { '.' });
            DateTime dateTime = new DateTime(2000, 1, 1, 0, 0, 0);
            dateTime = dateTime.AddDays(Convert.ToDouble(version[2]));
            dateTime = dateTime.AddSeconds(Convert.ToDouble(version[3]) * 2);
            lastUpdateTextBox.Text = dateTime.ToString("yyyy/MM/dd HH:mm:ss");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.lastUpdateTextBox = new System.Windows.Forms.Label();
            this.versionTextBox = new System.Windows.Forms.Label();
            this.productNameTextBox = new System.Windows.Forms.Label();
            this.lastUpdateLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.productNameLabel = new System.Windows.Forms.Label();
            this.copyRightTextLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lastUpdateTextBox
            // 
            this.lastUpdateTextBox.Location = new System.Drawing.Point(227, 58);
            this.lastUpdateTextBox.Name = "lastUpdateTextBox";
            this.lastUpdateTextBox.Size = new System.Drawing.Size(104, 16);
            this.lastUpdateTextBox.TabIndex = 11;
            this.lastUpdateTextBox.Text = "2006年10月31日";
            // 
            // versionTextBox
            // 
            this.versionTextBox.Location = new System.Drawing.Point(227, 39);
            this.versionTextBox.Name = "versionTextBox";
            this.versionTextBox.Size = new System.Drawing.Size(104, 16);
            this.versionTextBox.TabIndex = 9;
            this.versionTextBox.Text = "Ver4.0";
            // 
            // productNameTextBox
            // 
            this.productNameTextBox.Location = new System.Drawing.Point(227, 20);
            this.productNameTextBox.Name = "productNameTextBox";
            this.productNameTextBox.Size = new System.Drawing.Size(104, 16);
            this.productNameTextBox.TabIndex = 7;
            this.productNameTextBox.Text = "放送名人";
            // 
            // lastUpdateLabel
            // 
            this.lastUpdateLabel.Location = new System.Drawing.Point(134, 58);
            this.lastUpdateLabel.Name = "lastUpdateLabel";
            this.lastUpdateLabel.Size = new System.Drawing.Size(87, 16);
            this.lastUpdateLabel.TabIndex = 10;
            this.lastUpdateLabel.Text = "最終更新日";
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(134, 39);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(87, 16);
            this.versionLabel.TabIndex = 8;
            this.versionLabel.Text = "バージョン情報";
            // 
            // productNameLabel
            // 
            this.productNameLabel.Location = new System.Drawing.Point(134, 20);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(87, 16);
            this.productNameLabel.TabIndex = 6;
            this.productNameLabel.Text = "製品名";
            // 
            // copyRightTextLabel
            // 
            this.copyRightTextLabel.AutoSize = true;
            this.copyRightTextLabel.Location = new System.Drawing.Point(25, 93);
            this.copyRightTextLabel.Name = "copyRightTextLabel";
            this.copyRightTextLabel.Size = new System.Drawing.Size(308, 12);
            this.copyRightTextLabel.TabIndex = 14;
            this.copyRightTextLabel.Text = "Copyright © 2020 alvoro株式会社 All rights reserved.";
            this.copyRightTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.copyRightTextLabel.UseMnemonic = false;
            // 
            // warningLabel
            // 
            this.warningLabel.Location = new System.Drawing.Point(15, 118);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(329, 56);
            this.warningLabel.TabIndex = 15;
            this.warningLabel.Text = "この製品は日本国著作権法および国際条約により保護されています。この製品の全部または一部を無断で複製したり、無断で複製物を頒布すると著作権の侵害となりますのでご注意ください｡";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(150, 165);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(64, 23);
            this.okButton.TabIndex = 16;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(17, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(68, 68);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 17;
            this.logoPictureBox.TabStop = false;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 192);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.copyRightTextLabel);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.lastUpdateTextBox);
            this.Controls.Add(this.versionTextBox);
            this.Controls.Add(this.productNameTextBox);
            this.Controls.Add(this.lastUpdateLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.productNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "放送名人のバージョン情報";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
