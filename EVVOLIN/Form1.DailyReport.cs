/*
 * Builds a per-card, per-day attendance list from card movement rows in a SQL Server Compact
 * database and writes it to two list boxes. kontgun_oku first reads its filters from checked grid
 * rows: terminals, card number, card group, department and door. It also reads a date range and a
 * zero-padding width. It then picks one of six queries that differ only in their ORDER BY, chosen
 * by comboBox1. Rows are walked in that order through a two-state entry/exit tracker. A line is
 * written whenever the card or the day changes, and once more after the last row. If no row ever
 * closed an entry/exit pair, both lists are replaced by a short warning.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Management;
using System.Net.Sockets;   
using System.Runtime.Serialization.Formatters.Binary;

using Application = System.Windows.Forms.Application;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads every filter from form controls and uses the conString and enGB members of Form1.
        /// It writes only to listBox6 and listBox8. Lines are appended to whatever the two lists
        /// already hold; only the final empty-result path clears them.
        /// </summary>
        private void kontgun_oku()
        {
            // One connection serves the door lookups, the door count and the main query. Each
            // reader is opened and read to its end inside this block, before the next command
            // runs.
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();
                DateTime t1, t2;

                // Both picker values go to the query with their time parts. The range is inclusive
                // at both ends (tarih >= t1 and tarih <= t2), so rows after t2's clock time on its
                // last day are left out.
                t1 = dateTimePicker6.Value;
                t2 = dateTimePicker7.Value;
                int i = 0;
                int k = 0;
                int t = 0;
                double toplam = 0;
                double k_toplam = 0;
                // Sets the custom numeric format for card numbers in the output. Each '0' is a
                // digit placeholder, so with the default "00000" card 42 prints as "00042". A
                // number with more digits than the pattern prints in full, uncut. Any text in
                // textBox152 other than "1" to "13", including an empty box, keeps "00000".
                string format = "00000";
                string s1 = textBox152.Text;
                // Maps the digit count typed in textBox152 to a pattern of that many zeros. For
                // example, "3" gives "000", so card 7 prints as "007".
                switch (s1)
                {
                    case "1": format = "0"; break;
                    case "2": format = "00"; break;
                    case "3": format = "000"; break;
                    case "4": format = "0000"; break;
                    case "5": format = "00000"; break;
                    case "6": format = "000000"; break;
                    case "7": format = "0000000"; break;
                    case "8": format = "00000000"; break;
                    case "9": format = "000000000"; break;
                    case "10": format = "0000000000"; break;
                    case "11": format = "00000000000"; break;
                    case "12": format = "000000000000"; break;
                    case "13": format = "0000000000000"; break;
                }

                // Holds one flag character per terminal id, from 0 to 98. A checked terminal id
                // must fall in that range, or indexing terminal_isaret throws.
                string p1 = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                // Works on a separate char array, so marking terminals leaves p1 itself unchanged.
                // Every slot starts as '0', meaning not selected.
                char[] terminal_isaret = p1.ToCharArray();

                // Resets counters that are reused further down. i counts completed entry/exit
                // pairs for the whole run, and toplam stays 0 throughout this method.
                i = 0;
                toplam = 0;
                // id_no doubles as the scan index over terminal_isaret. id_yer and id_adi hold the
                // department and the "first last" name of the card now being grouped.
                int id_no = 0;
                string id_yer = "";
                string id_adi = "";
                // k_no is the card-group filter and kart_no the card-number filter. Zero in either
                // means "no filter", because the query tests "@x=0 or column=@x".
                long k_no = 0;
                long kart_no = 0;
                // An empty department string disables the department filter through the
                // "@k_bolum=''" test in the query.
                string k_bölüm = "";

                // k_id acts only as an on/off switch for the terminal filter. The query checks
                // "@k_id=0" before looking at the id list.
                int k_id = 0;
                // All 25 slots start at 0. Slots not filled from the terminal grid reach the
                // query's IN list as 0.
                int id1 = 0, id2 = 0, id3 = 0, id4 = 0, id5 = 0, id6 = 0, id7 = 0, id8 = 0, id9 = 0, id10 = 0, id11 = 0, id12 = 0, id13 = 0, id14 = 0, id15 = 0, id16 = 0, id17 = 0, id18 = 0, id19 = 0, id20 = 0, id21 = 0, id22 = 0, id23 = 0, id24 = 0, id25 = 0;

                // k_kapi is the chosen door. k_kbr holds the card number of the group now being
                // built, and ilk_kayit turns 1 once the first result row has seeded that group.
                int k_kapi = 0;
                long k_kbr = 0;
                int ilk_kayit = 0;
                // These hold the terminal/reader pair for the chosen door's entry side and its
                // exit side, as read from the kapi table.
                int k_girisid = 0, k_girisrd = 0, k_cikisid = 0, k_cikisrd = 0;
                // Filled from a row count of the kapi table further down.
                int kapi_say = 0;
                // After this loop, k_id holds the id from the last checked row that has a value,
                // not the first. Convert.ToInt16 throws OverflowException for ids above 32767 and
                // FormatException for text that is not a number.
                for (t = 0; t  < dataGridView9.RowCount; t ++)
                {
                    if (Convert.ToBoolean(dataGridView9[0, t].Value) && dataGridView9[1, t].Value != null)
                        k_id = Convert.ToInt16(dataGridView9[1, t].Value);
                }

                // Marks every checked terminal in terminal_isaret, then copies the marked ids in
                // ascending order into id1..id25. Marked ids past the 25th are not passed to the
                // query.
                if (k_id != 0)
                {
                    // Only runs when k_id is nonzero. It marks every checked row, not just the
                    // last one.
                    for (t = 0; t  < dataGridView9.RowCount; t ++)
                    {
                        if (Convert.ToBoolean(dataGridView9[0, t].Value))
                        {
                            // This check does not test for null. Convert.ToInt32 returns 0 for a
                            // null cell, so a checked row with an empty id marks slot 0.
                            int id = Convert.ToInt32(dataGridView9[1, t].Value);
                            // Setting the same id twice leaves one mark, so duplicate rows in the
                            // grid collapse to a single terminal.
                            terminal_isaret[id] = '1';
                        }
                    }
                    p1 = "";
                    int lor = 0;
                    // Scans slots from 0 upward, so ids land in ascending order whatever the row
                    // order in the grid. For example, checked ids 12, 3 and 7 give id1 = 3, id2 =
                    // 7, id3 = 12, and id4 to id25 stay 0.
                    for ( id_no = 0; id_no < terminal_isaret.Length; id_no++)
                    {
                        if (terminal_isaret[id_no].ToString() == "1")
                        {
                            // lor is the 1-based position of the next marked id. It picks which of
                            // id1..id25 receives it.
                            lor++;
                            if (lor == 1) id1 = id_no;
                            else if (lor == 2) id2 = id_no;
                            else if (lor == 3) id3 = id_no;
                            else if (lor == 4) id4 = id_no;
                            else if (lor == 5) id5 = id_no;
                            else if (lor == 6) id6 = id_no;
                            else if (lor == 7) id7 = id_no;
                            else if (lor == 8) id8 = id_no;
                            else if (lor == 9) id9 = id_no;
                            else if (lor == 10) id10 = id_no;
                            else if (lor == 11) id11 = id_no;
                            else if (lor == 12) id12 = id_no;
                            else if (lor == 13) id13 = id_no;
                            else if (lor == 14) id14 = id_no;
                            else if (lor == 15) id15 = id_no;
                            else if (lor == 16) id16 = id_no;
                            else if (lor == 17) id17 = id_no;
                            else if (lor == 18) id18 = id_no;
                            else if (lor == 19) id19 = id_no;
                            else if (lor == 20) id20 = id_no;
                            else if (lor == 21) id21 = id_no;
                            else if (lor == 22) id22 = id_no;
                            else if (lor == 23) id23 = id_no;
                            else if (lor == 24) id24 = id_no;
                            else if (lor == 25) id25 = id_no;
                        }
                    }
                }

                // kart_no ends as the card number from the last checked row in dataGridView10. It
                // stays 0 when nothing is checked, which switches the card filter off.
                for (t = 0; t  < dataGridView10.RowCount; t ++)
                {
                    if (Convert.ToBoolean(dataGridView10[0, t].Value) && dataGridView10[1, t].Value != null)
                        kart_no = Convert.ToInt64(dataGridView10[1, t].Value);
                }

                // Same rule for card groups: the last checked row of dataGridView11 wins, and 0
                // means every group with kart_grup > 0.
                for (t = 0; t  < dataGridView11.RowCount; t ++)
                {
                    if (Convert.ToBoolean(dataGridView11[0, t].Value) && dataGridView11[1, t].Value != null)
                        k_no = Convert.ToInt64(dataGridView11[1, t].Value);
                }

                // The department comes from the last checked row of dataGridView12 as text. It
                // stays empty when nothing is checked.
                for (t = 0; t  < dataGridView12.RowCount; t ++)
                {
                    if (Convert.ToBoolean(dataGridView12[0, t].Value) && dataGridView12[1, t].Value != null)
                        k_bölüm = Convert.ToString(dataGridView12[1, t].Value);
                }

                // Visits every checked door, and each one overwrites k_kapi and the four
                // terminal/reader values. Only the last checked door that has a kapi row decides
                // the door filter.
                for (t = 0; t  < dataGridView8.RowCount; t ++)
                {
                    if (Convert.ToBoolean(dataGridView8[0, t].Value) && dataGridView8[1, t].Value != null)
                    {
                        k_kapi = Convert.ToInt16(dataGridView8[1, t].Value);

                        // Reads the entry and exit terminal/reader pairs of one door. In the main
                        // query, a row passes the door filter when its term_id/reader_id equals
                        // either pair.
                        using (var komut14 = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", con))
                        {
                            komut14.Parameters.AddWithValue("@kapi", k_kapi);
                            SqlCeDataReader rd16;
                            rd16 = komut14.ExecuteReader();

                            // If several kapi rows share the door number, the last one read wins.
                            // If none match, the four values keep those of the previous door, or
                            // 0.
                            while (rd16.Read())
                            {
                                // Each column goes through ToString before the conversion. A
                                // DBNull therefore becomes an empty string, and Convert.ToInt16
                                // then throws FormatException.
                                k_girisid = Convert.ToInt16(rd16[0].ToString());
                                k_girisrd = Convert.ToInt16(rd16[1].ToString());
                                k_cikisid = Convert.ToInt16(rd16[2].ToString());
                                k_cikisrd = Convert.ToInt16(rd16[3].ToString());
                            }
                        }
                    }
                }



                // Counts the rows of the kapi table into kapi_say, which is bound to the main
                // query as @kapi_say.
                using (var komut15 = new SqlCeCommand("SELECT count(kapi) FROM kapi ", con))
                {
                    SqlCeDataReader rd15;
                    rd15 = komut15.ExecuteReader();
                    // An aggregate with no GROUP BY returns exactly one row, so this loop runs
                    // once.
                    while (rd15.Read())
                        kapi_say = Convert.ToInt16(rd15[0].ToString());
                }


                // kayıt arama yapılıyor
                i = 0;
                // i is not reset per card or per day. It keeps counting matched exits across the
                // whole result.
                toplam = 0;
                // Convert.ToDateTime with a time-only string gives today's date at 00:00. These
                // variables use that as their "no time recorded yet" value, and it is what gets
                // printed for a group with no entry or exit.
                DateTime tar2 = Convert.ToDateTime("00:00", enGB);
                DateTime tar3 = Convert.ToDateTime("00:00", enGB);
                DateTime t2_1 = Convert.ToDateTime("00:00", enGB);
                DateTime t3_1 = Convert.ToDateTime("00:00", enGB);
                // Subtracting two equal moments gives a zero TimeSpan. This is the duration
                // printed for a group where no pair closed.
                TimeSpan t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                // k1 is the kind of row the tracker waits for (1 entry, 2 exit) and starts at 1.
                // k2 is set per row from the terminal function.
                int k1 = 1; int k2;

                // Sort by card number, then time. All six branches bind the same parameters and
                // run the same row walk; only the ORDER BY differs, so a change to one branch has
                // to be repeated in the other five. The tracker needs each card's rows to be
                // adjacent and in time order, and the kartno and tarih keys provide that.
                if (comboBox1.Text == "KARTNO")
                    using (var komut1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kartno,tarih", con))
                    {
                        // kart_no is bound here before the row loop starts overwriting it with
                        // each row's card number. The parameter holds the value as it was at this
                        // point.
                        komut1.Parameters.AddWithValue("@kartno", kart_no);
                        komut1.Parameters.AddWithValue("@tarih1", t1);
                        komut1.Parameters.AddWithValue("@tarih2", t2);
                        // The query compares @k_id with 0 first. With k_id at 0, the id list is
                        // not used as a filter.
                        komut1.Parameters.AddWithValue("@k_id", k_id);
                        // id1..id25 fill the IN list in the fixed order built above. Unused slots
                        // pass 0.
                        komut1.Parameters.AddWithValue("@id1", id1);
                        komut1.Parameters.AddWithValue("@id2", id2);
                        komut1.Parameters.AddWithValue("@id3", id3);
                        komut1.Parameters.AddWithValue("@id4", id4);
                        komut1.Parameters.AddWithValue("@id5", id5);
                        komut1.Parameters.AddWithValue("@id6", id6);
                        komut1.Parameters.AddWithValue("@id7", id7);
                        komut1.Parameters.AddWithValue("@id8", id8);
                        komut1.Parameters.AddWithValue("@id9", id9);
                        komut1.Parameters.AddWithValue("@id10", id10);
                        komut1.Parameters.AddWithValue("@id11", id11);
                        komut1.Parameters.AddWithValue("@id12", id12);
                        komut1.Parameters.AddWithValue("@id13", id13);
                        komut1.Parameters.AddWithValue("@id14", id14);
                        komut1.Parameters.AddWithValue("@id15", id15);
                        komut1.Parameters.AddWithValue("@id16", id16);
                        komut1.Parameters.AddWithValue("@id17", id17);
                        komut1.Parameters.AddWithValue("@id18", id18);
                        komut1.Parameters.AddWithValue("@id19", id19);
                        komut1.Parameters.AddWithValue("@id20", id20);
                        komut1.Parameters.AddWithValue("@id21", id21);
                        komut1.Parameters.AddWithValue("@id22", id22);
                        komut1.Parameters.AddWithValue("@id23", id23);
                        komut1.Parameters.AddWithValue("@id24", id24);
                        komut1.Parameters.AddWithValue("@id25", id25);
                        // Bound to both sides of "@k_bolum='' or bolum=@k_bolum", so an empty
                        // department matches every department.
                        komut1.Parameters.AddWithValue("@k_bolum", k_bölüm);
                        // The card-group filter takes its value from k_no. The query also keeps
                        // only rows with kart_grup > 0, whatever this value is.
                        komut1.Parameters.AddWithValue("@kart_grup", k_no);
                        // With k_kapi at 0 the door test is skipped. Otherwise a row passes only
                        // if its terminal/reader pair equals the door's entry pair or its exit
                        // pair.
                        komut1.Parameters.AddWithValue("@k_kapi", k_kapi);
                        komut1.Parameters.AddWithValue("@kapi_say", kapi_say);
                        komut1.Parameters.AddWithValue("@k_girisid", k_girisid);
                        komut1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                        komut1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                        komut1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                        SqlCeDataReader rd1;
                        // Column order in each row: 0 kartno, 1 ad, 2 soyad, 3 tarih, 4 sicil, 5
                        // bolum, 6 saat_ucret, 7 the joined terminal's fonk. The loop below reads
                        // 0, 1, 2, 3, 5 and 7.
                        rd1 = komut1.ExecuteReader();

                        while (rd1.Read())
                        {
                            // Replaces the filter value with this row's card number. From here on
                            // kart_no is the current row's card, while k_kbr is the card of the
                            // group being built.
                            kart_no = (Convert.ToInt64(rd1[0].ToString()));

                            // The first row only seeds the group: card, day, name and department.
                            // Because k_kbr now equals kart_no and tar2 equals this row's time,
                            // neither flush below fires for it.
                            if (ilk_kayit == 0)
                            {
                                ilk_kayit = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                // Joins first and last name with a space. A DBNull part becomes an
                                // empty string here, not an exception.
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }

                            // Card change: write the finished group, then reset and load the new
                            // card's data. The order matters, because the line has to use the
                            // previous card's name and department before they are overwritten.
                            if (k_kbr != kart_no)
                            {
                                // Fixed-width line. The name is padded or cut to 20 characters,
                                // then the card number in the chosen format, then the department
                                // padded to 20. Under a culture that prints a 10-character date, a
                                // space and the time, Substring(0, 16) keeps date plus
                                // hours:minutes of the first entry, and Substring(10, 6) keeps a
                                // space plus hours:minutes of the last exit. These calls throw if
                                // the culture's text is shorter.
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                // Same fields as the listBox6 line, separated by semicolons with a
                                // closing semicolon. The name and department keep their
                                // 20-character padding.
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                // Returns the time fields to today-at-midnight and the duration to
                                // zero, so the new card starts with no entry or exit.
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                // The new group waits for an entry again. An exit row before that
                                // entry is ignored.
                                k1 = 1;
                                k_kbr = kart_no;
                                // tar2 becomes this row's time. The day check below then compares
                                // the row with itself and does not write a second line.
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }
                            // Day change within the same card. The first 10 characters of the
                            // current culture's date/time text are compared, which under a
                            // 10-character short date is the calendar day. A different day writes
                            // the finished group and resets it, keeping the card's name and
                            // department.
                            if (tar2.ToString().Substring(0, 10) != Convert.ToDateTime(rd1[3]).ToString().Substring(0, 10))
                            {
                                // Writes the previous day of the same card, with the same layout
                                // as the card-change line.
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                // Each day starts fresh, so an entry left open on one day is not
                                // paired with an exit on the next.
                                k1 = 1;
                                k_kbr = kart_no;
                                // Only the day marker is reloaded. The name, department and k_kbr
                                // stay the same because the card has not changed.
                                tar2 = Convert.ToDateTime(rd1[3]);
                            }

                            // The joined terminal's fonk decides the row kind: "GIRIS" is 1,
                            // "CIKIS" is 2, and any other value is 0. A row of kind 0 never
                            // matches k1, so it adds no time, though it can still trigger the card
                            // or day flush above.
                            if (Convert.ToString(rd1[7]) == "GIRIS") k2 = 1;
                            else if (Convert.ToString(rd1[7]) == "CIKIS") k2 = 2;
                            else k2 = 0;

                            // Acts on a row only when its kind matches what the tracker is waiting
                            // for. A second entry while waiting for an exit is dropped, and so is
                            // an exit while waiting for an entry.
                            if (k1 == k2)
                            {
                                if (k1 == 1)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    // Records the first entry of the group.
                                    t2_1 = Convert.ToDateTime(rd1[3]);
                                    // k1 stays 2 until the next card or day reset. Later entries
                                    // in the same group are skipped, and every later exit moves
                                    // the end time.
                                    k1 = 2;
                                }
                                else if (k1 == 2)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    // Keeps the latest exit, so t1s is the span from the first
                                    // entry to the last exit. Example: entry 08:00, exit 12:00,
                                    // entry 13:00, exit 17:30. The 13:00 entry is skipped, t3_1
                                    // ends at 17:30 and t1s is 09:30:00, printed as "09:30:00".
                                    t3_1 = Convert.ToDateTime(rd1[3]);
                                    t1s = t3_1 - t2_1;
                                    // Counts every matched exit, including repeated exits in one
                                    // group.
                                    i++;
                                    // tar3 adds up each recomputed span on top of a
                                    // today-at-midnight base. It is reset with the group and not
                                    // printed.
                                    tar3 = tar3 + t1s;
                                }
                            }
                            // k adds the running pair count on every row. It stays 0 until the
                            // first exit is matched and is positive from then on; the check after
                            // the loops relies on this.
                            k = k + i;
                            k_toplam = k_toplam + toplam;
                        }
                        // Writes the last group, which no card or day change closed. It runs even
                        // when the query returned no rows, and then prints an empty name, card 0
                        // in the chosen format and today-at-midnight times.
                        listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                        listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                    }
                else if (comboBox1.Text == "AD")
                    using (var komut1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by ad,kartno,tarih", con))
                    {
                        // Sort by first name (ad), then card number, then time. With kartno as the
                        // second key, each card's rows stay adjacent and in time order, as long as
                        // its first name is the same in every row.
                        komut1.Parameters.AddWithValue("@kartno", kart_no);
                        komut1.Parameters.AddWithValue("@tarih1", t1);
                        komut1.Parameters.AddWithValue("@tarih2", t2);
                        komut1.Parameters.AddWithValue("@k_id", k_id);
                        komut1.Parameters.AddWithValue("@id1", id1);
                        komut1.Parameters.AddWithValue("@id2", id2);
                        komut1.Parameters.AddWithValue("@id3", id3);
                        komut1.Parameters.AddWithValue("@id4", id4);
                        komut1.Parameters.AddWithValue("@id5", id5);
                        komut1.Parameters.AddWithValue("@id6", id6);
                        komut1.Parameters.AddWithValue("@id7", id7);
                        komut1.Parameters.AddWithValue("@id8", id8);
                        komut1.Parameters.AddWithValue("@id9", id9);
                        komut1.Parameters.AddWithValue("@id10", id10);
                        komut1.Parameters.AddWithValue("@id11", id11);
                        komut1.Parameters.AddWithValue("@id12", id12);
                        komut1.Parameters.AddWithValue("@id13", id13);
                        komut1.Parameters.AddWithValue("@id14", id14);
                        komut1.Parameters.AddWithValue("@id15", id15);
                        komut1.Parameters.AddWithValue("@id16", id16);
                        komut1.Parameters.AddWithValue("@id17", id17);
                        komut1.Parameters.AddWithValue("@id18", id18);
                        komut1.Parameters.AddWithValue("@id19", id19);
                        komut1.Parameters.AddWithValue("@id20", id20);
                        komut1.Parameters.AddWithValue("@id21", id21);
                        komut1.Parameters.AddWithValue("@id22", id22);
                        komut1.Parameters.AddWithValue("@id23", id23);
                        komut1.Parameters.AddWithValue("@id24", id24);
                        komut1.Parameters.AddWithValue("@id25", id25);
                        komut1.Parameters.AddWithValue("@k_bolum", k_bölüm);
                        komut1.Parameters.AddWithValue("@kart_grup", k_no);
                        komut1.Parameters.AddWithValue("@k_kapi", k_kapi);
                        komut1.Parameters.AddWithValue("@kapi_say", kapi_say);
                        komut1.Parameters.AddWithValue("@k_girisid", k_girisid);
                        komut1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                        komut1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                        komut1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                        SqlCeDataReader rd1;
                        // Reads the same eight columns as the card-number branch, in the same
                        // order.
                        rd1 = komut1.ExecuteReader();

                        while (rd1.Read())
                        {
                            // The current row's card replaces kart_no, so the value bound to
                            // @kartno above is no longer available after this point.
                            kart_no = (Convert.ToInt64(rd1[0].ToString()));

                            if (ilk_kayit == 0)
                            {
                                ilk_kayit = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }

                            // The report groups by card, not by name. Two cards under the same
                            // first name still give separate lines, because kartno is sorted
                            // inside each name.
                            if (k_kbr != kart_no)
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }
                            // The day check runs after any card change on the same row. Because
                            // tar2 was just set to this row's time, a new card never writes an
                            // extra day line.
                            if (tar2.ToString().Substring(0, 10) != Convert.ToDateTime(rd1[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                            }

                            // Rows from terminals whose fonk is neither value leave k1 unchanged.
                            if (Convert.ToString(rd1[7]) == "GIRIS") k2 = 1;
                            else if (Convert.ToString(rd1[7]) == "CIKIS") k2 = 2;
                            else k2 = 0;

                            // The same two-state tracker as in the card-number branch.
                            if (k1 == k2)
                            {
                                if (k1 == 1)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    t2_1 = Convert.ToDateTime(rd1[3]);
                                    k1 = 2;
                                }
                                else if (k1 == 2)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    // Later exits overwrite this, so the printed exit time is the
                                    // last one of the day for the card.
                                    t3_1 = Convert.ToDateTime(rd1[3]);
                                    t1s = t3_1 - t2_1;
                                    i++;
                                    tar3 = tar3 + t1s;
                                }
                            }
                            // Same running total as the other branches. A single matched exit
                            // anywhere is enough to keep the listing.
                            k = k + i;
                            k_toplam = k_toplam + toplam;
                        }
                        // Writes the group left open when the rows ran out.
                        listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                        listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                    }
                else if (comboBox1.Text == "SOYAD")
                    using (var komut1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by soyad,kartno,tarih", con))
                    {
                        // Sort by last name (soyad), then card number, then time. The row walk is
                        // the same as in the first-name branch.
                        komut1.Parameters.AddWithValue("@kartno", kart_no);
                        komut1.Parameters.AddWithValue("@tarih1", t1);
                        komut1.Parameters.AddWithValue("@tarih2", t2);
                        komut1.Parameters.AddWithValue("@k_id", k_id);
                        komut1.Parameters.AddWithValue("@id1", id1);
                        komut1.Parameters.AddWithValue("@id2", id2);
                        komut1.Parameters.AddWithValue("@id3", id3);
                        komut1.Parameters.AddWithValue("@id4", id4);
                        komut1.Parameters.AddWithValue("@id5", id5);
                        komut1.Parameters.AddWithValue("@id6", id6);
                        komut1.Parameters.AddWithValue("@id7", id7);
                        komut1.Parameters.AddWithValue("@id8", id8);
                        komut1.Parameters.AddWithValue("@id9", id9);
                        komut1.Parameters.AddWithValue("@id10", id10);
                        komut1.Parameters.AddWithValue("@id11", id11);
                        komut1.Parameters.AddWithValue("@id12", id12);
                        komut1.Parameters.AddWithValue("@id13", id13);
                        komut1.Parameters.AddWithValue("@id14", id14);
                        komut1.Parameters.AddWithValue("@id15", id15);
                        komut1.Parameters.AddWithValue("@id16", id16);
                        komut1.Parameters.AddWithValue("@id17", id17);
                        komut1.Parameters.AddWithValue("@id18", id18);
                        komut1.Parameters.AddWithValue("@id19", id19);
                        komut1.Parameters.AddWithValue("@id20", id20);
                        komut1.Parameters.AddWithValue("@id21", id21);
                        komut1.Parameters.AddWithValue("@id22", id22);
                        komut1.Parameters.AddWithValue("@id23", id23);
                        komut1.Parameters.AddWithValue("@id24", id24);
                        komut1.Parameters.AddWithValue("@id25", id25);
                        komut1.Parameters.AddWithValue("@k_bolum", k_bölüm);
                        komut1.Parameters.AddWithValue("@kart_grup", k_no);
                        komut1.Parameters.AddWithValue("@k_kapi", k_kapi);
                        komut1.Parameters.AddWithValue("@kapi_say", kapi_say);
                        komut1.Parameters.AddWithValue("@k_girisid", k_girisid);
                        komut1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                        komut1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                        komut1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                        SqlCeDataReader rd1;
                        rd1 = komut1.ExecuteReader();

                        // Cards appear in last-name order, and each card's days in time order.
                        while (rd1.Read())
                        {
                            kart_no = (Convert.ToInt64(rd1[0].ToString()));

                            if (ilk_kayit == 0)
                            {
                                ilk_kayit = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }

                            // A card change writes the previous card's line with its own name,
                            // before the new row's name is loaded below.
                            if (k_kbr != kart_no)
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }
                            // A date-text difference of any kind writes the previous day's line,
                            // even when the new row is only minutes later but past midnight.
                            if (tar2.ToString().Substring(0, 10) != Convert.ToDateTime(rd1[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                            }

                            if (Convert.ToString(rd1[7]) == "GIRIS") k2 = 1;
                            else if (Convert.ToString(rd1[7]) == "CIKIS") k2 = 2;
                            else k2 = 0;

                            // An entry is recorded only while k1 is 1, so only the earliest entry
                            // of the day counts.
                            if (k1 == k2)
                            {
                                if (k1 == 1)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    t2_1 = Convert.ToDateTime(rd1[3]);
                                    k1 = 2;
                                }
                                else if (k1 == 2)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    // The span stays correct only while t3_1 is later than t2_1.
                                    // The query's ascending tarih order within a card makes every
                                    // exit read after the recorded entry.
                                    t3_1 = Convert.ToDateTime(rd1[3]);
                                    t1s = t3_1 - t2_1;
                                    i++;
                                    tar3 = tar3 + t1s;
                                }
                            }
                            k = k + i;
                            k_toplam = k_toplam + toplam;
                        }
                        // Writes the final card/day group of the last-name ordering.
                        listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                        listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                    }
                else if (comboBox1.Text == "SİCİL")
                    using (var komut1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by sicil,kartno,tarih", con))
                    {
                        // Sort by sicil, then card number, then time. sicil is selected as column
                        // 4 but only used for ordering here.
                        komut1.Parameters.AddWithValue("@kartno", kart_no);
                        komut1.Parameters.AddWithValue("@tarih1", t1);
                        komut1.Parameters.AddWithValue("@tarih2", t2);
                        komut1.Parameters.AddWithValue("@k_id", k_id);
                        komut1.Parameters.AddWithValue("@id1", id1);
                        komut1.Parameters.AddWithValue("@id2", id2);
                        komut1.Parameters.AddWithValue("@id3", id3);
                        komut1.Parameters.AddWithValue("@id4", id4);
                        komut1.Parameters.AddWithValue("@id5", id5);
                        komut1.Parameters.AddWithValue("@id6", id6);
                        komut1.Parameters.AddWithValue("@id7", id7);
                        komut1.Parameters.AddWithValue("@id8", id8);
                        komut1.Parameters.AddWithValue("@id9", id9);
                        komut1.Parameters.AddWithValue("@id10", id10);
                        komut1.Parameters.AddWithValue("@id11", id11);
                        komut1.Parameters.AddWithValue("@id12", id12);
                        komut1.Parameters.AddWithValue("@id13", id13);
                        komut1.Parameters.AddWithValue("@id14", id14);
                        komut1.Parameters.AddWithValue("@id15", id15);
                        komut1.Parameters.AddWithValue("@id16", id16);
                        komut1.Parameters.AddWithValue("@id17", id17);
                        komut1.Parameters.AddWithValue("@id18", id18);
                        komut1.Parameters.AddWithValue("@id19", id19);
                        komut1.Parameters.AddWithValue("@id20", id20);
                        komut1.Parameters.AddWithValue("@id21", id21);
                        komut1.Parameters.AddWithValue("@id22", id22);
                        komut1.Parameters.AddWithValue("@id23", id23);
                        komut1.Parameters.AddWithValue("@id24", id24);
                        komut1.Parameters.AddWithValue("@id25", id25);
                        komut1.Parameters.AddWithValue("@k_bolum", k_bölüm);
                        komut1.Parameters.AddWithValue("@kart_grup", k_no);
                        komut1.Parameters.AddWithValue("@k_kapi", k_kapi);
                        komut1.Parameters.AddWithValue("@kapi_say", kapi_say);
                        komut1.Parameters.AddWithValue("@k_girisid", k_girisid);
                        komut1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                        komut1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                        komut1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                        SqlCeDataReader rd1;
                        rd1 = komut1.ExecuteReader();

                        // The tracker state (k1, t2_1, t3_1, t1s) carries from row to row and is
                        // reset only by the card and day flushes.
                        while (rd1.Read())
                        {
                            kart_no = (Convert.ToInt64(rd1[0].ToString()));

                            if (ilk_kayit == 0)
                            {
                                ilk_kayit = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }

                            // Writes the finished card, resets, and reloads name and department
                            // from the new row.
                            if (k_kbr != kart_no)
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }
                            // Compares the group's day with the row's day through the current
                            // culture's text form, so the check depends on that culture's date
                            // layout.
                            if (tar2.ToString().Substring(0, 10) != Convert.ToDateTime(rd1[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                            }

                            if (Convert.ToString(rd1[7]) == "GIRIS") k2 = 1;
                            else if (Convert.ToString(rd1[7]) == "CIKIS") k2 = 2;
                            else k2 = 0;

                            // Exit-before-entry and entry-after-entry rows fall through here
                            // without effect.
                            if (k1 == k2)
                            {
                                if (k1 == 1)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    t2_1 = Convert.ToDateTime(rd1[3]);
                                    k1 = 2;
                                }
                                else if (k1 == 2)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    // t1s is recomputed from the same first entry on every further
                                    // exit.
                                    t3_1 = Convert.ToDateTime(rd1[3]);
                                    t1s = t3_1 - t2_1;
                                    i++;
                                    tar3 = tar3 + t1s;
                                }
                            }
                            k = k + i;
                            k_toplam = k_toplam + toplam;
                        }
                        // Writes the last sicil-ordered group.
                        listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                        listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                    }
                else if (comboBox1.Text == "K.GRUP")
                    using (var komut1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kart_grup,ad,soyad,kartno,tarih", con))
                    {
                        // Sort by card group, then first name, last name, card number and time.
                        // Within a group, a card's rows stay adjacent and in time order while its
                        // name is the same across rows.
                        komut1.Parameters.AddWithValue("@kartno", kart_no);
                        komut1.Parameters.AddWithValue("@tarih1", t1);
                        komut1.Parameters.AddWithValue("@tarih2", t2);
                        komut1.Parameters.AddWithValue("@k_id", k_id);
                        komut1.Parameters.AddWithValue("@id1", id1);
                        komut1.Parameters.AddWithValue("@id2", id2);
                        komut1.Parameters.AddWithValue("@id3", id3);
                        komut1.Parameters.AddWithValue("@id4", id4);
                        komut1.Parameters.AddWithValue("@id5", id5);
                        komut1.Parameters.AddWithValue("@id6", id6);
                        komut1.Parameters.AddWithValue("@id7", id7);
                        komut1.Parameters.AddWithValue("@id8", id8);
                        komut1.Parameters.AddWithValue("@id9", id9);
                        komut1.Parameters.AddWithValue("@id10", id10);
                        komut1.Parameters.AddWithValue("@id11", id11);
                        komut1.Parameters.AddWithValue("@id12", id12);
                        komut1.Parameters.AddWithValue("@id13", id13);
                        komut1.Parameters.AddWithValue("@id14", id14);
                        komut1.Parameters.AddWithValue("@id15", id15);
                        komut1.Parameters.AddWithValue("@id16", id16);
                        komut1.Parameters.AddWithValue("@id17", id17);
                        komut1.Parameters.AddWithValue("@id18", id18);
                        komut1.Parameters.AddWithValue("@id19", id19);
                        komut1.Parameters.AddWithValue("@id20", id20);
                        komut1.Parameters.AddWithValue("@id21", id21);
                        komut1.Parameters.AddWithValue("@id22", id22);
                        komut1.Parameters.AddWithValue("@id23", id23);
                        komut1.Parameters.AddWithValue("@id24", id24);
                        komut1.Parameters.AddWithValue("@id25", id25);
                        komut1.Parameters.AddWithValue("@k_bolum", k_bölüm);
                        komut1.Parameters.AddWithValue("@kart_grup", k_no);
                        komut1.Parameters.AddWithValue("@k_kapi", k_kapi);
                        komut1.Parameters.AddWithValue("@kapi_say", kapi_say);
                        komut1.Parameters.AddWithValue("@k_girisid", k_girisid);
                        komut1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                        komut1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                        komut1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                        SqlCeDataReader rd1;
                        rd1 = komut1.ExecuteReader();

                        // Rows arrive group by group. The output has no separate header line per
                        // group; each line still stands for one card and one day.
                        while (rd1.Read())
                        {
                            kart_no = (Convert.ToInt64(rd1[0].ToString()));

                            if (ilk_kayit == 0)
                            {
                                ilk_kayit = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }

                            // A new card, whether from the same group or from the next one, writes
                            // the previous card's line the same way.
                            if (k_kbr != kart_no)
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                                id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                                id_yer = Convert.ToString(rd1[5]);
                            }
                            // Same day split as in the other branches: one line per card per
                            // calendar day.
                            if (tar2.ToString().Substring(0, 10) != Convert.ToDateTime(rd1[3]).ToString().Substring(0, 10))
                            {
                                listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                                listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                                tar2 = Convert.ToDateTime("00:00", enGB);
                                tar3 = Convert.ToDateTime("00:00", enGB);
                                t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                                t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                                k1 = 1;
                                k_kbr = kart_no;
                                tar2 = Convert.ToDateTime(rd1[3]);
                            }

                            if (Convert.ToString(rd1[7]) == "GIRIS") k2 = 1;
                            else if (Convert.ToString(rd1[7]) == "CIKIS") k2 = 2;
                            else k2 = 0;

                            // Entry rows are kind 1 and exit rows kind 2; the tracker acts only on
                            // the kind it is waiting for.
                            if (k1 == k2)
                            {
                                if (k1 == 1)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    t2_1 = Convert.ToDateTime(rd1[3]);
                                    k1 = 2;
                                }
                                else if (k1 == 2)
                                {
                                    var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                    Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                    // Sets the shown exit time and recomputes the shown duration
                                    // from the first entry.
                                    t3_1 = Convert.ToDateTime(rd1[3]);
                                    t1s = t3_1 - t2_1;
                                    i++;
                                    tar3 = tar3 + t1s;
                                }
                            }
                            k = k + i;
                            k_toplam = k_toplam + toplam;
                        }
                        // Writes the final card-group-ordered group.
                        listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                        listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                    }
                else
                using (var komut1 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kartno,tarih", con))
                {
                    // Used when comboBox1 holds any text other than the five known sort names,
                    // including an empty box. It runs the same query ordered by card number and
                    // time, as the card-number branch does.
                    komut1.Parameters.AddWithValue("@kartno", kart_no);
                    komut1.Parameters.AddWithValue("@tarih1", t1);
                    komut1.Parameters.AddWithValue("@tarih2", t2);
                    komut1.Parameters.AddWithValue("@k_id", k_id);
                    komut1.Parameters.AddWithValue("@id1", id1);
                    komut1.Parameters.AddWithValue("@id2", id2);
                    komut1.Parameters.AddWithValue("@id3", id3);
                    komut1.Parameters.AddWithValue("@id4", id4);
                    komut1.Parameters.AddWithValue("@id5", id5);
                    komut1.Parameters.AddWithValue("@id6", id6);
                    komut1.Parameters.AddWithValue("@id7", id7);
                    komut1.Parameters.AddWithValue("@id8", id8);
                    komut1.Parameters.AddWithValue("@id9", id9);
                    komut1.Parameters.AddWithValue("@id10", id10);
                    komut1.Parameters.AddWithValue("@id11", id11);
                    komut1.Parameters.AddWithValue("@id12", id12);
                    komut1.Parameters.AddWithValue("@id13", id13);
                    komut1.Parameters.AddWithValue("@id14", id14);
                    komut1.Parameters.AddWithValue("@id15", id15);
                    komut1.Parameters.AddWithValue("@id16", id16);
                    komut1.Parameters.AddWithValue("@id17", id17);
                    komut1.Parameters.AddWithValue("@id18", id18);
                    komut1.Parameters.AddWithValue("@id19", id19);
                    komut1.Parameters.AddWithValue("@id20", id20);
                    komut1.Parameters.AddWithValue("@id21", id21);
                    komut1.Parameters.AddWithValue("@id22", id22);
                    komut1.Parameters.AddWithValue("@id23", id23);
                    komut1.Parameters.AddWithValue("@id24", id24);
                    komut1.Parameters.AddWithValue("@id25", id25);
                    komut1.Parameters.AddWithValue("@k_bolum", k_bölüm);
                    komut1.Parameters.AddWithValue("@kart_grup", k_no);
                    komut1.Parameters.AddWithValue("@k_kapi", k_kapi);
                    komut1.Parameters.AddWithValue("@kapi_say", kapi_say);
                    komut1.Parameters.AddWithValue("@k_girisid", k_girisid);
                    komut1.Parameters.AddWithValue("@k_girisrd", k_girisrd);
                    komut1.Parameters.AddWithValue("@k_cikisid", k_cikisid);
                    komut1.Parameters.AddWithValue("@k_cikisrd", k_cikisrd);
                    SqlCeDataReader rd1;
                    rd1 = komut1.ExecuteReader();

                    // Walks the rows in card-then-time order through the same grouping and tracker
                    // as the branches above.
                    while (rd1.Read())
                    {
                        kart_no = (Convert.ToInt64(rd1[0].ToString()));

                        if (ilk_kayit == 0)
                        {
                            ilk_kayit = 1;
                            k_kbr = kart_no;
                            tar2 = Convert.ToDateTime(rd1[3]);
                            id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                            id_yer = Convert.ToString(rd1[5]);
                        }

                        // A card change writes the previous card's day line, then loads the new
                        // card.
                        if (k_kbr != kart_no)
                        {
                            listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                            listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                            tar2 = Convert.ToDateTime("00:00", enGB);
                            tar3 = Convert.ToDateTime("00:00", enGB);
                            t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                            t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                            k1 = 1;
                            k_kbr = kart_no;
                            tar2 = Convert.ToDateTime(rd1[3]);
                            id_adi = Convert.ToString(rd1[1] + " " + rd1[2]);
                            id_yer = Convert.ToString(rd1[5]);
                        }
                        // A day change within one card writes the previous day's line and keeps
                        // the card's name and department.
                        if (tar2.ToString().Substring(0, 10) != Convert.ToDateTime(rd1[3]).ToString().Substring(0, 10))
                        {
                            listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                            listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                            tar2 = Convert.ToDateTime("00:00", enGB);
                            tar3 = Convert.ToDateTime("00:00", enGB);
                            t1s = Convert.ToDateTime("00:00", enGB) - Convert.ToDateTime("00:00", enGB);
                            t2_1 = Convert.ToDateTime("00:00", enGB); t3_1 = Convert.ToDateTime("00:00", enGB);
                            k1 = 1;
                            k_kbr = kart_no;
                            tar2 = Convert.ToDateTime(rd1[3]);
                        }

                        if (Convert.ToString(rd1[7]) == "GIRIS") k2 = 1;
                        else if (Convert.ToString(rd1[7]) == "CIKIS") k2 = 2;
                        else k2 = 0;

                        // The tracker acts only when the row kind matches the kind it is waiting
                        // for.
                        if (k1 == k2)
                        {
                            if (k1 == 1)
                            {
                                var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                t2_1 = Convert.ToDateTime(rd1[3]);
                                k1 = 2;
                            }
                            else if (k1 == 2)
                            {
                                var r1h = Convert.ToDateTime(rd1[3]).Hour;
                                Convert.ToDateTime((r1h.ToString("00") + ":" + Convert.ToDateTime(rd1[3]).Minute.ToString("00")));
                                // The last exit of the day sets the printed end time, and the
                                // duration is measured from the first entry.
                                t3_1 = Convert.ToDateTime(rd1[3]);
                                t1s = t3_1 - t2_1;
                                i++;
                                tar3 = tar3 + t1s;
                            }
                        }
                        k = k + i;
                        k_toplam = k_toplam + toplam;
                    }
                    // Writes the last group after the rows run out, even if that group has no
                    // entry or exit.
                    listBox6.Items.Add((id_adi + "                     ").Substring(0, 20) + " " + (k_kbr.ToString(format)) + " " + (id_yer + "                    ").Substring(0, 20) + "  " + t2_1.ToString().Substring(0, 16) + "  " + t3_1.ToString().Substring(10, 6) + "  " + t1s.ToString().Substring(0, 8));
                    listBox8.Items.Add((id_adi + "                     ").Substring(0, 20) + ";" + (k_kbr.ToString(format)) + ";" + (id_yer + "                    ").Substring(0, 20) + ";" + t2_1.ToString().Substring(0, 16) + ";" + t3_1.ToString().Substring(10, 6) + ";" + t1s.ToString().Substring(0, 8) + ";");
                }

                // Closes before the empty-result check. The enclosing using also disposes the
                // connection when the block ends.
                con.Close();

                // k is 0 only when no row in the whole result closed an entry/exit pair. That also
                // covers a query with no rows, where the loop wrote one placeholder line.
                if (k == 0)
                {
                    // Clears both lists here, removing the placeholder line and any lines kept
                    // from earlier content.
                    listBox6.Items.Clear();
                    listBox8.Items.Clear();
                    listBox6.Items.Add("");
                    // Shows a blank line and then a message, in Turkish, asking the user to check
                    // the terminal ID, the cards and the date range. Only listBox6 gets the
                    // message; listBox8 is left empty.
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }
    }
}
