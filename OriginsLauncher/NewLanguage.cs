/*
 * Shows a small dark dialog where the user types a language entry of at most three characters,
 * with the text box left public so the caller can read it.
 */
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OriginsLauncher
{
    public class NewLanguage : MetroForm
    {
        private IContainer components;

        private MetroFramework.Controls.MetroButton mbtnOk;

        public MetroFramework.Controls.MetroTextBox mtbLanguage;

        public NewLanguage()
        {
            this.InitializeComponent();
        }

        private void mbtnOk_Click(object sender, EventArgs e)
        {
            // Clicking OK or pressing Enter on an empty box closes the dialog as Cancel, so a
            // caller that checks for OK gets non-empty text.
            base.DialogResult = (!string.IsNullOrEmpty(this.mtbLanguage.Text) ? DialogResult.OK : DialogResult.Cancel);
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mtbLanguage = new MetroFramework.Controls.MetroTextBox();
            this.mbtnOk = new MetroFramework.Controls.MetroButton();
            base.SuspendLayout();
            this.mtbLanguage.Lines = new string[0];
            this.mtbLanguage.Location = new System.Drawing.Point(23, 63);
            this.mtbLanguage.MaxLength = 3;
            this.mtbLanguage.Name = "mtbLanguage";
            this.mtbLanguage.PasswordChar = '\0';
            this.mtbLanguage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbLanguage.SelectedText = "";
            this.mtbLanguage.Size = new System.Drawing.Size(108, 23);
            this.mtbLanguage.Style = MetroFramework.MetroColorStyle.Silver;
            this.mtbLanguage.TabIndex = 0;
            this.mtbLanguage.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.mtbLanguage.UseSelectable = true;
            this.mbtnOk.Location = new System.Drawing.Point(137, 63);
            this.mbtnOk.Name = "mbtnOk";
            this.mbtnOk.Size = new System.Drawing.Size(44, 23);
            this.mbtnOk.Style = MetroFramework.MetroColorStyle.Silver;
            this.mbtnOk.TabIndex = 1;
            this.mbtnOk.Text = "OK";
            this.mbtnOk.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.mbtnOk.UseSelectable = true;
            this.mbtnOk.Click += new System.EventHandler(this.mbtnOk_Click);
            base.AcceptButton = this.mbtnOk;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(204, 106);
            base.Controls.Add(this.mbtnOk);
            base.Controls.Add(this.mtbLanguage);
            base.Name = "NewLanguage";
            base.Style = MetroFramework.MetroColorStyle.Silver;
            this.Text = "Add Language";
            base.Theme = MetroFramework.MetroThemeStyle.Dark;
            base.ResumeLayout(false);
        }
    }
}
