namespace OriginsLauncher
{
    partial class Launcher
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Launcher));
            this.originsModLauncherStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.cbLanguage = new MetroFramework.Controls.MetroComboBox();
            this.scLauncher = new System.Windows.Forms.SplitContainer();
            this.chkHideOfflineServer = new MetroFramework.Controls.MetroCheckBox();
            this.chkHideEmptyServer = new MetroFramework.Controls.MetroCheckBox();
            this.lblOriginsVersion = new MetroFramework.Controls.MetroLabel();
            this.mbtnRefreshAll = new MetroFramework.Controls.MetroButton();
            this.pbSteam = new System.Windows.Forms.PictureBox();
            this.pbDonate = new System.Windows.Forms.PictureBox();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.mbtnSearch = new MetroFramework.Controls.MetroButton();
            this.mtbSearch = new MetroFramework.Controls.MetroTextBox();
            this.lblTotalServers = new MetroFramework.Controls.MetroLabel();
            this.lblTotalPlayers = new MetroFramework.Controls.MetroLabel();
            this.pbHomepage = new System.Windows.Forms.PictureBox();
            this.pbFacebook = new System.Windows.Forms.PictureBox();
            this.pbVK = new System.Windows.Forms.PictureBox();
            this.pbYoutube = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.mtcOriginsLauncher = new MetroFramework.Controls.MetroTabControl();
            this.mtpServer = new MetroFramework.Controls.MetroTabPage();
            this.gridServer = new MetroFramework.Controls.MetroGrid();
            this.serverContextMenu = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.contextMenuConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopyIpPort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mtpFavorites = new MetroFramework.Controls.MetroTabPage();
            this.gridFavorites = new MetroFramework.Controls.MetroGrid();
            this.mtpDownload = new MetroFramework.Controls.MetroTabPage();
            this.mbtnDownloadBE = new MetroFramework.Controls.MetroButton();
            this.mlBattleye = new MetroFramework.Controls.MetroLabel();
            this.mpbStatus = new MetroFramework.Controls.MetroProgressBar();
            this.mlStatus = new MetroFramework.Controls.MetroLabel();
            this.mbtnVerify = new MetroFramework.Controls.MetroButton();
            this.mbtnStop = new MetroFramework.Controls.MetroButton();
            this.mlOriginsMod = new MetroFramework.Controls.MetroLabel();
            this.mbtnInstall = new MetroFramework.Controls.MetroButton();
            this.mtpSettings = new MetroFramework.Controls.MetroTabPage();
            this.mcbnopause = new MetroFramework.Controls.MetroCheckBox();
            this.mbtnArma2OAPath = new MetroFramework.Controls.MetroButton();
            this.mbtnArma2Path = new MetroFramework.Controls.MetroButton();
            this.mbtnSteamPath = new MetroFramework.Controls.MetroButton();
            this.mlSteamPath = new MetroFramework.Controls.MetroLabel();
            this.mtbSteamPath = new MetroFramework.Controls.MetroTextBox();
            this.mtbArma2Path = new MetroFramework.Controls.MetroTextBox();
            this.mtbArma2OAPath = new MetroFramework.Controls.MetroTextBox();
            this.mtbOriginsModPath = new MetroFramework.Controls.MetroTextBox();
            this.mbtnSave = new MetroFramework.Controls.MetroButton();
            this.mtbStartupParams = new MetroFramework.Controls.MetroTextBox();
            this.mlTorrentPort = new MetroFramework.Controls.MetroLabel();
            this.mbtnEditLanguage = new MetroFramework.Controls.MetroButton();
            this.mtbTorrentPort = new MetroFramework.Controls.MetroTextBox();
            this.mbtnDeleteLanguage = new MetroFramework.Controls.MetroButton();
            this.mlArma2Path = new MetroFramework.Controls.MetroLabel();
            this.mbtnAddLanguage = new MetroFramework.Controls.MetroButton();
            this.mlArma2OAPath = new MetroFramework.Controls.MetroLabel();
            this.mlLanguage = new MetroFramework.Controls.MetroLabel();
            this.mlStartupParams = new MetroFramework.Controls.MetroLabel();
            this.mlOriginsModPath = new MetroFramework.Controls.MetroLabel();
            this.fbdSettings = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdSettings = new System.Windows.Forms.OpenFileDialog();
            this.mlStatusBattleye = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.originsModLauncherStyleManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scLauncher)).BeginInit();
            this.scLauncher.Panel1.SuspendLayout();
            this.scLauncher.Panel2.SuspendLayout();
            this.scLauncher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSteam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDonate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHomepage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFacebook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbYoutube)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.mtcOriginsLauncher.SuspendLayout();
            this.mtpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServer)).BeginInit();
            this.serverContextMenu.SuspendLayout();
            this.mtpFavorites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFavorites)).BeginInit();
            this.mtpDownload.SuspendLayout();
            this.mtpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // originsModLauncherStyleManager
            // 
            this.originsModLauncherStyleManager.Owner = this;
            this.originsModLauncherStyleManager.Style = MetroFramework.MetroColorStyle.Red;
            this.originsModLauncherStyleManager.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // cbLanguage
            // 
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.ItemHeight = 23;
            this.cbLanguage.Location = new System.Drawing.Point(256, 161);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(88, 29);
            this.cbLanguage.TabIndex = 0;
            this.cbLanguage.UseSelectable = true;
            this.cbLanguage.SelectedValueChanged += new System.EventHandler(this.cbLanguage_SelectedValueChanged);
            // 
            // scLauncher
            // 
            this.scLauncher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLauncher.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scLauncher.IsSplitterFixed = true;
            this.scLauncher.Location = new System.Drawing.Point(20, 65);
            this.scLauncher.Name = "scLauncher";
            this.scLauncher.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scLauncher.Panel1
            // 
            this.scLauncher.Panel1.Controls.Add(this.chkHideOfflineServer);
            this.scLauncher.Panel1.Controls.Add(this.chkHideEmptyServer);
            this.scLauncher.Panel1.Controls.Add(this.lblOriginsVersion);
            this.scLauncher.Panel1.Controls.Add(this.mbtnRefreshAll);
            this.scLauncher.Panel1.Controls.Add(this.pbSteam);
            this.scLauncher.Panel1.Controls.Add(this.pbDonate);
            this.scLauncher.Panel1.Controls.Add(this.pbHelp);
            this.scLauncher.Panel1.Controls.Add(this.mbtnSearch);
            this.scLauncher.Panel1.Controls.Add(this.mtbSearch);
            this.scLauncher.Panel1.Controls.Add(this.lblTotalServers);
            this.scLauncher.Panel1.Controls.Add(this.lblTotalPlayers);
            this.scLauncher.Panel1.Controls.Add(this.pbHomepage);
            this.scLauncher.Panel1.Controls.Add(this.pbFacebook);
            this.scLauncher.Panel1.Controls.Add(this.pbVK);
            this.scLauncher.Panel1.Controls.Add(this.pbYoutube);
            this.scLauncher.Panel1.Controls.Add(this.pbLogo);
            this.scLauncher.Panel1MinSize = 90;
            // 
            // scLauncher.Panel2
            // 
            this.scLauncher.Panel2.Controls.Add(this.mtcOriginsLauncher);
            this.scLauncher.Panel2MinSize = 350;
            this.scLauncher.Size = new System.Drawing.Size(928, 501);
            this.scLauncher.SplitterDistance = 90;
            this.scLauncher.TabIndex = 1;
            // 
            // chkHideOfflineServer
            // 
            this.chkHideOfflineServer.AutoSize = true;
            this.chkHideOfflineServer.Location = new System.Drawing.Point(651, 73);
            this.chkHideOfflineServer.Name = "chkHideOfflineServer";
            this.chkHideOfflineServer.Size = new System.Drawing.Size(122, 15);
            this.chkHideOfflineServer.TabIndex = 19;
            this.chkHideOfflineServer.Text = "Hide Offline Server";
            this.chkHideOfflineServer.UseSelectable = true;
            // 
            // chkHideEmptyServer
            // 
            this.chkHideEmptyServer.AutoSize = true;
            this.chkHideEmptyServer.Location = new System.Drawing.Point(651, 55);
            this.chkHideEmptyServer.Name = "chkHideEmptyServer";
            this.chkHideEmptyServer.Size = new System.Drawing.Size(120, 15);
            this.chkHideEmptyServer.TabIndex = 18;
            this.chkHideEmptyServer.Text = "Hide Empty Server";
            this.chkHideEmptyServer.UseSelectable = true;
            // 
            // lblOriginsVersion
            // 
            this.lblOriginsVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginsVersion.AutoSize = true;
            this.lblOriginsVersion.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblOriginsVersion.ForeColor = System.Drawing.Color.White;
            this.lblOriginsVersion.Location = new System.Drawing.Point(205, 6);
            this.lblOriginsVersion.Name = "lblOriginsVersion";
            this.lblOriginsVersion.Size = new System.Drawing.Size(204, 19);
            this.lblOriginsVersion.TabIndex = 17;
            this.lblOriginsVersion.Text = "Installed Origins Mod: 0.0.0.0";
            this.lblOriginsVersion.UseCustomBackColor = true;
            this.lblOriginsVersion.UseCustomForeColor = true;
            // 
            // mbtnRefreshAll
            // 
            this.mbtnRefreshAll.Location = new System.Drawing.Point(570, 63);
            this.mbtnRefreshAll.Name = "mbtnRefreshAll";
            this.mbtnRefreshAll.Size = new System.Drawing.Size(75, 25);
            this.mbtnRefreshAll.TabIndex = 16;
            this.mbtnRefreshAll.Text = "Refresh";
            this.mbtnRefreshAll.UseSelectable = true;
            this.mbtnRefreshAll.Click += new System.EventHandler(this.mbtnRefreshAll_Click);
            // 
            // pbSteam
            // 
            this.pbSteam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSteam.Location = new System.Drawing.Point(747, 3);
            this.pbSteam.Name = "pbSteam";
            this.pbSteam.Size = new System.Drawing.Size(40, 43);
            this.pbSteam.TabIndex = 15;
            this.pbSteam.TabStop = false;
            this.pbSteam.Tag = "http://steamcommunity.com/groups/exampleteam";
            this.pbSteam.Click += new System.EventHandler(this.pbLink_Click);
            // 
            // pbDonate
            // 
            this.pbDonate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDonate.Location = new System.Drawing.Point(431, 8);
            this.pbDonate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pbDonate.Name = "pbDonate";
            this.pbDonate.Size = new System.Drawing.Size(180, 32);
            this.pbDonate.TabIndex = 14;
            this.pbDonate.TabStop = false;
            this.pbDonate.Tag = "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID";
            this.pbDonate.Click += new System.EventHandler(this.pbLink_Click);
            this.pbDonate.Paint += new System.Windows.Forms.PaintEventHandler(this.pbDonate_Paint);
            this.pbDonate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDonate_MouseDown);
            this.pbDonate.MouseEnter += new System.EventHandler(this.pbDonate_MouseEnter);
            this.pbDonate.MouseLeave += new System.EventHandler(this.pbDonate_MouseLeave);
            this.pbDonate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDonate_MouseUp);
            // 
            // pbHelp
            // 
            this.pbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHelp.Location = new System.Drawing.Point(655, 3);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(40, 43);
            this.pbHelp.TabIndex = 13;
            this.pbHelp.TabStop = false;
            this.pbHelp.Tag = "http://homepage.example";
            this.pbHelp.Click += new System.EventHandler(this.pbHelp_Click);
            // 
            // mbtnSearch
            // 
            this.mbtnSearch.Location = new System.Drawing.Point(489, 62);
            this.mbtnSearch.Name = "mbtnSearch";
            this.mbtnSearch.Size = new System.Drawing.Size(75, 25);
            this.mbtnSearch.TabIndex = 12;
            this.mbtnSearch.Text = "Search";
            this.mbtnSearch.UseSelectable = true;
            this.mbtnSearch.Click += new System.EventHandler(this.mbtnSearch_Click);
            // 
            // mtbSearch
            // 
            this.mtbSearch.Lines = new string[0];
            this.mtbSearch.Location = new System.Drawing.Point(162, 62);
            this.mtbSearch.MaxLength = 32767;
            this.mtbSearch.Name = "mtbSearch";
            this.mtbSearch.PasswordChar = '\0';
            this.mtbSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbSearch.SelectedText = "";
            this.mtbSearch.Size = new System.Drawing.Size(321, 25);
            this.mtbSearch.TabIndex = 11;
            this.mtbSearch.UseSelectable = true;
            // 
            // lblTotalServers
            // 
            this.lblTotalServers.AutoSize = true;
            this.lblTotalServers.Location = new System.Drawing.Point(162, 6);
            this.lblTotalServers.Name = "lblTotalServers";
            this.lblTotalServers.Size = new System.Drawing.Size(97, 19);
            this.lblTotalServers.TabIndex = 8;
            this.lblTotalServers.Text = "Total Servers: 0";
            // 
            // lblTotalPlayers
            // 
            this.lblTotalPlayers.AutoSize = true;
            this.lblTotalPlayers.Location = new System.Drawing.Point(162, 32);
            this.lblTotalPlayers.Name = "lblTotalPlayers";
            this.lblTotalPlayers.Size = new System.Drawing.Size(95, 19);
            this.lblTotalPlayers.TabIndex = 7;
            this.lblTotalPlayers.Text = "Total Players: 0";
            // 
            // pbHomepage
            // 
            this.pbHomepage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHomepage.Location = new System.Drawing.Point(701, 3);
            this.pbHomepage.Name = "pbHomepage";
            this.pbHomepage.Size = new System.Drawing.Size(40, 43);
            this.pbHomepage.TabIndex = 5;
            this.pbHomepage.TabStop = false;
            this.pbHomepage.Tag = "http://homepage.example";
            this.pbHomepage.Click += new System.EventHandler(this.pbLink_Click);
            // 
            // pbFacebook
            // 
            this.pbFacebook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFacebook.Location = new System.Drawing.Point(793, 3);
            this.pbFacebook.Name = "pbFacebook";
            this.pbFacebook.Size = new System.Drawing.Size(40, 43);
            this.pbFacebook.TabIndex = 4;
            this.pbFacebook.TabStop = false;
            this.pbFacebook.Tag = "http://fb.com/exampleteam";
            this.pbFacebook.Click += new System.EventHandler(this.pbLink_Click);
            // 
            // pbVK
            // 
            this.pbVK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbVK.Location = new System.Drawing.Point(839, 3);
            this.pbVK.Name = "pbVK";
            this.pbVK.Size = new System.Drawing.Size(40, 43);
            this.pbVK.TabIndex = 3;
            this.pbVK.TabStop = false;
            this.pbVK.Tag = "http://vk.com/exampleteam";
            this.pbVK.Click += new System.EventHandler(this.pbLink_Click);
            // 
            // pbYoutube
            // 
            this.pbYoutube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbYoutube.Location = new System.Drawing.Point(885, 3);
            this.pbYoutube.Name = "pbYoutube";
            this.pbYoutube.Size = new System.Drawing.Size(40, 43);
            this.pbYoutube.TabIndex = 2;
            this.pbYoutube.TabStop = false;
            this.pbYoutube.Tag = "https://www.youtube.com/user/exampleteam";
            this.pbYoutube.Click += new System.EventHandler(this.pbLink_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(3, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(153, 84);
            this.pbLogo.TabIndex = 1;
            this.pbLogo.TabStop = false;
            // 
            // mtcOriginsLauncher
            // 
            this.mtcOriginsLauncher.Controls.Add(this.mtpServer);
            this.mtcOriginsLauncher.Controls.Add(this.mtpFavorites);
            this.mtcOriginsLauncher.Controls.Add(this.mtpDownload);
            this.mtcOriginsLauncher.Controls.Add(this.mtpSettings);
            this.mtcOriginsLauncher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtcOriginsLauncher.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.mtcOriginsLauncher.FontWeight = MetroFramework.MetroTabControlWeight.Bold;
            this.mtcOriginsLauncher.HotTrack = true;
            this.mtcOriginsLauncher.Location = new System.Drawing.Point(0, 0);
            this.mtcOriginsLauncher.Name = "mtcOriginsLauncher";
            this.mtcOriginsLauncher.SelectedIndex = 2;
            this.mtcOriginsLauncher.Size = new System.Drawing.Size(928, 407);
            this.mtcOriginsLauncher.TabIndex = 1;
            this.mtcOriginsLauncher.UseSelectable = true;
            this.mtcOriginsLauncher.Selected += new System.Windows.Forms.TabControlEventHandler(this.mtcOriginsLauncher_Selected);
            // 
            // mtpServer
            // 
            this.mtpServer.Controls.Add(this.gridServer);
            this.mtpServer.HorizontalScrollbarBarColor = false;
            this.mtpServer.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpServer.HorizontalScrollbarSize = 0;
            this.mtpServer.Location = new System.Drawing.Point(4, 44);
            this.mtpServer.Name = "mtpServer";
            this.mtpServer.Size = new System.Drawing.Size(920, 359);
            this.mtpServer.TabIndex = 0;
            this.mtpServer.Text = "Server";
            this.mtpServer.VerticalScrollbarBarColor = false;
            this.mtpServer.VerticalScrollbarHighlightOnWheel = false;
            this.mtpServer.VerticalScrollbarSize = 0;
            // 
            // gridServer
            // 
            this.gridServer.AllowUserToAddRows = false;
            this.gridServer.AllowUserToDeleteRows = false;
            this.gridServer.AllowUserToResizeColumns = false;
            this.gridServer.AllowUserToResizeRows = false;
            this.gridServer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridServer.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.gridServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridServer.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridServer.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridServer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridServer.ColumnHeadersHeight = 20;
            this.gridServer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridServer.ContextMenuStrip = this.serverContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridServer.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridServer.EnableHeadersVisualStyles = false;
            this.gridServer.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridServer.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.gridServer.Location = new System.Drawing.Point(0, 0);
            this.gridServer.MultiSelect = false;
            this.gridServer.Name = "gridServer";
            this.gridServer.ReadOnly = true;
            this.gridServer.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridServer.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridServer.RowHeadersVisible = false;
            this.gridServer.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridServer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridServer.Size = new System.Drawing.Size(920, 359);
            this.gridServer.Style = MetroFramework.MetroColorStyle.Blue;
            this.gridServer.TabIndex = 0;
            this.gridServer.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.gridServer.UseCustomBackColor = true;
            this.gridServer.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.gridServer.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentDoubleClick);
            this.gridServer.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            this.gridServer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // serverContextMenu
            // 
            this.serverContextMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.serverContextMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.serverContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuConnect,
            this.toolStripSeparator1,
            this.contextMenuCopyName,
            this.contextMenuCopyIpPort,
            this.toolStripSeparator2,
            this.contextMenuRefresh});
            this.serverContextMenu.Name = "serverContextMenu";
            this.serverContextMenu.Size = new System.Drawing.Size(154, 104);
            this.serverContextMenu.Theme = MetroFramework.MetroThemeStyle.Light;
            this.serverContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.serverContextMenu_Opening);
            // 
            // contextMenuConnect
            // 
            this.contextMenuConnect.Name = "contextMenuConnect";
            this.contextMenuConnect.Size = new System.Drawing.Size(153, 22);
            this.contextMenuConnect.Text = "Connect";
            this.contextMenuConnect.Click += new System.EventHandler(this.contextMenuConnect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // contextMenuCopyName
            // 
            this.contextMenuCopyName.Name = "contextMenuCopyName";
            this.contextMenuCopyName.Size = new System.Drawing.Size(153, 22);
            this.contextMenuCopyName.Text = "Copy Name";
            this.contextMenuCopyName.Click += new System.EventHandler(this.contextMenuCopyName_Click);
            // 
            // contextMenuCopyIpPort
            // 
            this.contextMenuCopyIpPort.Name = "contextMenuCopyIpPort";
            this.contextMenuCopyIpPort.Size = new System.Drawing.Size(153, 22);
            this.contextMenuCopyIpPort.Text = "Copy Ip && Port";
            this.contextMenuCopyIpPort.Click += new System.EventHandler(this.contextMenuCopyIpPort_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // contextMenuRefresh
            // 
            this.contextMenuRefresh.Name = "contextMenuRefresh";
            this.contextMenuRefresh.Size = new System.Drawing.Size(153, 22);
            this.contextMenuRefresh.Text = "Refresh";
            this.contextMenuRefresh.Click += new System.EventHandler(this.contextMenuRefresh_Click);
            // 
            // mtpFavorites
            // 
            this.mtpFavorites.Controls.Add(this.gridFavorites);
            this.mtpFavorites.HorizontalScrollbarBarColor = false;
            this.mtpFavorites.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpFavorites.HorizontalScrollbarSize = 0;
            this.mtpFavorites.Location = new System.Drawing.Point(4, 44);
            this.mtpFavorites.Name = "mtpFavorites";
            this.mtpFavorites.Size = new System.Drawing.Size(920, 359);
            this.mtpFavorites.TabIndex = 1;
            this.mtpFavorites.Text = "Favorites";
            this.mtpFavorites.VerticalScrollbarBarColor = false;
            this.mtpFavorites.VerticalScrollbarHighlightOnWheel = false;
            this.mtpFavorites.VerticalScrollbarSize = 0;
            this.mtpFavorites.Visible = false;
            // 
            // gridFavorites
            // 
            this.gridFavorites.AllowUserToAddRows = false;
            this.gridFavorites.AllowUserToDeleteRows = false;
            this.gridFavorites.AllowUserToResizeColumns = false;
            this.gridFavorites.AllowUserToResizeRows = false;
            this.gridFavorites.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridFavorites.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridFavorites.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridFavorites.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridFavorites.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFavorites.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridFavorites.ColumnHeadersHeight = 20;
            this.gridFavorites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridFavorites.ContextMenuStrip = this.serverContextMenu;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridFavorites.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFavorites.EnableHeadersVisualStyles = false;
            this.gridFavorites.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridFavorites.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridFavorites.Location = new System.Drawing.Point(0, 0);
            this.gridFavorites.MultiSelect = false;
            this.gridFavorites.Name = "gridFavorites";
            this.gridFavorites.ReadOnly = true;
            this.gridFavorites.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFavorites.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridFavorites.RowHeadersVisible = false;
            this.gridFavorites.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridFavorites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFavorites.Size = new System.Drawing.Size(920, 359);
            this.gridFavorites.TabIndex = 2;
            this.gridFavorites.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.gridFavorites.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentDoubleClick);
            this.gridFavorites.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_ColumnHeaderMouseClick);
            this.gridFavorites.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // mtpDownload
            // 
            this.mtpDownload.Controls.Add(this.mlStatusBattleye);
            this.mtpDownload.Controls.Add(this.mbtnDownloadBE);
            this.mtpDownload.Controls.Add(this.mlBattleye);
            this.mtpDownload.Controls.Add(this.mpbStatus);
            this.mtpDownload.Controls.Add(this.mlStatus);
            this.mtpDownload.Controls.Add(this.mbtnVerify);
            this.mtpDownload.Controls.Add(this.mbtnStop);
            this.mtpDownload.Controls.Add(this.mlOriginsMod);
            this.mtpDownload.Controls.Add(this.mbtnInstall);
            this.mtpDownload.HorizontalScrollbarBarColor = false;
            this.mtpDownload.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpDownload.HorizontalScrollbarSize = 0;
            this.mtpDownload.Location = new System.Drawing.Point(4, 44);
            this.mtpDownload.Name = "mtpDownload";
            this.mtpDownload.Size = new System.Drawing.Size(920, 359);
            this.mtpDownload.TabIndex = 2;
            this.mtpDownload.Text = "Download";
            this.mtpDownload.VerticalScrollbarBarColor = false;
            this.mtpDownload.VerticalScrollbarHighlightOnWheel = false;
            this.mtpDownload.VerticalScrollbarSize = 0;
            this.mtpDownload.Visible = false;
            // 
            // mbtnDownloadBE
            // 
            this.mbtnDownloadBE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnDownloadBE.Location = new System.Drawing.Point(754, 60);
            this.mbtnDownloadBE.Name = "mbtnDownloadBE";
            this.mbtnDownloadBE.Size = new System.Drawing.Size(75, 25);
            this.mbtnDownloadBE.TabIndex = 11;
            this.mbtnDownloadBE.Text = "Download";
            this.mbtnDownloadBE.UseSelectable = true;
            this.mbtnDownloadBE.Click += new System.EventHandler(this.mbtnDownloadBE_Click);
            // 
            // mlBattleye
            // 
            this.mlBattleye.AutoSize = true;
            this.mlBattleye.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.mlBattleye.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.mlBattleye.Location = new System.Drawing.Point(3, 60);
            this.mlBattleye.Name = "mlBattleye";
            this.mlBattleye.Size = new System.Drawing.Size(83, 25);
            this.mlBattleye.TabIndex = 10;
            this.mlBattleye.Text = "BattlEye";
            // 
            // mpbStatus
            // 
            this.mpbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mpbStatus.Location = new System.Drawing.Point(199, 28);
            this.mpbStatus.Name = "mpbStatus";
            this.mpbStatus.Size = new System.Drawing.Size(549, 11);
            this.mpbStatus.Style = MetroFramework.MetroColorStyle.Orange;
            this.mpbStatus.TabIndex = 9;
            this.mpbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mpbStatus.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.mpbStatus.Visible = false;
            // 
            // mlStatus
            // 
            this.mlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mlStatus.AutoSize = true;
            this.mlStatus.Location = new System.Drawing.Point(199, 4);
            this.mlStatus.Name = "mlStatus";
            this.mlStatus.Size = new System.Drawing.Size(0, 0);
            this.mlStatus.TabIndex = 8;
            // 
            // mbtnVerify
            // 
            this.mbtnVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnVerify.Location = new System.Drawing.Point(754, 10);
            this.mbtnVerify.Name = "mbtnVerify";
            this.mbtnVerify.Size = new System.Drawing.Size(75, 25);
            this.mbtnVerify.TabIndex = 7;
            this.mbtnVerify.Text = "Verify";
            this.mbtnVerify.UseSelectable = true;
            this.mbtnVerify.Visible = false;
            this.mbtnVerify.Click += new System.EventHandler(this.mbtnInstall_Click);
            // 
            // mbtnStop
            // 
            this.mbtnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnStop.Location = new System.Drawing.Point(835, 10);
            this.mbtnStop.Name = "mbtnStop";
            this.mbtnStop.Size = new System.Drawing.Size(75, 25);
            this.mbtnStop.TabIndex = 6;
            this.mbtnStop.Text = "Stop";
            this.mbtnStop.UseSelectable = true;
            this.mbtnStop.Visible = false;
            this.mbtnStop.Click += new System.EventHandler(this.mbtnStop_Click);
            // 
            // mlOriginsMod
            // 
            this.mlOriginsMod.AutoSize = true;
            this.mlOriginsMod.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.mlOriginsMod.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.mlOriginsMod.Location = new System.Drawing.Point(3, 10);
            this.mlOriginsMod.Name = "mlOriginsMod";
            this.mlOriginsMod.Size = new System.Drawing.Size(146, 25);
            this.mlOriginsMod.TabIndex = 5;
            this.mlOriginsMod.Text = "Origins Mod {0}";
            // 
            // mbtnInstall
            // 
            this.mbtnInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mbtnInstall.Location = new System.Drawing.Point(754, 10);
            this.mbtnInstall.Name = "mbtnInstall";
            this.mbtnInstall.Size = new System.Drawing.Size(75, 25);
            this.mbtnInstall.TabIndex = 2;
            this.mbtnInstall.Text = "Start";
            this.mbtnInstall.UseSelectable = true;
            this.mbtnInstall.Click += new System.EventHandler(this.mbtnInstall_Click);
            // 
            // mtpSettings
            // 
            this.mtpSettings.Controls.Add(this.mcbnopause);
            this.mtpSettings.Controls.Add(this.mbtnArma2OAPath);
            this.mtpSettings.Controls.Add(this.mbtnArma2Path);
            this.mtpSettings.Controls.Add(this.mbtnSteamPath);
            this.mtpSettings.Controls.Add(this.mlSteamPath);
            this.mtpSettings.Controls.Add(this.mtbSteamPath);
            this.mtpSettings.Controls.Add(this.mtbArma2Path);
            this.mtpSettings.Controls.Add(this.mtbArma2OAPath);
            this.mtpSettings.Controls.Add(this.mtbOriginsModPath);
            this.mtpSettings.Controls.Add(this.mbtnSave);
            this.mtpSettings.Controls.Add(this.mtbStartupParams);
            this.mtpSettings.Controls.Add(this.cbLanguage);
            this.mtpSettings.Controls.Add(this.mlTorrentPort);
            this.mtpSettings.Controls.Add(this.mbtnEditLanguage);
            this.mtpSettings.Controls.Add(this.mtbTorrentPort);
            this.mtpSettings.Controls.Add(this.mbtnDeleteLanguage);
            this.mtpSettings.Controls.Add(this.mlArma2Path);
            this.mtpSettings.Controls.Add(this.mbtnAddLanguage);
            this.mtpSettings.Controls.Add(this.mlArma2OAPath);
            this.mtpSettings.Controls.Add(this.mlLanguage);
            this.mtpSettings.Controls.Add(this.mlStartupParams);
            this.mtpSettings.Controls.Add(this.mlOriginsModPath);
            this.mtpSettings.HorizontalScrollbarBarColor = false;
            this.mtpSettings.HorizontalScrollbarHighlightOnWheel = false;
            this.mtpSettings.HorizontalScrollbarSize = 0;
            this.mtpSettings.Location = new System.Drawing.Point(4, 44);
            this.mtpSettings.Name = "mtpSettings";
            this.mtpSettings.Size = new System.Drawing.Size(920, 359);
            this.mtpSettings.TabIndex = 3;
            this.mtpSettings.Text = "Settings";
            this.mtpSettings.VerticalScrollbarBarColor = false;
            this.mtpSettings.VerticalScrollbarHighlightOnWheel = false;
            this.mtpSettings.VerticalScrollbarSize = 0;
            this.mtpSettings.Visible = false;
            // 
            // mcbnopause
            // 
            this.mcbnopause.AutoSize = true;
            this.mcbnopause.Checked = true;
            this.mcbnopause.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mcbnopause.Location = new System.Drawing.Point(716, 111);
            this.mcbnopause.Name = "mcbnopause";
            this.mcbnopause.Size = new System.Drawing.Size(73, 15);
            this.mcbnopause.TabIndex = 21;
            this.mcbnopause.Text = "-nopause";
            this.mcbnopause.UseSelectable = true;
            // 
            // mbtnArma2OAPath
            // 
            this.mbtnArma2OAPath.Location = new System.Drawing.Point(716, 61);
            this.mbtnArma2OAPath.Name = "mbtnArma2OAPath";
            this.mbtnArma2OAPath.Size = new System.Drawing.Size(21, 19);
            this.mbtnArma2OAPath.TabIndex = 20;
            this.mbtnArma2OAPath.Text = "...";
            this.mbtnArma2OAPath.UseSelectable = true;
            this.mbtnArma2OAPath.Click += new System.EventHandler(this.mbtnArma2OAPath_Click);
            // 
            // mbtnArma2Path
            // 
            this.mbtnArma2Path.Location = new System.Drawing.Point(716, 36);
            this.mbtnArma2Path.Name = "mbtnArma2Path";
            this.mbtnArma2Path.Size = new System.Drawing.Size(21, 19);
            this.mbtnArma2Path.TabIndex = 19;
            this.mbtnArma2Path.Text = "...";
            this.mbtnArma2Path.UseSelectable = true;
            this.mbtnArma2Path.Click += new System.EventHandler(this.mbtnArma2Path_Click);
            // 
            // mbtnSteamPath
            // 
            this.mbtnSteamPath.Location = new System.Drawing.Point(716, 11);
            this.mbtnSteamPath.Name = "mbtnSteamPath";
            this.mbtnSteamPath.Size = new System.Drawing.Size(21, 19);
            this.mbtnSteamPath.TabIndex = 18;
            this.mbtnSteamPath.Text = "...";
            this.mbtnSteamPath.UseSelectable = true;
            this.mbtnSteamPath.Click += new System.EventHandler(this.mbtnSteamPath_Click);
            // 
            // mlSteamPath
            // 
            this.mlSteamPath.AutoSize = true;
            this.mlSteamPath.Location = new System.Drawing.Point(3, 11);
            this.mlSteamPath.Name = "mlSteamPath";
            this.mlSteamPath.Size = new System.Drawing.Size(78, 19);
            this.mlSteamPath.TabIndex = 2;
            this.mlSteamPath.Text = "Steam Path:";
            // 
            // mtbSteamPath
            // 
            this.mtbSteamPath.Lines = new string[0];
            this.mtbSteamPath.Location = new System.Drawing.Point(256, 11);
            this.mtbSteamPath.MaxLength = 32767;
            this.mtbSteamPath.Name = "mtbSteamPath";
            this.mtbSteamPath.PasswordChar = '\0';
            this.mtbSteamPath.ReadOnly = true;
            this.mtbSteamPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbSteamPath.SelectedText = "";
            this.mtbSteamPath.Size = new System.Drawing.Size(454, 19);
            this.mtbSteamPath.TabIndex = 6;
            this.mtbSteamPath.UseSelectable = true;
            // 
            // mtbArma2Path
            // 
            this.mtbArma2Path.Lines = new string[0];
            this.mtbArma2Path.Location = new System.Drawing.Point(256, 36);
            this.mtbArma2Path.MaxLength = 32767;
            this.mtbArma2Path.Name = "mtbArma2Path";
            this.mtbArma2Path.PasswordChar = '\0';
            this.mtbArma2Path.ReadOnly = true;
            this.mtbArma2Path.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbArma2Path.SelectedText = "";
            this.mtbArma2Path.Size = new System.Drawing.Size(454, 19);
            this.mtbArma2Path.TabIndex = 7;
            this.mtbArma2Path.UseSelectable = true;
            // 
            // mtbArma2OAPath
            // 
            this.mtbArma2OAPath.Lines = new string[0];
            this.mtbArma2OAPath.Location = new System.Drawing.Point(256, 61);
            this.mtbArma2OAPath.MaxLength = 32767;
            this.mtbArma2OAPath.Name = "mtbArma2OAPath";
            this.mtbArma2OAPath.PasswordChar = '\0';
            this.mtbArma2OAPath.ReadOnly = true;
            this.mtbArma2OAPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbArma2OAPath.SelectedText = "";
            this.mtbArma2OAPath.Size = new System.Drawing.Size(454, 19);
            this.mtbArma2OAPath.TabIndex = 8;
            this.mtbArma2OAPath.UseSelectable = true;
            // 
            // mtbOriginsModPath
            // 
            this.mtbOriginsModPath.Lines = new string[0];
            this.mtbOriginsModPath.Location = new System.Drawing.Point(256, 86);
            this.mtbOriginsModPath.MaxLength = 32767;
            this.mtbOriginsModPath.Name = "mtbOriginsModPath";
            this.mtbOriginsModPath.PasswordChar = '\0';
            this.mtbOriginsModPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbOriginsModPath.SelectedText = "";
            this.mtbOriginsModPath.Size = new System.Drawing.Size(454, 19);
            this.mtbOriginsModPath.TabIndex = 9;
            this.mtbOriginsModPath.UseSelectable = true;
            // 
            // mbtnSave
            // 
            this.mbtnSave.Location = new System.Drawing.Point(631, 199);
            this.mbtnSave.Name = "mbtnSave";
            this.mbtnSave.Size = new System.Drawing.Size(79, 25);
            this.mbtnSave.TabIndex = 12;
            this.mbtnSave.Text = "Save";
            this.mbtnSave.UseSelectable = true;
            this.mbtnSave.Click += new System.EventHandler(this.mbtnSave_Click);
            // 
            // mtbStartupParams
            // 
            this.mtbStartupParams.Lines = new string[0];
            this.mtbStartupParams.Location = new System.Drawing.Point(256, 111);
            this.mtbStartupParams.MaxLength = 32767;
            this.mtbStartupParams.Name = "mtbStartupParams";
            this.mtbStartupParams.PasswordChar = '\0';
            this.mtbStartupParams.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbStartupParams.SelectedText = "";
            this.mtbStartupParams.Size = new System.Drawing.Size(454, 19);
            this.mtbStartupParams.TabIndex = 11;
            this.mtbStartupParams.UseSelectable = true;
            // 
            // mlTorrentPort
            // 
            this.mlTorrentPort.AutoSize = true;
            this.mlTorrentPort.Location = new System.Drawing.Point(3, 136);
            this.mlTorrentPort.Name = "mlTorrentPort";
            this.mlTorrentPort.Size = new System.Drawing.Size(82, 19);
            this.mlTorrentPort.TabIndex = 13;
            this.mlTorrentPort.Text = "Torrent Port:";
            // 
            // mbtnEditLanguage
            // 
            this.mbtnEditLanguage.Location = new System.Drawing.Point(350, 161);
            this.mbtnEditLanguage.Name = "mbtnEditLanguage";
            this.mbtnEditLanguage.Size = new System.Drawing.Size(95, 31);
            this.mbtnEditLanguage.TabIndex = 15;
            this.mbtnEditLanguage.Text = "Edit Language";
            this.mbtnEditLanguage.UseSelectable = true;
            this.mbtnEditLanguage.Visible = false;
            this.mbtnEditLanguage.Click += new System.EventHandler(this.mbtnEditLanguage_Click);
            // 
            // mtbTorrentPort
            // 
            this.mtbTorrentPort.Lines = new string[0];
            this.mtbTorrentPort.Location = new System.Drawing.Point(256, 136);
            this.mtbTorrentPort.MaxLength = 32767;
            this.mtbTorrentPort.Name = "mtbTorrentPort";
            this.mtbTorrentPort.PasswordChar = '\0';
            this.mtbTorrentPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtbTorrentPort.SelectedText = "";
            this.mtbTorrentPort.Size = new System.Drawing.Size(454, 19);
            this.mtbTorrentPort.TabIndex = 14;
            this.mtbTorrentPort.UseSelectable = true;
            // 
            // mbtnDeleteLanguage
            // 
            this.mbtnDeleteLanguage.Location = new System.Drawing.Point(451, 161);
            this.mbtnDeleteLanguage.Name = "mbtnDeleteLanguage";
            this.mbtnDeleteLanguage.Size = new System.Drawing.Size(109, 31);
            this.mbtnDeleteLanguage.TabIndex = 17;
            this.mbtnDeleteLanguage.Text = "Delete Language";
            this.mbtnDeleteLanguage.UseSelectable = true;
            this.mbtnDeleteLanguage.Visible = false;
            this.mbtnDeleteLanguage.Click += new System.EventHandler(this.mbtnDeleteLanguage_Click);
            // 
            // mlArma2Path
            // 
            this.mlArma2Path.AutoSize = true;
            this.mlArma2Path.Location = new System.Drawing.Point(3, 36);
            this.mlArma2Path.Name = "mlArma2Path";
            this.mlArma2Path.Size = new System.Drawing.Size(85, 19);
            this.mlArma2Path.TabIndex = 3;
            this.mlArma2Path.Text = "Arma 2 Path:";
            // 
            // mbtnAddLanguage
            // 
            this.mbtnAddLanguage.Location = new System.Drawing.Point(566, 161);
            this.mbtnAddLanguage.Name = "mbtnAddLanguage";
            this.mbtnAddLanguage.Size = new System.Drawing.Size(93, 31);
            this.mbtnAddLanguage.TabIndex = 16;
            this.mbtnAddLanguage.Text = "Add Language";
            this.mbtnAddLanguage.UseSelectable = true;
            this.mbtnAddLanguage.Visible = false;
            this.mbtnAddLanguage.Click += new System.EventHandler(this.mbtnAddLanguage_Click);
            // 
            // mlArma2OAPath
            // 
            this.mlArma2OAPath.AutoSize = true;
            this.mlArma2OAPath.Location = new System.Drawing.Point(3, 61);
            this.mlArma2OAPath.Name = "mlArma2OAPath";
            this.mlArma2OAPath.Size = new System.Drawing.Size(109, 19);
            this.mlArma2OAPath.TabIndex = 4;
            this.mlArma2OAPath.Text = "Arma 2 OA Path:";
            // 
            // mlLanguage
            // 
            this.mlLanguage.AutoSize = true;
            this.mlLanguage.Location = new System.Drawing.Point(3, 161);
            this.mlLanguage.Name = "mlLanguage";
            this.mlLanguage.Size = new System.Drawing.Size(69, 19);
            this.mlLanguage.TabIndex = 6;
            this.mlLanguage.Text = "Language:";
            // 
            // mlStartupParams
            // 
            this.mlStartupParams.AutoSize = true;
            this.mlStartupParams.Location = new System.Drawing.Point(3, 111);
            this.mlStartupParams.Name = "mlStartupParams";
            this.mlStartupParams.Size = new System.Drawing.Size(102, 19);
            this.mlStartupParams.TabIndex = 10;
            this.mlStartupParams.Text = "Startup Params:";
            // 
            // mlOriginsModPath
            // 
            this.mlOriginsModPath.AutoSize = true;
            this.mlOriginsModPath.Location = new System.Drawing.Point(3, 86);
            this.mlOriginsModPath.Name = "mlOriginsModPath";
            this.mlOriginsModPath.Size = new System.Drawing.Size(115, 19);
            this.mlOriginsModPath.TabIndex = 5;
            this.mlOriginsModPath.Text = "Origins Mod Path:";
            // 
            // fbdSettings
            // 
            this.fbdSettings.ShowNewFolderButton = false;
            // 
            // ofdSettings
            // 
            this.ofdSettings.FileName = "openFileDialog1";
            this.ofdSettings.Filter = "Application|*.exe";
            // 
            // mlStatusBattleye
            // 
            this.mlStatusBattleye.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mlStatusBattleye.AutoSize = true;
            this.mlStatusBattleye.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.mlStatusBattleye.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.mlStatusBattleye.Location = new System.Drawing.Point(199, 60);
            this.mlStatusBattleye.Name = "mlStatusBattleye";
            this.mlStatusBattleye.Size = new System.Drawing.Size(0, 0);
            this.mlStatusBattleye.TabIndex = 12;
            // 
            // Launcher
            // 
            this.AcceptButton = this.mbtnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 588);
            this.Controls.Add(this.scLauncher);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(968, 588);
            this.Name = "Launcher";
            this.Padding = new System.Windows.Forms.Padding(20, 65, 20, 22);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Style = MetroFramework.MetroColorStyle.Default;
            this.Theme = MetroFramework.MetroThemeStyle.Default;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Launcher_FormClosed);
            this.Load += new System.EventHandler(this.Launcher_Load);
            this.Resize += new System.EventHandler(this.Launcher_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.originsModLauncherStyleManager)).EndInit();
            this.scLauncher.Panel1.ResumeLayout(false);
            this.scLauncher.Panel1.PerformLayout();
            this.scLauncher.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scLauncher)).EndInit();
            this.scLauncher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSteam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDonate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHomepage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFacebook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbYoutube)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.mtcOriginsLauncher.ResumeLayout(false);
            this.mtpServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridServer)).EndInit();
            this.serverContextMenu.ResumeLayout(false);
            this.mtpFavorites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFavorites)).EndInit();
            this.mtpDownload.ResumeLayout(false);
            this.mtpDownload.PerformLayout();
            this.mtpSettings.ResumeLayout(false);
            this.mtpSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Components.MetroStyleManager originsModLauncherStyleManager;
        private MetroFramework.Controls.MetroComboBox cbLanguage;
        private System.Windows.Forms.SplitContainer scLauncher;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.PictureBox pbHomepage;
        private System.Windows.Forms.PictureBox pbFacebook;
        private System.Windows.Forms.PictureBox pbVK;
        private System.Windows.Forms.PictureBox pbYoutube;
        private MetroFramework.Controls.MetroGrid gridServer;
        private MetroFramework.Controls.MetroTabControl mtcOriginsLauncher;
        private MetroFramework.Controls.MetroTabPage mtpServer;
        private MetroFramework.Controls.MetroTabPage mtpFavorites;
        private MetroFramework.Controls.MetroGrid gridFavorites;
        private MetroFramework.Controls.MetroTabPage mtpDownload;
        private MetroFramework.Controls.MetroButton mbtnInstall;
        private MetroFramework.Controls.MetroTabPage mtpSettings;
        private MetroFramework.Controls.MetroButton mbtnSave;
        private MetroFramework.Controls.MetroContextMenu serverContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyName;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyIpPort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextMenuRefresh;
        private MetroFramework.Controls.MetroLabel lblTotalServers;
        private MetroFramework.Controls.MetroLabel lblTotalPlayers;
        private MetroFramework.Controls.MetroButton mbtnSearch;
        private MetroFramework.Controls.MetroTextBox mtbSearch;
        private MetroFramework.Controls.MetroButton mbtnAddLanguage;
        private MetroFramework.Controls.MetroButton mbtnEditLanguage;
        private MetroFramework.Controls.MetroButton mbtnDeleteLanguage;
        private MetroFramework.Controls.MetroButton mbtnStop;
        private MetroFramework.Controls.MetroLabel mlOriginsMod;
        private MetroFramework.Controls.MetroButton mbtnVerify;
        private MetroFramework.Controls.MetroLabel mlStatus;
        private MetroFramework.Controls.MetroProgressBar mpbStatus;
        private System.Windows.Forms.PictureBox pbHelp;
        private MetroFramework.Controls.MetroLabel mlSteamPath;
        private MetroFramework.Controls.MetroTextBox mtbSteamPath;
        private MetroFramework.Controls.MetroTextBox mtbArma2Path;
        private MetroFramework.Controls.MetroTextBox mtbArma2OAPath;
        private MetroFramework.Controls.MetroTextBox mtbOriginsModPath;
        private MetroFramework.Controls.MetroTextBox mtbStartupParams;
        private MetroFramework.Controls.MetroLabel mlTorrentPort;
        private MetroFramework.Controls.MetroTextBox mtbTorrentPort;
        private MetroFramework.Controls.MetroLabel mlArma2Path;
        private MetroFramework.Controls.MetroLabel mlArma2OAPath;
        private MetroFramework.Controls.MetroLabel mlLanguage;
        private MetroFramework.Controls.MetroLabel mlStartupParams;
        private MetroFramework.Controls.MetroLabel mlOriginsModPath;
        private System.Windows.Forms.PictureBox pbDonate;
        private System.Windows.Forms.PictureBox pbSteam;
        private MetroFramework.Controls.MetroButton mbtnRefreshAll;
        private MetroFramework.Controls.MetroButton mbtnArma2OAPath;
        private MetroFramework.Controls.MetroButton mbtnArma2Path;
        private MetroFramework.Controls.MetroButton mbtnSteamPath;
        private System.Windows.Forms.FolderBrowserDialog fbdSettings;
        private System.Windows.Forms.OpenFileDialog ofdSettings;
        private MetroFramework.Controls.MetroLabel lblOriginsVersion;
        private MetroFramework.Controls.MetroCheckBox chkHideEmptyServer;
        private MetroFramework.Controls.MetroCheckBox chkHideOfflineServer;
        private MetroFramework.Controls.MetroCheckBox mcbnopause;
        private MetroFramework.Controls.MetroButton mbtnDownloadBE;
        private MetroFramework.Controls.MetroLabel mlBattleye;
        private MetroFramework.Controls.MetroLabel mlStatusBattleye;
    }
}
