/*
 * Shows the players of one Server in a read-only grid, below a header holding the server name. The
 * constructor runs the designer setup and copies the style manager's theme. It then takes a copy
 * of the player list sorted by Kills, highest first, and calls init. init wraps and centers the
 * name, sizes the header panel to it, styles the grid and only then binds the grid to the sorted
 * copy. Once constructed, the form does not read server.PlayerList again.
 */
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Forms;
using OriginsLauncher.Lib.Classes;
using ServerInfoQuery = OriginsLauncher.Lib.Classes.ServerInfoQuery;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OriginsLauncher
{
    public class PlayerListForm : MetroForm
    {
        /// <summary>
        /// The Kills-sorted copy that initGrid sets as the grid's DataSource.
        /// </summary>
        private List<ServerInfoQuery.Player> players;

        private Server server;

        private IContainer components;

        private MetroFramework.Components.MetroStyleManager originsModLauncherStyleManager;

        private MetroFramework.Controls.MetroGrid gridPlayers;

        private MetroFramework.Controls.MetroLabel lblServerName;

        private SplitContainer scPlayersForm;

        /// <summary>
        /// Shared language object that supplies the runtime form title, header caption and column
        /// headers.
        /// </summary>
        private static OriginsLauncherLanguage Language => Lib.Helper.Language;

        public PlayerListForm(Server server)
        {
            this.InitializeComponent();
            // The manager has no Owner, so it styles nothing by itself. The form copies its Dark
            // theme and Red style here.
            base.Theme = this.originsModLauncherStyleManager.Theme;
            base.Style = this.originsModLauncherStyleManager.Style;
            this.server = server;
            // This is a separate list sorted by Kills, highest first. The grid binds to it, not to
            // server.PlayerList.
            this.players = (
                from player in server.PlayerList
                orderby player.Kills descending
                select player).ToList();
            // init reads this.server and binds this.players, so it must follow both assignments
            // above.
            this.init();
        }

        private void init()
        {
            Color backColor = ColorTranslator.FromHtml("#444444");
            Color foreColor = Color.White;
            // A null ServerName would throw at serverName.Length in the loop below.
            string serverName = this.server.ServerName;
            this.Text = Language.Players;
            // Panel1 starts at 45 px and grows 15 px for each inserted line break.
            int panel1MinSize = 45;
            // The name is broken every 70 characters. The length grows with each insert, so later
            // break positions also count earlier breaks. For example, a 150-character name breaks
            // at 70 and 140, giving a minimum size of 75.
            for (int i = 0; i < serverName.Length; i++)
            {
                if (i % 70 == 0 && i > 0)
                {
                    serverName = serverName.Insert(i, Environment.NewLine);
                    panel1MinSize += 15;
                }
            }
            // The label shows the Players caption and a colon, the wrapped name on its own lines,
            // and a trailing line break.
            this.lblServerName.Text = Language.Players + ":" + Environment.NewLine + serverName + Environment.NewLine;
            // Panel1 is the fixed panel, so this minimum keeps long wrapped names from being
            // clipped.
            this.scPlayersForm.Panel1MinSize = panel1MinSize;
            // Both flags are set so the Metro label paints the ForeColor and BackColor assigned
            // below instead of its theme colors.
            this.lblServerName.UseCustomBackColor = true;
            this.lblServerName.UseCustomForeColor = true;
            this.lblServerName.ForeColor = foreColor;
            this.lblServerName.BackColor = ColorTranslator.FromHtml("#111111");
            this.lblServerName.FontWeight = MetroLabelWeight.Bold;
            this.lblServerName.FontSize = MetroLabelSize.Small;
            // This runs after the text and font are set, because the label auto-sizes to them
            // before being centered.
            int left = this.scPlayersForm.Panel1.Width / 2 - this.lblServerName.Width / 2;
            // The label sits at the top of Panel1. If it is wider than the panel, left goes
            // negative: for a 443 px panel and a 500 px label, left is 221 - 250 = -29.
            this.lblServerName.Location = new Point(left, 0);
            // The style must come first: it turns off AutoGenerateColumns before initGrid sets
            // DataSource. Otherwise every Player property would get its own column.
            this.initGridStyle(backColor, foreColor);
            this.initGrid();
        }

        private void initGrid()
        {
            // This drops any existing columns, so only Name and Kills are shown.
            this.gridPlayers.Columns.Clear();
            // DataPropertyName must match a public property name on Player for the column to show
            // values.
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn()
            {
                Name = "PlayerName",
                DataPropertyName = "Name",
                HeaderText = Language.PlayerName,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            // This column sizes to its displayed cells, and the name column fills the remaining
            // width.
            DataGridViewTextBoxColumn scoreColumn = new DataGridViewTextBoxColumn()
            {
                Name = "Score",
                DataPropertyName = "Kills",
                HeaderText = Language.Score,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            this.gridPlayers.Columns.Add(nameColumn);
            this.gridPlayers.Columns.Add(scoreColumn);
            // A plain List gives the grid no change notifications, so later changes to players do
            // not show until the grid is rebound.
            this.gridPlayers.DataSource = this.players;
        }

        /// <summary>
        /// This overrides the InitializeComponent border styles, grid color and cell colors at
        /// runtime.
        /// </summary>
        private void initGridStyle(Color backColor, Color foreColor)
        {
            this.gridPlayers.AutoGenerateColumns = false;
            this.gridPlayers.UseCustomBackColor = true;
            this.gridPlayers.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Header colors set here take effect because InitializeComponent sets
            // EnableHeadersVisualStyles to false.
            this.gridPlayers.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#e07e00");
            this.gridPlayers.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12f, FontStyle.Bold);
            this.gridPlayers.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.gridPlayers.GridColor = ColorTranslator.FromHtml("#3c3c3c");
            // RowTemplate applies to rows created afterwards, which is one more reason this runs
            // before initGrid binds the data.
            this.gridPlayers.RowTemplate.Height = 35;
            this.gridPlayers.ColumnHeadersHeight = 35;
            this.gridPlayers.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this.gridPlayers.DefaultCellStyle.BackColor = backColor;
            this.gridPlayers.DefaultCellStyle.ForeColor = foreColor;
            this.gridPlayers.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#b4422c");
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
        /// The grid fills Panel2 of a horizontal split whose Panel1 is fixed and whose splitter
        /// cannot move. Only the grid takes up height beyond the header, and the form itself cannot
        /// be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PlayerListForm));
            this.originsModLauncherStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.gridPlayers = new MetroFramework.Controls.MetroGrid();
            this.lblServerName = new MetroFramework.Controls.MetroLabel();
            this.scPlayersForm = new SplitContainer();
            ((ISupportInitialize)this.originsModLauncherStyleManager).BeginInit();
            ((ISupportInitialize)this.gridPlayers).BeginInit();
            ((ISupportInitialize)this.scPlayersForm).BeginInit();
            this.scPlayersForm.Panel1.SuspendLayout();
            this.scPlayersForm.Panel2.SuspendLayout();
            this.scPlayersForm.SuspendLayout();
            base.SuspendLayout();
            // originsModLauncherStyleManager
            this.originsModLauncherStyleManager.Owner = null;
            this.originsModLauncherStyleManager.Style = MetroFramework.MetroColorStyle.Red;
            this.originsModLauncherStyleManager.Theme = MetroFramework.MetroThemeStyle.Dark;
            // gridPlayers
            this.gridPlayers.AllowUserToResizeRows = false;
            this.gridPlayers.BackgroundColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.gridPlayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPlayers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPlayers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPlayers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.gridPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPlayers.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPlayers.EnableHeadersVisualStyles = false;
            this.gridPlayers.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridPlayers.GridColor = System.Drawing.Color.FromArgb(17, 17, 17);
            this.gridPlayers.Location = new System.Drawing.Point(0, 0);
            this.gridPlayers.Name = "gridPlayers";
            this.gridPlayers.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPlayers.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridPlayers.RowHeadersVisible = false;
            this.gridPlayers.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridPlayers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridPlayers.Size = new System.Drawing.Size(443, 330);
            this.gridPlayers.Style = MetroFramework.MetroColorStyle.Blue;
            this.gridPlayers.TabIndex = 0;
            this.gridPlayers.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.gridPlayers.MultiSelect = false;
            this.gridPlayers.ReadOnly = true;
            // lblServerName
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(6, 5);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(81, 19);
            this.lblServerName.TabIndex = 1;
            this.lblServerName.Text = "metroLabel1";
            this.lblServerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // scPlayersForm
            this.scPlayersForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPlayersForm.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scPlayersForm.IsSplitterFixed = true;
            this.scPlayersForm.Location = new System.Drawing.Point(20, 30);
            this.scPlayersForm.Name = "scPlayersForm";
            this.scPlayersForm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // scPlayersForm.Panel1
            this.scPlayersForm.Panel1.Controls.Add(this.lblServerName);
            // scPlayersForm.Panel2
            this.scPlayersForm.Panel2.Controls.Add(this.gridPlayers);
            this.scPlayersForm.Size = new System.Drawing.Size(443, 362);
            this.scPlayersForm.SplitterDistance = 30;
            this.scPlayersForm.SplitterWidth = 2;
            this.scPlayersForm.TabIndex = 2;
            // PlayerListForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 412);
            this.Controls.Add(this.scPlayersForm);
            this.DisplayHeader = false;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.Name = "PlayerListForm";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            ((ISupportInitialize)this.originsModLauncherStyleManager).EndInit();
            ((ISupportInitialize)this.gridPlayers).EndInit();
            this.scPlayersForm.Panel1.ResumeLayout(false);
            this.scPlayersForm.Panel1.PerformLayout();
            this.scPlayersForm.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scPlayersForm).EndInit();
            this.scPlayersForm.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
