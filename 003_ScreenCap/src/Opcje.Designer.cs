namespace ScreenCap
{
    partial class Opcje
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Opcje));
            this.groupBox_ust_podstawowe = new System.Windows.Forms.GroupBox();
            this.pictureBox_dzwiek = new System.Windows.Forms.PictureBox();
            this.checkBox_minimalizuj = new System.Windows.Forms.CheckBox();
            this.checkBox_tryb_ciemny = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_copy = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_upload = new System.Windows.Forms.CheckBox();
            this.checkBox_uruchom_przy_starcie = new System.Windows.Forms.CheckBox();
            this.checkBox_sprawdz_update = new System.Windows.Forms.CheckBox();
            this.groupBox_ust_zaawansowane = new System.Windows.Forms.GroupBox();
            this.pictureBox_imgur = new System.Windows.Forms.PictureBox();
            this.textBox_api = new System.Windows.Forms.TextBox();
            this.label_klucz_api = new System.Windows.Forms.Label();
            this.label_h1_serw_zew = new System.Windows.Forms.Label();
            this.comboBox_serwer = new System.Windows.Forms.ComboBox();
            this.label_version = new System.Windows.Forms.Label();
            this.label_v = new System.Windows.Forms.Label();
            this.label_tworca = new System.Windows.Forms.Label();
            this.button_zapisz = new System.Windows.Forms.Button();
            this.groupBox_klawiszologia = new System.Windows.Forms.GroupBox();
            this.textBox_skrot_wycinek = new System.Windows.Forms.TextBox();
            this.textBox_skrot_caly = new System.Windows.Forms.TextBox();
            this.label_wycinek_obrazu = new System.Windows.Forms.Label();
            this.label_pelny_zrzut = new System.Windows.Forms.Label();
            this.button_update = new System.Windows.Forms.Button();
            this.groupBox_ust_podstawowe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dzwiek)).BeginInit();
            this.groupBox_ust_zaawansowane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_imgur)).BeginInit();
            this.groupBox_klawiszologia.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ust_podstawowe
            // 
            this.groupBox_ust_podstawowe.Controls.Add(this.pictureBox_dzwiek);
            this.groupBox_ust_podstawowe.Controls.Add(this.checkBox_minimalizuj);
            this.groupBox_ust_podstawowe.Controls.Add(this.checkBox_tryb_ciemny);
            this.groupBox_ust_podstawowe.Controls.Add(this.checkBox_auto_copy);
            this.groupBox_ust_podstawowe.Controls.Add(this.checkBox_auto_upload);
            this.groupBox_ust_podstawowe.Controls.Add(this.checkBox_uruchom_przy_starcie);
            this.groupBox_ust_podstawowe.Controls.Add(this.checkBox_sprawdz_update);
            this.groupBox_ust_podstawowe.Location = new System.Drawing.Point(12, 12);
            this.groupBox_ust_podstawowe.Name = "groupBox_ust_podstawowe";
            this.groupBox_ust_podstawowe.Size = new System.Drawing.Size(392, 186);
            this.groupBox_ust_podstawowe.TabIndex = 0;
            this.groupBox_ust_podstawowe.TabStop = false;
            this.groupBox_ust_podstawowe.Text = "Ustawienia podstawowe";
            // 
            // pictureBox_dzwiek
            // 
            this.pictureBox_dzwiek.Location = new System.Drawing.Point(343, 140);
            this.pictureBox_dzwiek.Name = "pictureBox_dzwiek";
            this.pictureBox_dzwiek.Size = new System.Drawing.Size(43, 40);
            this.pictureBox_dzwiek.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_dzwiek.TabIndex = 15;
            this.pictureBox_dzwiek.TabStop = false;
            this.pictureBox_dzwiek.Click += new System.EventHandler(this.pictureBox_dzwiek_Click);
            // 
            // checkBox_minimalizuj
            // 
            this.checkBox_minimalizuj.AutoSize = true;
            this.checkBox_minimalizuj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_minimalizuj.Location = new System.Drawing.Point(17, 129);
            this.checkBox_minimalizuj.Name = "checkBox_minimalizuj";
            this.checkBox_minimalizuj.Size = new System.Drawing.Size(289, 20);
            this.checkBox_minimalizuj.TabIndex = 14;
            this.checkBox_minimalizuj.Text = "Po zamknięciu, zminimalizuj program w trayu";
            this.checkBox_minimalizuj.UseVisualStyleBackColor = true;
            // 
            // checkBox_tryb_ciemny
            // 
            this.checkBox_tryb_ciemny.AutoSize = true;
            this.checkBox_tryb_ciemny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_tryb_ciemny.Location = new System.Drawing.Point(17, 155);
            this.checkBox_tryb_ciemny.Name = "checkBox_tryb_ciemny";
            this.checkBox_tryb_ciemny.Size = new System.Drawing.Size(148, 20);
            this.checkBox_tryb_ciemny.TabIndex = 13;
            this.checkBox_tryb_ciemny.Text = "Użyj trybu ciemnego";
            this.checkBox_tryb_ciemny.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_copy
            // 
            this.checkBox_auto_copy.AutoSize = true;
            this.checkBox_auto_copy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_auto_copy.Location = new System.Drawing.Point(17, 51);
            this.checkBox_auto_copy.Name = "checkBox_auto_copy";
            this.checkBox_auto_copy.Size = new System.Drawing.Size(322, 20);
            this.checkBox_auto_copy.TabIndex = 12;
            this.checkBox_auto_copy.Text = "Automatycznie kopiuj link do obrazka do schowka";
            this.checkBox_auto_copy.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_upload
            // 
            this.checkBox_auto_upload.AutoSize = true;
            this.checkBox_auto_upload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_auto_upload.Location = new System.Drawing.Point(17, 25);
            this.checkBox_auto_upload.Name = "checkBox_auto_upload";
            this.checkBox_auto_upload.Size = new System.Drawing.Size(319, 20);
            this.checkBox_auto_upload.TabIndex = 10;
            this.checkBox_auto_upload.Text = "Automatycznie wrzucaj zrzut na zewnętrzny serwer";
            this.checkBox_auto_upload.UseVisualStyleBackColor = true;
            // 
            // checkBox_uruchom_przy_starcie
            // 
            this.checkBox_uruchom_przy_starcie.AutoSize = true;
            this.checkBox_uruchom_przy_starcie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_uruchom_przy_starcie.Location = new System.Drawing.Point(17, 103);
            this.checkBox_uruchom_przy_starcie.Name = "checkBox_uruchom_przy_starcie";
            this.checkBox_uruchom_przy_starcie.Size = new System.Drawing.Size(219, 20);
            this.checkBox_uruchom_przy_starcie.TabIndex = 9;
            this.checkBox_uruchom_przy_starcie.Text = "Uruchamiaj przy starcie systemu";
            this.checkBox_uruchom_przy_starcie.UseVisualStyleBackColor = true;
            // 
            // checkBox_sprawdz_update
            // 
            this.checkBox_sprawdz_update.AutoSize = true;
            this.checkBox_sprawdz_update.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_sprawdz_update.Location = new System.Drawing.Point(17, 77);
            this.checkBox_sprawdz_update.Name = "checkBox_sprawdz_update";
            this.checkBox_sprawdz_update.Size = new System.Drawing.Size(356, 20);
            this.checkBox_sprawdz_update.TabIndex = 8;
            this.checkBox_sprawdz_update.Text = "Sprawdzaj aktualizacje przed uruchomieniem programu";
            this.checkBox_sprawdz_update.UseVisualStyleBackColor = true;
            // 
            // groupBox_ust_zaawansowane
            // 
            this.groupBox_ust_zaawansowane.Controls.Add(this.pictureBox_imgur);
            this.groupBox_ust_zaawansowane.Controls.Add(this.textBox_api);
            this.groupBox_ust_zaawansowane.Controls.Add(this.label_klucz_api);
            this.groupBox_ust_zaawansowane.Controls.Add(this.label_h1_serw_zew);
            this.groupBox_ust_zaawansowane.Controls.Add(this.comboBox_serwer);
            this.groupBox_ust_zaawansowane.Location = new System.Drawing.Point(438, 12);
            this.groupBox_ust_zaawansowane.Name = "groupBox_ust_zaawansowane";
            this.groupBox_ust_zaawansowane.Size = new System.Drawing.Size(275, 163);
            this.groupBox_ust_zaawansowane.TabIndex = 1;
            this.groupBox_ust_zaawansowane.TabStop = false;
            this.groupBox_ust_zaawansowane.Text = "Ustawienia zaawansowane";
            // 
            // pictureBox_imgur
            // 
            this.pictureBox_imgur.Image = global::ScreenCap.Properties.Resources.imgur;
            this.pictureBox_imgur.Location = new System.Drawing.Point(182, 25);
            this.pictureBox_imgur.Name = "pictureBox_imgur";
            this.pictureBox_imgur.Size = new System.Drawing.Size(71, 67);
            this.pictureBox_imgur.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_imgur.TabIndex = 13;
            this.pictureBox_imgur.TabStop = false;
            // 
            // textBox_api
            // 
            this.textBox_api.Location = new System.Drawing.Point(20, 109);
            this.textBox_api.Name = "textBox_api";
            this.textBox_api.Size = new System.Drawing.Size(155, 20);
            this.textBox_api.TabIndex = 12;
            this.textBox_api.UseSystemPasswordChar = true;
            // 
            // label_klucz_api
            // 
            this.label_klucz_api.AutoSize = true;
            this.label_klucz_api.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_klucz_api.Location = new System.Drawing.Point(17, 83);
            this.label_klucz_api.Name = "label_klucz_api";
            this.label_klucz_api.Size = new System.Drawing.Size(63, 16);
            this.label_klucz_api.TabIndex = 4;
            this.label_klucz_api.Text = "Klucz API";
            // 
            // label_h1_serw_zew
            // 
            this.label_h1_serw_zew.AutoSize = true;
            this.label_h1_serw_zew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_h1_serw_zew.Location = new System.Drawing.Point(17, 25);
            this.label_h1_serw_zew.Name = "label_h1_serw_zew";
            this.label_h1_serw_zew.Size = new System.Drawing.Size(118, 16);
            this.label_h1_serw_zew.TabIndex = 3;
            this.label_h1_serw_zew.Text = "Serwer zewnętrzny";
            // 
            // comboBox_serwer
            // 
            this.comboBox_serwer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_serwer.FormattingEnabled = true;
            this.comboBox_serwer.Items.AddRange(new object[] {
            "Domyślny",
            "Własny"});
            this.comboBox_serwer.Location = new System.Drawing.Point(20, 49);
            this.comboBox_serwer.Name = "comboBox_serwer";
            this.comboBox_serwer.Size = new System.Drawing.Size(121, 21);
            this.comboBox_serwer.TabIndex = 0;
            this.comboBox_serwer.SelectedIndexChanged += new System.EventHandler(this.comboBox_serwer_SelectedIndexChanged);
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(38, 350);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(43, 13);
            this.label_version.TabIndex = 14;
            this.label_version.Text = "Wersja:";
            // 
            // label_v
            // 
            this.label_v.AutoSize = true;
            this.label_v.Location = new System.Drawing.Point(78, 350);
            this.label_v.Name = "label_v";
            this.label_v.Size = new System.Drawing.Size(13, 13);
            this.label_v.TabIndex = 15;
            this.label_v.Text = "0";
            // 
            // label_tworca
            // 
            this.label_tworca.AutoSize = true;
            this.label_tworca.Location = new System.Drawing.Point(549, 350);
            this.label_tworca.Name = "label_tworca";
            this.label_tworca.Size = new System.Drawing.Size(164, 13);
            this.label_tworca.TabIndex = 16;
            this.label_tworca.Text = "Stworzone przez Jan Kowalski © 2021";
            // 
            // button_zapisz
            // 
            this.button_zapisz.Location = new System.Drawing.Point(638, 311);
            this.button_zapisz.Name = "button_zapisz";
            this.button_zapisz.Size = new System.Drawing.Size(75, 23);
            this.button_zapisz.TabIndex = 18;
            this.button_zapisz.Text = "Zapisz";
            this.button_zapisz.UseVisualStyleBackColor = true;
            this.button_zapisz.Click += new System.EventHandler(this.button_zapisz_Click);
            // 
            // groupBox_klawiszologia
            // 
            this.groupBox_klawiszologia.Controls.Add(this.textBox_skrot_wycinek);
            this.groupBox_klawiszologia.Controls.Add(this.textBox_skrot_caly);
            this.groupBox_klawiszologia.Controls.Add(this.label_wycinek_obrazu);
            this.groupBox_klawiszologia.Controls.Add(this.label_pelny_zrzut);
            this.groupBox_klawiszologia.Location = new System.Drawing.Point(12, 220);
            this.groupBox_klawiszologia.Name = "groupBox_klawiszologia";
            this.groupBox_klawiszologia.Size = new System.Drawing.Size(392, 114);
            this.groupBox_klawiszologia.TabIndex = 19;
            this.groupBox_klawiszologia.TabStop = false;
            this.groupBox_klawiszologia.Text = "Skróty klawiszowe";
            // 
            // textBox_skrot_wycinek
            // 
            this.textBox_skrot_wycinek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_skrot_wycinek.Location = new System.Drawing.Point(136, 57);
            this.textBox_skrot_wycinek.Name = "textBox_skrot_wycinek";
            this.textBox_skrot_wycinek.ReadOnly = true;
            this.textBox_skrot_wycinek.Size = new System.Drawing.Size(79, 22);
            this.textBox_skrot_wycinek.TabIndex = 4;
            this.textBox_skrot_wycinek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_skrot_wycinek.Click += new System.EventHandler(this.textBox_skrot_wycinek_Click);
            // 
            // textBox_skrot_caly
            // 
            this.textBox_skrot_caly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_skrot_caly.Location = new System.Drawing.Point(136, 33);
            this.textBox_skrot_caly.Name = "textBox_skrot_caly";
            this.textBox_skrot_caly.ReadOnly = true;
            this.textBox_skrot_caly.Size = new System.Drawing.Size(79, 22);
            this.textBox_skrot_caly.TabIndex = 2;
            this.textBox_skrot_caly.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_skrot_caly.Click += new System.EventHandler(this.textBox_skrot_caly_Click);
            // 
            // label_wycinek_obrazu
            // 
            this.label_wycinek_obrazu.AutoSize = true;
            this.label_wycinek_obrazu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_wycinek_obrazu.Location = new System.Drawing.Point(14, 61);
            this.label_wycinek_obrazu.Name = "label_wycinek_obrazu";
            this.label_wycinek_obrazu.Size = new System.Drawing.Size(104, 16);
            this.label_wycinek_obrazu.TabIndex = 1;
            this.label_wycinek_obrazu.Text = "Wycinek obrazu";
            // 
            // label_pelny_zrzut
            // 
            this.label_pelny_zrzut.AutoSize = true;
            this.label_pelny_zrzut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pelny_zrzut.Location = new System.Drawing.Point(14, 34);
            this.label_pelny_zrzut.Name = "label_pelny_zrzut";
            this.label_pelny_zrzut.Size = new System.Drawing.Size(118, 16);
            this.label_pelny_zrzut.TabIndex = 0;
            this.label_pelny_zrzut.Text = "Pełny zrzut ekranu";
            // 
            // button_update
            // 
            this.button_update.BackgroundImage = global::ScreenCap.Properties.Resources.update;
            this.button_update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_update.Location = new System.Drawing.Point(12, 345);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(24, 23);
            this.button_update.TabIndex = 17;
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // Opcje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 380);
            this.Controls.Add(this.groupBox_klawiszologia);
            this.Controls.Add(this.button_zapisz);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.label_tworca);
            this.Controls.Add(this.label_v);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.groupBox_ust_zaawansowane);
            this.Controls.Add(this.groupBox_ust_podstawowe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Opcje";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Screen Cap - Opcje";
            this.Load += new System.EventHandler(this.Opcje_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Opcje_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Opcje_KeyUp);
            this.groupBox_ust_podstawowe.ResumeLayout(false);
            this.groupBox_ust_podstawowe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dzwiek)).EndInit();
            this.groupBox_ust_zaawansowane.ResumeLayout(false);
            this.groupBox_ust_zaawansowane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_imgur)).EndInit();
            this.groupBox_klawiszologia.ResumeLayout(false);
            this.groupBox_klawiszologia.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox_ust_podstawowe;
        private System.Windows.Forms.CheckBox checkBox_uruchom_przy_starcie;
        private System.Windows.Forms.CheckBox checkBox_sprawdz_update;
        private System.Windows.Forms.GroupBox groupBox_ust_zaawansowane;
        private System.Windows.Forms.Label label_h1_serw_zew;
        private System.Windows.Forms.ComboBox comboBox_serwer;
        private System.Windows.Forms.Label label_klucz_api;
        private System.Windows.Forms.TextBox textBox_api;
        private System.Windows.Forms.CheckBox checkBox_auto_upload;
        private System.Windows.Forms.CheckBox checkBox_auto_copy;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_v;
        private System.Windows.Forms.Label label_tworca;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.Button button_zapisz;
        private System.Windows.Forms.CheckBox checkBox_tryb_ciemny;
        private System.Windows.Forms.GroupBox groupBox_klawiszologia;
        private System.Windows.Forms.TextBox textBox_skrot_caly;
        private System.Windows.Forms.Label label_wycinek_obrazu;
        private System.Windows.Forms.Label label_pelny_zrzut;
        private System.Windows.Forms.TextBox textBox_skrot_wycinek;
        private System.Windows.Forms.CheckBox checkBox_minimalizuj;
        private System.Windows.Forms.PictureBox pictureBox_imgur;
        private System.Windows.Forms.PictureBox pictureBox_dzwiek;
    }
}
