/*
 * Looks up card holders, moves a holder to a new card number, rewrites department names in the
 * pass history, and resets and fills the card detail form. Each database handler opens its own
 * SqlCeConnection from conString and closes it before returning, so no connection is shared
 * between handlers. The card number typed into textBox203 is used twice: its lookup handlers fill
 * the name boxes, and button60_Click uses it as the old number, with textBox210 as the new one.
 * textBox103_Validated clears the detail controls before it rebuilds and searches listBox4. The
 * dataGridView5 click handler keeps the grid's first column down to at most one ticked row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Data.SqlServerCe;
using System.Management;
using Microsoft.Win32;
using System.DirectoryServices;


namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        private void textBox203_KeyUp(object sender, KeyEventArgs e)
        {
            // An empty box is skipped, as in textBox203_Leave.
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) && textBox203.Text != "")
            {
                // The lookup runs when Return or Tab is released, against a fresh connection that
                // the using block disposes.
                using (SqlCeConnection cn = new SqlCeConnection(conString))
                {
                    cn.Open();

                    SqlCeDataReader dr;
                    // A non-numeric entry leaves 0, which no card has, so it is reported as a wrong
                    // card number below.
                    long kodno;
                    long.TryParse(textBox203.Text, out kodno);
                    // Set to 1 when any row matches, and tested after the reader loop to tell a
                    // found card from a missing one.
                    int komuttur = 0;

                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kodno);
                        dr = cmd.ExecuteReader();
                        // If several rows share the number, each row overwrites the boxes, so the
                        // last row read is the one shown.
                        while (dr.Read())
                        {
                            // A null name column shows as an empty box, because DBNull.ToString
                            // returns an empty string.
                            textBox204.Text = Convert.ToString(dr[0].ToString());
                            textBox205.Text = Convert.ToString(dr[1].ToString());
                            komuttur = 1;
                        }
                    }
                    // When nothing matched, the name boxes are cleared so they do not keep a name
                    // from an earlier lookup.
                    if (komuttur == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("HATALI KART NUMARASI!!!");
                        textBox204.Text = "";
                        textBox205.Text = "";
                    }
                    cn.Close();
                }
            }
        }

        private void textBox203_Leave(object sender, EventArgs e)
        {
            // An empty box is skipped. Other non-numeric text leaves 0 and is reported as a wrong
            // card number.
            if (textBox203.Text != "")
            {
                // This runs the same lookup as textBox203_KeyUp when focus leaves the box, so a
                // number that is typed and then clicked away from is still checked.
                using (SqlCeConnection cn = new SqlCeConnection(conString))
                {
                    cn.Open();

                    SqlCeDataReader dr;
                    long kodno;
                    long.TryParse(textBox203.Text, out kodno);
                    int komuttur = 0;

                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", kodno);
                        dr = cmd.ExecuteReader();
                        // As in the key handler, the last matching row decides what is shown.
                        while (dr.Read())
                        {
                            textBox204.Text = Convert.ToString(dr[0].ToString());
                            textBox205.Text = Convert.ToString(dr[1].ToString());
                            komuttur = 1;
                        }
                    }
                    // A missing card clears both name boxes as well as showing the message.
                    if (komuttur == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("HATALI KART NUMARASI!!!");
                        textBox204.Text = "";
                        textBox205.Text = "";
                    }
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Moves a holder to a new card number: the new number must differ from the old one and must
        /// not belong to a card that has a group, a group-less row under it is dropped, then the old
        /// holder row and its pass history are copied to the new number and the old rows deleted.
        /// Nothing here runs in a transaction, so a failure part way can leave rows under both numbers.
        /// </summary>
        private void button60_Click(object sender, EventArgs e)
        {
            // Every select, insert and delete below goes through this one connection.
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();

                SqlCeDataReader dr;

                // Both numbers must be filled in with digits; otherwise nothing is moved.
                long yenito, eskito;
                // The new number comes from textBox210 and the old one from textBox203. Both must
                // parse before any row is read or changed.
                if (!long.TryParse(textBox210.Text, out yenito) || !long.TryParse(textBox203.Text, out eskito))
                {
                    System.Windows.Forms.MessageBox.Show("HATALI KART NUMARASI!!!");
                    return;
                }
                // Flag for whether a grouped row already holds the new number.
                int komuttur = 0;

                // A row under the new number counts as taken when kart_grup is set. A row with a
                // null group is treated as free and is replaced below, unless it is the old number.
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno and kart_grup is not null ", cn))
                {
                    cmd.Parameters.AddWithValue("@kartno", yenito);
                    dr = cmd.ExecuteReader();
                    // Any matching row is enough to block the move.
                    while (dr.Read())
                    {
                        komuttur = 1;
                    }
                }
                // The old number itself counts as taken, so a card is never moved onto itself.
                if (komuttur == 1 || yenito == eskito)
                {
                    System.Windows.Forms.MessageBox.Show("VERİLEN YENİ KART NUMARASI SİSTEMDE KAYITLI!!!");
                }
                else
                {
                    // The flag is reused for the check of a group-less row under the new number.
                    komuttur = 0;
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad FROM kartlar  where kartno=@kartno and kart_grup is  null ", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", yenito);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            komuttur = 1;
                        }
                    }

                    // A group-less row under the new number is removed first, so the copy below
                    // does not leave two holder rows with that number. If the delete fails, a
                    // message is shown and the move goes on.
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM kartlar  where kartno=@kartno and kart_grup is  null ", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", yenito);
                        try { cmd.ExecuteNonQuery(); }
                        catch (SqlCeException eq)
                        {
                            System.Windows.Forms.MessageBox.Show("delete111 " + eq.NativeError);
                        }
                    }

                    // Every row under the old number is read, and each one is copied in turn, so
                    // this works the same whether there are zero, one or several rows. With none,
                    // nothing is inserted.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup,resim,tcno,tel,adres,e_mail,hesap,notlar FROM kartlar  where kartno=@kartno", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", eskito);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            // Columns are bound by position. @p1 to @p26 take dr[0] to dr[25] in
                            // the order of the SELECT list, so both column lists must keep the
                            // same order.
                            using (SqlCeCommand ekle = new SqlCeCommand("INSERT INTO kartlar(ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup,resim,tcno,tel,adres,e_mail,hesap,notlar,giris_tarih,kartno) VALUES (@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@giris_tarih,@kartno )", cn))
                            {
                                ekle.Parameters.AddWithValue("@p1", (dr[0]));
                                ekle.Parameters.AddWithValue("@p2", (dr[1]));
                                ekle.Parameters.AddWithValue("@p3", (dr[2]));
                                ekle.Parameters.AddWithValue("@p4", (dr[3]));
                                ekle.Parameters.AddWithValue("@p5", (dr[4]));
                                ekle.Parameters.AddWithValue("@p6", (dr[5]));
                                ekle.Parameters.AddWithValue("@p7", (dr[6]));
                                ekle.Parameters.AddWithValue("@p8", (dr[7]));
                                ekle.Parameters.AddWithValue("@p9", (dr[8]));
                                ekle.Parameters.AddWithValue("@p10", (dr[9]));
                                ekle.Parameters.AddWithValue("@p11", (dr[10]));
                                ekle.Parameters.AddWithValue("@p12", (dr[11]));
                                ekle.Parameters.AddWithValue("@p13", (dr[12]));
                                ekle.Parameters.AddWithValue("@p14", (dr[13]));
                                ekle.Parameters.AddWithValue("@p15", (dr[14]));
                                ekle.Parameters.AddWithValue("@p16", (dr[15]));
                                ekle.Parameters.AddWithValue("@p17", (dr[16]));
                                ekle.Parameters.AddWithValue("@p18", (dr[17]));
                                ekle.Parameters.AddWithValue("@p19", (dr[18]));
                                ekle.Parameters.AddWithValue("@p20", (dr[19]));
                                ekle.Parameters.AddWithValue("@p21", (dr[20]));
                                ekle.Parameters.AddWithValue("@p22", (dr[21]));
                                ekle.Parameters.AddWithValue("@p23", (dr[22]));
                                ekle.Parameters.AddWithValue("@p24", (dr[23]));
                                ekle.Parameters.AddWithValue("@p25", (dr[24]));
                                ekle.Parameters.AddWithValue("@p26", (dr[25]));
                                ekle.Parameters.AddWithValue("@kullanici", (textBox201.Text));
                                // The entry date of the copy is the time of the move, not the old
                                // row's entry date.
                                ekle.Parameters.AddWithValue("@giris_tarih", DateTime.Now);
                                // Only the card number changes. For example, old 1500 and new 2000
                                // give an identical holder row under 2000.
                                ekle.Parameters.AddWithValue("@kartno", yenito);
                                // A failed insert stops the whole move. Rows inserted before it
                                // stay under the new number, and the old rows are left as they
                                // are.
                                try { ekle.ExecuteNonQuery(); }
                                catch (SqlCeException ex)
                                {
                                    System.Windows.Forms.MessageBox.Show("insert111 " + ex.NativeError);
                                    return;
                                }
                            }
                        }
                    }
                    // The pass history is copied row by row. Only kartno is replaced with the new
                    // number, so dr[0] is read but not used, and the other eleven columns keep
                    // their stored values.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret FROM kart_hareket  where kartno=@kartno", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", eskito);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            using (SqlCeCommand ekle = new SqlCeCommand("INSERT INTO kart_hareket(kartno,tarih,term_id,reader_id,ad,soyad,sicil,bolum,kart_grup,reader_tanim,term_tanim,saat_ucret ) VALUES (@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12 )", cn))
                            {
                                ekle.Parameters.AddWithValue("@p1", (yenito));
                                ekle.Parameters.AddWithValue("@p2", (dr[1]));
                                ekle.Parameters.AddWithValue("@p3", (dr[2]));
                                ekle.Parameters.AddWithValue("@p4", (dr[3]));
                                ekle.Parameters.AddWithValue("@p5", (dr[4]));
                                ekle.Parameters.AddWithValue("@p6", (dr[5]));
                                ekle.Parameters.AddWithValue("@p7", (dr[6]));
                                ekle.Parameters.AddWithValue("@p8", (dr[7]));
                                ekle.Parameters.AddWithValue("@p9", (dr[8]));
                                ekle.Parameters.AddWithValue("@p10", (dr[9]));
                                ekle.Parameters.AddWithValue("@p11", (dr[10]));
                                ekle.Parameters.AddWithValue("@p12", (dr[11]));
                                try { ekle.ExecuteNonQuery(); }
                                catch (SqlCeException ex)
                                {
                                    System.Windows.Forms.MessageBox.Show("insert111 " + ex.NativeError);
                                    // Returning here leaves the holder row already copied and any
                                    // earlier history rows under the new number, while every old
                                    // row remains.
                                    return;
                                }
                            }
                        }
                    }
                    // The old rows are deleted only after both copies. A failed insert shows a
                    // message and stops before this, so the old rows stay.
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE from kartlar where kartno=@kartno", cn))
                    {
                        // A failure here is shown, but the history delete and olumlu16 still run.
                        cmd.Parameters.AddWithValue("@kartno", eskito);
                        try { cmd.ExecuteNonQuery(); }
                        catch (SqlCeException ex)
                        {
                            System.Windows.Forms.MessageBox.Show("insert111 " + ex.NativeError);
                        }
                    }

                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE from kart_hareket where kartno=@kartno", cn))
                    {
                        cmd.Parameters.AddWithValue("@kartno", eskito);
                        // A failure deleting the old history is ignored without any message.
                        try { cmd.ExecuteNonQuery(); }
                        catch (SqlCeException)
                        {
                        }
                    }
                    // olumlu16 is called once the copies have got through, even if one of the two
                    // deletes above failed.
                    olumlu16();
                }
                // On the blocked path this is the only step after the message, so nothing was
                // changed.
                cn.Close();
            }
        }
        /// <summary>
        /// Sets the department name in all pass history by card number band: below 100000, from
        /// 100000 to below 200000, and from 200000 up.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                // kart_hareket is the only table changed here. kartlar is not touched. Zero and
                // negative numbers also fall in this first band.
                using (SqlCeCommand cmd = new SqlCeCommand("update kart_hareket  set bolum = 'ORNEK YAPI' where kartno< 100000", cn))
                {
                    try { cmd.ExecuteNonQuery(); }
                    catch (SqlCeException eq)
                    {
                        // On failure the connection is closed and the later updates are not tried.
                        cn.Close();
                        System.Windows.Forms.MessageBox.Show("delete kartlar " + eq.NativeError);
                        return;
                    }
                }

                // The three ranges do not overlap and together cover every non-null card number.
                // For example, 99999 gets the first name, 100000 the second and 250000 the third.
                // Rows with a null kartno match none of them.
                using (SqlCeCommand cmd = new SqlCeCommand("update kart_hareket set bolum='ORNEK SANAYI' WHERE kartno>=100000 AND kartno<200000", cn))
                {
                    try { cmd.ExecuteNonQuery(); }
                    catch (SqlCeException ex) { cn.Close(); System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError); return; }
                }

                // If this last update fails, the connection is closed in the catch and again at
                // the end. Closing an already closed SqlCeConnection does nothing.
                using (SqlCeCommand cmd = new SqlCeCommand("update kart_hareket set bolum='ORNEK ENERJI' WHERE kartno>=200000 ", cn))
                {
                    try { cmd.ExecuteNonQuery(); }
                    catch (SqlCeException ex) { cn.Close(); System.Windows.Forms.MessageBox.Show("delete kartlar " + ex.NativeError); }
                }
                cn.Close();
            }
        }

        private void textBox103_Validated(object sender, EventArgs e)
        {
            // All detail boxes are emptied before anything is looked up, so an empty or unmatched
            // number leaves a blank form.
            textBox104.Text="";
            textBox105.Text = "";
            textBox106.Text = "";
            textBox107.Text = "";
            textBox108.Text = "";
            textBox109.Text = "";
            textBox110.Text = "";
            textBox111.Text = "";
            // comboBox7 is left with no selection, and all eight checkboxes below are set to
            // checked.
            comboBox7.SelectedIndex = -1;
            checkBox26.Checked = true;
            checkBox23.Checked = true;
            checkBox25.Checked = true;
            checkBox24.Checked = true;
            checkBox30.Checked = true;
            checkBox27.Checked = true;
            checkBox29.Checked = true;
            checkBox28.Checked = true;

            // Column 0 is unticked in every grid row, including when the box is empty.
            for (int i = 0; i < dataGridView5.RowCount; i++)
            {
                dataGridView5[0, i].Value = false;
            }
            if (textBox103.Text == "")
            {
                // This condition holds whenever the text is not exactly "KARTNO", so any other
                // sort choice is blanked and "KARTNO" is kept.
                if (comboBox32.Text == "" || comboBox32.Text != "KARTNO")
                {
                    comboBox32.Text = "";

                }
                else { return; }

            }
            else
            {

                // kart_oku runs before listBox4 is cleared, so any items it adds to listBox4 are
                // removed by the Clear below.
                kart_oku();
                String[] ayirt;
                int ogren = 0;
                listBox4.Items.Clear();
                // The sort choice is forced to "KARTNO" before the list is rebuilt.
                if (comboBox32.Text == "" || comboBox32.Text != "KARTNO")
                {
                    comboBox32.Text = "KARTNO";

                }
                kart_sirala(0);
                ogren = 0;
                // The loop reads only the items present after kart_sirala(0), because the list was
                // emptied just before it.
                while (ogren < listBox4.Items.Count)
                {
                    String line = Convert.ToString(listBox4.Items[ogren]);
                    // Each item holds ';'-separated fields, and the first field is compared,
                    // trimmed, with the box text as typed.
                    ayirt = line.Split(';');
                    if (textBox103.Text == ayirt[0].Trim())
                    {
                        // The loop does not stop at a match, so when several items match, the last
                        // one ends up selected.
                        listBox4.SelectedIndex = ogren;
                        listBox4.Select();
                        textBox103.Text = ayirt[0].Trim();

                        // Update repaints the form straight away, without waiting for the message
                        // loop.
                        this.Update();
                    }
                    ogren++;
                }
            }
        }

        private void dataGridView5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks that leave no current cell are ignored.
            if (dataGridView5.CurrentCell == null)
            {
                return;
            }

            int s;
            int r = dataGridView5.CurrentRow.Index;
            int k = dataGridView5.CurrentCell.ColumnIndex;
            // Only clicks in column 0, the tick column, change anything. Clicks in other columns
            // leave all ticks as they are.
            if (k == 0)
            {
                for (s = 0; s < dataGridView5.RowCount; s++)
                {
                    // Column 0 is cleared on every row except the clicked one, and also on the
                    // clicked row when its column 1 is empty. For example, with three rows and a
                    // click on row 1, rows 0 and 2 are cleared, and row 1 is cleared too if its
                    // column 1 holds no value.
                    if (s != r || dataGridView5[1, s].Value == null)
                    {
                        dataGridView5[0, s].Value = 0;
                    }
                }
            }
        }
    }
}
