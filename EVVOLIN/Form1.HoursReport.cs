/*
 * Builds a card-movement report from a SQL Server Compact database for a chosen date range and
 * daily time window, and writes each match to two list boxes. saat_oku turns the window text boxes
 * and the ticked rows of five grids (terminals, card number, card group, department, door) into
 * query parameters. In those parameters a zero or an empty string switches that filter off.
 * comboBox1's text picks one of seven queries that differ only in sort order. Each row is then
 * checked again against the time-of-day window, which may wrap past midnight, and counted. A
 * footer with the total, or a hint when nothing matched, ends listBox6.
 */
using System;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Windows.Forms;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.NetworkInformation;
using System.DirectoryServices;

using System.Security.Principal;

 
namespace EVVOLIN
{
    public partial class Form1 : Form
    {
 
        /// <summary>
        /// Reads every filter from the form on each call, so it can run again after the user
        /// changes any control. Nothing here clears listBox6 or listBox8 first, so new lines are
        /// added after whatever those lists already hold.
        /// </summary>
        private void saat_oku()
        {
            // Empty boxes are filled in on the form itself, so after the run the user sees the
            // window that was applied. An empty start means the window opens at midnight.
            if (textBox216.Text == "")
                textBox216.Text = "00:00";
            // With the end at 23:59, a row logged at 23:59:40 still passes, because the per-row
            // check compares only hour and minute. Together with a 00:00 start, this lets every
            // time of day through.
            if (textBox217.Text == "")
                textBox217.Text = "23:59";

            // One connection serves both the door lookups and the report query. It is opened once,
            // closed at the cikis1 label, and disposed by the using block even if a conversion or
            // a query throws.
            using (SqlCeConnection con9 = new SqlCeConnection(conString))
            {
                con9.Open();
                // Both picker values keep their time-of-day parts and go unchanged into the query
                // as the inclusive bounds of the tarih column. The date range is therefore cut at
                // those exact instants, not at whole days.
                DateTime tarih1 = dateTimePicker6.Value;
                DateTime tarih2 = dateTimePicker7.Value;
                // sayac1 counts the rows that pass the time window. sayac is first used as a loop
                // index by the grid scans, and only becomes the report total after it is reset to
                // zero before the queries.
                int sayac1 = 0;
                int sayac = 0;
                double toplan1 = 0;
                double toplam = 0;
                DateTime tarihh5;
                // Parsing time-only text gives today's date with that hour and minute. The rows'
                // times are rebuilt the same way further down, so th1, th2 and each row compare by
                // time of day alone.
                DateTime th1 = Convert.ToDateTime("00:00", enGB);
                DateTime th2;
                DateTime saat22;

                string format1 = "00000";

                // Both texts must parse under enGB; otherwise Convert.ToDateTime throws and no
                // report line is written.
                th1 = Convert.ToDateTime(textBox216.Text, enGB);
                th2 = Convert.ToDateTime(textBox217.Text, enGB);
                int gece = 0;
                // A start later than the end marks a window that wraps past midnight. The end
                // moves to the next day, and gece tells the row check to shift early times forward
                // as well. Example: 22:00 to 06:00 becomes 22:00 today to 06:00 tomorrow. Equal
                // times such as 12:00 to 12:00 do not wrap, and they admit only rows logged within
                // that one minute.
                if (th1 > th2) { th2 = th2.AddDays(1); gece = 1; }


                // The number of digits chosen in textBox152 becomes a zero-padding format for card
                // numbers. Example: "6" gives "000000", so card 1234 is shown as 001234. Text
                // outside 1 to 13 keeps the default of five digits. A card number with more digits
                // than the format is printed in full; the column padding does not cut it.
                switch (textBox152.Text)
                {
                    case "1":
                        format1 = "0";
                        break;
                    case "2":
                        format1 = "00";
                        break;
                    case "3":
                        format1 = "000";
                        break;
                    case "4":
                        format1 = "0000";
                        break;
                    case "5":
                        format1 = "00000";
                        break;
                    case "6":
                        format1 = "000000";
                        break;
                    case "7":
                        format1 = "0000000";
                        break;
                    case "8":
                        format1 = "00000000";
                        break;
                    case "9":
                        format1 = "000000000";
                        break;
                    case "10":
                        format1 = "0000000000";
                        break;
                    case "11":
                        format1 = "00000000000";
                        break;
                    case "12":
                        format1 = "000000000000";
                        break;
                    case "13":
                        format1 = "0000000000000";
                        break;

                }


                // Holds one character per terminal id, and every position starts as '0'. Ticked
                // ids are set to '1' below. This drops duplicates, and scanning the array then
                // yields the ids in ascending order.
                string from1 = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                // ToCharArray gives a separate, writable array, so marking terminals never changes
                // from1 itself.
                char[] terminal_isaret = from1.ToCharArray();



                sayac1 = 0;
                toplan1 = 0;
                // These filter values default to 0 or empty. The query reads its '(@x=0 or ...)'
                // and '(@k_bolum='' or ...)' tests as no filter in that case. Each value is
                // overwritten by the matching grid scan below.
                long kart_grup = 0;
                long kartno9 = 0;
                string bolum = "";

                // k_id serves only as an on/off switch for the terminal filter, and kapi does the
                // same for the door filter. The entry and exit terminal ids and reader numbers are
                // filled from the kapi table when a door is ticked.
                int k_id = 0;
                int giris_id = 0;
                int giris_rd = 0;
                int cikis_id = 0;
                int cikis_rd = 0;
                int kapi = 0;

                // Twenty-five fixed slots make up the terminal list passed to the query's IN
                // clause. Any slot not filled by the scan below keeps the value 0.
                int id1 = 0;
                int id2 = 0;
                int id3 = 0;
                int id4 = 0;
                int id5 = 0;
                int id6 = 0;
                int id7 = 0;
                int id8 = 0;
                int id9 = 0;
                int id10 = 0;
                int id11 = 0;
                int id12 = 0;
                int id13 = 0;
                int id14 = 0;
                int id15 = 0;
                int id16 = 0;
                int id17 = 0;
                int id18 = 0;
                int id19 = 0;
                int id20 = 0;
                int id21 = 0;
                int id22 = 0;
                int id23 = 0;
                int id24 = 0;
                int id25 = 0;


                //--------------  kart hareketleri -----------------

                for (sayac = 0; sayac < dataGridView9.RowCount; sayac++)   // SEÇILI ID_NO LARI BUL
                    if (Convert.ToBoolean(dataGridView9[0, sayac].Value))   // OP_RM   
                        // select row
                        if (dataGridView9[1, sayac].Value != null)
                        {
                            // The loop keeps going after a match, so k_id ends as the id of the
                            // last ticked row with a filled id cell. Convert.ToInt16 throws on
                            // values outside -32768 to 32767.
                            k_id = Convert.ToInt16(dataGridView9[1, sayac].Value);


                        }  // id__no          --         

                // The terminal list is built only when the last ticked row gave a non-zero id.
                // Otherwise the query gets @k_id = 0 and ignores terminals entirely, even if other
                // ticked rows hold non-zero ids.
                if (k_id != 0)
                {

                    // This second pass visits every ticked row, not just the last one, so all
                    // ticked terminals are marked.
                    for (int sira = 0; sira < dataGridView9.RowCount; sira++)
                    {
                        if (Convert.ToBoolean(dataGridView9[0, sira].Value))
                        {
                            int id = Convert.ToInt32(dataGridView9[1, sira].Value);
                            // The id is used directly as an index into terminal_isaret, so it
                            // must lie between 0 and 98. A ticked row with an empty id cell
                            // converts to 0 and marks position 0.
                            terminal_isaret[id] = '1';

                        }    // secili ise
                    }        // tüm idler

                    // from1 has done its job as the template for terminal_isaret and is emptied.
                    // The char array keeps its marks.
                    from1 = "";
                    int adet = 0;
                    // Scanning from position 0 upward hands out the marked ids in ascending order.
                    // Example: ticking terminals 7, 3 and 12 gives id1 = 3, id2 = 7 and id3 = 12,
                    // with id4 to id25 left at 0.
                    for (sayac = 0; sayac < terminal_isaret.Length; sayac++)
                    {
                        if (terminal_isaret[sayac].ToString() == "1")
                        {
                            adet++;
                            // adet keeps counting past 25, but the switch has no case beyond 25. A
                            // 26th or later marked id therefore gets no slot and is not in the
                            // query's terminal list.
                            switch (adet)
                            {

                                case 1:
                                    id1 = sayac;
                                    break;
                                case 2:
                                    id2 = sayac;
                                    break;
                                case 3:
                                    id3 = sayac;
                                    break;
                                case 4:
                                    id4 = sayac;
                                    break;
                                case 5:
                                    id5 = sayac;
                                    break;
                                case 6:
                                    id6 = sayac;
                                    break;
                                case 7:
                                    id7 = sayac;
                                    break;
                                case 8:
                                    id8 = sayac;
                                    break;
                                case 9:
                                    id9 = sayac;
                                    break;
                                case 10:
                                    id10 = sayac;
                                    break;
                                case 11:
                                    id11 = sayac;
                                    break;
                                case 12:
                                    id12 = sayac;
                                    break;
                                case 13:
                                    id13 = sayac;
                                    break;
                                case 14:
                                    id14 = sayac;
                                    break;
                                case 15:
                                    id15 = sayac;
                                    break;
                                case 16:
                                    id16 = sayac;
                                    break;
                                case 17:
                                    id17 = sayac;
                                    break;
                                case 18:
                                    id18 = sayac;
                                    break;
                                case 19:
                                    id19 = sayac;
                                    break;
                                case 20:
                                    id20 = sayac;
                                    break;
                                case 21:
                                    id21 = sayac;
                                    break;
                                case 22:
                                    id22 = sayac;
                                    break;
                                case 23:
                                    id23 = sayac;
                                    break;
                                case 24:
                                    id24 = sayac;
                                    break;
                                case 25:
                                    id25 = sayac;
                                    break;
                            } // switch

                        }   // chr=1 

                    } // for chr
                }   // k_id sirala

                // The card-number grid works like the terminal grid's first pass: only the last
                // ticked row with a value counts, so one card can be filtered at a time. With no
                // ticked row, kartno9 stays 0, which means all cards.
                for (sayac = 0; sayac < dataGridView10.RowCount; sayac++)   // KARTNO
                    if (Convert.ToBoolean(dataGridView10[0, sayac].Value))   // OP_RM   
                        // select row
                        if (dataGridView10[1, sayac].Value != null)
                        {
                            kartno9 = Convert.ToInt64(dataGridView10[1, sayac].Value);


                        }  // --  kartno          --         



                // Card group filter: the last ticked group wins, and 0 means every group.
                for (sayac = 0; sayac < dataGridView11.RowCount; sayac++)   // KART_GRUP
                    if (Convert.ToBoolean(dataGridView11[0, sayac].Value))   // OP_RM   
                        // select row
                        if (dataGridView11[1, sayac].Value != null)
                        {
                            kart_grup = Convert.ToInt64(dataGridView11[1, sayac].Value);

                        }  // --  kart_grup          --         



                // Department filter: the last ticked row's text is kept as it is, and the query
                // compares it with bolum exactly. An empty string means every department.
                for (sayac = 0; sayac < dataGridView12.RowCount; sayac++)      //  BOLUM
                    if (Convert.ToBoolean(dataGridView12[0, sayac].Value))   // OP_RM   
                        // select row
                        if (dataGridView12[1, sayac].Value != null)
                        {
                            bolum = Convert.ToString(dataGridView12[1, sayac].Value);

                        }    // -- bolum -- 




                // Door filter: for each ticked door, the kapi table supplies the terminal and
                // reader pairs used for entry and exit. With several doors ticked, kapi ends as
                // the last ticked door. The four pair values end as those of the last door that
                // had a kapi row.
                for (sayac = 0; sayac < dataGridView8.RowCount; sayac++)   // KAPI
                    if (Convert.ToBoolean(dataGridView8[0, sayac].Value))   // OP_RM   
                        // select row
                        if (dataGridView8[1, sayac].Value != null)
                        {
                            // Door numbers go through Int16 as well, so values outside -32768 to
                            // 32767 throw before any lookup runs.
                            kapi = Convert.ToInt16(dataGridView8[1, sayac].Value);

                            // The door number is passed as a parameter, and the command is
                            // disposed when this block ends.
                            using (SqlCeCommand cmd9 = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi ", con9))
                            {
                            cmd9.Parameters.AddWithValue("@kapi", kapi);
                            SqlCeDataReader oku9 = cmd9.ExecuteReader();

                            // If a door has several kapi rows, each read overwrites the four
                            // values, leaving those of the last row returned.
                            while (oku9.Read())
                            {
                                // Each value goes through ToString before the Int16 conversion. A
                                // database null becomes empty text and makes the conversion throw
                                // a FormatException.
                                giris_id = Convert.ToInt16(oku9[0].ToString());
                                giris_rd = Convert.ToInt16(oku9[1].ToString());
                                cikis_id = Convert.ToInt16(oku9[2].ToString());
                                cikis_rd = Convert.ToInt16(oku9[3].ToString());

                            }
                            }
                        }  // --          kapı       --         

                // Resets sayac after the grid scans used it as an index, so from here on it holds
                // only the report's total.
                sayac = 0;

                //--------------  kart hareketleri -----------------


                //  nnnnnnnnnnnnnn     KART NO      nnnnnnnnnnnnnnnn  
                if (comboBox1.Text == "KARTNO")   // KART_HAREKETLERI    kart NO
                {
                    // KARTNO sorts by card number, then time, so each card's movements appear
                    // together in time order. The WHERE clause is the same in all seven queries:
                    // kartno > 0, the date bounds, the optional card, group, terminal list,
                    // department and door tests, and the join. The join keeps only rows whose
                    // term_id has an ipler row, and that row's tanim is printed as the terminal
                    // name.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kartno,tarih", con9))
                    {
                    // AddWithValue takes each parameter's type from the C# value: long for card
                    // and group, DateTime for the bounds, int for the ids and door fields, and
                    // string for the department.
                    cmd.Parameters.AddWithValue("@kartno", kartno9);
                    cmd.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd.Parameters.AddWithValue("@tarih2", tarih2);

                    cmd.Parameters.AddWithValue("@k_id", k_id);
                    // All 25 slots are always sent. The IN list in the SQL text names each of
                    // them, so the parameter names here and in the query must stay in step.
                    cmd.Parameters.AddWithValue("@id1", id1);
                    cmd.Parameters.AddWithValue("@id2", id2);
                    cmd.Parameters.AddWithValue("@id3", id3);
                    cmd.Parameters.AddWithValue("@id4", id4);
                    cmd.Parameters.AddWithValue("@id5", id5);
                    cmd.Parameters.AddWithValue("@id6", id6);
                    cmd.Parameters.AddWithValue("@id7", id7);
                    cmd.Parameters.AddWithValue("@id8", id8);
                    cmd.Parameters.AddWithValue("@id9", id9);
                    cmd.Parameters.AddWithValue("@id10", id10);
                    cmd.Parameters.AddWithValue("@id11", id11);
                    cmd.Parameters.AddWithValue("@id12", id12);
                    cmd.Parameters.AddWithValue("@id13", id13);
                    cmd.Parameters.AddWithValue("@id14", id14);
                    cmd.Parameters.AddWithValue("@id15", id15);
                    cmd.Parameters.AddWithValue("@id16", id16);
                    cmd.Parameters.AddWithValue("@id17", id17);
                    cmd.Parameters.AddWithValue("@id18", id18);
                    cmd.Parameters.AddWithValue("@id19", id19);
                    cmd.Parameters.AddWithValue("@id20", id20);
                    cmd.Parameters.AddWithValue("@id21", id21);
                    cmd.Parameters.AddWithValue("@id22", id22);
                    cmd.Parameters.AddWithValue("@id23", id23);
                    cmd.Parameters.AddWithValue("@id24", id24);
                    cmd.Parameters.AddWithValue("@id25", id25);


                    // Department, group and door values are added last. Their order does not
                    // matter, because SQL Server Compact matches these named parameters by name.
                    cmd.Parameters.AddWithValue("@k_bolum", bolum);
                    cmd.Parameters.AddWithValue("@kart_grup", kart_grup);
                    // Door test example: take a door whose entry pair is terminal 4, reader 1 and
                    // whose exit pair is terminal 4, reader 2. Only movements read by those two
                    // readers are kept. With kapi at 0, the test is skipped.
                    cmd.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd.Parameters.AddWithValue("@k_girisid", giris_id);
                    cmd.Parameters.AddWithValue("@k_girisrd", giris_rd);
                    cmd.Parameters.AddWithValue("@k_cikisid", cikis_id);
                    cmd.Parameters.AddWithValue("@k_cikisrd", cikis_rd);

                    // Rows arrive already filtered by date and by the grid choices. The loop
                    // applies the remaining time-of-day check.
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    while (oku.Read())
                    {
                        // The card is read as text and parsed, so any numeric column type works.
                        // Overwriting kartno9 does not change the running query, since the
                        // parameter holds a boxed copy taken when it was added.
                        kartno9 = Convert.ToInt64(oku[0].ToString());

                        tarihh5 = Convert.ToDateTime(oku[1]);

                        // Convert.ToString uses the current culture's date and time text. The
                        // first 19 characters are kept for listBox8 and the first 16 for listBox6.
                        // Under a day.month.year hours:minutes:seconds layout, that is the full
                        // stamp and the stamp without seconds. A culture whose text is shorter
                        // than 19 characters makes Substring throw.
                        String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                        String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);

                        // Rebuilds the row's time as today's date with the same hour and minute,
                        // dropping the seconds, so it can be compared with th1 and th2, which also
                        // carry today's date.
                        saat22 = Convert.ToDateTime(Convert.ToDateTime(oku[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku[1]).Minute.ToString("00")), enGB);

                        // In a wrapping window, times before the start belong to the morning side
                        // and are moved to tomorrow. Example with 22:00 to 06:00: 02:30 becomes
                        // 02:30 tomorrow and passes. 12:00 also moves to tomorrow but fails,
                        // because it is after 06:00. 23:00 is not moved and passes.
                        if (gece == 1 && saat22 < th1)
                            saat22 = saat22.AddDays(1);
                        // The test is inclusive at both ends, to the minute. Example with 08:00 to
                        // 17:00: 07:59 fails, 08:00 passes, 17:00:45 (seen as 17:00) passes, and
                        // 17:01 fails.
                        if (th1 <= saat22 && th2 >= saat22)
                        {
                            // Each field is padded with spaces and then cut to a fixed width, so
                            // display columns line up: name 18, card 10, department 15, registry
                            // 10, terminal 12. Longer values are cut off, except the card number. Column 4 is sicil and
                            // column 5 is bolum, so the department is printed before the registry
                            // number.
                            listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku[2] + " " + oku[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                                 + String.Concat(oku[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku[4].ToString() + "          ").Substring(0, 10)
                                 + "  " + String.Concat(Convert.ToString(oku[9]) + "               ").Substring(0, 12));

                            // listBox8 gets a semicolon-separated line with wider fields: name 20,
                            // card 10 or more, department 20, registry 10 and terminal 15, each
                            // followed by ';'. It keeps the seconds of the stamp. With a card of
                            // at most 10 digits, each line is 100 characters long.
                            listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku[2] + " " + oku[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                                + String.Concat(oku[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku[4].ToString() + "          ").Substring(0, 10) + ";" + String.Concat(Convert.ToString(oku[9]) + "               ").Substring(0, 15) + ";");
                            // A row is counted only after the time check, so rows that the query
                            // returned but the window rejected do not reach the total.
                            sayac1++;
                        }
                    }
                    // sayac was reset to 0, so this makes the total equal to sayac1.
                    sayac = sayac + sayac1;
                    toplam = toplam + toplan1;
                    // Jumping to cikis1 leaves the using block, which disposes the command. It
                    // also skips the other sort branches and the default query.
                    goto cikis1;
                    }
                } //  comboBox1.Text == "KARTNO"

                //  TTTTTTTTTTTTTT     TARIH      TTTTTTTTTTTTTTTTTT  

                if (comboBox1.Text == "TARİH")   // KART_HAREKETLERI    tarih
                {
                    // TARİH sorts by time, then card, which is the same order as the default query
                    // at the end. The label uses a dotted capital İ, so the combo box text must
                    // contain that exact character to reach this branch.
                    using (SqlCeCommand cmd2 = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by tarih,kartno", con9))
                    {

                    cmd2.Parameters.AddWithValue("@kartno", kartno9);
                    cmd2.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd2.Parameters.AddWithValue("@tarih2", tarih2);

                    cmd2.Parameters.AddWithValue("@k_id", k_id);
                    cmd2.Parameters.AddWithValue("@id1", id1);
                    cmd2.Parameters.AddWithValue("@id2", id2);
                    cmd2.Parameters.AddWithValue("@id3", id3);
                    cmd2.Parameters.AddWithValue("@id4", id4);
                    cmd2.Parameters.AddWithValue("@id5", id5);
                    cmd2.Parameters.AddWithValue("@id6", id6);
                    cmd2.Parameters.AddWithValue("@id7", id7);
                    cmd2.Parameters.AddWithValue("@id8", id8);
                    cmd2.Parameters.AddWithValue("@id9", id9);
                    cmd2.Parameters.AddWithValue("@id10", id10);
                    cmd2.Parameters.AddWithValue("@id11", id11);
                    cmd2.Parameters.AddWithValue("@id12", id12);
                    cmd2.Parameters.AddWithValue("@id13", id13);
                    cmd2.Parameters.AddWithValue("@id14", id14);
                    cmd2.Parameters.AddWithValue("@id15", id15);
                    cmd2.Parameters.AddWithValue("@id16", id16);
                    cmd2.Parameters.AddWithValue("@id17", id17);
                    cmd2.Parameters.AddWithValue("@id18", id18);
                    cmd2.Parameters.AddWithValue("@id19", id19);
                    cmd2.Parameters.AddWithValue("@id20", id20);
                    cmd2.Parameters.AddWithValue("@id21", id21);
                    cmd2.Parameters.AddWithValue("@id22", id22);
                    cmd2.Parameters.AddWithValue("@id23", id23);
                    cmd2.Parameters.AddWithValue("@id24", id24);
                    cmd2.Parameters.AddWithValue("@id25", id25);


                    cmd2.Parameters.AddWithValue("@k_bolum", bolum);
                    cmd2.Parameters.AddWithValue("@kart_grup", kart_grup);
                    cmd2.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd2.Parameters.AddWithValue("@k_girisid", giris_id);
                    cmd2.Parameters.AddWithValue("@k_girisrd", giris_rd);
                    cmd2.Parameters.AddWithValue("@k_cikisid", cikis_id);
                    cmd2.Parameters.AddWithValue("@k_cikisrd", cikis_rd);
                    SqlCeDataReader oku2 = cmd2.ExecuteReader();

                    while (oku2.Read())
                    {
                        kartno9 = Convert.ToInt64(oku2[0].ToString());

                        // The tarih column is read as a DateTime. The same stamp is read again
                        // from the reader to rebuild its time of day below.
                        tarihh5 = Convert.ToDateTime(oku2[1]);

                        String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                        String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);

                        saat22 = Convert.ToDateTime(Convert.ToDateTime(oku2[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku2[1]).Minute.ToString("00")), enGB);

                        // The wrap rule and the window test are repeated in every branch. A change
                        // to how the window works has to be made in all seven loops, or the report
                        // will differ between sort orders.
                        if (gece == 1 && saat22 < th1)
                            saat22 = saat22.AddDays(1);

                        // Example with 18:30 to 07:15: a row at 07:15:59 is seen as 07:15, moved
                        // to tomorrow, and passes. A row at 07:16 fails.
                        if (th1 <= saat22 && th2 >= saat22)
                        {
                            // The listBox6 layout matches the card-number branch. With a card of
                            // up to 10 digits, the line is 87 characters long. A longer card
                            // pushes the later columns right by the extra digits. A null name
                            // column becomes empty text in the joined name.
                            listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku2[2] + " " + oku2[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                      + String.Concat(oku2[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku2[4].ToString() + "          ").Substring(0, 10)
                      + "  " + String.Concat(Convert.ToString(oku2[9]) + "               ").Substring(0, 12));


                            // Fields are padded with spaces before the cut, so short or empty
                            // values still fill their width and the separators stay at fixed
                            // positions.
                            listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku2[2] + " " + oku2[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                                + String.Concat(oku2[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku2[4].ToString() + "          ").Substring(0, 10) + ";"
                                + String.Concat(Convert.ToString(oku2[9]) + "               ").Substring(0, 15) + ";");
                            sayac1++;
                        }
                    }
                    sayac = sayac + sayac1;
                    toplam = toplam + toplan1;
                    goto cikis1;
                    }
                }

                //  aaaaaaaaaaaaaaa     ADI      aaaaaaaaaaaaaaaaaaaaa  


                if (comboBox1.Text == "AD")   // KART_HAREKETLERI    ad
                {
                    // AD sorts by first name, then time. People who share a first name are mixed
                    // together in time order, unlike the KARTNO sort, which groups by card.
                    using (SqlCeCommand cmd3 = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id  order by ad,tarih", con9))
                    {
                    cmd3.Parameters.AddWithValue("@kartno", kartno9);
                    cmd3.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd3.Parameters.AddWithValue("@tarih2", tarih2);

                    cmd3.Parameters.AddWithValue("@k_id", k_id);
                    cmd3.Parameters.AddWithValue("@id1", id1);
                    cmd3.Parameters.AddWithValue("@id2", id2);
                    cmd3.Parameters.AddWithValue("@id3", id3);
                    cmd3.Parameters.AddWithValue("@id4", id4);
                    cmd3.Parameters.AddWithValue("@id5", id5);
                    cmd3.Parameters.AddWithValue("@id6", id6);
                    cmd3.Parameters.AddWithValue("@id7", id7);
                    cmd3.Parameters.AddWithValue("@id8", id8);
                    cmd3.Parameters.AddWithValue("@id9", id9);
                    cmd3.Parameters.AddWithValue("@id10", id10);
                    cmd3.Parameters.AddWithValue("@id11", id11);
                    cmd3.Parameters.AddWithValue("@id12", id12);
                    cmd3.Parameters.AddWithValue("@id13", id13);
                    cmd3.Parameters.AddWithValue("@id14", id14);
                    cmd3.Parameters.AddWithValue("@id15", id15);
                    cmd3.Parameters.AddWithValue("@id16", id16);
                    cmd3.Parameters.AddWithValue("@id17", id17);
                    cmd3.Parameters.AddWithValue("@id18", id18);
                    cmd3.Parameters.AddWithValue("@id19", id19);
                    cmd3.Parameters.AddWithValue("@id20", id20);
                    cmd3.Parameters.AddWithValue("@id21", id21);
                    cmd3.Parameters.AddWithValue("@id22", id22);
                    cmd3.Parameters.AddWithValue("@id23", id23);
                    cmd3.Parameters.AddWithValue("@id24", id24);
                    cmd3.Parameters.AddWithValue("@id25", id25);

                    cmd3.Parameters.AddWithValue("@k_bolum", bolum);
                    cmd3.Parameters.AddWithValue("@kart_grup", kart_grup);
                    cmd3.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd3.Parameters.AddWithValue("@k_girisid", giris_id);
                    cmd3.Parameters.AddWithValue("@k_girisrd", giris_rd);
                    cmd3.Parameters.AddWithValue("@k_cikisid", cikis_id);
                    cmd3.Parameters.AddWithValue("@k_cikisrd", cikis_rd);

                    SqlCeDataReader oku3 = cmd3.ExecuteReader();
                    while (oku3.Read())
                    {
                        kartno9 = Convert.ToInt64(oku3[0].ToString());

                        tarihh5 = Convert.ToDateTime(oku3[1]);

                        String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                        String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);


                        // Hour and minute are written with two digits, so the rebuilt text always
                        // has the hh:mm shape that enGB parses.
                        saat22 = Convert.ToDateTime(Convert.ToDateTime(oku3[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku3[1]).Minute.ToString("00")), enGB);

                        if (gece == 1 && saat22 < th1)
                            saat22 = saat22.AddDays(1);

                        if (th1 <= saat22 && th2 >= saat22)
                        {
                            // A full name longer than 18 characters is cut to its first 18 here
                            // and to 20 in listBox8, so the two lists can show different lengths
                            // of the same name.
                            listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku3[2] + " " + oku3[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                                        + String.Concat(oku3[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku3[4].ToString() + "          ").Substring(0, 10)
                                   + "  " + String.Concat(Convert.ToString(oku3[9]) + "               ").Substring(0, 12));


                            listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku3[2] + " " + oku3[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                                + String.Concat(oku3[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku3[4].ToString() + "          ").Substring(0, 10) + ";"
                                + String.Concat(Convert.ToString(oku3[9]) + "               ").Substring(0, 15) + ";");
                            sayac1++;
                        }
                    }
                    sayac = sayac + sayac1;
                    toplam = toplam + toplan1;
                    // Like every other branch, this one ends at cikis1, so only one report query
                    // runs per call.
                    goto cikis1;
                    }
                } // comboBox1.Text == "AD"

                //  SSSSSSSSSSSSS     SOYAD   SSSSSSSSSSSSSSSSSSSSSSSS 


                if (comboBox1.Text == "SOYAD")   // KART_HAREKETLERI    soyad
                {
                    // SOYAD sorts by surname, then time. The text must be exactly 'SOYAD'. Any
                    // text that matches none of the six labels falls through to the default query.
                    using (SqlCeCommand cmd4 = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by soyad,tarih", con9))
                    {
                    cmd4.Parameters.AddWithValue("@kartno", kartno9);
                    cmd4.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd4.Parameters.AddWithValue("@tarih2", tarih2);

                    cmd4.Parameters.AddWithValue("@k_id", k_id);
                    cmd4.Parameters.AddWithValue("@id1", id1);
                    cmd4.Parameters.AddWithValue("@id2", id2);
                    cmd4.Parameters.AddWithValue("@id3", id3);
                    cmd4.Parameters.AddWithValue("@id4", id4);
                    cmd4.Parameters.AddWithValue("@id5", id5);
                    cmd4.Parameters.AddWithValue("@id6", id6);
                    cmd4.Parameters.AddWithValue("@id7", id7);
                    cmd4.Parameters.AddWithValue("@id8", id8);
                    cmd4.Parameters.AddWithValue("@id9", id9);
                    cmd4.Parameters.AddWithValue("@id10", id10);
                    cmd4.Parameters.AddWithValue("@id11", id11);
                    cmd4.Parameters.AddWithValue("@id12", id12);
                    cmd4.Parameters.AddWithValue("@id13", id13);
                    cmd4.Parameters.AddWithValue("@id14", id14);
                    cmd4.Parameters.AddWithValue("@id15", id15);
                    cmd4.Parameters.AddWithValue("@id16", id16);
                    cmd4.Parameters.AddWithValue("@id17", id17);
                    cmd4.Parameters.AddWithValue("@id18", id18);
                    cmd4.Parameters.AddWithValue("@id19", id19);
                    cmd4.Parameters.AddWithValue("@id20", id20);
                    cmd4.Parameters.AddWithValue("@id21", id21);
                    cmd4.Parameters.AddWithValue("@id22", id22);
                    cmd4.Parameters.AddWithValue("@id23", id23);
                    cmd4.Parameters.AddWithValue("@id24", id24);
                    cmd4.Parameters.AddWithValue("@id25", id25);

                    cmd4.Parameters.AddWithValue("@k_bolum", bolum);
                    cmd4.Parameters.AddWithValue("@kart_grup", kart_grup);
                    cmd4.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd4.Parameters.AddWithValue("@k_girisid", giris_id);
                    cmd4.Parameters.AddWithValue("@k_girisrd", giris_rd);
                    cmd4.Parameters.AddWithValue("@k_cikisid", cikis_id);
                    cmd4.Parameters.AddWithValue("@k_cikisrd", cikis_rd);

                    SqlCeDataReader oku4 = cmd4.ExecuteReader();
                    while (oku4.Read())
                    {
                        kartno9 = Convert.ToInt64(oku4[0].ToString());
                        tarihh5 = Convert.ToDateTime(oku4[1]);
                        String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                        String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);

                        saat22 = Convert.ToDateTime(Convert.ToDateTime(oku4[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku4[1]).Minute.ToString("00")), enGB);

                        if (gece == 1 && saat22 < th1)
                            saat22 = saat22.AddDays(1);

                        if (th1 <= saat22 && th2 >= saat22)
                        {
                            // Printed columns in both lists are 2 and 3 (first and last name), 0
                            // (card), 5 (department), 4 (registry) and 9 (the ipler tanim).
                            listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku4[2] + " " + oku4[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                                    + String.Concat(oku4[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku4[4].ToString() + "          ").Substring(0, 10)
                                   + "  " + String.Concat(Convert.ToString(oku4[9]) + "               ").Substring(0, 12));


                            listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku4[2] + " " + oku4[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                                + String.Concat(oku4[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku4[4].ToString() + "          ").Substring(0, 10) + ";"
                                     + String.Concat(Convert.ToString(oku4[9]) + "               ").Substring(0, 15) + ";");
                            sayac1++;
                        }
                    }
                    sayac = sayac + sayac1;
                    toplam = toplam + toplan1;
                    goto cikis1;
                    }
                }

                //  sssssssssssss     sicil   ssssssssssss   


                if (comboBox1.Text == "SİCİL")   // KART_HAREKETLERI    sicil
                {
                    // SİCİL sorts by registry number, then time, and the label is written with
                    // dotted capital İ. Whether that sort is numeric or textual follows the sicil
                    // column's type in the database.
                    using (SqlCeCommand cmd5 = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by sicil,tarih", con9))
                    {
                    cmd5.Parameters.AddWithValue("@kartno", kartno9);
                    cmd5.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd5.Parameters.AddWithValue("@tarih2", tarih2);

                    cmd5.Parameters.AddWithValue("@k_id", k_id);
                    cmd5.Parameters.AddWithValue("@id1", id1);
                    cmd5.Parameters.AddWithValue("@id2", id2);
                    cmd5.Parameters.AddWithValue("@id3", id3);
                    cmd5.Parameters.AddWithValue("@id4", id4);
                    cmd5.Parameters.AddWithValue("@id5", id5);
                    cmd5.Parameters.AddWithValue("@id6", id6);
                    cmd5.Parameters.AddWithValue("@id7", id7);
                    cmd5.Parameters.AddWithValue("@id8", id8);
                    cmd5.Parameters.AddWithValue("@id9", id9);
                    cmd5.Parameters.AddWithValue("@id10", id10);
                    cmd5.Parameters.AddWithValue("@id11", id11);
                    cmd5.Parameters.AddWithValue("@id12", id12);
                    cmd5.Parameters.AddWithValue("@id13", id13);
                    cmd5.Parameters.AddWithValue("@id14", id14);
                    cmd5.Parameters.AddWithValue("@id15", id15);
                    cmd5.Parameters.AddWithValue("@id16", id16);
                    cmd5.Parameters.AddWithValue("@id17", id17);
                    cmd5.Parameters.AddWithValue("@id18", id18);
                    cmd5.Parameters.AddWithValue("@id19", id19);
                    cmd5.Parameters.AddWithValue("@id20", id20);
                    cmd5.Parameters.AddWithValue("@id21", id21);
                    cmd5.Parameters.AddWithValue("@id22", id22);
                    cmd5.Parameters.AddWithValue("@id23", id23);
                    cmd5.Parameters.AddWithValue("@id24", id24);
                    cmd5.Parameters.AddWithValue("@id25", id25);

                    cmd5.Parameters.AddWithValue("@k_bolum", bolum);
                    cmd5.Parameters.AddWithValue("@kart_grup", kart_grup);
                    cmd5.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd5.Parameters.AddWithValue("@k_girisid", giris_id);
                    cmd5.Parameters.AddWithValue("@k_girisrd", giris_rd);
                    cmd5.Parameters.AddWithValue("@k_cikisid", cikis_id);
                    cmd5.Parameters.AddWithValue("@k_cikisrd", cikis_rd);

                    SqlCeDataReader oku5 = cmd5.ExecuteReader();
                    while (oku5.Read())
                    {
                        kartno9 = Convert.ToInt64(oku5[0].ToString());

                        tarihh5 = Convert.ToDateTime(oku5[1]);

                        // listBox8 gets the 19-character stamp with seconds, and listBox6 the
                        // 16-character one without. The seconds are also what the time window
                        // ignores.
                        String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                        String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);

                        saat22 = Convert.ToDateTime(Convert.ToDateTime(oku5[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku5[1]).Minute.ToString("00")), enGB);

                        // Example with 23:00 to 01:00: a row at 00:30 is earlier than 23:00, moves
                        // to tomorrow, and passes. A row at 01:30 moves too but fails.
                        if (gece == 1 && saat22 < th1)
                            saat22 = saat22.AddDays(1);

                        if (th1 <= saat22 && th2 >= saat22)
                        {
                            // The registry field is cut to 10 characters in both lists, so a
                            // longer sicil loses its tail.
                            listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku5[2] + " " + oku5[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                                    + String.Concat(oku5[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku5[4].ToString() + "          ").Substring(0, 10)
                                 + "  " + String.Concat(Convert.ToString(oku5[9]) + "               ").Substring(0, 12));


                            listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku5[2] + " " + oku5[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                                + String.Concat(oku5[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku5[4].ToString() + "          ").Substring(0, 10) + ";"
                                 + String.Concat(Convert.ToString(oku5[9]) + "               ").Substring(0, 15) + ";");
                            sayac1++;
                        }
                    }
                    sayac = sayac + sayac1;
                    toplam = toplam + toplan1;
                    goto cikis1;
                    }
                }// comboBox1.Text == "SICIL"

                //  kkkkkkkkkkk    K-GRUP      k-gk-gkk-gk-gk-gk-gk-gk-gk-gk-   


                if (comboBox1.Text == "K.GRUP")   // KART_HAREKETLERI    kart_grup
                {
                    // K.GRUP sorts by card group, then time, so all cards of one group are listed
                    // together. Combined with a ticked group in dataGridView11, the whole report
                    // holds one group in time order.
                    using (SqlCeCommand cmd6 = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by kart_grup,tarih", con9))
                    {
                    cmd6.Parameters.AddWithValue("@kartno", kartno9);
                    cmd6.Parameters.AddWithValue("@tarih1", tarih1);
                    cmd6.Parameters.AddWithValue("@tarih2", tarih2);

                    cmd6.Parameters.AddWithValue("@k_id", k_id);
                    cmd6.Parameters.AddWithValue("@id1", id1);
                    cmd6.Parameters.AddWithValue("@id2", id2);
                    cmd6.Parameters.AddWithValue("@id3", id3);
                    cmd6.Parameters.AddWithValue("@id4", id4);
                    cmd6.Parameters.AddWithValue("@id5", id5);
                    cmd6.Parameters.AddWithValue("@id6", id6);
                    cmd6.Parameters.AddWithValue("@id7", id7);
                    cmd6.Parameters.AddWithValue("@id8", id8);
                    cmd6.Parameters.AddWithValue("@id9", id9);
                    cmd6.Parameters.AddWithValue("@id10", id10);
                    cmd6.Parameters.AddWithValue("@id11", id11);
                    cmd6.Parameters.AddWithValue("@id12", id12);
                    cmd6.Parameters.AddWithValue("@id13", id13);
                    cmd6.Parameters.AddWithValue("@id14", id14);
                    cmd6.Parameters.AddWithValue("@id15", id15);
                    cmd6.Parameters.AddWithValue("@id16", id16);
                    cmd6.Parameters.AddWithValue("@id17", id17);
                    cmd6.Parameters.AddWithValue("@id18", id18);
                    cmd6.Parameters.AddWithValue("@id19", id19);
                    cmd6.Parameters.AddWithValue("@id20", id20);
                    cmd6.Parameters.AddWithValue("@id21", id21);
                    cmd6.Parameters.AddWithValue("@id22", id22);
                    cmd6.Parameters.AddWithValue("@id23", id23);
                    cmd6.Parameters.AddWithValue("@id24", id24);
                    cmd6.Parameters.AddWithValue("@id25", id25);

                    cmd6.Parameters.AddWithValue("@k_bolum", bolum);
                    cmd6.Parameters.AddWithValue("@kart_grup", kart_grup);
                    cmd6.Parameters.AddWithValue("@k_kapi", kapi);
                    cmd6.Parameters.AddWithValue("@k_girisid", giris_id);
                    cmd6.Parameters.AddWithValue("@k_girisrd", giris_rd);
                    cmd6.Parameters.AddWithValue("@k_cikisid", cikis_id);
                    cmd6.Parameters.AddWithValue("@k_cikisrd", cikis_rd);

                    SqlCeDataReader oku6 = cmd6.ExecuteReader();
                    while (oku6.Read())
                    {
                        kartno9 = Convert.ToInt64(oku6[0].ToString());
                        tarihh5 = Convert.ToDateTime(oku6[1]);

                        String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                        String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);

                        saat22 = Convert.ToDateTime(Convert.ToDateTime(oku6[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku6[1]).Minute.ToString("00")), enGB);

                        if (gece == 1 && saat22 < th1)
                            saat22 = saat22.AddDays(1);

                        if (th1 <= saat22 && th2 >= saat22)
                        {
                            listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku6[2] + " " + oku6[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                                  + String.Concat(oku6[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku6[4].ToString() + "          ").Substring(0, 10)
                                  + "  " + String.Concat(Convert.ToString(oku6[9]) + "               ").Substring(0, 12));


                            listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku6[2] + " " + oku6[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                                + String.Concat(oku6[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku6[4].ToString() + "          ").Substring(0, 10) + ";"
                                  + String.Concat(Convert.ToString(oku6[9]) + "               ").Substring(0, 15) + ";");
                            sayac1++;
                        }
                    }
                    sayac = sayac + sayac1;
                    toplam = toplam + toplan1;
                    goto cikis1;
                    }
                } // comboBox1.Text == "K.GRUP"



                //  default   default   default   default   default   default   default

                using (SqlCeCommand cmd7 = new SqlCeCommand("SELECT kartno,tarih,ad,soyad,sicil,bolum,kart_grup,h.term_id,reader_id,i.tanim,reader_tanim FROM kart_hareket h,ipler i where kartno > 0 and tarih >= @tarih1 and tarih <= @tarih2 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id)) and i.id_no = h.term_id order by tarih,kartno", con9))
                {

                // This query runs when comboBox1 holds none of the six labels, including an empty
                // selection. It sorts by time, then card, like TARİH, and its end falls straight
                // through to cikis1.
                cmd7.Parameters.AddWithValue("@kartno", kartno9);
                cmd7.Parameters.AddWithValue("@tarih1", tarih1);
                cmd7.Parameters.AddWithValue("@tarih2", tarih2);

                cmd7.Parameters.AddWithValue("@k_id", k_id);
                cmd7.Parameters.AddWithValue("@id1", id1);
                cmd7.Parameters.AddWithValue("@id2", id2);
                cmd7.Parameters.AddWithValue("@id3", id3);
                cmd7.Parameters.AddWithValue("@id4", id4);
                cmd7.Parameters.AddWithValue("@id5", id5);
                cmd7.Parameters.AddWithValue("@id6", id6);
                cmd7.Parameters.AddWithValue("@id7", id7);
                cmd7.Parameters.AddWithValue("@id8", id8);
                cmd7.Parameters.AddWithValue("@id9", id9);
                cmd7.Parameters.AddWithValue("@id10", id10);
                cmd7.Parameters.AddWithValue("@id11", id11);
                cmd7.Parameters.AddWithValue("@id12", id12);
                cmd7.Parameters.AddWithValue("@id13", id13);
                cmd7.Parameters.AddWithValue("@id14", id14);
                cmd7.Parameters.AddWithValue("@id15", id15);
                cmd7.Parameters.AddWithValue("@id16", id16);
                cmd7.Parameters.AddWithValue("@id17", id17);
                cmd7.Parameters.AddWithValue("@id18", id18);
                cmd7.Parameters.AddWithValue("@id19", id19);
                cmd7.Parameters.AddWithValue("@id20", id20);
                cmd7.Parameters.AddWithValue("@id21", id21);
                cmd7.Parameters.AddWithValue("@id22", id22);
                cmd7.Parameters.AddWithValue("@id23", id23);
                cmd7.Parameters.AddWithValue("@id24", id24);
                cmd7.Parameters.AddWithValue("@id25", id25);

                cmd7.Parameters.AddWithValue("@k_bolum", bolum);
                cmd7.Parameters.AddWithValue("@kart_grup", kart_grup);
                cmd7.Parameters.AddWithValue("@k_kapi", kapi);
                cmd7.Parameters.AddWithValue("@k_girisid", giris_id);
                cmd7.Parameters.AddWithValue("@k_girisrd", giris_rd);
                cmd7.Parameters.AddWithValue("@k_cikisid", cikis_id);
                cmd7.Parameters.AddWithValue("@k_cikisrd", cikis_rd);
                SqlCeDataReader oku7 = cmd7.ExecuteReader();

                while (oku7.Read())
                {
                    kartno9 = Convert.ToInt64(oku7[0].ToString());

                    tarihh5 = Convert.ToDateTime(oku7[1]);

                    // Both cuts assume the current culture prints at least 19 characters for a
                    // date and time. This is the same step as in each sort branch.
                    String tarihg5 = Convert.ToString(tarihh5).Substring(0, 19);
                    String tarih5 = Convert.ToString(tarihh5).Substring(0, 16);

                    saat22 = Convert.ToDateTime(Convert.ToDateTime(oku7[1]).Hour.ToString("00") + ":" + (Convert.ToDateTime(oku7[1]).Minute.ToString("00")), enGB);

                    if (gece == 1 && saat22 < th1)
                        saat22 = saat22.AddDays(1);

                    if (th1 <= saat22 && th2 >= saat22)
                    {
                        listBox6.Items.Add(tarih5 + " " + String.Concat(Convert.ToString(oku7[2] + " " + oku7[3]) + "                  ").Substring(0, 18) + " " + kartno9.ToString(format1).PadRight(10) + " "
                             + String.Concat(oku7[5].ToString() + "               ").Substring(0, 15) + " " + String.Concat(oku7[4].ToString() + "          ").Substring(0, 10)
                                   + "  " + String.Concat(Convert.ToString(oku7[9]) + "               ").Substring(0, 12));


                        // listBox8 ends up with the same rows as listBox6, but without the footer
                        // lines, since only listBox6 gets the total.
                        listBox8.Items.Add(tarihg5 + ";" + String.Concat(Convert.ToString(oku7[2] + " " + oku7[3]) + "                    ").Substring(0, 20) + ";" + kartno9.ToString(format1).PadRight(10) + ";"
                            + String.Concat(oku7[5].ToString() + "                    ").Substring(0, 20) + ";" + String.Concat(oku7[4].ToString() + "          ").Substring(0, 10) + ";"
                                 + String.Concat(Convert.ToString(oku7[9]) + "               ").Substring(0, 15) + ";");
                        sayac1++;
                    }
                }
                // No goto is needed here, because the next statement is the label.
                sayac = sayac + sayac1;
                toplam = toplam + toplan1;
                }

                // Every path reaches this label with sayac holding the number of rows that passed
                // the time window.
                cikis1:

                con9.Close();
                // The footer is added even when the total is 0, and is then removed by the check
                // below.
                listBox6.Items.Add("=======================================================================");
                // The total counts only this run's lines, not older lines already in listBox6.
                listBox6.Items.Add("Toplam Geçiş sayısı= " + sayac);
                listBox6.Items.Add("=======================================================================");

                // When no row matched, listBox6 is replaced by a blank line and a hint asking the
                // user to check the terminal ids, cards and date range. listBox8 is left as it is.
                if (sayac == 0)
                {
                    // Items.Clear removes every line, including the footer just added and anything
                    // left from earlier runs.
                    listBox6.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }
            }
        }

      }

}
