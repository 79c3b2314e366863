namespace ScreenCap
{
    partial class ScreenCap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenCap));
            this.panel_gora = new System.Windows.Forms.Panel();
            this.button_link = new System.Windows.Forms.Button();
            this.button_pomoc = new System.Windows.Forms.Button();
            this.button_opcje = new System.Windows.Forms.Button();
            this.button_wycinek = new System.Windows.Forms.Button();
            this.button_zrzut = new System.Windows.Forms.Button();
            this.button_kopiuj = new System.Windows.Forms.Button();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.textBox_url = new System.Windows.Forms.TextBox();
            this.imageList_screemy = new System.Windows.Forms.ImageList(this.components);
            this.panel_dol = new System.Windows.Forms.Panel();
            this.label_update_info = new System.Windows.Forms.Label();
            this.button_update = new System.Windows.Forms.Button();
            this.label_tworca = new System.Windows.Forms.Label();
            this.label_v = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.toolTip_help = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_zdjecia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.otworzzdjToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otwórzFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.wrzućNaSerwerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.usuńToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip_tray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zrzutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wycinekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox_screen = new System.Windows.Forms.PictureBox();
            this.timer_aktualizacja = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_upload = new System.ComponentModel.BackgroundWorker();
            this.sizeablePanel_lewy = new ScreenCap.SizeablePanel();
            this.listView_screeny = new System.Windows.Forms.ListView();
            this.comboBox_data = new System.Windows.Forms.ComboBox();
            this.panel_gora.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.panel_dol.SuspendLayout();
            this.contextMenuStrip_zdjecia.SuspendLayout();
            this.contextMenuStrip_tray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_screen)).BeginInit();
            this.sizeablePanel_lewy.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_gora
            // 
            this.panel_gora.BackColor = System.Drawing.Color.White;
            this.panel_gora.Controls.Add(this.button_link);
            this.panel_gora.Controls.Add(this.button_pomoc);
            this.panel_gora.Controls.Add(this.button_opcje);
            this.panel_gora.Controls.Add(this.button_wycinek);
            this.panel_gora.Controls.Add(this.button_zrzut);
            this.panel_gora.Controls.Add(this.button_kopiuj);
            this.panel_gora.Controls.Add(this.pictureBox_logo);
            this.panel_gora.Controls.Add(this.textBox_url);
            this.panel_gora.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_gora.Location = new System.Drawing.Point(0, 0);
            this.panel_gora.Name = "panel_gora";
            this.panel_gora.Size = new System.Drawing.Size(804, 66);
            this.panel_gora.TabIndex = 1;
            // 
            // button_link
            // 
            this.button_link.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_link.BackColor = System.Drawing.Color.Transparent;
            this.button_link.BackgroundImage = global::ScreenCap.Properties.Resources.arrow;
            this.button_link.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_link.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_link.Location = new System.Drawing.Point(525, 8);
            this.button_link.Name = "button_link";
            this.button_link.Size = new System.Drawing.Size(22, 18);
            this.button_link.TabIndex = 11;
            this.button_link.UseVisualStyleBackColor = false;
            this.button_link.Click += new System.EventHandler(this.button_link_Click);
            // 
            // button_pomoc
            // 
            this.button_pomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_pomoc.BackColor = System.Drawing.Color.Transparent;
            this.button_pomoc.BackgroundImage = global::ScreenCap.Properties.Resources.help;
            this.button_pomoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_pomoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_pomoc.Location = new System.Drawing.Point(556, 35);
            this.button_pomoc.Name = "button_pomoc";
            this.button_pomoc.Size = new System.Drawing.Size(23, 22);
            this.button_pomoc.TabIndex = 10;
            this.button_pomoc.UseVisualStyleBackColor = false;
            this.button_pomoc.Click += new System.EventHandler(this.button_pomoc_Click);
            // 
            // button_opcje
            // 
            this.button_opcje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_opcje.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_opcje.Image = ((System.Drawing.Image)(resources.GetObject("button_opcje.Image")));
            this.button_opcje.Location = new System.Drawing.Point(475, 34);
            this.button_opcje.Name = "button_opcje";
            this.button_opcje.Size = new System.Drawing.Size(75, 26);
            this.button_opcje.TabIndex = 9;
            this.button_opcje.Text = "Opcje";
            this.button_opcje.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip_help.SetToolTip(this.button_opcje, "Konfiguracja programu");
            this.button_opcje.UseVisualStyleBackColor = true;
            this.button_opcje.Click += new System.EventHandler(this.button_opcje_Click);
            // 
            // button_wycinek
            // 
            this.button_wycinek.BackColor = System.Drawing.Color.Transparent;
            this.button_wycinek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_wycinek.Image = ((System.Drawing.Image)(resources.GetObject("button_wycinek.Image")));
            this.button_wycinek.Location = new System.Drawing.Point(93, 34);
            this.button_wycinek.Name = "button_wycinek";
            this.button_wycinek.Size = new System.Drawing.Size(75, 26);
            this.button_wycinek.TabIndex = 8;
            this.button_wycinek.Text = "Wycinek";
            this.button_wycinek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip_help.SetToolTip(this.button_wycinek, "Zrób wycinek obrazu");
            this.button_wycinek.UseVisualStyleBackColor = false;
            this.button_wycinek.Click += new System.EventHandler(this.button_wycinek_Click);
            // 
            // button_zrzut
            // 
            this.button_zrzut.BackColor = System.Drawing.Color.Transparent;
            this.button_zrzut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zrzut.Image = ((System.Drawing.Image)(resources.GetObject("button_zrzut.Image")));
            this.button_zrzut.Location = new System.Drawing.Point(12, 34);
            this.button_zrzut.Name = "button_zrzut";
            this.button_zrzut.Size = new System.Drawing.Size(75, 26);
            this.button_zrzut.TabIndex = 7;
            this.button_zrzut.Text = "Zrzut";
            this.button_zrzut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip_help.SetToolTip(this.button_zrzut, "Wykonaj zrzut całego ekranu");
            this.button_zrzut.UseVisualStyleBackColor = false;
            this.button_zrzut.Click += new System.EventHandler(this.button_zrzut_Click);
            // 
            // button_kopiuj
            // 
            this.button_kopiuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_kopiuj.BackColor = System.Drawing.Color.Transparent;
            this.button_kopiuj.BackgroundImage = global::ScreenCap.Properties.Resources.copy;
            this.button_kopiuj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_kopiuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_kopiuj.Location = new System.Drawing.Point(556, 6);
            this.button_kopiuj.Name = "button_kopiuj";
            this.button_kopiuj.Size = new System.Drawing.Size(23, 22);
            this.button_kopiuj.TabIndex = 6;
            this.toolTip_help.SetToolTip(this.button_kopiuj, "Skopiuj link obrazka do schowka");
            this.button_kopiuj.UseVisualStyleBackColor = false;
            this.button_kopiuj.Click += new System.EventHandler(this.button_kopiuj_Click);
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_logo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_logo.Image = global::ScreenCap.Properties.Resources.telvafen_small;
            this.pictureBox_logo.Location = new System.Drawing.Point(602, 0);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(199, 63);
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_logo.TabIndex = 4;
            this.pictureBox_logo.TabStop = false;
            this.pictureBox_logo.Click += new System.EventHandler(this.pictureBox_logo_Click);
            // 
            // textBox_url
            // 
            this.textBox_url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_url.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_url.Location = new System.Drawing.Point(12, 6);
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.ReadOnly = true;
            this.textBox_url.Size = new System.Drawing.Size(538, 22);
            this.textBox_url.TabIndex = 3;
            // 
            // imageList_screemy
            // 
            this.imageList_screemy.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_screemy.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_screemy.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel_dol
            // 
            this.panel_dol.BackColor = System.Drawing.Color.White;
            this.panel_dol.Controls.Add(this.label_update_info);
            this.panel_dol.Controls.Add(this.button_update);
            this.panel_dol.Controls.Add(this.label_tworca);
            this.panel_dol.Controls.Add(this.label_v);
            this.panel_dol.Controls.Add(this.label_version);
            this.panel_dol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_dol.Location = new System.Drawing.Point(0, 430);
            this.panel_dol.Name = "panel_dol";
            this.panel_dol.Size = new System.Drawing.Size(804, 31);
            this.panel_dol.TabIndex = 4;
            // 
            // label_update_info
            // 
            this.label_update_info.AutoSize = true;
            this.label_update_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_update_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label_update_info.Location = new System.Drawing.Point(122, 7);
            this.label_update_info.Name = "label_update_info";
            this.label_update_info.Size = new System.Drawing.Size(89, 16);
            this.label_update_info.TabIndex = 22;
            this.label_update_info.Text = "Aktualizacja...";
            this.label_update_info.Click += new System.EventHandler(this.label_update_info_Click);
            // 
            // button_update
            // 
            this.button_update.BackgroundImage = global::ScreenCap.Properties.Resources.update;
            this.button_update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_update.Location = new System.Drawing.Point(12, 3);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(24, 23);
            this.button_update.TabIndex = 21;
            this.toolTip_help.SetToolTip(this.button_update, "Sprawdź dostępne aktualizacje");
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // label_tworca
            // 
            this.label_tworca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_tworca.AutoSize = true;
            this.label_tworca.Location = new System.Drawing.Point(628, 9);
            this.label_tworca.Name = "label_tworca";
            this.label_tworca.Size = new System.Drawing.Size(164, 13);
            this.label_tworca.TabIndex = 20;
            this.label_tworca.Text = "Stworzone przez Fenlelor © 2021";
            // 
            // label_v
            // 
            this.label_v.AutoSize = true;
            this.label_v.Location = new System.Drawing.Point(80, 9);
            this.label_v.Name = "label_v";
            this.label_v.Size = new System.Drawing.Size(13, 13);
            this.label_v.TabIndex = 19;
            this.label_v.Text = "0";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(39, 9);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(43, 13);
            this.label_version.TabIndex = 18;
            this.label_version.Text = "Wersja:";
            // 
            // contextMenuStrip_zdjecia
            // 
            this.contextMenuStrip_zdjecia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otworzzdjToolStripMenuItem,
            this.otwórzFolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.wrzućNaSerwerToolStripMenuItem,
            this.toolStripSeparator2,
            this.usuńToolStripMenuItem});
            this.contextMenuStrip_zdjecia.Name = "contextMenuStrip1";
            this.contextMenuStrip_zdjecia.Size = new System.Drawing.Size(161, 104);
            // 
            // otworzzdjToolStripMenuItem
            // 
            this.otworzzdjToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.photo;
            this.otworzzdjToolStripMenuItem.Name = "otworzzdjToolStripMenuItem";
            this.otworzzdjToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.otworzzdjToolStripMenuItem.Text = "Otwórz zdjęcie";
            this.otworzzdjToolStripMenuItem.Click += new System.EventHandler(this.otworzzdjToolStripMenuItem_Click);
            // 
            // otwórzFolderToolStripMenuItem
            // 
            this.otwórzFolderToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.folder;
            this.otwórzFolderToolStripMenuItem.Name = "otwórzFolderToolStripMenuItem";
            this.otwórzFolderToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.otwórzFolderToolStripMenuItem.Text = "Otwórz folder";
            this.otwórzFolderToolStripMenuItem.Click += new System.EventHandler(this.otwórzFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // wrzućNaSerwerToolStripMenuItem
            // 
            this.wrzućNaSerwerToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.upload;
            this.wrzućNaSerwerToolStripMenuItem.Name = "wrzućNaSerwerToolStripMenuItem";
            this.wrzućNaSerwerToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.wrzućNaSerwerToolStripMenuItem.Text = "Wrzuć na serwer";
            this.wrzućNaSerwerToolStripMenuItem.Click += new System.EventHandler(this.wrzućNaSerwerToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // usuńToolStripMenuItem
            // 
            this.usuńToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.close;
            this.usuńToolStripMenuItem.Name = "usuńToolStripMenuItem";
            this.usuńToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.usuńToolStripMenuItem.Text = "Usuń";
            this.usuńToolStripMenuItem.Click += new System.EventHandler(this.usuńToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipText = "Jestem gotowy do robienia zrzutów ekranu...";
            this.notifyIcon.BalloonTipTitle = "Screen Cap";
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Screen Cap";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // contextMenuStrip_tray
            // 
            this.contextMenuStrip_tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zrzutToolStripMenuItem,
            this.wycinekToolStripMenuItem,
            this.toolStripSeparator3,
            this.zamknijToolStripMenuItem});
            this.contextMenuStrip_tray.Name = "contextMenuStrip_tray";
            this.contextMenuStrip_tray.Size = new System.Drawing.Size(120, 76);
            // 
            // zrzutToolStripMenuItem
            // 
            this.zrzutToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.screenshot;
            this.zrzutToolStripMenuItem.Name = "zrzutToolStripMenuItem";
            this.zrzutToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.zrzutToolStripMenuItem.Text = "Zrzut";
            this.zrzutToolStripMenuItem.Click += new System.EventHandler(this.zrzutToolStripMenuItem_Click);
            // 
            // wycinekToolStripMenuItem
            // 
            this.wycinekToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.snip;
            this.wycinekToolStripMenuItem.Name = "wycinekToolStripMenuItem";
            this.wycinekToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.wycinekToolStripMenuItem.Text = "Wycinek";
            this.wycinekToolStripMenuItem.Click += new System.EventHandler(this.wycinekToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(116, 6);
            // 
            // zamknijToolStripMenuItem
            // 
            this.zamknijToolStripMenuItem.Image = global::ScreenCap.Properties.Resources.close;
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.zamknijToolStripMenuItem.Text = "Zamknij";
            this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.zamknijToolStripMenuItem_Click);
            // 
            // pictureBox_screen
            // 
            this.pictureBox_screen.BackColor = System.Drawing.Color.White;
            this.pictureBox_screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_screen.Location = new System.Drawing.Point(230, 66);
            this.pictureBox_screen.Name = "pictureBox_screen";
            this.pictureBox_screen.Size = new System.Drawing.Size(574, 364);
            this.pictureBox_screen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_screen.TabIndex = 3;
            this.pictureBox_screen.TabStop = false;
            // 
            // timer_aktualizacja
            // 
            this.timer_aktualizacja.Interval = 5000;
            this.timer_aktualizacja.Tick += new System.EventHandler(this.timer_aktualizacja_Tick);
            // 
            // backgroundWorker_upload
            // 
            this.backgroundWorker_upload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_upload_DoWork);
            this.backgroundWorker_upload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_upload_RunWorkerCompleted);
            // 
            // sizeablePanel_lewy
            // 
            this.sizeablePanel_lewy.BackColor = System.Drawing.Color.White;
            this.sizeablePanel_lewy.Controls.Add(this.listView_screeny);
            this.sizeablePanel_lewy.Controls.Add(this.comboBox_data);
            this.sizeablePanel_lewy.Dock = System.Windows.Forms.DockStyle.Left;
            this.sizeablePanel_lewy.Location = new System.Drawing.Point(0, 66);
            this.sizeablePanel_lewy.MinimumSize = new System.Drawing.Size(230, 0);
            this.sizeablePanel_lewy.Name = "sizeablePanel_lewy";
            this.sizeablePanel_lewy.Size = new System.Drawing.Size(230, 364);
            this.sizeablePanel_lewy.TabIndex = 2;
            // 
            // listView_screeny
            // 
            this.listView_screeny.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_screeny.BackColor = System.Drawing.Color.White;
            this.listView_screeny.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_screeny.HideSelection = false;
            this.listView_screeny.Location = new System.Drawing.Point(3, 27);
            this.listView_screeny.MultiSelect = false;
            this.listView_screeny.Name = "listView_screeny";
            this.listView_screeny.Size = new System.Drawing.Size(224, 296);
            this.listView_screeny.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listView_screeny.TabIndex = 3;
            this.listView_screeny.UseCompatibleStateImageBehavior = false;
            this.listView_screeny.SelectedIndexChanged += new System.EventHandler(this.listView_screeny_SelectedIndexChanged);
            this.listView_screeny.DoubleClick += new System.EventHandler(this.listView_screeny_DoubleClick);
            this.listView_screeny.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_screeny_MouseClick);
            // 
            // comboBox_data
            // 
            this.comboBox_data.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.comboBox_data.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox_data.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_data.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBox_data.FormattingEnabled = true;
            this.comboBox_data.Location = new System.Drawing.Point(0, 0);
            this.comboBox_data.MaxDropDownItems = 12;
            this.comboBox_data.Name = "comboBox_data";
            this.comboBox_data.Size = new System.Drawing.Size(230, 21);
            this.comboBox_data.TabIndex = 2;
            this.comboBox_data.SelectedIndexChanged += new System.EventHandler(this.comboBox_data_SelectedIndexChanged);
            // 
            // ScreenCap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(804, 461);
            this.Controls.Add(this.pictureBox_screen);
            this.Controls.Add(this.sizeablePanel_lewy);
            this.Controls.Add(this.panel_gora);
            this.Controls.Add(this.panel_dol);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(820, 500);
            this.Name = "ScreenCap";
            this.Text = "ScreenCap - TelvaFen.pl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScreenCap_FormClosing);
            this.Load += new System.EventHandler(this.ScreenCap_Load);
            this.Shown += new System.EventHandler(this.ScreenCap_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenCap_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ScreenCap_KeyUp);
            this.Resize += new System.EventHandler(this.ScreenCap_Resize);
            this.panel_gora.ResumeLayout(false);
            this.panel_gora.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.panel_dol.ResumeLayout(false);
            this.panel_dol.PerformLayout();
            this.contextMenuStrip_zdjecia.ResumeLayout(false);
            this.contextMenuStrip_tray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_screen)).EndInit();
            this.sizeablePanel_lewy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_gora;
        private System.Windows.Forms.ListView listView_screeny;
        private System.Windows.Forms.ComboBox comboBox_data;
        private System.Windows.Forms.ImageList imageList_screemy;
        private SizeablePanel sizeablePanel_lewy;
        private System.Windows.Forms.TextBox textBox_url;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.Button button_kopiuj;
        private System.Windows.Forms.Button button_opcje;
        private System.Windows.Forms.Button button_wycinek;
        private System.Windows.Forms.Button button_zrzut;
        private System.Windows.Forms.Button button_pomoc;
        private System.Windows.Forms.Panel panel_dol;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Label label_tworca;
        private System.Windows.Forms.Label label_v;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.ToolTip toolTip_help;
        private System.Windows.Forms.Button button_link;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_zdjecia;
        private System.Windows.Forms.ToolStripMenuItem otworzzdjToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otwórzFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem wrzućNaSerwerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem usuńToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.PictureBox pictureBox_screen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tray;
        private System.Windows.Forms.ToolStripMenuItem zrzutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wycinekToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
        private System.Windows.Forms.Label label_update_info;
        private System.Windows.Forms.Timer timer_aktualizacja;
        private System.ComponentModel.BackgroundWorker backgroundWorker_upload;
    }
}
