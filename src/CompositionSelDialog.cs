/*
 * Lets the user pick one program composition from the schedule data's composition list, shown in
 * list order. SelectedComposition exposes the pick after the dialog closes. The OK button closes
 * the dialog with DialogResult.OK and is enabled only while an item is selected.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    /// <summary>
    /// 番組構成選択ダイアログ
    /// </summary>
    public class CompositionSelDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.ListBox compositionListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// 選択された番組構成
        /// </summary>
        public Composition SelectedComposition
        {
            // Returns null when nothing is selected, because the cast passes null through.
            get { return (Composition)compositionListBox.SelectedItem; }
        }

        public CompositionSelDialog()
        {
            InitializeComponent();
            foreach (Composition composition in MyApplication.ScheduleData.CompositionList)
            {
                compositionListBox.Items.Add(composition);
            }
            // Runs the handler once by hand so that OK starts disabled while no item is selected
            // yet.
            compositionListBox_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void compositionListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = compositionListBox.SelectedIndex >= 0;
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.compositionListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(12, 9);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(200, 12);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "追加する番組構成を選んで下さい";
            // 
            // compositionListBox
            // 
            this.compositionListBox.FormattingEnabled = true;
            this.compositionListBox.ItemHeight = 12;
            this.compositionListBox.Location = new System.Drawing.Point(12, 28);
            this.compositionListBox.Name = "compositionListBox";
            this.compositionListBox.Size = new System.Drawing.Size(256, 184);
            this.compositionListBox.TabIndex = 1;
            this.compositionListBox.SelectedIndexChanged += new System.EventHandler(this.compositionListBox_SelectedIndexChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(102, 222);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(188, 222);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CompositionSelDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(280, 262);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.compositionListBox);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompositionSelDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "番組構成の追加";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
