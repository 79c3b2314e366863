/*
 * Main window of a screen-capture tool. It takes full-screen or region screenshots, saves them as
 * JPEG files in Pictures\Screenshot\<MM-yyyy>, and shows the chosen month's files as thumbnails.
 * It can also upload an image to a configured image server and keep the returned link in a local
 * SQLite database. On Load it refuses a second instance and restores the database from a backup
 * left by an update, or creates the database from data.sql. It then reads one settings row into
 * string fields, and WczytajUstawienia turns those into the theme, the autostart entry, the upload
 * mode, the client id and the global hotkeys. Hotkeys, buttons and tray items all lead to the same
 * two capture methods. Each capture saves its file, then either reloads the list or hands the file
 * to backgroundWorker_upload. wybrana_data is the shared month selection: it picks the folder in
 * every path builder, and empty means the current month.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using KlawiszGlobalnyRegion;
using KlawiszGlobalnyCaly;

namespace ScreenCap
{
    public partial class ScreenCap : Form
    {
        /// <summary>
        /// Registration of the region-capture hotkey. NasluchujKlawiszaRegion replaces it, and
        /// closing or exiting disposes it.
        /// </summary>
        private GlobalHotkey ghk;
        /// <summary>
        /// Registration of the full-screen hotkey, managed the same way as ghk by
        /// NasluchujKlawiszaCaly.
        /// </summary>
        private GlobalHotkey_caly ghk_caly;

        /// <summary>
        /// Sent as "Client-ID " + clientID in the Authorization header of every upload.
        /// WczytajUstawienia sets it from the serwer and api settings.
        /// </summary>
        private String clientID = "";
        /// <summary>
        /// Root for all pictures. Every file path is this + "Screenshot\\" + month folder + "\\" +
        /// file name.
        /// </summary>
        String Zdjecia = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\";
        /// <summary>
        /// Per-user folder that holds data.db, the data_bak.db copy made before an update, and the
        /// downloaded installer.
        /// </summary>
        String appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Screen Cap\\";
        /// <summary>
        /// Program folder, read for the data.sql schema and the shotsound.wav capture sound.
        /// </summary>
        String lokalny = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Month folder chosen in comboBox_data. Every path builder and handler reads "" as the
        /// current month, formatted as MM-yyyy.
        /// </summary>
        string wybrana_data = "";
        /// <summary>
        /// 1 means each new capture is uploaded right after it is saved; 0 means it is only saved
        /// and listed. The value comes from upload_zewnetrzny.
        /// </summary>
        int upload;
        /// <summary>
        /// Becomes 1 once SprawdzAktualizacje sees a different server version. Clicking
        /// label_update_info downloads the installer only while it is 1.
        /// </summary>
        int dostepna_aktualiacja;
        const string nazwa_programu = "Screen Cap";
        /// <summary>
        /// Base address for update files. wersja.txt and "Screen Cap.msi" are appended to it by
        /// plain concatenation, so the configured value must already end with a separator.
        /// </summary>
        string ftp = ConfigurationManager.AppSettings["serwer_aktualizacji"];
        const string wersja_aktualna = "wersja.txt";

        /// <summary>
        /// Settings columns from the ustawienia row with id 1, all held as strings. They are
        /// compared with "0"/"1", or parsed as Keys names for the two hotkey fields.
        /// </summary>
        string upload_zewnetrzny;
        string kopiuj_schowek;
        string aktualizacje;
        string uruchom_start;
        string zminimalizuj;
        string skin;
        string przycisk_caly;
        string przycisk_region;
        string dzwiek;
        string serwer;
        string api;

        /// <summary>
        /// Compared as text with the contents of the server's wersja.txt. Any textual difference,
        /// not only a higher number, counts as an available update.
        /// </summary>
        string wersja = Application.ProductVersion.ToString();


        /// <summary>
        /// Hooks the static SnippingTool events once. They are the only way a region capture
        /// reports a selection or a cancel back to this form.
        /// </summary>
        public ScreenCap()
        {
            InitializeComponent();
            SnippingTool.AreaSelected += SnippingToolOnAreaSelected;
            SnippingTool.Cancel += SnippingToolOnCancel;
        }

        private void ScreenCap_Load(object sender, EventArgs e)
        {
            // A second process with the same name shows an error, disposes its tray icon and
            // exits. It returns before it touches the folders, the database or the hotkeys.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("Program jest już uruchomiony", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                notifyIcon.Dispose();
                System.Windows.Forms.Application.Exit();
                return;
            }

            // On first run only the empty Screenshot folder is created. Otherwise the list is
            // filled at once, and because wybrana_data is still "" it shows the current month.
            if (!Directory.Exists(Zdjecia + "Screenshot"))
            {
                Directory.CreateDirectory(Zdjecia + "Screenshot");
            }
            else
            {
                WczytajZdjecia();
            }

            label_v.Text = wersja;

            // Every subfolder of Screenshot becomes a combo entry under its bare name, since
            // folder is empty. Picking one fires comboBox_data_SelectedIndexChanged.
            DirectoryInfo dir = new DirectoryInfo(Zdjecia + "Screenshot\\");
            DirectoryInfo[] dir_info = dir.GetDirectories();
            string folder = "";
            foreach (DirectoryInfo d in dir_info)
            {
             comboBox_data.Items.Add(folder + d.Name);
            }
            
            // data_bak.db exists only after PobierzAktualizacje has run. Here it replaces data.db
            // and is deleted, so the restore runs once, on the first start after an update.
            if (File.Exists(appdata + "data_bak.db"))
            {
                File.Delete(appdata + "data.db");
                File.Copy(appdata + "data_bak.db", appdata + "data.db");
                File.Delete(appdata + "data_bak.db");
            }

            if (!File.Exists(appdata + "data.db"))
            {
                UtworzBaze();
            }

            // The order matters: WczytajBaze fills the string fields that WczytajUstawienia and
            // the hotkey registration read. Enum.Parse would throw on a null key name if those ran
            // first.
            WczytajBaze();
            WczytajUstawienia();
            NasluchujKlawiszaCaly();
            NasluchujKlawiszaRegion();
            // Stays hidden until an update check writes a result into it.
            label_update_info.Hide();
            if(aktualizacje == "1")
            {
                SprawdzAktualizacje();
            }

        }

        /// <summary>
        /// Called from Shown, so starting straight to the tray happens after the form has appeared
        /// once. Otherwise the window stays visible.
        /// </summary>
        private void HideWindow()
        {
            if (zminimalizuj == "1")
            {
                this.Hide();
            }
        }

        /// <summary>
        /// The folder is created first so SQLite has somewhere to create the file. The whole
        /// data.sql text is then run as one command.
        /// </summary>
        private void UtworzBaze() //Tworzy data.db ze schematu data.sql dostarczanego z programem
        {
            Directory.CreateDirectory(appdata);
            var sqlite_conn = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=True;Compress=True;");
            sqlite_conn.Open();
            SQLiteCommand cmd = sqlite_conn.CreateCommand();
            cmd.CommandText = File.ReadAllText(lokalny + "data.sql");
            cmd.ExecuteNonQuery();
            sqlite_conn.Close();
        }

        /// <summary>
        /// A while loop reads the row, so if no row has id 1, every setting stays null. A NULL or
        /// non-text column breaks the string cast: the error is shown in a message box, and the
        /// fields after it stay unset.
        /// </summary>
        public void WczytajBaze()
        {
            var sqlite_conn = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;");

            try
            {
                sqlite_conn.Open(); //Initiate connection to the db
                SQLiteCommand cmd = sqlite_conn.CreateCommand();
                cmd.CommandText = "SELECT * FROM ustawienia WHERE id=1";
                SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                while (sqlite_datareader.Read())
                {
                    upload_zewnetrzny = (string)sqlite_datareader["upload_zewnetrzny"];
                    kopiuj_schowek = (string)sqlite_datareader["kopiuj_schowek"];
                    aktualizacje = (string)sqlite_datareader["aktualizacje"];
                    uruchom_start = (string)sqlite_datareader["uruchom_start"];
                    zminimalizuj = (string)sqlite_datareader["zminimalizuj"];
                    skin = (string)sqlite_datareader["kolor"];
                    przycisk_caly = (string)sqlite_datareader["przycisk_caly"];
                    przycisk_region = (string)sqlite_datareader["przycisk_region"];
                    dzwiek = (string)sqlite_datareader["dzwiek"];
                    serwer = (string)sqlite_datareader["serwer"];
                    api = (string)sqlite_datareader["api"];
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
            finally
            {
                sqlite_conn.Close();
            }
        }

        /// <summary>
        /// Public entry point that reapplies all settings. Each call rewrites the registry Run
        /// entry, repaints both themes' controls, recomputes clientID, may check for updates and
        /// registers both hotkeys again.
        /// </summary>
        public void WczytajUstawienia()
        {
            if (upload_zewnetrzny == "1")
            {
                upload = 1;
            }
            else
            {
                upload = 0;
            }

            if (uruchom_start == "1")
            {
                // Adds a value under the current user's Run key, named by nazwa_programu and
                // pointing at this executable. The else branch deletes it with throwOnMissingValue
                // false, so a missing entry isn't an error.
                RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                rk.SetValue(nazwa_programu, Application.ExecutablePath);
                rk.Close();
            }
            else
            {
                RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                rk.DeleteValue(nazwa_programu, false);
                rk.Close();
            }

            // "0" gives the light palette. Any other value, including null, gives the dark one.
            if (skin == "0")
            {
                panel_gora.BackColor = Color.FromArgb(255, 255, 255);
                textBox_url.BackColor = Color.FromArgb(255, 255, 255);
                textBox_url.ForeColor = Color.FromArgb(0, 0, 0);
                button_zrzut.ForeColor = Color.FromArgb(0, 0, 0);
                button_zrzut.FlatAppearance.MouseOverBackColor = Color.Empty;
                button_wycinek.ForeColor = Color.FromArgb(0, 0, 0);
                button_wycinek.FlatAppearance.MouseOverBackColor = Color.Empty;
                button_opcje.ForeColor = Color.FromArgb(0, 0, 0);
                button_opcje.FlatAppearance.MouseOverBackColor = Color.Empty;
                button_pomoc.BackColor = Color.FromArgb(255, 255, 255);
                button_pomoc.FlatAppearance.MouseOverBackColor = Color.Empty;
                button_kopiuj.FlatAppearance.MouseOverBackColor = Color.Empty;
                sizeablePanel_lewy.BackColor = Color.FromArgb(255, 255, 255);
                listView_screeny.BackColor = Color.FromArgb(255, 255, 255);
                listView_screeny.ForeColor = Color.FromArgb(0, 0, 0);
                comboBox_data.BackColor = Color.FromArgb(224, 224, 224);
                comboBox_data.ForeColor = Color.FromArgb(0, 0, 0);
                pictureBox_screen.BackColor = Color.FromArgb(255, 255, 255);
                panel_dol.BackColor = Color.FromArgb(255, 255, 255);
                label_version.ForeColor = Color.FromArgb(0, 0, 0);
                label_v.ForeColor = Color.FromArgb(0, 0, 0);
                label_tworca.ForeColor = Color.FromArgb(0, 0, 0);
                button_update.BackColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                panel_gora.BackColor = Color.FromArgb(42, 47, 56);
                textBox_url.BackColor = Color.FromArgb(42, 47, 56);
                textBox_url.ForeColor = Color.FromArgb(255, 255, 255);
                button_zrzut.ForeColor = Color.FromArgb(255, 255, 255);
                button_zrzut.FlatAppearance.MouseOverBackColor = Color.FromArgb(92, 85, 85);
                button_wycinek.ForeColor = Color.FromArgb(255, 255, 255);
                button_wycinek.FlatAppearance.MouseOverBackColor = Color.FromArgb(92, 85, 85);
                button_opcje.ForeColor = Color.FromArgb(255, 255, 255);
                button_opcje.FlatAppearance.MouseOverBackColor = Color.FromArgb(92, 85, 85);
                button_pomoc.BackColor = Color.FromArgb(42, 47, 56);
                button_pomoc.FlatAppearance.MouseOverBackColor = Color.FromArgb(92, 85, 85);
                button_kopiuj.FlatAppearance.MouseOverBackColor = Color.FromArgb(92, 85, 85);
                sizeablePanel_lewy.BackColor = Color.FromArgb(42, 47, 56);
                listView_screeny.BackColor = Color.FromArgb(42, 47, 56);
                listView_screeny.ForeColor = Color.FromArgb(255, 255, 255);
                comboBox_data.BackColor = Color.FromArgb(42, 47, 56);
                comboBox_data.ForeColor = Color.FromArgb(255, 255, 255);
                pictureBox_screen.BackColor = Color.FromArgb(42, 47, 56);
                panel_dol.BackColor = Color.FromArgb(42, 47, 56);
                label_version.ForeColor = Color.FromArgb(255, 255, 255);
                label_v.ForeColor = Color.FromArgb(255, 255, 255);
                label_tworca.ForeColor = Color.FromArgb(255, 255, 255);
                button_update.BackColor = Color.FromArgb(42, 47, 56);
            }

            // "0" selects the built-in client id. Any other value uses the api column as the
            // client id.
            if (serwer == "0")
            {
                clientID = "YOUR_IMGUR_CLIENT_ID";
            }
            else
            {
                clientID = api;
            }

            if (aktualizacje == "1")
            {
                SprawdzAktualizacje();
            }

            NasluchujKlawiszaCaly();
            NasluchujKlawiszaRegion();
        }

        /// <summary>
        /// WM_HOTKEY carries the virtual-key code in the high word of lParam and the modifiers in
        /// the low word. For example, lParam 0x00780000 shifted right by 16 gives 0x78, which is
        /// Keys.F9 with the text "F9".
        /// </summary>
        Keys GetKey(IntPtr LParam)
        {
            return (Keys)((int)LParam.ToInt64() >> 16);
        }

        /// <summary>
        /// Runs for every window message. A capture starts only when the helper returns info and
        /// the key text equals the stored setting, so settings must hold Keys names as ToString
        /// prints them. base.WndProc still runs for all messages.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            HotkeyInfo_caly hotkeyInfo_caly = HotkeyInfo_caly.GetFromMessage(m);
            HotkeyInfo hotkeyInfo = HotkeyInfo.GetFromMessage(m);

            String key = GetKey(m.LParam).ToString();

            if (hotkeyInfo_caly != null && key == przycisk_caly)
            {
                HotkeyProc_caly(hotkeyInfo_caly);
            }

            if (hotkeyInfo != null && key == przycisk_region)
            {
                HotkeyProc(hotkeyInfo);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Skipped while an upload is running, because RunWorkerAsync throws
        /// InvalidOperationException on a busy worker and every capture may start it.
        /// </summary>
        private void HotkeyProc(HotkeyInfo hotkeyInfo)
        {
            if (!backgroundWorker_upload.IsBusy)
            {
                StartSnipping();
            }
        }

        private void HotkeyProc_caly(HotkeyInfo_caly hotkeyInfo_caly)
        {
            if (!backgroundWorker_upload.IsBusy)
            {
                Screenshot_Caly_ekran();
            }
        }

        /// <summary>
        /// Unregisters the old hotkey first, so calling this again replaces the registration
        /// instead of adding one. Enum.Parse accepts only Keys member names, and its exception
        /// isn't caught here. Only GlobalHotkeyException_caly is reported.
        /// </summary>
        private void NasluchujKlawiszaCaly() //Nasłuchuje przycisku 
        {
            if (ghk_caly != null)
            {
                ghk_caly.Unregister_caly();
            }

            Keys key_caly = (Keys)Enum.Parse(typeof(Keys), przycisk_caly);
            // No modifier, so the bare key alone triggers the capture.
            Modifiers_caly modifiers_caly = Modifiers_caly.NoMod;

            try
            {
                ghk_caly = new GlobalHotkey_caly(modifiers_caly, key_caly, this, true);

            }
            catch (GlobalHotkeyException_caly ghe)
            {
                MessageBox.Show(ghe.Message);
            }
        }

        /// <summary>
        /// Same flow as NasluchujKlawiszaCaly, for the region hotkey and the ghk field.
        /// </summary>
        private void NasluchujKlawiszaRegion() //Nasłuchuje przycisku 
        {
            if (ghk != null)
            {
                ghk.Unregister();
            }

            Keys key = (Keys)Enum.Parse(typeof(Keys), przycisk_region);
            Modifiers modifiers = Modifiers.NoMod;

            try
            {
                ghk = new GlobalHotkey(modifiers, key, this, true);
            }
            catch (GlobalHotkeyException ghe)
            {
                MessageBox.Show(ghe.Message);
            }
        }


            /// <summary>
            /// True while the snipping overlay is open. It blocks a second Snip call, and both
            /// AreaSelected and Cancel clear it.
            /// </summary>
            private bool _isSnipping;

        private void SnippingToolOnCancel(object sender, EventArgs e)
        {
            _isSnipping = false;
        }

        #region Wycinek
        /// <summary>
        /// Hides the form so it isn't part of the screen being snipped. The 400 ms sleep blocks the
        /// UI thread before the flag is set and the overlay opens.
        /// </summary>
        private void StartSnipping()
        {
            if (!_isSnipping)
            {
                this.Hide();
                System.Threading.Thread.Sleep(400);
                _isSnipping = true;
                SnippingTool.Snip();
            }
        }

        /// <summary>
        /// Saves the selection as &lt;dd.MM.yyyy&gt;_&lt;HH-mm-ss&gt;.jpg in the month folder. For
        /// example, 14:05:09 gives a name ending "_14-05-09.jpg". Two captures in the same second
        /// get the same name, and the second save writes over the first.
        /// </summary>
        private void SnippingToolOnAreaSelected(object sender, EventArgs eventArgs)
        {
            _isSnipping = false;
            string yearmonth = DateTime.Now.ToString("MM-yyyy");
            string date = DateTime.Now.ToString("dd.MM.yyyy");
            string date2 = DateTime.Now.ToString("HH-mm-ss");
            if (!Directory.Exists(Zdjecia + "Screenshot\\" + yearmonth))
            {
                Directory.CreateDirectory(Zdjecia + "Screenshot\\" + yearmonth);
            }

            // In upload mode this image travels in args, but the worker uses only the first three
            // entries and reads the saved file back from disk.
            Image img = SnippingTool.Image;

            img.Save(Path.GetFullPath(Zdjecia + "Screenshot\\" + yearmonth + "\\" + date + "_" + date2 + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);

            if(dzwiek == "1")
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(lokalny + "shotsound.wav");
                player.Play();
            }

            this.Show();
            this.WindowState = FormWindowState.Normal;
            // Upload mode shows a loading picture and leaves the list reload to the worker.
            // Otherwise the list is reloaded here.
            if (upload == 1)
            {
                pictureBox_screen.SizeMode = PictureBoxSizeMode.CenterImage;
                pictureBox_screen.Image = global::ScreenCap.Properties.Resources.ladowanie;
                object[] args = { yearmonth, date, date2, img };
                backgroundWorker_upload.RunWorkerAsync(args);
            }
            else
            {
                WczytajZdjecia();
            }
        }
        #endregion
        #region Zrzut
        /// <summary>
        /// Copies only the primary screen, from its top-left corner at (0,0), into a bitmap the
        /// size of its bounds. It then names and saves the file the same way as a region capture.
        /// </summary>
        private void Screenshot_Caly_ekran()
        {
            Bitmap bitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.CopyFromScreen(0, 0, 0, 0, bitmap.Size);
            g.Dispose();
            string yearmonth = DateTime.Now.ToString("MM-yyyy");
            string date = DateTime.Now.ToString("dd.MM.yyyy");
            string date2 = DateTime.Now.ToString("HH-mm-ss");

            if (!Directory.Exists(Zdjecia + "Screenshot\\" + yearmonth))
            {
                Directory.CreateDirectory(Zdjecia + "Screenshot\\" + yearmonth);
            }
            bitmap.Save(Path.GetFullPath(Zdjecia + "Screenshot\\" + yearmonth + "\\" + date + "_" + date2 + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            if (dzwiek == "1")
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(lokalny + "shotsound.wav");
                player.Play();
            }
            this.Show();
            this.WindowState = FormWindowState.Normal;
            if (upload == 1)
            {
                pictureBox_screen.SizeMode = PictureBoxSizeMode.CenterImage;
                pictureBox_screen.Image = global::ScreenCap.Properties.Resources.ladowanie;
                object[] args = { yearmonth, date, date2, bitmap };
                backgroundWorker_upload.RunWorkerAsync(args);
            }
            else
            {
                WczytajZdjecia();
                // Disposed only on this path. In upload mode the bitmap goes to the worker in
                // args.
                bitmap.Dispose();
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds the thumbnail list from one month folder. The two branches differ only in the
        /// folder, the selected month or the current month, and in error handling. Errors for a
        /// selected month are shown. Errors for the current month, such as its folder not existing
        /// yet, are ignored and leave the list empty.
        /// </summary>
        private void WczytajZdjecia()
        {
            if (wybrana_data != "")
            {
                try
                {
                    listView_screeny.Items.Clear();
                    imageList_screemy.Images.Clear();
                    DirectoryInfo nazwa = new DirectoryInfo(Zdjecia + "Screenshot\\" + wybrana_data + "\\");

                    listView_screeny.View = View.LargeIcon;
                    // Every thumbnail is scaled by the ImageList to 128x64, whatever the
                    // screenshot's size.
                    imageList_screemy.ImageSize = new Size(128, 64);
                    listView_screeny.LargeImageList = imageList_screemy;
                    _ = imageList_screemy.Handle; //uchwyt przed dodaniem obrazków (Mono kopiuje je dopiero, gdy istnieje)
                    int i = 0;
                    // i counts only the images actually added, so each item's ImageIndex stays
                    // matched to its thumbnail even when files are skipped.
                    foreach (FileInfo img in nazwa.GetFiles())
                    {
                        Image image;
                        try
                        {
                            image = Image.FromFile(img.FullName);
                        }
                        catch
                        {
                            continue; //plik, który nie jest obrazkiem (np. Thumbs.db), nie trafia na listę
                        }
                        // Disposing right after Add releases the lock that Image.FromFile holds on
                        // the file, so the file can later be deleted or overwritten.
                        imageList_screemy.Images.Add(image);
                        image.Dispose();
                        // Tag holds the bare file name. Every handler rebuilds the full path from
                        // Tag and the current month choice.
                        ListViewItem list = new ListViewItem(img.Name)
                        {
                            Tag = img.Name,
                            ImageIndex = i
                        };
                        listView_screeny.Items.Add(list);
                        i++;
                    }
                }
                catch (Exception e2)
                {
                    MessageBox.Show(e2.Message + Environment.NewLine + Zdjecia + "Screenshot\\" + wybrana_data + "\\");
                }
            }
            else
            {
                try
                {
                    listView_screeny.Items.Clear();
                    imageList_screemy.Images.Clear();
                    string date = DateTime.Now.ToString("MM-yyyy");
                    DirectoryInfo nazwa = new DirectoryInfo(Zdjecia + "Screenshot\\" + date + "\\");

                    listView_screeny.View = View.LargeIcon;
                    imageList_screemy.ImageSize = new Size(128, 64);
                    listView_screeny.LargeImageList = imageList_screemy;
                    _ = imageList_screemy.Handle; //uchwyt przed dodaniem obrazków (Mono kopiuje je dopiero, gdy istnieje)
                    int i = 0;
                    foreach (FileInfo img in nazwa.GetFiles())
                    {
                        Image image;
                        try
                        {
                            image = Image.FromFile(img.FullName);
                        }
                        catch
                        {
                            continue; //plik, który nie jest obrazkiem (np. Thumbs.db), nie trafia na listę
                        }
                        imageList_screemy.Images.Add(image);
                        image.Dispose();
                        ListViewItem list = new ListViewItem(img.Name)
                        {
                            Tag = img.Name,
                            ImageIndex = i
                        };
                        listView_screeny.Items.Add(list);
                        i++;
                    }
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Opens the selected file through the shell with its associated program. The folder is
        /// chosen the same way as in WczytajZdjecia.
        /// </summary>
        private void listView_screeny_DoubleClick(object sender, EventArgs e)
        {
            string date = DateTime.Now.ToString("MM-yyyy");
            if (wybrana_data != "")
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = listView_screeny.SelectedItems[0];
                    Process p = new Process();
                    p.StartInfo.FileName = Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString();
                    p.Start();
                }
            }
            else
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = listView_screeny.SelectedItems[0];
                    Process p = new Process();
                    p.StartInfo.FileName = Zdjecia + "Screenshot\\" + date + "\\" + lstItem.Tag.ToString();
                    p.Start();

                }
            }
        }

        /// <summary>
        /// Refreshes wybrana_data from the combo text, shows the selected file as the preview, then
        /// looks up its upload link.
        /// </summary>
        private void listView_screeny_SelectedIndexChanged(object sender, EventArgs e)
        {
            string date2 = DateTime.Now.ToString("MM-yyyy");
            wybrana_data = comboBox_data.Text;
            if (wybrana_data != "")
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = this.listView_screeny.SelectedItems[0];
                    // new Bitmap(path) keeps the file locked while it is the preview. The old
                    // preview is disposed before it is replaced, which releases its lock.
                    Bitmap bmp = new Bitmap(Path.GetFullPath(Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString()));
                    pictureBox_screen.Image?.Dispose();
                    pictureBox_screen.Image = bmp;
                }
            }
            else
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = this.listView_screeny.SelectedItems[0];
                    Bitmap bmp = new Bitmap(Path.GetFullPath(Zdjecia + "Screenshot\\" + date2 + "\\" + lstItem.Tag.ToString()));
                    pictureBox_screen.Image?.Dispose();
                    pictureBox_screen.Image = bmp;
                }
            }

            // Looks up the link by file name alone. The name holds the full date and time, so it
            // is unique across month folders.
            if (listView_screeny.SelectedItems.Count > 0)
            {
                var sqlite_conn = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;");

                try
                {
                    ListViewItem lstItem = this.listView_screeny.SelectedItems[0];
                    sqlite_conn.Open();
                    DbCommand cmd = sqlite_conn.CreateCommand();
                    cmd.CommandText = "SELECT url FROM screeny WHERE nazwa = @nazwa";
                    cmd.Parameters.Add(new SQLiteParameter("@nazwa", lstItem.Tag.ToString()));
                    // ExecuteScalar returns null when the file has no row. ToString then throws,
                    // and the catch leaves the box empty. The upload menu reads an empty box as
                    // "not uploaded yet".
                    string reader = cmd.ExecuteScalar().ToString();
                    textBox_url.Text = reader;
                }
                catch
                {
                    textBox_url.Text = "";
                }
                finally
                {
                    sqlite_conn.Close();
                }
            }
        }

        /// <summary>
        /// Switching months clears the link and the preview, then rebuilds the list from the newly
        /// chosen folder.
        /// </summary>
        private void comboBox_data_SelectedIndexChanged(object sender, EventArgs e)
        {
            wybrana_data = comboBox_data.Text;
            textBox_url.Text = "";
            pictureBox_screen.Image = null;
            WczytajZdjecia();
        }

        /// <summary>
        /// Does nothing when the box is empty, that is, when no link is known for the selected
        /// image.
        /// </summary>
        private void button_kopiuj_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(textBox_url.Text))
            {
                Clipboard.SetText(textBox_url.Text);
            }
        }

        private void button_zrzut_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker_upload.IsBusy)
            {
                Screenshot_Caly_ekran();
            }
        }

        private void button_wycinek_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker_upload.IsBusy)
            {
                StartSnipping();
            }
        }

        /// <summary>
        /// Opens the settings dialog modally. This handler blocks until the dialog closes.
        /// </summary>
        private void button_opcje_Click(object sender, EventArgs e)
        {
            Opcje opcje = new Opcje();
            opcje.ShowDialog();
        }
        private void button_update_Click(object sender, EventArgs e)
        {
            SprawdzAktualizacje();
        }

        private void pictureBox_logo_Click(object sender, EventArgs e)
        {
            Process.Start("https://maker.example/");
        }

        /// <summary>
        /// Opens the link text through the shell, normally in the default browser.
        /// </summary>
        private void button_link_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(textBox_url.Text))
            {
                Process.Start(textBox_url.Text);
            }
        }

        private void ScreenCap_KeyDown(object sender, KeyEventArgs e)
        {
            string klawisz = e.KeyData.ToString();
        }

        /// <summary>
        /// Only fires while this form has focus; KeyPreview, set in the designer, lets the form see
        /// the key before child controls. PrintScreen starts a full-screen capture if przycisk_caly
        /// is "PrtScr", otherwise a region capture if przycisk_region is.
        /// </summary>
        private void ScreenCap_KeyUp(object sender, KeyEventArgs e)
        {
            string klawisz = e.KeyData.ToString();
            if (e.KeyData == Keys.Snapshot)
            {
                if(przycisk_caly == "PrtScr")
                {
                    if (!backgroundWorker_upload.IsBusy)
                    {
                        Screenshot_Caly_ekran();
                    }
                }
                else if(przycisk_region == "PrtScr")
                {
                    if (!backgroundWorker_upload.IsBusy)
                    {
                        StartSnipping();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the menu only when the right-click lands inside the focused item's bounds, so a
        /// click on blank space shows nothing. Menu actions act on SelectedItems[0].
        /// </summary>
        private void listView_screeny_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //show the context menu on the current mouse position. 
                if (listView_screeny.FocusedItem != null && listView_screeny.FocusedItem.Bounds.Contains(e.Location) == true)
                {
                    contextMenuStrip_zdjecia.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Minimizing hides the window, leaving only the tray icon. A double click on the icon
        /// restores it.
        /// </summary>
        private void ScreenCap_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Cancels the close when PrzerwijZamykanie returns false, which turns the close into
        /// hiding to the tray.
        /// </summary>
        private void ScreenCap_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool cancel_close = PrzerwijZamykanie();
            if (cancel_close == false)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// With zminimalizuj "1" it hides the window and returns false. Otherwise it disposes both
        /// hotkeys and returns true so the close goes ahead. Errors there are ignored, such as a
        /// null ghk left by a failed registration.
        /// </summary>
        public bool PrzerwijZamykanie()
        {
            
            if (zminimalizuj == "1")
            {
                this.Hide();
                return false;
            }
            else
            {
                try
                {
                    ghk.Dispose();
                    ghk_caly.Dispose();
                }
                catch
                {

                }
                return true;
            }
            
        }

        /// <summary>
        /// Right-click opens the tray menu at the cursor. A double click is handled separately and
        /// restores the window.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //show the context menu on the current mouse position. 
                contextMenuStrip_tray.Show(Cursor.Position);
            }
        }

        private void zrzutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker_upload.IsBusy)
            {
                Screenshot_Caly_ekran();
            }
        }

        private void wycinekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker_upload.IsBusy)
            {
                StartSnipping();
            }
        }

        private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZamknijAplikacje();
        }

        /// <summary>
        /// Same action as a double click on the list: opens the selected file with its associated
        /// program.
        /// </summary>
        private void otworzzdjToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string date = DateTime.Now.ToString("MM-yyyy");
            if (wybrana_data != "")
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = listView_screeny.SelectedItems[0];
                    Process p = new Process();
                    p.StartInfo.FileName = Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString();
                    p.Start();
                }
            }
            else
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = listView_screeny.SelectedItems[0];
                    Process p = new Process();
                    p.StartInfo.FileName = Zdjecia + "Screenshot\\" + date + "\\" + lstItem.Tag.ToString();
                    p.Start();

                }
            }
        }

        /// <summary>
        /// Explorer's /select argument opens the containing folder with the file highlighted. The
        /// path is quoted so names with spaces stay one argument.
        /// </summary>
        private void otwórzFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string date = DateTime.Now.ToString("MM-yyyy");
            if (wybrana_data != "")
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = listView_screeny.SelectedItems[0];
                    string fullFilePath = Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString();
                    String argument = String.Format("/e, /select, \"{0}\"", fullFilePath);

                    ProcessStartInfo fileopener = new ProcessStartInfo();
                    fileopener.FileName = "explorer";
                    fileopener.Arguments = argument;
                    Process.Start(fileopener);
                }
            }
            else
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    ListViewItem lstItem = listView_screeny.SelectedItems[0];
                    string fullFilePath = Zdjecia + "Screenshot\\" + date + "\\" + lstItem.Tag.ToString();
                    String argument = String.Format("/e, /select, \"{0}\"", fullFilePath);

                    ProcessStartInfo fileopener = new ProcessStartInfo();
                    fileopener.FileName = "explorer";
                    fileopener.Arguments = argument;
                    Process.Start(fileopener);

                }
            }
        }

        /// <summary>
        /// Uploads the selected file on the UI thread, so the window doesn't respond until the
        /// server replies. It runs only when the link box is empty, meaning no link row was found
        /// for this file. Otherwise an information box points the user to the existing link.
        /// </summary>
        private void wrzućNaSerwerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string date = DateTime.Now.ToString("MM-yyyy");
            if (wybrana_data != "")
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    if(String.IsNullOrEmpty(textBox_url.Text))
                    {
                        using (WebClient client = new WebClient())
                        {
                            try
                            {
                                ListViewItem lstItem = listView_screeny.SelectedItems[0];
                                // The file goes as a base64 form field "image" to the serwer_zdjec
                                // address. The reply is parsed as XML, and the root's "link"
                                // element is taken as the image address.
                                client.Headers.Add("Authorization", "Client-ID " + clientID);

                                var values = new NameValueCollection
                                {
                                    {
                                        "image", Convert.ToBase64String(File.ReadAllBytes(Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString()))
                                    }
                                };

                                var response = client.UploadValues(ConfigurationManager.AppSettings["serwer_zdjec"], values);

                                var image_response = XDocument.Load(new MemoryStream(response));
                                string imageUrl = (string)image_response.Root.Element("link");
                                textBox_url.Text = imageUrl;

                                var sqlite_conn = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;");
                                // Stores file name and link so SelectedIndexChanged can show the
                                // link later. WczytajZdjecia then rebuilds the list, which drops
                                // the current selection.
                                string sql = "INSERT INTO screeny(nazwa,url)Values(@nazwa,@url)";

                                sqlite_conn.Open();
                                var sqlite_cmd = new SQLiteCommand();
                                DbCommand cmd = sqlite_conn.CreateCommand();
                                cmd.CommandText = sql;
                                cmd.Parameters.Add(new SQLiteParameter("@nazwa", lstItem.Tag.ToString()));
                                cmd.Parameters.Add(new SQLiteParameter("@url", imageUrl));
                                cmd.ExecuteNonQuery();
                                sqlite_conn.Close();

                                if (kopiuj_schowek == "1")
                                {
                                    Clipboard.SetText(imageUrl);
                                }
                                WczytajZdjecia();
                            }
                            catch (Exception e2)
                            {
                                MessageBox.Show(e2.Message);
                            }
                        }

                    }
                    else
                    {
                        MessageBox.Show("Ten obrazek jest już wrzucony, możesz skopiować link z paska na górze", "Błąd",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    if (String.IsNullOrEmpty(textBox_url.Text))
                    {
                        using (WebClient client = new WebClient())
                        {
                            try
                            {
                                ListViewItem lstItem = listView_screeny.SelectedItems[0];
                                client.Headers.Add("Authorization", "Client-ID " + clientID);

                                var values = new NameValueCollection
                                {
                                    {
                                        "image", Convert.ToBase64String(File.ReadAllBytes(Zdjecia + "Screenshot\\" + date + "\\" + lstItem.Tag.ToString()))
                                    }
                                };

                                var response = client.UploadValues(ConfigurationManager.AppSettings["serwer_zdjec"], values);

                                var image_response = XDocument.Load(new MemoryStream(response));
                                string imageUrl = (string)image_response.Root.Element("link");
                                textBox_url.Text = imageUrl;

                                var sqlite_conn = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;");
                                string sql = "INSERT INTO screeny(nazwa,url)Values(@nazwa,@url)";

                                sqlite_conn.Open();
                                var sqlite_cmd = new SQLiteCommand();
                                DbCommand cmd = sqlite_conn.CreateCommand();
                                cmd.CommandText = sql;
                                cmd.Parameters.Add(new SQLiteParameter("@nazwa", lstItem.Tag.ToString()));
                                cmd.Parameters.Add(new SQLiteParameter("@url", imageUrl));
                                cmd.ExecuteNonQuery();
                                sqlite_conn.Close();
                                if(kopiuj_schowek == "1")
                                {
                                    Clipboard.SetText(imageUrl);
                                }
                                WczytajZdjecia();
                            }
                            catch (Exception e2)
                            {
                                MessageBox.Show(e2.Message);
                            }
                        }

                    }
                    else
                    {
                        MessageBox.Show("Ten obrazek jest już wrzucony, możesz skopiować link z paska na górze", "Błąd",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected file from the folder chosen as in
        /// WczytajZdjecia, and reloads the list.
        /// </summary>
        private void usuńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string date = DateTime.Now.ToString("MM-yyyy");
            if (wybrana_data != "")
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show("Czy na pewno chcesz usunąć to zdjęcie?", "Potwierdź usunięcie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ListViewItem lstItem = listView_screeny.SelectedItems[0];
                        if (File.Exists(Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString()))
                        {
                            try
                            {
                                // The preview bitmap holds a lock on this same file, so it is
                                // disposed before File.Delete.
                                pictureBox_screen.Image.Dispose();
                                pictureBox_screen.Image = null;
                                File.Delete(Zdjecia + "Screenshot\\" + wybrana_data + "\\" + lstItem.Tag.ToString());
                                WczytajZdjecia();
                            }
                            catch (Exception e2)
                            {
                                MessageBox.Show(e2.Message);
                            }
                        }
                    }
                }
            }
            else
            {
                if (listView_screeny.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show("Czy na pewno chcesz usunąć to zdjęcie?", "Potwierdź usunięcie", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ListViewItem lstItem = listView_screeny.SelectedItems[0];
                        if (File.Exists(Zdjecia + "Screenshot\\" + date + "\\" + lstItem.Tag.ToString()))
                        {
                            try
                            {
                                pictureBox_screen.Image.Dispose();
                                pictureBox_screen.Image = null;
                                File.Delete(Zdjecia + "Screenshot\\" + date + "\\" + lstItem.Tag.ToString());
                                WczytajZdjecia();
                            }
                            catch (Exception e2)
                            {
                                MessageBox.Show(e2.Message);
                            }
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// Downloads wersja.txt and compares it with this build's version. A difference shows a
        /// lasting notice and sets dostepna_aktualiacja. A match shows a notice and starts
        /// timer_aktualizacja, whose 5000 ms interval hides it again. Network errors appear in a
        /// message box.
        /// </summary>
        public void SprawdzAktualizacje()
        {
            try
            {
                WebClient webClient = new WebClient();
                var progReader = new StreamReader(webClient.OpenRead(ftp + wersja_aktualna));
                string wersja_ = progReader.ReadToEnd();
                progReader.Close();
                webClient.Dispose();

                if(wersja_ != wersja)
                {
                    label_update_info.Show();
                    label_update_info.Text = "Dostępna jest nowa wersja programu";
                    dostepna_aktualiacja = 1;
                }
                else
                {
                    label_update_info.Show();
                    label_update_info.Text = "Posiadasz najnowszą wersję programu";
                    timer_aktualizacja.Enabled = true;
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void label_update_info_Click(object sender, EventArgs e)
        {
            if(dostepna_aktualiacja == 1)
            {
                PobierzAktualizacje();
            }
        }

        /// <summary>
        /// Copies data.db to data_bak.db, unless a copy already exists, so the next Load restores
        /// it. It then deletes any older installer, downloads a fresh one, starts it through the
        /// shell and ends this process.
        /// </summary>
        private void PobierzAktualizacje()
        {
            try
            {
                if (!File.Exists(appdata + "data_bak.db"))
                {
                    File.Copy(appdata + "data.db", appdata + "data_bak.db");
                }

                if (!File.Exists(appdata + "Screen Cap.msi"))
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(ftp + "Screen Cap.msi", appdata + "Screen Cap.msi");
                    }
                }
                else
                {
                    File.Delete(appdata + "Screen Cap.msi");
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(ftp + "Screen Cap.msi", appdata + "Screen Cap.msi");
                    }
                }

                Process p = new Process();
                p.StartInfo.FileName = appdata + "Screen Cap.msi";
                p.Start();

                ZamknijAplikacje();
            }
            catch(Exception e2)
            {
                MessageBox.Show(e2.Message);
            }

            
        }

        /// <summary>
        /// Disposes both hotkeys, ignoring errors, and the tray icon, then ends the process with
        /// Environment.Exit. That skips FormClosing, so the hide-to-tray setting can't turn this
        /// exit into a hide.
        /// </summary>
        private void ZamknijAplikacje()
        {
            try
            {
                ghk.Dispose();
                ghk_caly.Dispose();
            }
            catch
            {

            }
            notifyIcon.Dispose();
            Environment.Exit(0);
        }

        /// <summary>
        /// One-shot: it hides the "up to date" notice and stops itself after the first tick.
        /// </summary>
        private void timer_aktualizacja_Tick(object sender, EventArgs e)
        {
            label_update_info.Hide();
            timer_aktualizacja.Enabled = false;
        }

        private void button_pomoc_Click(object sender, EventArgs e)
        {
            Process.Start("https://maker.example/98,kontakt.html");
        }

        /// <summary>
        /// Runs on the worker thread. The path is put into e.Result before the upload, and failures
        /// are caught inside, so RunWorkerCompleted can always show the saved file. The image is
        /// read back from disk instead of using the object passed in args.
        /// </summary>
        private void backgroundWorker_upload_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arguments = e.Argument as object[];           //upload code is in this background worker because worker running at background and don't effect 
            string yearmonth = arguments[0].ToString();            //form main thread 
            string date = arguments[1].ToString();
            string date2 = arguments[2].ToString();
            e.Result = Zdjecia + "Screenshot\\" + yearmonth + "\\" + date + "_" + date2 + ".jpg";

            using (WebClient client = new WebClient())
            {
                try
                {
                    client.Headers.Add("Authorization", "Client-ID " + clientID);

                    var values = new NameValueCollection {
                                {
                                    "image", Convert.ToBase64String(File.ReadAllBytes(Zdjecia + "Screenshot\\" + yearmonth + "\\" + date + "_" + date2 + ".jpg"))
                                }
                            };
                        var response = client.UploadValues(ConfigurationManager.AppSettings["serwer_zdjec"], values);

                    // Same request and reply handling as the context-menu upload: base64 field
                    // "image", then the XML root's "link" element.
                    var image_response = XDocument.Load(new MemoryStream(response));

                    string imageUrl = (string)image_response.Root.Element("link");

                        //for update text box control we have to invoke method 
                    if (this.InvokeRequired)
                    {
                        //we have to call delegate inside form main thread so we can update control
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.textBox_url.Text = imageUrl;
                        }));
                    }
                    // The stored name is built from the same date parts as the file name, so it
                    // matches the list item's Tag and later selections find the link.
                    var sqlite_conn = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;");
                    string sql = "INSERT INTO screeny(nazwa,url)Values(@nazwa,@url)";

                    sqlite_conn.Open();
                    var sqlite_cmd = new SQLiteCommand();
                    DbCommand cmd = sqlite_conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(new SQLiteParameter("@nazwa", date + "_" + date2 + ".jpg"));
                    cmd.Parameters.Add(new SQLiteParameter("@url", imageUrl));
                    cmd.ExecuteNonQuery();
                    sqlite_conn.Close();
                    // Clipboard work and list rebuilding touch UI objects, so they run through
                    // Invoke on the form's thread.
                    if (this.InvokeRequired)
                    {
                        //we have to call delegate inside form main thread so we can update control
                        this.Invoke(new MethodInvoker(() =>
                        {
                            if(kopiuj_schowek == "1")
                            {
                                Clipboard.SetText(imageUrl);
                            }
                            WczytajZdjecia();
                        }));
                    }
                }
                catch(Exception e2)
                {
                    if (this.InvokeRequired)
                    {
                        //we have to call delegate inside form main thread so we can update control
                        this.Invoke(new MethodInvoker(() =>
                        {
                            WczytajZdjecia();
                        }));
                    }
                    MessageBox.Show(e2.Message);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. It replaces the loading picture with the saved file
        /// in Zoom mode. The file stays locked by Image.FromFile until a list selection disposes
        /// this preview.
        /// </summary>
        private void backgroundWorker_upload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pictureBox_screen.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_screen.Image = Image.FromFile(Path.GetFullPath(e.Result.ToString()));
        }

        /// <summary>
        /// Runs once, when the form first appears, and hides it again only if starting minimized is
        /// enabled.
        /// </summary>
        private void ScreenCap_Shown(object sender, EventArgs e)
        {
            HideWindow();
        }
    }
}
