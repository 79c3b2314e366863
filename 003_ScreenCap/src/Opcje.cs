/*
 * Loads one row of text settings from a local SQLite database into this dialog's controls and
 * writes the user's choices back. Load calls WczytajBaze to fill the string fields, then
 * UstawieniaPoczatkowe to turn them into control states. button_zapisz_Click reverses that: each
 * choice becomes "1" or "0", the server becomes its list index, and the sound setting comes from
 * the picture's Tag. A hotkey is captured by clicking its box, which sets one of two flags, and
 * then pressing a key; the form sees the key first because KeyPreview is on. After a save attempt,
 * and from the update button, the dialog calls into the open ScreenCap form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

namespace ScreenCap
{
    public partial class Opcje : Form
    {
        /// <summary>
        /// Capture flags: 1 while the full-screen or region box waits for a key, 0 otherwise. The
        /// click handlers keep at most one of them at 1.
        /// </summary>
        int caly_zrzut;
        int wycinek;
        string wcisniety_klawisz;
        const string nazwa_programu = "Screen Cap";
        /// <summary>
        /// These mirror the ustawienia row. The flags are "1" or "0", the two hotkeys are key
        /// names, serwer is the combo index as text, and api is "0" when no key is set.
        /// </summary>
        string upload_zewnetrzny;
        string kopiuj_schowek;
        string aktualizacje;
        string uruchom_start;
        string zminimalizuj;
        string kolor;
        string przycisk_caly;
        string przycisk_region;
        string dzwiek;
        string serwer;
        string api;

        /// <summary>
        /// The roaming application-data folder plus "Screen Cap\", where both queries open data.db.
        /// </summary>
        string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + nazwa_programu + @"\";
        string lokalny = AppDomain.CurrentDomain.BaseDirectory;
        string wersja = Application.ProductVersion.ToString();

        public Opcje()
        {
            InitializeComponent();
        }

        private void Opcje_Load(object sender, EventArgs e)
        {

            label_v.Text = wersja;

            // Must run before UstawieniaPoczatkowe, which reads only the fields this call fills.
            WczytajBaze();
            UstawieniaPoczatkowe();
        }

        private void WczytajBaze()
        {
            // Reads row id 1. If that row is missing, the fields stay null, and
            // UstawieniaPoczatkowe then leaves every box unchecked, selects the second server
            // entry and shows the muted sound icon.
            SQLiteConnection polaczenie = new SQLiteConnection("Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;");
            try
            {
                polaczenie.Open();
      
                SQLiteCommand cmd = polaczenie.CreateCommand();
                cmd.CommandText = "SELECT * FROM ustawienia WHERE id=1";
                SQLiteDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                    {
                   // Each cast expects a text column. A NULL or numeric value throws, the catch
                   // below shows the message, and the fields not yet read stay null.
                   upload_zewnetrzny = (string)reader["upload_zewnetrzny"];
                   kopiuj_schowek = (string)reader["kopiuj_schowek"];
                   aktualizacje = (string)reader["aktualizacje"];
                   uruchom_start = (string)reader["uruchom_start"];
                   zminimalizuj = (string)reader["zminimalizuj"];
                   kolor = (string)reader["kolor"];
                   przycisk_caly = (string)reader["przycisk_caly"];
                   przycisk_region = (string)reader["przycisk_region"];
                   dzwiek = (string)reader["dzwiek"];
                   serwer = (string)reader["serwer"];
                   api = (string)reader["api"];

                }
                reader.Close();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after failure, so the connection is closed even when Open
                // or a cast throws.
                polaczenie.Close();
            }

        }

        private void UstawieniaPoczatkowe()
        {
            // Only the exact text "1" ticks a box; anything else, null included, leaves the box
            // unchecked as the designer created it.
            if (upload_zewnetrzny == "1") { checkBox_auto_upload.Checked = true; }
            if (kopiuj_schowek == "1") { checkBox_auto_copy.Checked = true; }
            if (aktualizacje == "1") { checkBox_sprawdz_update.Checked = true; }
            if (uruchom_start == "1") { checkBox_uruchom_przy_starcie.Checked = true; }
            if (zminimalizuj == "1") { checkBox_minimalizuj.Checked = true; }
            if (kolor == "1") { checkBox_tryb_ciemny.Checked = true; }

            textBox_skrot_caly.Text = przycisk_caly;
            textBox_skrot_wycinek.Text = przycisk_region;

            // Only "0" selects the first entry. SelectedIndexChanged then disables and clears the
            // key box.
            if (serwer == "0")
            {
                comboBox_serwer.SelectedIndex = 0;
                textBox_api.Text = "";
            }
            else
            {
                // Set the index before the text. Changing it raises
                // comboBox_serwer_SelectedIndexChanged, which empties textBox_api, so the key has
                // to be filled in afterwards. An empty key is stored as "0" and shown empty again.
                comboBox_serwer.SelectedIndex = 1;
                textBox_api.Text = api == "0" ? "" : api;
            }

            // The Tag, not the image, records the state. It is set in both branches, so the
            // Tag.ToString calls in pictureBox_dzwiek_Click and button_zapisz_Click find a value
            // once Load has run.
            if (dzwiek == "1")
            {
                pictureBox_dzwiek.Image = Properties.Resources.sound_on;
                pictureBox_dzwiek.Tag = "sound_on";
            }
            else
            {
                pictureBox_dzwiek.Image = Properties.Resources.sound_off;
                pictureBox_dzwiek.Tag = "sound_off";

            }
        }

        private void button_zapisz_Click(object sender, EventArgs e)
        {

            // Each ticked box maps back to "1" and each unticked box to "0", the same encoding
            // UstawieniaPoczatkowe reads.
            if (checkBox_auto_upload.Checked) { upload_zewnetrzny = "1"; } else { upload_zewnetrzny = "0"; }
            if (checkBox_auto_copy.Checked) { kopiuj_schowek = "1"; } else { kopiuj_schowek = "0"; }
            if (checkBox_sprawdz_update.Checked) { aktualizacje = "1"; } else { aktualizacje = "0"; }
            if (checkBox_uruchom_przy_starcie.Checked) { uruchom_start = "1"; } else { uruchom_start = "0"; }
            if (checkBox_minimalizuj.Checked) { zminimalizuj = "1"; } else { zminimalizuj = "0"; }
            if (checkBox_tryb_ciemny.Checked) { kolor = "1"; } else { kolor = "0"; }


            przycisk_caly = textBox_skrot_caly.Text;
            przycisk_region = textBox_skrot_wycinek.Text;
            // The list is a DropDownList with two entries and Load always selects one, so this
            // stores "0" or "1".
            serwer = comboBox_serwer.SelectedIndex.ToString();
            if (string.IsNullOrEmpty(textBox_api.Text))
            {
                api = "0";
            }
            else { api = textBox_api.Text; }

            if (pictureBox_dzwiek.Tag.ToString() == "sound_on")
            {
                dzwiek = "1";
            }
            else
            {
                dzwiek = "0";
            }

            // Nothing is written unless both hotkey boxes hold a key: not empty and not "...", the
            // mark of a box still waiting for one.
            if (textBox_skrot_caly.Text != "" && textBox_skrot_wycinek.Text != "" && textBox_skrot_caly.Text != "..." && textBox_skrot_wycinek.Text != "...")
            {
                try
                {
                    using (var connection = new SQLiteConnection())
                    {
                        connection.ConnectionString = "Data Source=" + appdata + "data.db;Version=3;New=False;Compress=True;";
                        connection.Open();
                        using (var cmd = new SQLiteCommand(connection))
                        {
                            cmd.CommandText = "UPDATE ustawienia SET upload_zewnetrzny = :upload_zewnetrzny, kopiuj_schowek = :kopiuj_schowek, aktualizacje = :aktualizacje, uruchom_start = :uruchom_start, zminimalizuj = :zminimalizuj, kolor = :kolor, przycisk_caly = :przycisk_caly, przycisk_region = :przycisk_region, dzwiek = :dzwiek, serwer = :serwer, api = :api where id =:id";
                            cmd.Parameters.Add("upload_zewnetrzny", System.Data.DbType.String).Value = upload_zewnetrzny;
                            cmd.Parameters.Add("kopiuj_schowek", System.Data.DbType.String).Value = kopiuj_schowek;
                            cmd.Parameters.Add("aktualizacje", System.Data.DbType.String).Value = aktualizacje;
                            cmd.Parameters.Add("uruchom_start", System.Data.DbType.String).Value = uruchom_start;
                            cmd.Parameters.Add("zminimalizuj", System.Data.DbType.String).Value = zminimalizuj;
                            cmd.Parameters.Add("kolor", System.Data.DbType.String).Value = kolor;
                            cmd.Parameters.Add("przycisk_caly", System.Data.DbType.String).Value = przycisk_caly;
                            cmd.Parameters.Add("przycisk_region", System.Data.DbType.String).Value = przycisk_region;
                            cmd.Parameters.Add("dzwiek", System.Data.DbType.String).Value = dzwiek;
                            cmd.Parameters.Add("serwer", System.Data.DbType.String).Value = serwer;
                            cmd.Parameters.Add("api", System.Data.DbType.String).Value = api;
                            cmd.Parameters.Add("id", System.Data.DbType.String).Value = "1";
                            cmd.ExecuteNonQuery();
                            connection.Close();
                            // The dialog closes only after the update ran without throwing. On an
                            // exception the catch shows the message and the dialog stays open with
                            // the user's choices.
                            Close();

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Należy ustawić oba skróty klawiszowe do robienia zrzutów", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

           // Runs after every save attempt, including when validation or the update failed, so the
           // main form re-reads whatever the database then holds and reapplies it. With no
           // ScreenCap form open, nothing happens.
           ScreenCap frm = Application.OpenForms.OfType<ScreenCap>().FirstOrDefault();
           if (frm != null)
           {
               frm.WczytajBaze();
               frm.WczytajUstawienia();
           }

        }

        private void textBox_skrot_caly_Click(object sender, EventArgs e)
        {
            // Only one box listens at a time. The other box keeps its text, so a box left at "..."
            // still blocks saving until it gets a key.
            if (wycinek == 1) wycinek = 0;
            caly_zrzut = 1;

            textBox_skrot_caly.Text = "...";
        }

        /// <summary>
        /// KeyDown runs this handler for its key before it clears the capture flag, so the
        /// same-key checks below cover keys taken there too. Of a key that arrives as KeyUp alone,
        /// Keys.Snapshot is the only one accepted here.
        /// </summary>
        private void Opcje_KeyUp(object sender, KeyEventArgs e)
        {

            if (caly_zrzut == 1)
            {

                // KeyData must equal Snapshot exactly, so Snapshot held with Shift is not taken
                // here. The box then gets KeyCode's name.
                if (e.KeyData == Keys.Snapshot)
                {
                    textBox_skrot_caly.Text = e.KeyCode.ToString();
                    caly_zrzut = 0;
                    button_zapisz.Focus();
                }

                // This check runs after a capture here or in KeyDown. If both boxes would hold the
                // same key, the box just set goes back to "...".
                if (textBox_skrot_caly.Text == textBox_skrot_wycinek.Text)
                {
                    MessageBox.Show("Pełny zrzut ekranu nie może mieć przypisanego tego samego klawisza co wycinek", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox_skrot_caly.Text = "...";

                }
            }

            if (wycinek == 1)
            {

                if (e.KeyData == Keys.Snapshot)
                {
                    textBox_skrot_wycinek.Text = e.KeyCode.ToString();
                    wycinek = 0;
                    button_zapisz.Focus();
                }

                if (textBox_skrot_caly.Text == textBox_skrot_wycinek.Text)
                {
                    MessageBox.Show("Wycinek ekranu nie może mieć przypisanego tego samego klawisza co Pełny zrzut ekranu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox_skrot_wycinek.Text = "...";

                }
            }


        }

        /// <summary>
        /// Mirror of textBox_skrot_caly_Click for the region box: it stops the full-screen box
        /// listening and marks this one as waiting.
        /// </summary>
        private void textBox_skrot_wycinek_Click(object sender, EventArgs e)
        {
            if (caly_zrzut == 1) caly_zrzut = 0;
            wycinek = 1;

            textBox_skrot_wycinek.Text = "...";
        }

        /// <summary>
        /// Hands the update check to the open ScreenCap form; with none open, the click does
        /// nothing.
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            ScreenCap frm = Application.OpenForms.OfType<ScreenCap>().FirstOrDefault();
            if (frm != null)
            {
                frm.SprawdzAktualizacje();
            }
        }

        private void Opcje_KeyDown(object sender, KeyEventArgs e)
        {
            if(caly_zrzut == 1)
            {
                // KeyCode drops modifiers and the first KeyDown wins. For Ctrl+F9 the box gets the
                // Ctrl key's own name. F9 pressed while the other box already shows F9 is refused
                // by the check in Opcje_KeyUp.
                wcisniety_klawisz = e.KeyCode.ToString(); ;
                textBox_skrot_caly.Text = wcisniety_klawisz;
                Opcje_KeyUp(sender, e); //ten sam klawisz co wycinek: komunikat i "..."
                // Cleared only after that call, because Opcje_KeyUp acts only while the flag is 1.
                // The real KeyUp for this key then finds 0 and does nothing. After a refusal the
                // box shows "..." but does not listen again until it is clicked.
                caly_zrzut = 0;

                wcisniety_klawisz = "";
                button_zapisz.Focus();
                return;
            }

            if (wycinek == 1)
            {
                wcisniety_klawisz = e.KeyCode.ToString(); ;
                textBox_skrot_wycinek.Text = wcisniety_klawisz;
                Opcje_KeyUp(sender, e); //ten sam klawisz co pełny zrzut: komunikat i "..."
                wycinek = 0;
                wcisniety_klawisz = "";
                button_zapisz.Focus();
            }
        }

        private void Opcje_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void Opcje_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
        }

        /// <summary>
        /// Index 0 disables the key box and index 1 enables it. In both cases the text is cleared,
        /// so switching entries discards a typed key, which is then saved as "0" if left empty.
        /// </summary>
        private void comboBox_serwer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBox_serwer.SelectedIndex == 0)
            {
                textBox_api.Enabled = false;
                textBox_api.Text = "";
            }
            else
            {
                textBox_api.Enabled = true;
                textBox_api.Text = "";
            }
        }

       /// <summary>
       /// Flips the image and the Tag together. Only the Tag reaches the database, when
       /// button_zapisz_Click maps "sound_on" to "1".
       /// </summary>
       private void pictureBox_dzwiek_Click(object sender, EventArgs e)
        {
            if(pictureBox_dzwiek.Tag.ToString() == "sound_on")
            {
                pictureBox_dzwiek.Image = Properties.Resources.sound_off;
                pictureBox_dzwiek.Tag = "sound_off";
               
            }
            else
            {
                pictureBox_dzwiek.Image = Properties.Resources.sound_on;
                pictureBox_dzwiek.Tag = "sound_on";
            }
        }
    }
}
