/*
 * Searches the KARTLAR card table and fills form controls with the results, keeps the settings
 * file path.txt in step with several controls, and saves and restores one set of filter choices.
 * kart_sirala2 lists cards whose card number, first name, surname or sicil starts with the typed
 * text, and the Enter handlers for textBox104 to textBox106 select the listed row whose field
 * equals the typed text. checkBox33, checkBox34 and textBox152 each rewrite path.txt from scratch
 * in the same line order. button52 copies the filter controls into form fields, and button51
 * copies them back, so button52 must run first for a restore to hold anything. kartlar_bul fills
 * dataGridView10 from three optional criteria.
 */
using System;
using System.Data;
using System.Data.Common; 
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Management; 
using System.Xml.Serialization;
using System.Data.SqlServerCe ;   //system.Data.SqlServerCe referans eklenecek projeye....
using System.Media;
using System.DirectoryServices; 
 
 
namespace EVVOLIN
{
    public partial class Form1 : Form
    {
       
        /// <summary>
        /// Rebuilds listBox4 from KARTLAR, matching one column by prefix and sorting on it. A value
        /// of 0 searches card number (textBox219), 1 first name (textBox218), 2 surname
        /// (textBox214) and 3 sicil (textBox215). Any other value runs no query, so the list stays
        /// empty and the count shows 0. Each row becomes four fields joined by " ; ", and splitting
        /// on ';' and trimming recovers them.
        /// </summary>
        private void kart_sirala2(int parametre)
        { 
            listBox4.Items.Clear(); 
            using (SqlCeConnection oDb = new SqlCeConnection(conString))
            {
                // A database that can't be opened is fatal: the user is told to check Pth.ini and
                // an exit is requested. The return stops the queries from running while the exit
                // is processed.
                try
                {
                    oDb.Open();

                }
                catch 
                {
                    oDb.Close();
                    MessageBox.Show( "DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }
                if (parametre == 0)
                {
                    // The trailing % turns the text into a prefix match: typing "12" gives "12%",
                    // which matches 12, 120, 1234 and so on. An empty box gives "%", which lists
                    // every card.
                    string pkart = textBox219.Text + "%";

                    using (SqlCeCommand dataCommand = new SqlCeCommand(
                               "SELECT kartno,ad,soyad,sicil FROM KARTLAR  where (kartno like @kartno ) order by kartno", oDb))
                    {
                        dataCommand.Parameters.AddWithValue("@kartno", pkart);
                        SqlCeDataReader rdr = dataCommand.ExecuteReader();
                        int gg = 0;
                        while (rdr.Read())
                        {
                            // Example: card 1001, ALI, YILMAZ, 55 becomes "1001" padded to 13, " ;
                            // ", "ALI" padded to 15, " ; ", "YILMAZ" padded to 14, then " ; 55".
                            // PadRight never truncates, so a longer value pushes the later fields
                            // to the right.
                            listBox4.Items.Add(rdr[0].ToString().PadRight(13) + " ; " + rdr[1].ToString().PadRight(15) + " ; " + rdr[2].ToString().PadRight(14) + " ; " + rdr[3].ToString());
                            gg++;

                        }
 
                    }
                }



                // The four branches are separate ifs, but their values exclude one another, so
                // only one query runs. This one mirrors the card-number branch, matching on first
                // name.
                if (parametre == 1)
                {
                    string padka = textBox218.Text + "%";


                    using (SqlCeCommand myCommand = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (ad like @ad )  order by ad", oDb))
                    {

                        myCommand.Parameters.AddWithValue("@ad", padka);

                        SqlCeDataReader myReader;

                        myReader = myCommand.ExecuteReader();

                        while (myReader.Read())
                        {

                            listBox4.Items.Add(myReader[0].ToString().PadRight(13) + " ; " + myReader[1].ToString().PadRight(15) + " ; " + myReader[2].ToString().PadRight(14) + " ; " + myReader[3].ToString());



                        }

                    }
                }
                // Surname branch: an empty textBox214 lists every card, sorted by surname.
                if (parametre == 2)
                {
                    string padka = textBox214.Text + "%";


                    using (SqlCeCommand myCommand = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (soyad like @soyad )  order by soyad", oDb))
                    {

                        myCommand.Parameters.AddWithValue("@soyad", padka);

                        SqlCeDataReader myReader;

                        myReader = myCommand.ExecuteReader();

                        while (myReader.Read())
                        {

                            listBox4.Items.Add(myReader[0].ToString().PadRight(13) + " ; " + myReader[1].ToString().PadRight(15) + " ; " + myReader[2].ToString().PadRight(14) + " ; " + myReader[3].ToString());
                        }


                    }
                }


 
                // Sicil branch: the prefix match and sorting are text-based here too.
                if (parametre == 3)
                {
                    string padka = textBox215.Text + "%";


                    using (SqlCeCommand myCommand = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (sicil like @sicil )  order by sicil", oDb))
                    {

                        myCommand.Parameters.AddWithValue("@sicil", padka);

                        SqlCeDataReader myReader;

                        myReader = myCommand.ExecuteReader();

                        while (myReader.Read())
                        {

                            listBox4.Items.Add(myReader[0].ToString().PadRight(13) + " ; " + myReader[1].ToString().PadRight(15) + " ; " + myReader[2].ToString().PadRight(14) + " ; " + myReader[3].ToString());
                        }


                    }
                }
                oDb.Close();

                // The list was cleared at the start, so the count covers only the rows added by
                // this call.
                textBox112.Text = listBox4.Items.Count.ToString();
            }
        }
 
        //kart sirala sonu




        private void textBox104_KeyUp(object sender, KeyEventArgs e)
        {
            // The lookup runs only while textBox103 is empty; otherwise the key is ignored and the
            // caret is left where it is.
            if (textBox103.Text == null || textBox103.Text == "")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    listBox4.Items.Clear();
                    int i = 0;
                    // If comboBox32 doesn't already show "AD", it is switched to "AD" and
                    // kart_sirala isn't called here. A second Enter, with the combo still on AD,
                    // runs kart_sirala(1) and then searches the list.
                    if (comboBox32.Text == "" || comboBox32.Text != "AD")
                    {
                        comboBox32.Text = "AD";
                    }
                    else
                    {
                        kart_sirala(1);

                    }
                    // Selects each row whose second ';' field, trimmed of padding, equals the
                    // typed name exactly. The comparison is ordinal and case-sensitive. When
                    // several rows match, each one is selected in turn, and the last stays
                    // selected.
                    for (i = 0; i < listBox4.Items.Count; i++)
                    {
                        string cokgecici = Convert.ToString(listBox4.Items[i]);

                        string[] pat0 = cokgecici.Split(';');
                        if (textBox104.Text == pat0[1].Trim())
                        {
                            listBox4.SelectedIndex = i;
                            listBox4.Select();
                            this.Update();
                        }
                    }

                }
 
                // Runs on every key release, Enter or not, and puts the caret after the last
                // character.
                textBox104.SelectionStart = Convert.ToInt16(textBox104.Text.Length);
            }
        }
        //TB AD_KEYUP SONU

        //TB SOYAD_KEYUP
        private void textBox105_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox103.Text == null || textBox103.Text == "")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    listBox4.Items.Clear();
                    int i = 0;

                    // Same flow as the name handler, keyed on "SOYAD" and kart_sirala(2).
                    if (comboBox32.Text == "" || comboBox32.Text != "SOYAD")
                    {
                        comboBox32.Text = "SOYAD";
                    }
                    else
                    {
                        kart_sirala(2);

                    }
                    for (i = 0; i < listBox4.Items.Count; i++)
                    {
                        string cokgecici = Convert.ToString(listBox4.Items[i]);

                        string[] pat0 = cokgecici.Split(';');
                        // Index 2 is the surname field, the third ';'-separated part.
                        if (textBox105.Text == pat0[2].Trim())
                        {
                            listBox4.SelectedIndex = i;
                            listBox4.Select();
                            this.Update();
                        }
                    }
                }
 
                textBox105.SelectionStart = Convert.ToInt16(textBox105.Text.Length);
            }
        }
        //TB soyad_KEYUP SONU

