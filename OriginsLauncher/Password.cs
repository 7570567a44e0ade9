/*
 * Shows a small password prompt. The user types into a masked text box and presses Connect or
 * Enter, and the caller then reads PasswordEntered. Captions come from the shared language object
 * and replace the English text that InitializeComponent sets.
 */
using MetroFramework.Forms;
using OriginsLauncher.Lib;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OriginsLauncher
{
    public class Password : MetroForm
    {
        private IContainer components;

        private MetroFramework.Controls.MetroLabel mlPassword;

        private MetroFramework.Controls.MetroTextBox mtbPassword;

        private MetroFramework.Controls.MetroButton mbtnOk;

        private static Lib.Classes.OriginsLauncherLanguage Language => Helper.Language;

        /// <summary>
        /// Returns the text box content untrimmed, so whitespace-only input counts as non-empty for
        /// the OK check.
        /// </summary>
        public string PasswordEntered
        {
            get
            {
                return this.mtbPassword.Text;
            }
        }

        public Password()
        {
            this.InitializeComponent();
            // These runtime captions replace the English text set in InitializeComponent, so they
            // must run after it.
            this.Text = Language.Password;
            this.mlPassword.Text = Language.Password + ":";
            this.mbtnOk.Text = Language.Connect;
        }

        private void mbtnOk_Click(object sender, EventArgs e)
        {
            // An empty password closes as Cancel, so a caller that connects only on OK never sends
            // a blank password.
            base.DialogResult = (!string.IsNullOrEmpty(this.mtbPassword.Text) ? DialogResult.OK : DialogResult.Cancel);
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

        /// <summary>
        /// AcceptButton is mbtnOk, so pressing Enter runs the same empty check as clicking Connect.
        /// </summary>
        private void InitializeComponent()
        {
            this.mlPassword = new MetroFramework.Controls.MetroLabel();
            this.mtbPassword = new MetroFramework.Controls.MetroTextBox();
            this.mbtnOk = new MetroFramework.Controls.MetroButton();
            base.SuspendLayout();
            this.mlPassword.AutoSize = true;
            this.mlPassword.Location = new System.Drawing.Point(23, 60);
            this.mlPassword.Name = "mlPassword";
            this.mlPassword.Size = new System.Drawing.Size(70, 19);
            this.mlPassword.TabIndex = 0;
            this.mlPassword.Text = "Password: ";
            this.mtbPassword.Lines = new string[0];
            this.mtbPassword.Location = new System.Drawing.Point(99, 60);
            this.mtbPassword.MaxLength = 32767;
            this.mtbPassword.Name = "mtbPassword";
            this.mtbPassword.PasswordChar = '●';
            this.mtbPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbPassword.SelectedText = "";
            this.mtbPassword.Size = new System.Drawing.Size(153, 19);
            this.mtbPassword.TabIndex = 1;
            this.mtbPassword.UseSelectable = true;
            this.mtbPassword.UseSystemPasswordChar = true;
            this.mbtnOk.Location = new System.Drawing.Point(99, 85);
            this.mbtnOk.Name = "mbtnOk";
            this.mbtnOk.Size = new System.Drawing.Size(75, 23);
            this.mbtnOk.TabIndex = 2;
            this.mbtnOk.Text = "Connect";
            this.mbtnOk.UseSelectable = true;
            this.mbtnOk.Click += new System.EventHandler(this.mbtnOk_Click);
            base.AcceptButton = this.mbtnOk;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(275, 127);
            base.Controls.Add(this.mbtnOk);
            base.Controls.Add(this.mtbPassword);
            base.Controls.Add(this.mlPassword);
            base.Movable = false;
            base.Name = "Password";
            base.Resizable = false;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "Password";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
