/*
 * Builds a language editor at runtime, with one label and text box row for each public property of
 * the language class and a Save button below them. Each box is bound to the property of the same
 * name on the shared Lib.Helper.Language object. Save writes that object to the language file and
 * closes the form with OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace OriginsLauncher
{
    public partial class Language : MetroForm
    {
        private readonly string langFile;
        private int fieldNumber = 1;
        private int padding = 30;

        public Language(string lang)
        {
            InitializeComponent();

            // The path is relative, so "en" gives lang\en.jsn.
            langFile = @"lang\" + lang + ".jsn";

            foreach (var prop in typeof(Lib.Classes.OriginsLauncherLanguage).GetProperties())
            {
                // The label must come before the box because only AddTextBox moves on to the next
                // row.
                AddLabel(prop.Name);
                AddTextBox(prop.Name);
            }

            AddSaveButton();

            Text = @"Language Editor - " + langFile;
        }

        private void AddLabel(string text)
        {
            // Row n sits at n*25+30, so the first row is at 55 and the second at 80.
            var label = new MetroLabel
            {
                Top = fieldNumber*25 + padding,
                Left = 5,
                Text = text,
                Theme = MetroThemeStyle.Dark,
                Style = MetroColorStyle.Silver,
                Size = new Size(195, 20)
            };

            Controls.Add(label);
        }

        private void AddTextBox(string text)
        {
            var textbox = new MetroTextBox
            {
                Top = fieldNumber*25 + padding,
                Left = 200,
                Style = MetroColorStyle.Black,
                Theme = MetroThemeStyle.Dark,
                MaxLength = 32767,
                ScrollBars = ScrollBars.None,
                Size = new Size(500, 20)
            };

            // Edits change the shared object directly, so nothing needs copying from the boxes
            // before saving.
            textbox.DataBindings.Add("Text", Lib.Helper.Language, text);

            textbox.Theme = MetroThemeStyle.Dark;
            textbox.Style = MetroColorStyle.Silver;

            Controls.Add(textbox);

            fieldNumber++;
        }

        private void AddSaveButton()
        {
            var btn = new MetroButton {Text = @"Save"};
            btn.Click += btn_Click;
            // fieldNumber is already one past the last row, so the button lands below it.
            btn.Top = fieldNumber*25 + padding;
            btn.Left = 5;
            btn.Size = new Size(100, 20);

            btn.Theme = MetroThemeStyle.Dark;
            btn.Style = MetroColorStyle.Silver;

            Controls.Add(btn);
            // Enter anywhere on the form also saves.
            AcceptButton = btn;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            Lib.Helper.Language.Save(langFile);

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
