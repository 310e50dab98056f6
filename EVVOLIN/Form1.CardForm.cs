/*
 * Saves, deletes and looks up access cards in the kartlar table of a SQL Server Compact database,
 * and keeps listBox4 in step with the card fields on the form. A save inserts the card when
 * textBox201 holds "admin"; any other user must first match an existing card number, and both
 * routes can end in the same UPDATE. After every save that gets past the input checks, the list is
 * rebuilt and the earlier selection index is put back. listBox4 rows carry card number, first
 * name, surname and sicil joined by " ; ". Clicking a row or typing in textBox103 fills the card
 * fields from a row. dataGridView5 works as a single-choice group picker, with a tick box in
 * column 0 and the group number in column 1. Each database method opens its own connection from
 * conString and closes it before leaving.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Validates the form, writes the card with INSERT or UPDATE, then refreshes listBox4. The
        /// checks run in a fixed order: card number, then the blank numeric boxes, then the group
        /// choice. A failed check shows a message, calls olumsuz1 and returns without touching the
        /// list.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {
            if ((textBox103.Text == "") || (textBox103.Text == "0"))
            {
                MessageBox.Show("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ...");
                olumsuz1();
                return;
            }

            // Blank numeric boxes are set to "0" on screen as well, so the Convert calls below
            // parse them. For example, a blank textBox111 saves g_gecis as 0.
            if (textBox107.Text == "")
            {
                textBox107.Text = "0";
            }

            if (textBox109.Text == "")
            {
                textBox109.Text = "0";
            }

            if (textBox111.Text == "")
            {
                textBox111.Text = "0";
            }

            if (textBox110.Text == "")
            {
                textBox110.Text = "0";
            }

            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                

                // The card number must parse as a 64-bit integer. Text such as a space passes the
                // check above but makes Convert throw here, before any SQL runs.
                Int64 kartno = Convert.ToInt64(textBox103.Text);
                string ad = textBox104.Text;
                string soyad = textBox105.Text;

                string sicil = textBox106.Text;

                // Both pass values are parsed as Int32 and then widened, so they must fit the
                // Int32 range even though they are held as Int64.
                Int64 gecis = Convert.ToInt32(textBox111.Text);
                Int64 s_gecis = Convert.ToInt32(textBox110.Text);
                int x;
                Int64 s_no = 0;
                // Every row is scanned, and the last ticked row with a non-null column 1 sets the
                // group. If rows 2 and 5 were both ticked, s_no would come from row 5.
                // dataGridView5_CurrentCellChanged normally leaves at most one row ticked.
                for (x = 0; x < dataGridView5.RowCount; x++)
                {
                    if ((dataGridView5[0, x].Value != null) && (Convert.ToBoolean(dataGridView5[0, x].Value)))
                    {
                        if (dataGridView5[1, x].Value != null) s_no = Convert.ToInt64(dataGridView5[1, x].Value);
                    }
                }
                // A group number of 0 counts the same as no group chosen. Returning here closes
                // the open connection through the using block.
                if (s_no == 0)
                {
                    MessageBox.Show("KART GRUBU SEÇİNİZ...");
                    olumsuz1();
                    return;
                }

                ipleri_oku();

                // textBox8 is given the chosen group number after ipleri_oku and before
                // kart_grubu_detay_oku runs.
                textBox8.Text = s_no.ToString();

                kart_grubu_detay_oku();

                DateTime d1 = dateTimePicker4.Value;
                DateTime d2 = dateTimePicker5.Value;

                double gontor = Convert.ToDouble(textBox107.Text);
                double s_kontor = Convert.ToDouble(textBox109.Text);
                // SelectedIndex is -1 when nothing is picked in comboBox7, and then bolum is saved
                // as an empty string.
                int s = comboBox7.SelectedIndex;

                // Only the exact text "admin" in textBox201 allows an INSERT. Every other value
                // skips to the existence check below.
                if (textBox201.Text == "admin")
                {
                    using (SqlCeCommand cmd1 = new SqlCeCommand("INSERT INTO kartlar(kartno,ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup) VALUES (@kartno,@ad,@soyad,@sicil,@bolum,@saat_ucret,@tarih1,@tarih2,@g_gecis,@g_sure,@genel_kontor,@anti_pb,@gg_kont,@gs_kont,@kapasite_kont,@kontor_kont,@skontor_kont,@s_disi_kont,@gg_gec_kont,@kart_grup )", con))
                    {
                        cmd1.Parameters.AddWithValue("@kartno", kartno);
                        cmd1.Parameters.AddWithValue("@ad", ad);
                        cmd1.Parameters.AddWithValue("@soyad", soyad);
                        cmd1.Parameters.AddWithValue("@sicil", sicil);                        
                        // saat_ucret takes s_kontor from textBox109, and g_sure takes s_gecis from
                        // textBox110. The UPDATE below uses the same mapping.
                        cmd1.Parameters.AddWithValue("@saat_ucret", s_kontor);
                        cmd1.Parameters.AddWithValue("@g_gecis", gecis);
                        cmd1.Parameters.AddWithValue("@g_sure", s_gecis);
                        cmd1.Parameters.AddWithValue("@tarih1", d1);
                        cmd1.Parameters.AddWithValue("@tarih2", d2);
                        cmd1.Parameters.AddWithValue("@genel_kontor", gontor);
                        cmd1.Parameters.AddWithValue("@kart_grup", s_no);

                        if (s >= 0) cmd1.Parameters.AddWithValue("@bolum", comboBox7.SelectedItem);
                        else cmd1.Parameters.AddWithValue("@bolum", "");

                        // Each option box is stored as the string "1" or "0". The mapping is
                        // checkBox26 to anti_pb, checkBox23 to gg_kont, checkBox25 to gg_gec_kont,
                        // checkBox24 to gs_kont, checkBox30 to kontor_kont, checkBox27 to
                        // kapasite_kont, checkBox29 to skontor_kont and checkBox28 to s_disi_kont.
                        // The UPDATE repeats this mapping.
                        if (checkBox26.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@anti_pb", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@anti_pb", "0");

                        if (checkBox23.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@gg_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@gg_kont", "0");

                        if (checkBox25.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@gg_gec_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@gg_gec_kont", "0");

                        if (checkBox24.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@gs_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@gs_kont", "0");

                        if (checkBox30.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@kontor_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@kontor_kont", "0");

                        if (checkBox27.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@kapasite_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@kapasite_kont", "0");

                        if (checkBox29.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@skontor_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@skontor_kont", "0");

                        if (checkBox28.Checked == true)
                        {
                            cmd1.Parameters.AddWithValue("@s_disi_kont", "1");
                        }
                        else cmd1.Parameters.AddWithValue("@s_disi_kont", "0");


                        // A successful insert jumps to losbit1, which skips both the existence
                        // check and the UPDATE.
                        try
                        {

                            cmd1.ExecuteNonQuery();
                            kartyukle();

                            olumlu1();
                            goto losbit1;
                        }
                        catch (System.Data.SqlServerCe.SqlCeException err)
                        {
                            // Native error 25016 on insert sends an existing card straight to the
                            // update. Any other SqlCeException is shown and the save stops.
                            if (err.NativeError == 25016)
                            {
                                goto losguncelle;
                            }
                            // Even after a failed insert, control goes on to losbit1, so the list
                            // is still rebuilt.
                            MessageBox.Show("insert kartlar " + err.NativeError);
                            olumsuz1();
                            goto losbit1;
                        }


                    }
                }
                // Non-admin saves reach this check. An unknown card number stops here before any
                // UPDATE is tried.
                using (SqlCeCommand cmd1 = new SqlCeCommand("SELECT kartno FROM kartlar where kartno=@kartno", con))
                {

                    // The query only tests whether the number exists. kayitsay turns to 1 on the
                    // first row read and stays 0 if no row comes back.
                    cmd1.Parameters.AddWithValue("@kartno", kartno);

                    SqlCeDataReader su = cmd1.ExecuteReader();

                    int kayitsay = 0;
                    // An exception while reading is swallowed, and kayitsay keeps whatever value
                    // it had reached.
                    try
                    {
                        while (su.Read())
                        {
                            kayitsay = 1;
                        }
                    }
                    catch
                    {
                    }

                    // An unknown number still jumps to losbit1, so the list is rebuilt even though
                    // nothing was written.
                    if (kayitsay == 0)
                    {
                        MessageBox.Show("TANIMSIZ KART NUMARASI !!!!! ");
                        
                        olumsuz1();
                        goto losbit1;
                    }

                }

            // Two routes reach this label: a non-admin save whose card number was found, and an
            // admin INSERT that failed with the native error handled above.
            losguncelle:
                // update islemi kartnolarin hepsi sistemde kayitli 
                using (SqlCeCommand cmd1 = new SqlCeCommand("UPDATE kartlar SET  ad = @ad , soyad = @soyad , sicil = @sicil , bolum=@bolum ,saat_ucret=@saat_ucret ,tarih1=@tarih1 ,tarih2=@tarih2 ,g_gecis=@g_gecis ,g_sure=@g_sure ,genel_kontor=@g_kontor ,anti_pb=@anti_pb ,gg_kont=@gg_kont ,gs_kont=@gs_kont ,kapasite_kont=@kapasite_kont,kontor_kont=@kontor_kont,skontor_kont=@skontor_kont,s_disi_kont=@s_disi_kont,gg_gec_kont=@gg_gec_kont ,kart_grup=@kart_grup WHERE KARTNO = @kartno", con))
                {

                    // Here the general credit value is bound as @g_kontor, while the INSERT binds
                    // the same gontor value as @genel_kontor. Each name has to match the SQL text
                    // of its own statement.
                    cmd1.Parameters.AddWithValue("@kartno", kartno);
                    cmd1.Parameters.AddWithValue("@ad", ad);
                    cmd1.Parameters.AddWithValue("@soyad", soyad);
                    cmd1.Parameters.AddWithValue("@sicil", sicil);
                    cmd1.Parameters.AddWithValue("@saat_ucret", s_kontor);
                    cmd1.Parameters.AddWithValue("@g_gecis", gecis);
                    cmd1.Parameters.AddWithValue("@g_sure", s_gecis);
                    cmd1.Parameters.AddWithValue("@tarih1", d1);
                    cmd1.Parameters.AddWithValue("@tarih2", d2);
                    cmd1.Parameters.AddWithValue("@g_kontor", gontor);
                    cmd1.Parameters.AddWithValue("@kart_grup", s_no);
                    if (s >= 0) cmd1.Parameters.AddWithValue("@bolum", comboBox7.SelectedItem);
                    else cmd1.Parameters.AddWithValue("@bolum", "");

                    if (checkBox26.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@anti_pb", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@anti_pb", "0");

                    if (checkBox23.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@gg_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@gg_kont", "0");

                    if (checkBox25.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@gg_gec_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@gg_gec_kont", "0");

                    if (checkBox24.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@gs_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@gs_kont", "0");

                    if (checkBox30.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@kontor_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@kontor_kont", "0");

                    if (checkBox27.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@kapasite_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@kapasite_kont", "0");

                    if (checkBox29.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@skontor_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@skontor_kont", "0");

                    if (checkBox28.Checked == true)
                    {
                        cmd1.Parameters.AddWithValue("@s_disi_kont", "1");
                    }
                    else cmd1.Parameters.AddWithValue("@s_disi_kont", "0");

                    // On failure olumsuz1 runs before the message appears, and the code then
                    // carries on to the list rebuild at losbit1.
                    try
                    {
                        cmd1.ExecuteNonQuery();
                        kartyukle();
                        olumlu1();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException err)
                    {
                        olumsuz1();
                        MessageBox.Show("HATA " + err.NativeError.ToString());
                    }
                }

            // Every save that passed the card number and group checks ends here. The list
            // selection index is saved before the list is rebuilt.
            losbit1:

                int k;
                k = listBox4.SelectedIndex;


                // If textBox92 holds "1", only cards without a group are listed. Otherwise an
                // empty comboBox32 reloads through kartlar_oku, and a sort name picks the
                // kart_sirala2 column from 0 to 3. Any other text leaves the list as it is.
                if (textBox92.Text == "1")
                {
                    tanimsiz_kartlar();
                }
                else if (comboBox32.Text == "")
                {
                    kartlar_oku();
                }
                else
                {

                    switch (comboBox32.Text)
                    {
                        case "KARTNO":
                            kart_sirala2(0);

                            break;



                        case "AD":


                            kart_sirala2(1);
                            break;



                        case "SOYAD":


                            kart_sirala2(2);
                            break;



                        // "SİCİL" uses the Turkish dotted capital İ and must match the combo item
                        // text exactly.
                        case "SİCİL":


                            kart_sirala2(3);
                            break;


                        default:
                            break;

                    }

                }


                // The index is restored only when the rebuilt list still holds it.
                if (k != -1 && k < listBox4.Items.Count) listBox4.SelectedIndex = k;

                // Closing here is followed by Dispose at the end of the using block, which closes
                // the connection as well.
                con.Close();

            }

        }

        /// <summary>
        /// Opens a single MDIParent2 window at a time. Application.OpenForms is searched by form
        /// Name, so a second click while the window is open does nothing.
        /// </summary>
        private void button53_Click_1(object sender, EventArgs e)
        {
            if (Application.OpenForms["MDIParent2"] == null)
            {
                MDIParent2 childForm = new MDIParent2();
                // The connection string is handed over before Show, so the child window has it
                // from the start.
                childForm.ReceiveValue(conString);
                // The group grids are read again when the window closes.
                childForm.FormClosed += delegate { kart_gruplari_oku(); };
                childForm.Show();
            }

        }
        

        private void Form1_MdiChildActivate(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the database and runs a row count over kart_grup inside a try block whose errors
        /// are ignored. The count stays local to this method.
        /// </summary>
        private void kart_grup_tanim_oku()
        {

            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {

                try
                {
                    cn.Open();
                }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    // Application.Exit returns to the caller instead of stopping the code at once,
                    // so the return is what keeps the query from running on an unopened
                    // connection.
                    Application.Exit();
                    return;
                }

                try
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kart_grup,tanim FROM kart_grup where kart_grup=@kart_grup", cn))
                    {
                        SqlCeDataReader oku = cmd.ExecuteReader();
                        int sayac = 0;
                        while (oku.Read())
                        {
                            sayac++;
                        }
                    }
                }
                catch { }
                cn.Close();


            }


        }

        private void textBox150_KeyUp(object sender, KeyEventArgs e)
        {
            // The typed number is a day count added to the start date, giving the end date. For
            // example, a start of the 1st plus 30 gives an end 30 days later. Text that is not a
            // number leaves the end date as it is.
            long gun;
            // A negative count puts the end date before the start date. A count that carries the
            // date past the picker's MinDate or MaxDate makes the Value setter throw
            // ArgumentOutOfRangeException.
            if (long.TryParse(textBox150.Text, out gun))
                dateTimePicker5.Value = dateTimePicker4.Value.AddDays(gun);
        }

        /// <summary>
        /// Makes column 0 act like radio buttons. When the current cell moves into column 0, every
        /// other row's tick is set to 0. The current row is cleared only if its column 1 is empty.
        /// For example, with rows 0 to 3 and row 2 current, rows 0, 1 and 3 are cleared.
        /// </summary>
        private void dataGridView5_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid is empty or has no current cell, and CurrentRow
            // would be null too, so leaving early keeps the index reads below from failing.
            if (dataGridView5.CurrentCell == null) return;

            int o, j; //j =satir indexi
            o = dataGridView5.CurrentRow.Index; //aktif satirin index degeri
            int i = dataGridView5.CurrentCell.ColumnIndex; //aktif hücrenin columnindex degeri
            if (i == 0)
            {
                for (j = 0; j < dataGridView5.RowCount; j++)
                {
                    if ((j != o) || (dataGridView5[1, j].Value == null)) dataGridView5[0, j].Value = 0;
                }
            }
        }

        private void dataGridView5_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }



        /// <summary>
        /// Copies the clicked row into the card fields, then loads the card and its group. A row is
        /// expected to hold at least four ';'-separated fields. An item with fewer makes the index
        /// reads throw IndexOutOfRangeException.
        /// </summary>
        private void listBox4_Click(object sender, EventArgs e)
        {
            int j = listBox4.SelectedIndex;
            if (j == -1) return;
            string s1 = Convert.ToString(listBox4.Items[j]);
            string[] bol1 = s1.Split(';');

            textBox103.Text = bol1[0].Trim();
            textBox104.Text = bol1[1].Trim();
            textBox105.Text = bol1[2].Trim();
            textBox106.Text = bol1[3].Trim();
            // Update repaints the form so the copied values show before the slower database reads
            // below.
            this.Update();

            int i = 0;
            long s_no = 0;
            // The first item with the same card number wins. With duplicate numbers, the earlier
            // item is the one selected and loaded.
            for (i = 0; i < listBox4.Items.Count; i++)
            {
                s1 = Convert.ToString(listBox4.Items[i]);
                bol1 = s1.Split(';');


                if (textBox103.Text == bol1[0].Trim())
                {
                    listBox4.SelectedIndex = i;
                    listBox4.Select();

                    // Only the first name and surname are copied again from the matching row. The
                    // sicil value keeps what was copied from the clicked row.
                    textBox104.Text = bol1[1].Trim();
                    textBox105.Text = bol1[2].Trim();

                    // kart_oku runs before the group grid is read, so the ticked row
                    // reflects the card just loaded.
                    kart_oku();
                    for (j = 0; j < dataGridView5.RowCount; j++)
                    {
                        if ((dataGridView5[0, j].Value != null) && (Convert.ToBoolean(dataGridView5[0, j].Value)))
                        {
                            if (dataGridView5[1, j].Value != null) s_no = Convert.ToInt64(dataGridView5[1, j].Value);
                        }
                    }

                    ipleri_oku();
                    textBox8.Text = s_no.ToString();
                    kart_grubu_detay_oku();

                    return;
                }
            }
            // This line runs only when no item carries the card number just copied from the
            // selected row.
            listBox4.Items.Clear();
        }

        /// <summary>
        /// A right click deletes the selected card after confirmation. kartsils is set to 1 before
        /// kartsil runs, and a value of 0 afterwards is treated as failure.
        /// </summary>
        private void listBox4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listBox4.SelectedIndex == -1)
                {
                    MessageBox.Show("SEÇİLMİŞ SATIR YOK...");
                    return;
                }

                if (MessageBox.Show("SEÇİLMİŞ SATIR SİLİNECEKTİR", "SATIR SİL", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    kartsils = 1;
                    kartsil();


                    if (kartsils == 0)
                    {
                        this.toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                        // On failure the status text is shown, timer1 is turned on and tools is
                        // reset to 0.
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                        return;
                    }
                    else
                    {
                        using (SqlCeConnection con = new SqlCeConnection(conString))
                        {
                            con.Open();
                            // The card number is read from textBox103, which listBox4_Click fills,
                            // and not from the selected list item.
                            Int64 kartno = Convert.ToInt64(textBox103.Text);
                            // silinen kartları kayıt atıyoruz
                            using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO silinen_kartlar(kartno,tarih) VALUES (@kartno,@tarih)", con))
                            {
                                cmd.Parameters.AddWithValue("@kartno", kartno);
                                cmd.Parameters.AddWithValue("@tarih", DateTime.Now);

                                // The deletion log is written before the DELETE and any error is
                                // ignored, so the DELETE runs whether or not the log row was
                                // written.
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                }
                            }

                            using (SqlCeCommand cmd = new SqlCeCommand("DELETE from kartlar where kartno=@kartno", con))
                            {
                                cmd.Parameters.AddWithValue("@kartno", kartno);

                                try
                                {
                                    // After a successful delete, the fields are cleared and the
                                    // option boxes are all ticked again. This is the same reset
                                    // that textBox103_KeyUp does on Backspace and Enter.
                                    cmd.ExecuteNonQuery();
                                    textBox103.Text = "";
                                    textBox104.Text = "";
                                    textBox105.Text = "";
                                    textBox106.Text = "";

                                    textBox107.Text = "";
                                    textBox108.Text = "";
                                    textBox109.Text = "";
                                    textBox110.Text = "";
                                    textBox111.Text = "";
                                    comboBox7.SelectedIndex = -1;
                                    checkBox26.Checked = true;
                                    checkBox23.Checked = true;

                                    //gece-gunduz gecis kontrolu checkbox
                                    checkBox25.Checked = true;
                                    checkBox24.Checked = true;
                                    checkBox30.Checked = true;
                                    checkBox27.Checked = true;
                                    checkBox29.Checked = true;
                                    checkBox28.Checked = true;

                                    for (int i = 0; i < dataGridView5.RowCount; i++)
                                    {
                                        dataGridView5[0, i].Value = false;
                                    }
                                }
                                catch (System.Data.SqlServerCe.SqlCeException er)
                                {
                                    // On a failed delete the form keeps its values and the list
                                    // item stays.
                                    con.Close();
                                    MessageBox.Show("delete kartlar " + er.NativeError);
                                    return;
                                }

                            }

                            con.Close();
                        }
                        // The list was not rebuilt during the delete, so SelectedIndex still
                        // points at the row that was deleted.
                        listBox4.Items.RemoveAt(listBox4.SelectedIndex);
                    }
                }
            }
        }

        /// <summary>
        /// On Backspace, the card detail fields and group ticks are reset, but textBox103 and the
        /// list are left unchanged. On Enter, the same reset runs, and then the list is refilled
        /// from the card number. After that, any other key that is not a digit or space shows a
        /// message.
        /// </summary>
        private void textBox103_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Back)
            {

                textBox104.Text = "";
                textBox105.Text = "";
                textBox106.Text = "";

                textBox107.Text = "";
                textBox108.Text = "";
                textBox109.Text = "";
                textBox110.Text = "";
                textBox111.Text = "";
                comboBox7.SelectedIndex = -1;
                checkBox26.Checked = true;
                checkBox23.Checked = true;

                //gece-gunduz gecis kontrolu checkbox
                checkBox25.Checked = true;
                checkBox24.Checked = true;
                checkBox30.Checked = true;
                checkBox27.Checked = true;
                checkBox29.Checked = true;
                checkBox28.Checked = true;

                for (int i = 0; i < dataGridView5.RowCount; i++)
                {
                    dataGridView5[0, i].Value = false;
                }
                return;

            }

            // Enter clears the fields first, so those kart_oku has to fill are empty before the
            // lookup below.
            if (e.KeyCode == Keys.Return)
            {


                textBox104.Text = "";
                textBox105.Text = "";
                textBox106.Text = "";

                textBox107.Text = "";
                textBox108.Text = "";
                textBox109.Text = "";
                textBox110.Text = "";
                textBox111.Text = "";
                comboBox7.SelectedIndex = -1;
                checkBox26.Checked = true;
                checkBox23.Checked = true;

                //gece-gunduz gecis kontrolu checkbox
                checkBox25.Checked = true;
                checkBox24.Checked = true;
                checkBox30.Checked = true;
                checkBox27.Checked = true;
                checkBox29.Checked = true;
                checkBox28.Checked = true;



                for (int i = 0; i < dataGridView5.RowCount; i++)
                {
                    dataGridView5[0, i].Value = false;
                }

            // An empty card number clears the list and loads all cards through kartlar_oku.
            // comboBox32 is blanked unless it already shows KARTNO.
            if (textBox103.Text == "")
            {
                listBox4.Items.Clear();
                if ((comboBox32.Text == "") || (comboBox32.Text != "KARTNO"))
                {
                    comboBox32.Text = "";
                }



                kartlar_oku();
            }
            else
            {
                kart_oku();

                {
                    string[] bol1;
                    int j = 0;
                    listBox4.Items.Clear();
                    // If comboBox32 already shows KARTNO, kart_sirala(0) is called directly.
                    // Otherwise only the text is set to KARTNO, and the list is refilled only if
                    // that change raises comboBox32_SelectedIndexChanged.
                    if ((comboBox32.Text == "") || (comboBox32.Text != "KARTNO"))
                    {
                        comboBox32.Text = "KARTNO";
                    }
                    else
                    {
                        kart_sirala(0);
                    }

                    // Every matching item is selected in turn, so with duplicate card numbers the
                    // last match stays selected.
                    for (j = 0; j < listBox4.Items.Count; j++)
                    {
                        string s3 = Convert.ToString(listBox4.Items[j]);
                        bol1 = s3.Split(';');


                        if (textBox103.Text == bol1[0].Trim())
                        {
                            listBox4.SelectedIndex = j;
                            listBox4.Select();

                            textBox103.Text = bol1[0].Trim();
                            this.Update();
                        }
                    }
                }
            }
            }

            // Backspace has already returned, and KeyValue 9 and 13 (Tab and Enter) skip this
            // check. Space is allowed. A key outside 48 to 57 and 96 to 105, the digit row and the
            // number pad, clears the box and shows the message.
            if (e.KeyValue != 9 && e.KeyValue != 13)
            {

                if (e.KeyValue == 32)
                {
                    return;
                }

                if ((e.KeyValue < 48) || (e.KeyValue > 57))
                {
                    if ((e.KeyValue < 96) || (e.KeyValue > 105))
                    {
                        MessageBox.Show("NUMERİK GİRİŞ YAPILMALI");
                        textBox103.Text = "";
                    }
                }

            }


        }

        /// <summary>
        /// Maps the sort name to a kart_sirala column index from 0 to 3. Text that matches no case
        /// leaves the list unchanged.
        /// </summary>
        private void comboBox32_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox32.Text)
            {
                case "KARTNO":
                    kart_sirala(0);
                    break;

                case "AD":
                    kart_sirala(1);
                    break;

                case "SOYAD":
                    kart_sirala(2);
                    break;

                case "SİCİL":
                    kart_sirala(3);
                    break;

            }
        }


        /// <summary>
        /// Lists only cards whose kart_grup is NULL, oldest giris_tarih first, and shows the count
        /// in textBox112.
        /// </summary>
        private void tanimsiz_kartlar()
        {
            listBox4.Items.Clear();

            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {

                try
                {
                    cn.Open();
                }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }

                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where kart_grup is null order by giris_tarih", cn))
                {
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    int sayac = 0;
                    while (oku.Read())
                    {
                        // The row format is card number padded to 13, first name padded to 15 and
                        // surname padded to 14, joined by " ; ", then sicil. listBox4_Click splits
                        // on ';' and trims, so the padding does not reach the parsed values.
                        listBox4.Items.Add(oku[0].ToString().PadRight(13) + " ; " + oku[1].ToString().PadRight(15) + " ; " + oku[2].ToString().PadRight(14) + " ; " + oku[3].ToString());
                        sayac++;
                    }
                }
                cn.Close();



                textBox112.Text = listBox4.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Rebuilds listBox4 filtered by a prefix of one field and sorted by that field. parametre
        /// 0 to 3 picks card number, first name, surname or sicil. Any other value leaves the list
        /// empty, and the count shows 0.
        /// </summary>
        private void kart_sirala(int parametre)
        {
            listBox4.Items.Clear();

            // The current search fields are copied to textBox219, textBox218, textBox214 and
            // textBox215 before the list is rebuilt.
            textBox219.Text = textBox103.Text;
            textBox218.Text = textBox104.Text;
            textBox214.Text = textBox105.Text;
            textBox215.Text = textBox106.Text;

            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {

                try
                {
                    cn.Open();
                }
                catch
                {
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }

                if (parametre == 0)
                {
                    string kk;
                    // The box text becomes a LIKE prefix pattern. For example, "12" becomes "12%",
                    // and an empty box gives "%".
                    kk = textBox103.Text + '%';

                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR  where (kartno like @kartno or @kartno is null or @kartno = '') order by kartno", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kk);
                        SqlCeDataReader oku = cmd.ExecuteReader();
                        int sayac = 0;
                        while (oku.Read())
                        {
                            listBox4.Items.Add(oku[0].ToString().PadRight(13) + " ; " + oku[1].ToString().PadRight(15) + " ; " + oku[2].ToString().PadRight(14) + " ; " + oku[3].ToString());
                            sayac++;
                        }
                    }
                }

                else if (parametre == 1)
                {

                    string kk;
                    kk = textBox104.Text + '%';


                    // With "AL" in textBox104 the pattern is "AL%", so names such as ALI and ALP
                    // are listed in name order. Rows whose ad is NULL do not match LIKE.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (ad like @ad or @ad is null or @ad = '')  order by ad", cn))
                    {
                        cmd.Parameters.AddWithValue("@ad", kk);
                        SqlCeDataReader oku = cmd.ExecuteReader();

                        while (oku.Read())
                        {
                            listBox4.Items.Add(oku[0].ToString().PadRight(13) + " ; " + oku[1].ToString().PadRight(15) + " ; " + oku[2].ToString().PadRight(14) + " ; " + oku[3].ToString());

                        }
                    }

                }
                // alfabetik sıralama
                else if (parametre == 2)
                {

                    string kk;
                    kk = textBox105.Text + '%';


                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (soyad like @soyad or @soyad is null or @soyad ='')  order by soyad", cn))
                    {
                        cmd.Parameters.AddWithValue("@soyad", kk);
                        SqlCeDataReader oku = cmd.ExecuteReader();

                        while (oku.Read())
                        {
                            listBox4.Items.Add(oku[0].ToString().PadRight(13) + " ; " + oku[1].ToString().PadRight(15) + " ; " + oku[2].ToString().PadRight(14) + " ; " + oku[3].ToString());

                        }
                    }
                }

                else if (parametre == 3)
                {

                    string sicil;
                    // The sicil filter follows the same prefix rule, using textBox106.
                    sicil = textBox106.Text + '%';

                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR where (sicil like @sicil or @sicil is null or @sicil = '')  order by sicil", cn))
                    {
                        cmd.Parameters.AddWithValue("@sicil", sicil);
                        SqlCeDataReader oku = cmd.ExecuteReader();

                        while (oku.Read())
                        {
                            listBox4.Items.Add(oku[0].ToString().PadRight(13) + " ; " + oku[1].ToString().PadRight(15) + " ; " + oku[2].ToString().PadRight(14) + " ; " + oku[3].ToString());

                        }
                    }

                }


                cn.Close();
                // The count reflects the filtered list, not the whole table.
                textBox112.Text = listBox4.Items.Count.ToString();
            }


        }
    }
}
