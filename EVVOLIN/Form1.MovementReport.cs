/*
 * Builds a card-movement report from a SQL Server Compact database and writes it into two list
 * boxes: listBox6 gets space-aligned display lines and listBox8 gets semicolon-separated lines
 * with the same fields. The filters come from checked rows in five grids (terminals, card number,
 * card group, department and door), plus a date range from two pickers. The door filter needs one
 * extra lookup in the kapi table before the main query runs. comboBox1 picks the sort order, and
 * each choice runs the same filtered join with a different ORDER BY. A total line is then added,
 * and if nothing matched, listBox6 is replaced by a hint to check the filters.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Data.SqlServerCe;

namespace EVVOLIN {
    public partial class Form1 : Form {
        /// <summary>
        /// Reads every filter from the form, runs one movement query and appends one line per
        /// result row to each list box. Nothing is cleared first, so rows are added after whatever
        /// both list boxes already hold. The whole method runs on the calling thread. Every query
        /// shares the single connection opened below and reads its reader to the end before the
        /// next command starts.
        /// </summary>
        private void hareket_oku() {
            // The using block disposes the connection when the method leaves, even if a conversion
            // or query throws partway and leaves both list boxes partly filled.
            using (SqlCeConnection conn = new SqlCeConnection(conString)) {
                conn.Open();
                // Both picker values keep their time of day, and the query compares tarih with >=
                // and <=. Both ends of the range are inclusive at the exact picked times, not at
                // whole days.
                DateTime d1 = dateTimePicker6.Value;
                DateTime d2 = dateTimePicker7.Value;

                // toplam counts the rows added by whichever sort branch runs, and ktoplam receives
                // that count. Only one branch runs, so after the branch ktoplam equals toplam.
                int ktoplam = 0;
                int toplam = 0;
                double savunma1 = 0;
                double ttoplam = 0;

                string text = "";
                // The digit pattern for card numbers. Each '0' in a custom numeric format forces
                // one digit, so short numbers get leading zeros. Five digits is the width when
                // textBox152 holds anything other than "1" to "13".
                string kapi_no_format = "00000";
                string kapi_no_uzunluk = textBox152.Text;
                
                // textBox152 gives the digit count as text. For example, "6" picks "000000", and
                // card 1234 is then printed as "001234". A longer number is never cut: with "4",
                // card 123456 still prints all six digits.
                switch (kapi_no_uzunluk) {
                    case "1": { kapi_no_format = "0"; break; }
                    case "2": { kapi_no_format = "00"; break; }
                    case "3": { kapi_no_format = "000"; break; }
                    case "4": { kapi_no_format = "0000"; break; }
                    case "5": { kapi_no_format = "00000"; break; }
                    case "6": { kapi_no_format = "000000"; break; }
                    case "7": { kapi_no_format = "0000000"; break; }
                    case "8": { kapi_no_format = "00000000"; break; }
                    case "9": { kapi_no_format = "000000000"; break; }
                    case "10": { kapi_no_format = "0000000000"; break; }
                    case "11": { kapi_no_format = "00000000000"; break; }
                    case "12": { kapi_no_format = "000000000000"; break; }
                    case "13": { kapi_no_format = "0000000000000"; break; }
                }

                // A row of '0' characters used as a mark table indexed by terminal id. Its length
                // is the upper bound on the ids that can be marked.
                text = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                // Turned into a char array so single positions can be set to '1' in place. Index n
                // stands for terminal id n.
                char[] terminal_isaret = text.ToCharArray();

                ktoplam = 0;
                savunma1 = 0;
                // A value of 0 in any of these filter variables means "no filter". The SQL tests
                // each parameter against 0 or '' before comparing it with a column.
                long i_kartno_son = 0;
                long i_kart_grup_son = 0;
                // An empty department string turns off the department filter through the
                // @k_bolum='' test in the query.
                string k_bolum = "";
                int secilen = 0;
                // The selected door number. It also becomes @k_kapi, where 0 disables the door
                // clause.
                int ckapi_id_sy = 0;
                // These four hold the entry and exit terminal/reader pairs of the selected door.
                // They stay 0 when no door is checked or the kapi table has no matching row.
                int kapi_giris_id = 0;
                int kapi_giris_rd = 0;
                int kapi_cikis_id = 0;
                int kapi_cikis_rd = 0;
                // The 25 slots receive the marked terminal ids in ascending order and feed @id1 to
                // @id25 of the IN list. Any slot that is not filled keeps 0, so term_id 0 is also
                // in the list whenever fewer than 25 terminals are marked.
                int cgiris_id_sy1 = 0;
                int cgiris_id_sy2 = 0;
                int cgiris_id_sy3 = 0;
                int cgiris_id_sy4 = 0;
                int cgiris_id_sy5 = 0;
                int cgiris_id_sy6 = 0;
                int cgiris_id_sy7 = 0;
                int cgiris_id_sy8 = 0;
                int cgiris_id_sy9 = 0;
                int cgiris_id_sy10 = 0;
                int cgiris_id_sy11 = 0;
                int cgiris_id_sy12 = 0;
                int cgiris_id_sy13 = 0;
                int cgiris_id_sy14 = 0;
                int cgiris_id_sy15 = 0;
                int cgiris_id_sy16 = 0;
                int cgiris_id_sy17 = 0;
                int cgiris_id_sy18 = 0;
                int cgiris_id_sy19 = 0;
                int cgiris_id_sy20 = 0;
                int cgiris_id_sy21 = 0;
                int cgiris_id_sy22 = 0;
                int cgiris_id_sy23 = 0;
                int cgiris_id_sy24 = 0;
                int cgiris_id_sy25 = 0;

                // Counts the marked positions while they are copied into the slots. Only counts 1
                // to 25 have a slot, so any marked id after the 25th in ascending order is not
                // sent to the query.
                int secilen_sayisi = 0;
                int k = 0;
                // Finds whether any terminal row is checked. Column 0 is the checkbox and column 1
                // is the terminal id. When several rows are checked, secilen ends up as the id of
                // the last checked row.
                while (k < dataGridView9.RowCount) {
                    // Convert.ToBoolean(null) returns false, so a checkbox cell that was never set
                    // counts as unchecked. The null test on column 1 skips checked rows that have
                    // no id.
                    if (Convert.ToBoolean(dataGridView9[0, k].Value) == true && dataGridView9[1, k].Value != null) {
                        // Convert.ToInt16 throws OverflowException for ids outside the short
                        // range. secilen also feeds @k_id, so if the last checked row's id is 0,
                        // the whole terminal filter is off.
                        secilen = Convert.ToInt16(dataGridView9[1, k].Value);
                    }
                    k++;
                }

                // Marking and slot filling happen only when the terminal filter is on. Otherwise
                // the 25 slots stay 0 and the @k_id=0 test makes the IN list irrelevant.
                if (secilen != 0) {
                    int i = 0;
                    while (i < dataGridView9.RowCount) {
                        // This loop has no null test. Convert.ToInt32(null) returns 0, so a
                        // checked row with an empty id cell marks position 0.
                        if (Convert.ToBoolean(dataGridView9[0, i].Value) == true) {
                            int secilen_id = Convert.ToInt32(dataGridView9[1, i].Value);

                            // Marks the terminal in the table. Duplicate ids across rows set the
                            // same position twice and count once. An id that is negative or at
                            // least the array length throws IndexOutOfRangeException here.
                            terminal_isaret[secilen_id] = '1';
                        }
                        i++;
                    }
                    // The mark text is reset, and the scan below reads the char array directly
                    // rather than this string.
                    text = "";
                    // Scans the marks from the lowest index up, so the slots receive ids in
                    // ascending order no matter how the grid rows were ordered. Marks at positions
                    // 3, 7 and 12, for example, give slot 1 = 3, slot 2 = 7 and slot 3 = 12.
                    for (i = 0; i < terminal_isaret.Length; i++) {
                        if (terminal_isaret[i].ToString() == "1") {
                            secilen_sayisi = secilen_sayisi + 1;
                            // Exactly one of these tests matches for each counted mark, so each
                            // marked id lands in the slot numbered by its rank among the marks.
                            if (secilen_sayisi == 1) { cgiris_id_sy1 = i; }
                            if (secilen_sayisi == 2) { cgiris_id_sy2 = i; }
                            if (secilen_sayisi == 3) { cgiris_id_sy3 = i; }
                            if (secilen_sayisi == 4) { cgiris_id_sy4 = i; }
                            if (secilen_sayisi == 5) { cgiris_id_sy5 = i; }
                            if (secilen_sayisi == 6) { cgiris_id_sy6 = i; }
                            if (secilen_sayisi == 7) { cgiris_id_sy7 = i; }
                            if (secilen_sayisi == 8) { cgiris_id_sy8 = i; }
                            if (secilen_sayisi == 9) { cgiris_id_sy9 = i; }
                            if (secilen_sayisi == 10) { cgiris_id_sy10 = i; }
                            if (secilen_sayisi == 11) { cgiris_id_sy11 = i; }
                            if (secilen_sayisi == 12) { cgiris_id_sy12 = i; }
                            if (secilen_sayisi == 13) { cgiris_id_sy13 = i; }
                            if (secilen_sayisi == 14) { cgiris_id_sy14 = i; }
                            if (secilen_sayisi == 15) { cgiris_id_sy15 = i; }
                            if (secilen_sayisi == 16) { cgiris_id_sy16 = i; }
                            if (secilen_sayisi == 17) { cgiris_id_sy17 = i; }
                            if (secilen_sayisi == 18) { cgiris_id_sy18 = i; }
                            if (secilen_sayisi == 19) { cgiris_id_sy19 = i; }
                            if (secilen_sayisi == 20) { cgiris_id_sy20 = i; }
                            if (secilen_sayisi == 21) { cgiris_id_sy21 = i; }
                            if (secilen_sayisi == 22) { cgiris_id_sy22 = i; }
                            if (secilen_sayisi == 23) { cgiris_id_sy23 = i; }
                            if (secilen_sayisi == 24) { cgiris_id_sy24 = i; }
                            if (secilen_sayisi == 25) { cgiris_id_sy25 = i; }
                        }
                    }
                }

                // Card-number filter: the id in column 1 of the last checked row wins. When none
                // is checked, the value stays 0 and every card passes.
                k = 0;
                while (k < dataGridView10.RowCount) {
                    if (Convert.ToBoolean(dataGridView10[0, k].Value) == true && dataGridView10[1, k].Value != null) {
                        // Convert.ToInt64 accepts a numeric string or number in the cell. Text
                        // that is not a number throws FormatException and stops the report.
                        i_kartno_son = Convert.ToInt64(dataGridView10[1, k].Value);
                    }
                    k++;
                }

                // Card-group filter, read the same way: last checked row wins, and 0 means every
                // group.
                k = 0;
                while (k < dataGridView11.RowCount) {
                    if (Convert.ToBoolean(dataGridView11[0, k].Value) == true && dataGridView11[1, k].Value != null) {
                        i_kart_grup_son = Convert.ToInt64(dataGridView11[1, k].Value);
                    }
                    k++;
                }

                // Department filter. Here the value is kept as text, and the query compares it
                // with bolum for exact equality.
                k = 0;
                while (k < dataGridView12.RowCount) {
                    if (Convert.ToBoolean(dataGridView12[0, k].Value) == true && dataGridView12[1, k].Value != null) {
                        k_bolum = Convert.ToString(dataGridView12[1, k].Value);
                    }
                    k++;
                }

                // Door filter. For every checked row the door's reader pairs are looked up, but
                // each checked row overwrites the previous one, so only the last checked door
                // takes effect.
                k = 0;
                while (k < dataGridView8.RowCount) {
                    if (Convert.ToBoolean(dataGridView8[0, k].Value) == true && dataGridView8[1, k].Value != null) {
                        // The same number goes to the lookup below and to @k_kapi. It must fit in
                        // a short, or Convert.ToInt16 throws OverflowException.
                        ckapi_id_sy = Convert.ToInt16(dataGridView8[1, k].Value);

                        // Runs a separate query on the shared connection. Its reader is closed by
                        // its using block before the main query opens another reader.
                        using (SqlCeCommand query = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi ", conn)) {
                            query.Parameters.AddWithValue("@kapi", ckapi_id_sy);
                            using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                                // If several kapi rows share the number, the last row read wins.
                                // If none match, the four values keep what they held before, which
                                // is 0 unless an earlier checked door set them.
                                while (okuyucu.Read()) {
                                    // Each column goes through ToString and then Convert.ToInt16.
                                    // A NULL column becomes an empty string, which throws
                                    // FormatException, and values outside the short range throw
                                    // OverflowException.
                                    kapi_giris_id = Convert.ToInt16(okuyucu[0].ToString());
                                    kapi_giris_rd = Convert.ToInt16(okuyucu[1].ToString());
                                    kapi_cikis_id = Convert.ToInt16(okuyucu[2].ToString());
                                    kapi_cikis_rd = Convert.ToInt16(okuyucu[3].ToString());
                                }
                            }
                        }
                    }
                    k++;
                }
                // The sort branches differ only in the ORDER BY. The comparison is exact and
                // case-sensitive against comboBox1.Text. Any other text, including an empty box,
                // falls through to the last branch, which sorts by date and then card number.
                if (comboBox1.Text == "KARTNO") {
                    // Card-number order: rows sort by kartno and then by tarih, so each card's
                    // passes appear together in time order. The comma join plus i.id_no =
                    // h.term_id works as an inner join, so a movement whose terminal has no ipler
                    // row never appears. kartno > 0 drops rows with a zero or negative card
                    // number.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kartno,tarih", conn)) {
                        // The parameters are bound by name, so the order of these AddWithValue
                        // calls does not matter. Each name used in the SQL must still be added
                        // exactly once.
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        // @k_id switches the IN list on or off. Its value is only compared with 0
                        // and is not itself a terminal id in the list.
                        query.Parameters.AddWithValue("@k_id", secilen);
                        // Filled slots hold marked ids. Empty slots hold 0, which the IN list
                        // treats as one more allowed terminal id.
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        // The department is passed as a string. An empty string disables the
                        // filter, but a department of only spaces does not count as empty.
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        // @k_kapi only needs to be non-zero to switch the door clause on. A
                        // movement then passes if its (term_id, reader_id) equals the door's entry
                        // pair or its exit pair.
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        // The entry pair matches term_id and reader_id together. A movement at the
                        // right terminal through another reader is not counted for this door.
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        // Rows come back already sorted by the database. Each row is written to
                        // both list boxes in that same order, so line k of listBox6 and line k of
                        // listBox8 describe the same movement.
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            while (okuyucu.Read()) {
                                // Column indices follow the SELECT list: 0 kartno, 1 tarih, 2 ad,
                                // 3 soyad, 4 sicil, 5 bolum, 9 terminal label. The other selected
                                // columns are not printed.
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                // The date stays a DateTime until it is turned into text below
                                // using the current culture's default format.
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                // Keeps the first 19 characters of the culture-formatted date and
                                // time. With a two-digit day, month, hour, minute and second and a
                                // four-digit year, that is the whole value with seconds. A culture
                                // whose default text is shorter than 19 characters makes Substring
                                // throw ArgumentOutOfRangeException.
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                // The first 16 characters of the same text drop the ":ss" part in
                                // that format, so listBox6 shows minutes and listBox8 shows
                                // seconds.
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // Each field is padded by appending spaces and then cut to a fixed
                                // width, so every column lines up. Longer values are cut off. For
                                // example, name plus surname "AB CD" (5 characters) plus 18
                                // spaces, cut to 18, gives "AB CD" followed by 13 spaces. A card
                                // number is padded to 10 and never cut, so an 11- to 13-digit
                                // pattern is printed whole. Department (column
                                // 5) is printed before registry number (column 4), and the
                                // terminal label is cut to 12.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                // The semicolon line uses the same padding and cutting as the
                                // display line, with wider fields and a trailing ';'. Name 20,
                                // department 20, registry number 10 and terminal label 15. For
                                // example, department "IT" becomes "IT" plus 18 spaces, and a
                                // 25-character label keeps only its first 15 characters.
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                // One is added per row written, so the total equals the number of
                                // lines added to each list box by this run.
                                toplam = toplam + 1;
                            }
                        }
                    }
                    // Only one branch runs, so this carries the branch's row count into the total
                    // shown at the end.
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }
                else if (comboBox1.Text == "TARİH") {
                    // Date order: rows sort by tarih and then kartno, giving one time line across
                    // all cards. The filter clauses and parameters are the same as in the
                    // card-number branch.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by tarih,kartno", conn)) {
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        query.Parameters.AddWithValue("@k_id", secilen);
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            // From here on, each row is formatted exactly as in the card-number
                            // branch, so the two list boxes line up the same way whatever sort is
                            // chosen.
                            while (okuyucu.Read()) {
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // Display line: time without seconds, name cut to 18, padded card
                                // number, department cut to 15, registry number cut to 10 and
                                // terminal label cut to 12.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                toplam = toplam + 1;
                            }
                        }
                    }
                    // Same total step as the other branches. The count covers only rows returned
                    // by this date-ordered query.
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }
                else if (comboBox1.Text == "AD") {
                    // Name order: rows sort by ad and then tarih. People with the same first name
                    // are mixed together in time order, and card number plays no part in the
                    // order.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by ad,tarih", conn)) {
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        query.Parameters.AddWithValue("@k_id", secilen);
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            while (okuyucu.Read()) {
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // Field widths here must stay equal to those of the other
                                // branches. The headerless report has columns aligned only by
                                // these fixed widths.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                toplam = toplam + 1;
                            }
                        }
                    }
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }
                else if (comboBox1.Text == "SOYAD") {
                    // Surname order: rows sort by soyad and then tarih. The filters and the
                    // twenty-five terminal slots are bound exactly as above.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by soyad,tarih", conn)) {
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        query.Parameters.AddWithValue("@k_id", secilen);
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            while (okuyucu.Read()) {
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // Name and surname are joined with one space before padding. A
                                // NULL part is rendered as an empty string, which leaves a leading
                                // or trailing space inside the 18-character field.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                toplam = toplam + 1;
                            }
                        }
                    }
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }
                else if (comboBox1.Text == "SİCİL") {
                    // Registry-number order: rows sort by sicil and then tarih. Rows with equal
                    // sicil values are grouped together in time order.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by sicil,tarih", conn)) {
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        query.Parameters.AddWithValue("@k_id", secilen);
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            while (okuyucu.Read()) {
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // Registry number (column 4) takes 10 characters here. Longer
                                // values are cut, so two numbers that differ only after the tenth
                                // character look the same in the report.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                toplam = toplam + 1;
                            }
                        }
                    }
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }
                else if (comboBox1.Text == "K.GRUP") {
                    // Card-group order: rows sort by kart_grup and then tarih. The group itself is
                    // selected as column 6 but is not printed in either list box.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kart_grup,tarih", conn)) {
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        query.Parameters.AddWithValue("@k_id", secilen);
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            while (okuyucu.Read()) {
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // The terminal label comes from the joined ipler row (i.tanim). It
                                // names the terminal, not the reader, so entry and exit at the
                                // same terminal print the same label.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                toplam = toplam + 1;
                            }
                        }
                    }
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }
                else {
                    // Fallback order, used for any comboBox1 text not matched above: date and then
                    // card number, the same SQL as the date branch.
                    using (SqlCeCommand query = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by tarih,kartno", conn)) {
                        query.Parameters.AddWithValue("@kartno", i_kartno_son);
                        query.Parameters.AddWithValue("@tarih1", d1);
                        query.Parameters.AddWithValue("@tarih2", d2);
                        query.Parameters.AddWithValue("@k_id", secilen);
                        query.Parameters.AddWithValue("@id1", cgiris_id_sy1);
                        query.Parameters.AddWithValue("@id2", cgiris_id_sy2);
                        query.Parameters.AddWithValue("@id3", cgiris_id_sy3);
                        query.Parameters.AddWithValue("@id4", cgiris_id_sy4);
                        query.Parameters.AddWithValue("@id5", cgiris_id_sy5);
                        query.Parameters.AddWithValue("@id6", cgiris_id_sy6);
                        query.Parameters.AddWithValue("@id7", cgiris_id_sy7);
                        query.Parameters.AddWithValue("@id8", cgiris_id_sy8);
                        query.Parameters.AddWithValue("@id9", cgiris_id_sy9);
                        query.Parameters.AddWithValue("@id10", cgiris_id_sy10);
                        query.Parameters.AddWithValue("@id11", cgiris_id_sy11);
                        query.Parameters.AddWithValue("@id12", cgiris_id_sy12);
                        query.Parameters.AddWithValue("@id13", cgiris_id_sy13);
                        query.Parameters.AddWithValue("@id14", cgiris_id_sy14);
                        query.Parameters.AddWithValue("@id15", cgiris_id_sy15);
                        query.Parameters.AddWithValue("@id16", cgiris_id_sy16);
                        query.Parameters.AddWithValue("@id17", cgiris_id_sy17);
                        query.Parameters.AddWithValue("@id18", cgiris_id_sy18);
                        query.Parameters.AddWithValue("@id19", cgiris_id_sy19);
                        query.Parameters.AddWithValue("@id20", cgiris_id_sy20);
                        query.Parameters.AddWithValue("@id21", cgiris_id_sy21);
                        query.Parameters.AddWithValue("@id22", cgiris_id_sy22);
                        query.Parameters.AddWithValue("@id23", cgiris_id_sy23);
                        query.Parameters.AddWithValue("@id24", cgiris_id_sy24);
                        query.Parameters.AddWithValue("@id25", cgiris_id_sy25);
                        query.Parameters.AddWithValue("@k_bolum", k_bolum);
                        query.Parameters.AddWithValue("@kart_grup", i_kart_grup_son);
                        query.Parameters.AddWithValue("@k_kapi", ckapi_id_sy);
                        query.Parameters.AddWithValue("@k_girisid", kapi_giris_id);
                        query.Parameters.AddWithValue("@k_girisrd", kapi_giris_rd);
                        query.Parameters.AddWithValue("@k_cikisid", kapi_cikis_id);
                        query.Parameters.AddWithValue("@k_cikisrd", kapi_cikis_rd);
                        using (SqlCeDataReader okuyucu = query.ExecuteReader()) {
                            while (okuyucu.Read()) {
                                long i_kartno = Convert.ToInt64(okuyucu[0].ToString());
                                DateTime i_tarih = Convert.ToDateTime(okuyucu[1]);
                                string i_tarih1 = Convert.ToString(i_tarih).Substring(0, 19);
                                string i_tarih2 = Convert.ToString(i_tarih).Substring(0, 16);
                                // Card numbers use the digit pattern from textBox152 and are then
                                // padded on the right to 10 characters, so numbers up to 10 digits
                                // keep the later columns in line.
                                listBox6.Items.Add(i_tarih2 + " " + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                  ").Substring(0, 18) + " " + i_kartno.ToString(kapi_no_format).PadRight(10) + " " + (okuyucu[5].ToString() + "               ").Substring(0, 15) + " " + (okuyucu[4].ToString() + "          ").Substring(0, 10) + "  " + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 12));
                                listBox8.Items.Add(i_tarih1 + ";" + (Convert.ToString(okuyucu[2] + " " + okuyucu[3]) + "                    ").Substring(0, 20) + ";" + i_kartno.ToString(kapi_no_format).PadRight(10) + ";" + (okuyucu[5].ToString() + "                    ").Substring(0, 20) + ";" + (okuyucu[4].ToString() + "          ").Substring(0, 10) + ";" + (Convert.ToString(okuyucu[9]) + "               ").Substring(0, 15) + ";");
                                toplam = toplam + 1;
                            }
                        }
                    }
                    // The fallback branch also adds its row count to the total, so the summary
                    // below works the same whichever branch ran.
                    ktoplam = ktoplam + toplam;
                    ttoplam = ttoplam + savunma1;
                }

                // Closes the connection explicitly before the list box work. The using block would
                // also dispose it on exit.
                conn.Close();
                // The total block is appended after the movement lines in listBox6 only. listBox8
                // gets no total line.
                listBox6.Items.Add("=======================================================================");
                // ktoplam counts only this run's rows, even though earlier items may still sit in
                // the list box.
                listBox6.Items.Add("Toplam Geçiş sayısı= " + ktoplam);
                listBox6.Items.Add("=======================================================================");
                // With no matching rows, listBox6 is cleared completely, which also removes lines
                // left from earlier runs and the total block just added. listBox8 is not touched
                // here.
                if (ktoplam == 0) {
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    // An empty line followed by a Turkish prompt to check the terminal ID, card
                    // and date-range filters is all listBox6 then shows.
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }
    }
}