        //TB SICIL_KEYUP
        private void textBox106_KeyUp(object sender, KeyEventArgs e)
        {
            if (textBox103.Text == null || textBox103.Text == "")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    listBox4.Items.Clear();
                    int i = 0;

                    if (comboBox32.Text == "" || comboBox32.Text != "SİCİL")
                    {
                        comboBox32.Text = "SİCİL";
                    }
                    else
                    {
                        kart_sirala(3);

                    }
                    for (i = 0; i < listBox4.Items.Count; i++)
                    {
                        string cokgecici = Convert.ToString(listBox4.Items[i]);

                        string[] pat0 = cokgecici.Split(';');
                        // Index 3 is the last field, the sicil, which carries no padding but is
                        // still trimmed of the leading space.
                        if (textBox106.Text == pat0[3].Trim())
                        {
                            listBox4.SelectedIndex = i;
                            listBox4.Select();
                            this.Update();
                        }
                    }
                }
 
                textBox106.SelectionStart = Convert.ToInt16(textBox106.Text.Length);
            }
        }
        //TB SICIL_KEYUP SONU
 
 
 
        private void button54_Click(object sender, EventArgs e)
        {
            
            // Sets textBox151 to "1" even when MDIParent3 is already open, so the next mouse-down
            // on comboBox7 reloads through bolum_oku.
            textBox151.Text = "1";
            // Only one MDIParent3 is opened; if a form with that name exists, nothing new is
            // created.
            if (Application.OpenForms["MDIParent3"] == null)
            {
                MDIParent3 MDIParent3 = new MDIParent3();
                // The connection string is handed over before Show.
                MDIParent3.ReceiveValue(conString);
                MDIParent3.Show();
            }


            
        }

        private void comboBox7_MouseDown(object sender, MouseEventArgs e)
        {
            // textBox151 works as a one-shot flag. It is reset to "0" before bolum_oku, so later
            // clicks don't reload until button54 sets it again.
            if (textBox151.Text == "1")
            {
                textBox151.Text = "0";
                bolum_oku();
            }
        }

                 private void checkBox33_Click(object sender, EventArgs e)
        {
            // The default width is set before the file is opened, as the TextChanged handler it
            // fires writes path.txt too.
            if (textBox152.Text == "")
            {
                textBox152.Text = "13";
            }
            // directorym is concatenated directly, so it must already end with a path separator.
            String yadres2 = directorym + "path.txt";
            if (File.Exists(yadres2))
            {
                File.Delete(yadres2);
            }
            StreamWriter SW74;
            // Because the file was just deleted, the appending writer creates it fresh, so this
            // replaces the content rather than appending.
            SW74 = new StreamWriter(yadres2, true, System.Text.Encoding.GetEncoding("iso-8859-9"));
            // Line order is textBox85, textBox86, the width, then checkBox33 as 1 or 0.
            string args = textBox85.Text;
            SW74.WriteLine(args);
            args = textBox86.Text;
            SW74.WriteLine(args);
            args = textBox152.Text;
            SW74.WriteLine(args);
            if (checkBox33.Checked == true)
            {
                args = "1";
            }
            else
            {
                args = "0";
            }
            SW74.WriteLine(args);
            SW74.Close();
        }

        private void textBox152_KeyPress(object sender, KeyPressEventArgs e)
        {
             // A key press with character code 1 unlocks the width box and enables checkBox33.
             if (e.KeyChar ==1 )
            {
                textBox152.ReadOnly = false;
                checkBox33.Enabled = true;
            }
        }

        private void textBox152_MouseClick(object sender, MouseEventArgs e)
        {
            // Sets path to a non-zero value, which enables the file write in
            // textBox152_TextChanged; until then, text changes are only validated.
            path = 1;
        }

        private void textBox152_TextChanged(object sender, EventArgs e)
        {
            if (textBox152.Text == "")
            {
                // An empty box is accepted without writing. This also ends the re-entry when the
                // checks below clear the text, because clearing fires TextChanged again with "".
                return;
            }
            // The whole text must be a number, typed or pasted.
            int genislik;
            if (!int.TryParse(textBox152.Text, out genislik))
            {
                MessageBox.Show("Hatalı giriş. Girilen NUMERİK  olmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox152.Text = "";
                return;
            }
            // Any integer not above 13 passes: "7" is written, while "20" is rejected and the box
            // cleared.
            if (genislik > 13)
            {
                MessageBox.Show("Hatalı giriş. Sayı 13 den büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox152.Text = "";
                return;
            }
            // Writes the same four lines as checkBox33_Click. The fifth line from checkBox34_Click
            // is not written here, so a write from this handler leaves a four-line file.
            if (path != 0)
            {
                String yadres2 = directorym + "path.txt";
                if (File.Exists(yadres2))
                {
                    File.Delete(yadres2);
                }
                StreamWriter SW76;
                SW76 = new StreamWriter(yadres2, true, System.Text.Encoding.GetEncoding("iso-8859-9"));
                string args = textBox85.Text;
                SW76.WriteLine(args);
                args = textBox86.Text;
                SW76.WriteLine(args);
                args = textBox152.Text;
                SW76.WriteLine(args);
                if (checkBox33.Checked == true)
                {
                    args = "1";
                }
                else
                {
                    args = "0";
                }
                SW76.WriteLine(args);
                SW76.Close();
            }
        }

        private void button52_Click(object sender, EventArgs e)
        {

            // Copies the current filter controls into form fields that button51_Click puts back.
            FilterText1 = textBox110.Text;
            FilterText2 = textBox111.Text;

            sakt1 = dateTimePicker4.Value;
            sakt2 = dateTimePicker5.Value;

            // Every flag is reset first, so each ends as exactly "1" or "0". The checkbox-to-flag
            // pairing is not in numeric order: checkBox26 maps to FilterFlag4, checkBox23 to
            // FilterFlag1 and checkBox27 to FilterFlag5.
            FilterFlag4 = "0";
            FilterFlag1 = "0";
            FilterFlag2 = "0";
            FilterFlag3 = "0";
            FilterFlag8 = "0";
            FilterFlag5 = "0";
            FilterFlag7 = "0";
            FilterFlag6="0";


            if (checkBox26.Checked) FilterFlag4 = "1";
            if (checkBox23.Checked) FilterFlag1 = "1";
            if (checkBox24.Checked) FilterFlag2 = "1";
            if (checkBox25.Checked) FilterFlag3 = "1";
            if (checkBox27.Checked) FilterFlag5 = "1";
            if (checkBox28.Checked) FilterFlag6 = "1";
            if (checkBox29.Checked) FilterFlag7 = "1";
            if (checkBox30.Checked) FilterFlag8 = "1";
            // Only one card group is kept. The loop keeps overwriting, so the last checked row
            // with a non-null column 1 wins, and "0" means none. Convert.ToBoolean treats a null
            // check cell as false.
            sak_kart_grup = "0";
            for (int i = 0; i < dataGridView5.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView5[0, i].Value) && (dataGridView5[1, i].Value != null))
                {
                    sak_kart_grup = Convert.ToString(dataGridView5[1, i].Value);
                }

            }
        }

        /// <summary>
        /// Writes the four lines of checkBox33_Click and the terminal group filter (textBox101) as
        /// line 5, where Form1_Load reads it back.
        /// </summary>
        private void checkBox34_Click(object sender, EventArgs e)
        {
            // Setting the default fires textBox152_TextChanged, which may write a four-line
            // path.txt first; this handler then replaces it with the five-line version.
            if (textBox152.Text == "")
            {
                textBox152.Text = "13";
            }

            String yadres3 = directorym + "path.txt";
            if (File.Exists(yadres3))
            {
                File.Delete(yadres3);
            }

            StreamWriter SW80;
            SW80 = new StreamWriter(yadres3, true, System.Text.Encoding.GetEncoding("iso-8859-9"));
            string args = textBox85.Text;
            SW80.WriteLine(args);
            args = textBox86.Text;
            SW80.WriteLine(args);

            args = textBox152.Text;
            SW80.WriteLine(args);
            


            if (checkBox33.Checked == true)
            {
                args = "1";
            }
            else
            {
                args = "0";
            }
            SW80.WriteLine(args);
            // textBox101 is written as it is, so an empty box still produces an empty fifth line.
            SW80.WriteLine(textBox101.Text);

            SW80.Close();

        }

        private void button71_Click(object sender, EventArgs e)
        {
            textBox92.Text = "1";
            tanimsiz_kartlar();
        }

        private void button51_Click(object sender, EventArgs e)
        {
            textBox110.Text = FilterText1;
            textBox111.Text = FilterText2;
            dateTimePicker4.Value = sakt1;
            dateTimePicker5.Value = sakt2;
            // All eight boxes are checked first, and then each flag equal to "0" unchecks its box.
            // A flag holding any other value leaves its box checked.
            checkBox26.Checked = true;
            checkBox23.Checked = true;
            checkBox24.Checked = true;
            checkBox25.Checked = true;
            checkBox27.Checked = true;
            checkBox28.Checked = true;
            checkBox29.Checked = true;
            checkBox30.Checked = true;


            if (FilterFlag4 == "0") checkBox26.Checked = false;
            if (FilterFlag5 == "0") checkBox27.Checked = false;
            if (FilterFlag6 == "0") checkBox28.Checked = false;
            if (FilterFlag7 == "0") checkBox29.Checked = false;
            if (FilterFlag8 == "0") checkBox30.Checked = false;
            if (FilterFlag1 == "0") checkBox23.Checked = false;
            if (FilterFlag2 == "0") checkBox24.Checked = false;
            if (FilterFlag3 == "0") checkBox25.Checked = false;

            // With a saved group, every grid row is set: checked if its column 1 text equals the
            // group, unchecked otherwise. With "0", the check marks stay as they are.
            if (sak_kart_grup != "0")
            {
                for (int i = 0; i < dataGridView5.RowCount; i++)
                {
                    if (sak_kart_grup == Convert.ToString(dataGridView5[1, i].Value)) dataGridView5[0, i].Value = true;
                    else dataGridView5[0, i].Value = false;

                }
            }
        } 


        private void button72_Click(object sender, EventArgs e)
        {
            kartlar_bul();
        }

        /// <summary>
        /// Fills dataGridView10 with cards that match all three criteria, each skipped when blank:
        /// card number (textBox100, 0 for any), first name (textBox99) and sicil (textBox98).
        /// Unlike kart_sirala2, no % is appended, so name and sicil match exactly unless the user
        /// types wildcards.
        /// </summary>
        private void kartlar_bul()
        {
            {
                using (SqlCeConnection oDb = new SqlCeConnection(conString))
                {
                    oDb.Open();
                    // A blank card number is written back as "0" into the box itself, and the
                    // query treats 0 as any card.
                    if (textBox100.Text == "") { textBox100.Text = "0"; }
                    // Convert.ToInt64 throws on non-numeric input.
                    long tkartno = Convert.ToInt64(textBox100.Text);
                    string tkartad = textBox99.Text;
                    string tsicil = textBox98.Text;

                    using (SqlCeCommand dataCommand = new SqlCeCommand("SELECT kartno,ad,soyad FROM kartlar where (kartno=@kartno or @kartno is null or @kartno='0') and (ad like @ad or @ad is null or @ad='') and (sicil=@sicil or @sicil is null or sicil like @sicil or @sicil='') order by kartno", oDb))
                    {
                        // Example: textBox100 "", textBox99 "ALI%" and textBox98 "" give @kartno 0
                        // and @sicil "", so only the name applies and cards whose ad starts with
                        // ALI are listed.
                        dataCommand.Parameters.AddWithValue("@kartno", tkartno);
                        dataCommand.Parameters.AddWithValue("@ad", tkartad);
                        dataCommand.Parameters.AddWithValue("@sicil", tsicil);

                        SqlCeDataReader rdr = dataCommand.ExecuteReader();

                        // The grid is cleared just before reading, so the i-th Rows.Add lines up
                        // with index i. Column 0 is a check box set to false, and columns 1 to 3
                        // take kartno, ad and soyad.
                        dataGridView10.Rows.Clear();
                        int i = 0;
                        while (rdr.Read())
                        {
                            dataGridView10.Rows.Add();
                            dataGridView10[0, i].Value = false;
                            dataGridView10[1, i].Value = rdr[0];
                            dataGridView10[2, i].Value = rdr[1];
                            dataGridView10[3, i].Value = rdr[2];
                            i++;

                        }
                    }

                    oDb.Close();

                }
            }
        }

        private void button73_Click(object sender, EventArgs e)
        {
            // Both lists are cleared before hareket_oku runs, so the report doesn't mix with
            // earlier results.
            listBox6.Items.Clear();
            listBox8.Items.Clear();


            DateTime dt = dateTimePicker6.Value;
            DateTime dt2 = dateTimePicker7.Value;
            // The title uses dateTimePicker6 and dateTimePicker7, the report range.
            // Year.ToString("00") still prints all four digits, e.g. 2024.
            label133.Text = " HAREKET RAPORU(" + dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("00") + " - " + dt2.Day.ToString("00") + "/" + dt2.Month.ToString("00") + "/" + dt2.Year.ToString("00") + ")";
            // label8 gets a fixed header laid out with spaces, set before hareket_oku fills the
            // report.
            label8.Text = "         TARİH                              AD-SOYAD                                       KART                    READER      ";
            hareket_oku();
        }
    }
}
