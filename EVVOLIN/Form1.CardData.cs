/*
 * Card-screen logic of Form1 against the SQL Server CE database at conString. It loads cards,
 * departments, groups and report pick-lists into the form. It also builds 128-byte frames in
 * ethtx128 and sends them to terminals. kart_oku, kartlar_oku and grid_oku only read tables into
 * controls. kartyukle and kartsil lay out a frame, and kart_gonder adds the checksum and sends the
 * frame to every terminal ipleri_oku loaded into the term_* arrays. kartyukle also copies t_grup,
 * so kart_grubu_detay_oku must run before it, and kartyukle does not reload the terminal list
 * itself. Status text goes to toolStripStatusLabel1, with timer1 enabled and tools reset to 0.
 */
using System;
using System.Data.SqlServerCe;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        public System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-GB");
        public string FilterText1 = "";
        public string FilterText2 = "";
        public string FilterFlag1 = "1";
        public string FilterFlag2 = "1";
        public string FilterFlag3 = "1";
        public string FilterFlag4 = "1";
        public string FilterFlag5 = "1";
        public string FilterFlag6 = "1";
        public string FilterFlag7 = "1";
        public string FilterFlag8 = "1";
        public DateTime sakt1 = DateTime.Now;
        public DateTime sakt2 = DateTime.Now;
        public string sak_kart_grup = "0";
        public int path = 0;
        /// <summary>
        /// kartsil sets this to 0 when a terminal does not confirm and never sets it back to 1, so
        /// a caller has to set it before calling kartsil.
        /// </summary>
        public int kartsils = 0;
        /// <summary>
        /// The terminals ipleri_oku read from ipler: id, address and port of each.
        /// </summary>
        public int[] term_id = new int[99];
        public string[] term_ip = new string[99];
        public int[] term_port = new int[99];
        /// <summary>
        /// Number of filled slots in term_id, term_ip and term_port. It is capped at the arrays' 99
        /// entries by ipleri_oku.
        /// </summary>
        public int term_say = 0;
        /// <summary>
        /// Built by kart_gonder, one phrase per terminal that gave no confirmation. olumlu1 appends
        /// it to the success text.
        /// </summary>
        public string term_hata = "";

        /// <summary>
        /// Each status helper sets its text, enables timer1, shows the label and resets tools,
        /// which are the same steps kart_gonder uses on failure.
        /// </summary>
        private void olumlu1()
        {
            toolStripStatusLabel1.Text = "Kart kaydedildi ... " + term_hata;
            timer1.Enabled = true;
            toolStripStatusLabel1.Visible = true;
            tools = 0;
        }

        private void olumlu16()
        {
            toolStripStatusLabel1.Text = "Kart numarası değiştirildi ...";
            timer1.Enabled = true;
            toolStripStatusLabel1.Visible = true;
            tools = 0;
        }

        private void olumsuz1()
        {
            toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
            timer1.Enabled = true;
            toolStripStatusLabel1.Visible = true;
            tools = 0;
        }

        /// <summary>
        /// Loads the card in textBox103 into the card form, the fields button49_Click saves, and
        /// ticks its group in dataGridView5.
        /// </summary>
        private void kart_oku()
        {
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT ad,soyad,sicil,bolum,saat_ucret,tarih1,tarih2,g_gecis,g_sure,genel_kontor,anti_pb,gg_kont,gs_kont,kapasite_kont,kontor_kont,skontor_kont,s_disi_kont,gg_gec_kont,kart_grup FROM kartlar where kartno=@kartno", cn))
                {
                    // The number is trimmed, so stray spaces typed around it still match the
                    // kartno key.
                    cmd.Parameters.AddWithValue("@kartno", textBox103.Text.Trim());
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    // If no row matches, the form keeps whatever it showed before. If several rows
                    // match, the last one read wins.
                    while (oku.Read())
                    {
                        textBox104.Text = oku[0].ToString();
                        textBox105.Text = oku[1].ToString();
                        textBox106.Text = oku[2].ToString();
                        // IndexOf gives -1 when the department is not in comboBox7, which leaves
                        // no item selected. bolum_oku must have filled the list first.
                        comboBox7.SelectedIndex = comboBox7.Items.IndexOf(oku[3].ToString());
                        textBox109.Text = oku[4].ToString();
                        // NULL dates leave the pickers at their previous values instead of
                        // throwing.
                        if (oku[5] != DBNull.Value) dateTimePicker4.Value = Convert.ToDateTime(oku[5]);
                        if (oku[6] != DBNull.Value) dateTimePicker5.Value = Convert.ToDateTime(oku[6]);
                        textBox111.Text = oku[7].ToString();
                        textBox110.Text = oku[8].ToString();
                        textBox107.Text = oku[9].ToString();
                        // Flags are stored as "1" for on. Any other value, including NULL, unticks
                        // the box.
                        checkBox26.Checked = oku[10].ToString() == "1";
                        checkBox23.Checked = oku[11].ToString() == "1";
                        checkBox24.Checked = oku[12].ToString() == "1";
                        checkBox27.Checked = oku[13].ToString() == "1";
                        checkBox30.Checked = oku[14].ToString() == "1";
                        checkBox29.Checked = oku[15].ToString() == "1";
                        checkBox28.Checked = oku[16].ToString() == "1";
                        checkBox25.Checked = oku[17].ToString() == "1";
                        for (int i = 0; i < dataGridView5.RowCount; i++)
                        {
                            // Only the row whose group column text equals the card's group is
                            // ticked. For example, kart_grup "3" ticks the row showing 3. An empty
                            // group unticks every row.
                            dataGridView5[0, i].Value = oku[18].ToString() != "" && Convert.ToString(dataGridView5[1, i].Value) == oku[18].ToString();
                        }
                    }
                }
                cn.Close();
            }
        }

        /// <summary>
        /// Lists every card in listBox4 in kart_sirala's line format; the count goes to textBox112.
        /// </summary>
        private void kartlar_oku()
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
                    // A failed open shows the message and exits the application, and return skips
                    // the query.
                    cn.Close();
                    MessageBox.Show("DATABASE DOSYANIZ BULUNAMADI.  Pth.ini'yi kontrol ediniz... ");
                    Application.Exit();
                    return;
                }
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,ad,soyad,sicil FROM KARTLAR order by kartno", cn))
                {
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    while (oku.Read())
                    {
                        // Fixed padding widths (13, 15 and 14) line the fields up under the
                        // Courier New font of listBox4. Longer values are not cut, so they push
                        // later fields to the right.
                        listBox4.Items.Add(oku[0].ToString().PadRight(13) + " ; " + oku[1].ToString().PadRight(15) + " ; " + oku[2].ToString().PadRight(14) + " ; " + oku[3].ToString());
                    }
                }
                cn.Close();
            }
            textBox112.Text = listBox4.Items.Count.ToString();
        }

        private void bolum_oku()
        {
            comboBox7.Items.Clear();
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT bolum FROM bolumler order by bolum", cn))
                {
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    while (oku.Read())
                    {
                        comboBox7.Items.Add(oku[0].ToString());
                    }
                }
                cn.Close();
            }
        }

        /// <summary>
        /// Fills a tick grid: column 0 unticked, the query's columns from column 1 on.
        /// </summary>
        private void grid_oku(DataGridView grid, string sorgu)
        {
            grid.Rows.Clear();
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(sorgu, cn))
                {
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    int i = 0;
                    while (oku.Read())
                    {
                        grid.Rows.Add();
                        // Column 0 is the tick column and every row starts unticked.
                        grid[0, i].Value = false;
                        for (int k = 1; k < grid.ColumnCount; k++)
                        {
                            // Grid column k takes query column k-1, so the query must return at
                            // least ColumnCount-1 columns. For example, dataGridView12 has two
                            // columns, so its one-column bolum query fills column 1. Extra query
                            // columns are ignored.
                            grid[k, i].Value = oku[k - 1];
                        }
                        i++;
                    }
                }
                cn.Close();
            }
        }

        private void kart_gruplari_oku()
        {
            // The same group list fills both grids, and each grid keeps its own ticks.
            grid_oku(dataGridView5, "SELECT kart_grup,tanim FROM kart_grubu order by kart_grup");
            grid_oku(dataGridView11, "SELECT kart_grup,tanim FROM kart_grubu order by kart_grup");
        }

        private void rapor_tablolari_oku()
        {
            grid_oku(dataGridView9, "SELECT id_no,tanim FROM ipler order by id_no");
            grid_oku(dataGridView12, "SELECT bolum FROM bolumler order by bolum");
            grid_oku(dataGridView8, "SELECT kapi,tanim FROM kapi order by kapi");
        }

        /// <summary>
        /// Reads the terminals the cards are sent to from ipler.
        /// </summary>
        private void ipleri_oku()
        {
            // Resetting the count makes each call replace the previous terminal list rather than
            // add to it.
            term_say = 0;
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT id_no,ip,port FROM ipler order by id_no", cn))
                {
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    // Rows past the 99th are ignored, so at most 99 terminals receive frames.
                    while (oku.Read() && term_say < term_id.Length)
                    {
                        term_id[term_say] = Convert.ToInt32(oku[0]);
                        term_ip[term_say] = oku[1].ToString();
                        term_port[term_say] = Convert.ToInt32(oku[2]);
                        term_say++;
                    }
                }
                cn.Close();
            }
        }

        /// <summary>
        /// Reads the group in textBox8 into t_grup: its number, then its name padded with spaces.
        /// </summary>
        private void kart_grubu_detay_oku()
        {
            string tanim = "";
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT tanim FROM kart_grubu where kart_grup=@kart_grup", cn))
                {
                    // textBox8 must hold a number, or Convert.ToInt64 throws before the query
                    // runs.
                    cmd.Parameters.AddWithValue("@kart_grup", Convert.ToInt64(textBox8.Text));
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    // An unknown group leaves tanim empty, so the name area becomes all spaces.
                    while (oku.Read())
                    {
                        tanim = oku[0].ToString();
                    }
                }
                cn.Close();
            }
            // Only the low byte of the group number is kept. For example, group 300 is stored as
            // 44.
            t_grup[0] = Convert.ToByte(Convert.ToInt64(textBox8.Text) % 256);
            // The name takes t_grup[1] through t_grup[44], so t_grup must be at least 45 bytes
            // long.
            metin_yaz(t_grup, 1, tanim, 44);
        }

        /// <summary>
        /// Puts text into a frame as single-byte characters, padded with spaces to the given width.
        /// </summary>
        private void metin_yaz(byte[] cerceve, int bas, string metin, int uzunluk)
        {
            // PadRight followed by Substring makes the text exactly uzunluk characters. For
            // example, "ALI" at width 16 becomes "ALI" plus 13 spaces, and longer text is cut.
            // ISO-8859-9 encodes one byte per character, which is why copying uzunluk bytes is
            // right.
            byte[] kod = Encoding.GetEncoding("iso-8859-9").GetBytes(metin.PadRight(uzunluk).Substring(0, uzunluk));
            Array.Copy(kod, 0, cerceve, bas, uzunluk);
        }

        /// <summary>
        /// Sends ethtx128 to every terminal ipleri_oku read, each over its own connection
        /// ("aaa" greeting, then SendPacket(3)). Returns 0 when a terminal does not confirm.
        /// </summary>
        private int kart_gonder()
        {
            // 1 means every terminal confirmed. A single failure sets it to 0.
            int tamam = 1;
            // nbag and terminalid are borrowed by the loop and restored after it, so the caller's
            // connection slot and terminal choice survive.
            int eskibag = nbag;
            int eskiid = terminalid;
            int sk;
            byte toppa = 0;
            // Checksum of bytes 0 to 125, summed in a byte that wraps modulo 256. For example,
            // bytes 40 and 250 give 290, which is stored as 34.
            for (sk = 0; sk < 126; sk++)
            {
                toppa += ethtx128[sk];
            }
            ethtx128[126] = toppa;
            ethtx128[127] = 128;
            term_hata = "";
            // Connection slot 92 of tcpClient is reused for each terminal in turn.
            nbag = 92;
            for (int t = 0; t < term_say; t++)
            {
                terminalid = term_id[t];
                try
                {
                    tcpClient[nbag] = new TcpClient();
                    tcpClient[nbag].ReceiveBufferSize = 516;
                    tcpClient[nbag].ReceiveTimeout = 3000;
                    // A fresh buffer per terminal keeps an earlier terminal's reply from counting
                    // as this terminal's confirmation.
                    bytes = new byte[tcpClient[nbag].ReceiveBufferSize];
                    tcpClient[nbag].Connect(term_ip[t], term_port[t]);
                    NetworkStream clientStream = tcpClient[nbag].GetStream();
                    sendBytes = Encoding.ASCII.GetBytes("aaa");
                    clientStream.Write(sendBytes, 0, sendBytes.Length);
                    // The greeting reply is read before the frame goes out. Read waits at most
                    // ReceiveTimeout (3000 ms).
                    clientStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                    SendPacket(3);
                }
                catch
                {
                    // Any failure (connect, timeout, send) leaves an all-zero buffer, so the check
                    // below marks this terminal as failed.
                    bytes = new byte[516];
                }
                // A terminal counts as confirmed only when the first reply byte is 49 (ASCII '1').
                if (bytes[0] != 49)
                {
                    tamam = 0;
                    term_hata = term_hata + "TERMİNAL ID:" + terminalid + " haberleşemiyor ... ";
                }
                // Close errors are swallowed so one terminal's failure does not stop the loop.
                try { tcpClient[nbag].Close(); }
                catch { };
            }
            nbag = eskibag;
            terminalid = eskiid;
            // With term_say 0 the loop never runs and 1 is returned with no status message.
            if (tamam == 0)
            {
                toolStripStatusLabel1.Text = term_hata;
                timer1.Enabled = true;
                toolStripStatusLabel1.Visible = true;
                tools = 0;
            }
            return tamam;
        }

        /// <summary>
        /// Sends the card in the card form to the terminals (command 40): number, name, surname,
        /// registry no, group record, validity dates, pass limits and the option flags.
        /// </summary>
        private void kartyukle()
        {
            // Clearing the frame makes every unused byte 0, which keeps the checksum in
            // kart_gonder consistent.
            Array.Clear(ethtx128, 0, ethtx128.Length);
            ethtx128[0] = 40;
            // A non-numeric card number throws here, before anything is sent.
            long kartno = Convert.ToInt64(textBox103.Text);
            for (int b = 0; b < 6; b++)
            {
                // The card number goes into bytes 1 to 6, most significant byte first. For
                // example, 1000 (0x03E8) gives byte 5 = 3 and byte 6 = 232, with the rest 0. Bits
                // above 48 are dropped.
                ethtx128[6 - b] = Convert.ToByte((kartno >> (8 * b)) & 255);
            }
            // Layout: name in bytes 7 to 22, surname in 23 to 38, registry number in 39 to 48,
            // then the group record from 49.
            metin_yaz(ethtx128, 7, textBox104.Text, 16);
            metin_yaz(ethtx128, 23, textBox105.Text, 16);
            metin_yaz(ethtx128, 39, textBox106.Text, 10);
            // A 45-byte t_grup ends at byte 93, just before the start date at 94. A longer t_grup
            // would have its tail overwritten by the dates.
            Array.Copy(t_grup, 0, ethtx128, 49, t_grup.Length);
            ethtx128[94] = Convert.ToByte(dateTimePicker4.Value.Day);
            ethtx128[95] = Convert.ToByte(dateTimePicker4.Value.Month);
            // Only two year digits are sent. For example, 2025 becomes 25.
            ethtx128[96] = Convert.ToByte(dateTimePicker4.Value.Year % 100);
            ethtx128[97] = Convert.ToByte(dateTimePicker5.Value.Day);
            ethtx128[98] = Convert.ToByte(dateTimePicker5.Value.Month);
            ethtx128[99] = Convert.ToByte(dateTimePicker5.Value.Year % 100);
            int gecis = Convert.ToInt32(textBox111.Text);
            int sure = Convert.ToInt32(textBox110.Text);
            // Both limits are sent low byte first. For example, 300 gives 44 and then 1. Values
            // above 65535 wrap, and negative values make Convert.ToByte throw.
            ethtx128[100] = Convert.ToByte(gecis % 256);
            ethtx128[101] = Convert.ToByte((gecis / 256) % 256);
            ethtx128[102] = Convert.ToByte(sure % 256);
            ethtx128[103] = Convert.ToByte((sure / 256) % 256);
            // The array index is the bit number: checkBox26 is bit 0 and checkBox28 is bit 7. This
            // order differs from the column order in kart_oku, so reorder with care. For example,
            // ticking only checkBox26 and checkBox25 gives 1 | 4 = 5.
            CheckBox[] secenek = { checkBox26, checkBox23, checkBox25, checkBox24, checkBox30, checkBox27, checkBox29, checkBox28 };
            for (int b = 0; b < 8; b++)
            {
                if (secenek[b].Checked) ethtx128[104] = Convert.ToByte(ethtx128[104] | (1 << b));
            }
            // The result is not checked here. A failure shows only through the status label set by
            // kart_gonder.
            kart_gonder();
        }

        /// <summary>
        /// Deletes the card in textBox103 from the terminals (command 41). kartsils becomes 0 when
        /// a terminal does not confirm.
        /// </summary>
        private void kartsil()
        {
            // Unlike kartyukle, deletion reloads the terminal list from ipler before sending.
            ipleri_oku();
            Array.Clear(ethtx128, 0, ethtx128.Length);
            // A delete frame carries only the command and the card number, and every other byte
            // stays 0.
            ethtx128[0] = 41;
            long kartno = Convert.ToInt64(textBox103.Text);
            for (int b = 0; b < 6; b++)
            {
                ethtx128[6 - b] = Convert.ToByte((kartno >> (8 * b)) & 255);
            }
            if (kart_gonder() == 0) kartsils = 0;
        }

        private void button75_Click(object sender, EventArgs e)
        {
            // Both report lists are emptied before the title and column header are set and
            // kartrapor_oku fills the lists.
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            label133.Text = " KART RAPORU";
            label8.Text = "     AD-SOYAD          KART           SİCİL      BÖLÜM                     GRUP";
            kartrapor_oku();
        }

        private void button76_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            DateTime tarih1 = dateTimePicker6.Value;
            DateTime tarih2 = dateTimePicker7.Value;
            // The "00" format only pads to at least two digits, so a year such as 2024 still
            // prints all four digits.
            label133.Text = " GÜNLÜK RAPOR(" + tarih1.Day.ToString("00") + "/" + tarih1.Month.ToString("00") + "/" + tarih1.Year.ToString("00") + " - " + tarih2.Day.ToString("00") + "/" + tarih2.Month.ToString("00") + "/" + tarih2.Year.ToString("00") + ")";
            label8.Text = "     AD-SOYAD                            KART   BÖLÜM                                      TARİH              GİRİS       ÇIKIŞ         SÜRE       ";
            kontgun_oku();
        }

        private void button77_Click(object sender, EventArgs e)
        {
            listBox6.Items.Clear();
            listBox8.Items.Clear();
            DateTime tarih1 = dateTimePicker6.Value;
            DateTime tarih2 = dateTimePicker7.Value;
            label133.Text = " SAAT RAPORU(" + tarih1.Day.ToString("00") + "/" + tarih1.Month.ToString("00") + "/" + tarih1.Year.ToString("00") + " - " + tarih2.Day.ToString("00") + "/" + tarih2.Month.ToString("00") + "/" + tarih2.Year.ToString("00") + ")";
            label8.Text = "         TARİH                              AD-SOYAD                                       KART                    READER      ";
            saat_oku();
        }
    }
}
