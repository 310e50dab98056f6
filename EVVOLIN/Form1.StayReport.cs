/*
 * Builds a stay report: for each card it pairs an entry reading with the next exit reading and
 * lists how long the card stayed. kontrol_oku gathers filters from the checked rows of five grids,
 * the two date pickers and textBox152, looks up the reader ids of the chosen door, then runs one
 * query over kart_hareket joined with ipler, sorted by the key chosen in comboBox1. A two-state
 * loop walks the rows, waiting for an entry, then an exit, and restarts at each change of card
 * number. Each pair goes to listBox6 as fixed-width text and to listBox8 as semicolon-separated
 * text.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using System.Data.SqlServerCe;

using System.Management;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every filter value starts at its 'no filter' value (0 or an empty string) on each call,
        /// so nothing carries over from a previous run. listBox6 and listBox8 are not cleared here
        /// before pairs are added; they are emptied only in the final step, when no pair was found.
        /// Conversion and database errors are not caught, so a FormatException or OverflowException
        /// in any step below ends the call with only the pairs added so far.
        /// </summary>
        private void kontrol_oku()
        {

            // The one connection serves the door lookups, the door count and the report query in
            // that order; the using block disposes it even when an exception ends the method
            // early.
            using (SqlCeConnection con = new SqlCeConnection(conString))
            {
                con.Open();

                SqlCeDataReader myReader;

                // Both bounds go into the query as full date-time values and are compared
                // inclusively with tarih, so the time of day the pickers hold decides exactly
                // where the range starts and ends.
                DateTime t1 = dateTimePicker6.Value;
                DateTime t2 = dateTimePicker7.Value;

                // pp counts the pairs listed during this call for all cards together; it is never
                // reset per card.
                int pp = 0;
                double s = 0;
                double ss = 0;

                // Pattern for printing the card number with leading zeros; the switch below
                // replaces it from textBox152.
                string fmt = "00000"; //kart_no stringi

                DateTime zaman_of = System.Convert.ToDateTime("00:00");
                // zaman_if holds the entry time that waits for its exit. It is read only once gc
                // has moved to 2, which happens only after it has been set from a row, so its
                // midnight start value never reaches the lists.
                DateTime zaman_if = System.Convert.ToDateTime("00:00");
                DateTime zaman_el;
                TimeSpan zaman_eg;
                // gc is the kind of reading the pairing loop waits for: 1 for an entry, 2 for an
                // exit. bus holds the kind of the current row in the same code, with 0 for any
                // terminal function other than GIRIS or CIKIS; 0 can never equal gc, so such rows
                // are passed over.
                int gc = 0;
                int bus = 0;
            
              
                // textBox152 is matched as exact text from 1 to 13; anything else, including an
                // empty box or a number with spaces around it, keeps the five-digit default.
                // Example: "7" gives "0000000", so card 1234 prints as 0001234; a card with more
                // digits than the pattern prints in full, widening the column instead of cutting
                // it.
                switch (textBox152.Text)
                {
                    case "1":
                        fmt = "0";
                        break;
                    case "2":
                        fmt = "00";
                        break;
                    case "3":
                        fmt = "000";
                        break;
                    case "4":
                        fmt = "0000";
                        break;
                    case "5":
                        fmt = "00000";
                        break;
                    case "6":
                        fmt = "000000";
                        break;
                    case "7":
                        fmt = "0000000";
                        break;
                    case "8":
                        fmt = "00000000";
                        break;
                    case "9":
                        fmt = "000000000"; 
                        break;
                    case "10":
                        fmt = "0000000000";
                        break;
                    case "11":
                        fmt = "00000000000";
                        break;
                    case "12":
                        fmt = "000000000000";
                        break;
                    case "13":
                        fmt = "0000000000000";
                        break;

                }
                // One '0' or '1' flag per terminal id, indexed by the id itself. A checked id that
                // is negative or not below the string's length throws IndexOutOfRangeException
                // when it is marked below, which bounds the usable terminal ids.
                string dizi1 = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                char[] terminal_isaret = dizi1.ToCharArray();
                pp = 0;
                s = 0;

                // kartno1 and kart_grupl stay 0 when no card or group row is checked, and 0
                // switches that filter off in the query.
                long kartno1 = 0;
                long onceki_kartno = 0;
                long kart_grupl = 0;
                // skartno is the card of the current report row and onceki_kartno that of the row
                // before; comparing them detects where one card's readings end.
                long skartno = 0;
                // An empty sbolum switches the bolum filter off, since the query tests
                // @k_bolum=''.
                string  sbolum="";
                // kapi_id 0 means no door filter; when it is set, the four reader values below
                // must describe that door.
                int kapi_id = 0;
                // k_id only switches the terminal filter on (non-zero) or off (0); the terminal
                // ids themselves travel in id1 to id25.
                int k_id = 0;
                // an receives the number of kapi rows, counted below.
                int an=0;
                // Entry terminal and reader, and exit terminal and reader, of the chosen door; a
                // reading passes the door filter if it matches either pair.
                int kapi_girisid = 0;
                int kapi_cikisid = 0;
                int kapi_girisrd = 0;
                int kapi_cikisrd = 0;
                // ilk stays 0 until the first report row, which seeds onceki_kartno so that row is
                // not taken as a card change.
                int ilk = 0;
                // Twenty-five slots for the checked terminal ids in ascending order. Slots not
                // filled keep 0 and are still bound into the IN list, so with fewer than 25
                // terminals checked the list also holds the value 0.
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
                // tc counts the marked terminals found so far and picks the slot for the next one.
                int tc = 0;


             
                //terminal kayıtları
                for (int kn = 0; kn < dataGridView9.RowCount; kn++)
                {
                    // A null cell in the tick column gives false through Convert.ToBoolean. The
                    // loop leaves k_id at the id of the last checked row that has one, so if that
                    // row's id is 0 the terminal filter stays off although other rows are ticked.
                    // Convert.ToInt16 throws OverflowException for ids above 32767.
                    if (Convert.ToBoolean(dataGridView9[0, kn].Value))
                        if (dataGridView9[1, kn].Value != null)
                            k_id = Convert.ToInt16(dataGridView9[1, kn].Value);
                }

                // Marking runs only when the filter is on; otherwise every slot stays 0 and the
                // query never looks at them.
                if (k_id != 0)
                {
                    for (int kn = 0; kn < dataGridView9.RowCount; kn++)
                    {
                        // Unlike the first pass, a ticked row with an empty id cell is not skipped
                        // here: Convert.ToInt32(null) returns 0, so it marks flag 0.
                        if (Convert.ToBoolean(dataGridView9[0, kn].Value))
                        {
                            int tid = Convert.ToInt32(dataGridView9[1, kn].Value);
                            terminal_isaret[tid] = '1';

                        }

                    }
                    dizi1 = "";
                    tc = 0;
                    // Scanning the flags by index fills the slots in ascending id order whatever
                    // the grid order, and a terminal ticked twice takes one slot. Example: ticked
                    // ids 7, 3 and 12 give id1=3, id2=7, id3=12, with id4 to id25 left 0. A 26th
                    // marked id lifts tc past 25 and is stored nowhere, so readings from it are
                    // left out.
                    for (int jj = 0; jj < terminal_isaret.Length; jj++)
                    {
                        if (terminal_isaret[jj].ToString() == "1")
                        {
                            tc++;
                            if (tc == 1) id1 = jj;
                            else if (tc == 2) id2 = jj;
                            else if (tc == 3) id3 = jj;
                            else if (tc == 4) id4 = jj;
                            else if (tc == 5) id5 = jj;
                            else if (tc == 6) id6 = jj;
                            else if (tc == 7) id7 = jj;
                            else if (tc == 8) id8 = jj;
                            else if (tc == 9) id9 = jj;
                            else if (tc == 10) id10 = jj;
                            else if (tc == 11) id11 = jj;
                            else if (tc == 12) id12 = jj;
                            else if (tc == 13) id13 = jj;
                            else if (tc == 14) id14 = jj;
                            else if (tc == 15) id15 = jj;
                            else if (tc == 16) id16 = jj;
                            else if (tc == 17) id17 = jj;
                            else if (tc == 18) id18 = jj;
                            else if (tc == 19) id19 = jj;
                            else if (tc == 20) id20 = jj;
                            else if (tc == 21) id21 = jj;
                            else if (tc == 22) id22 = jj;
                            else if (tc == 23) id23 = jj;
                            else if (tc == 24) id24 = jj;
                            else if (tc == 25) id25 = jj;



                        }
                    }

                }
                //kartno
                for (int kn = 0; kn < dataGridView10.RowCount; kn++)
                {

                    // As with the terminals, only the last ticked row with a value counts, so the
                    // report covers one card or, with none ticked, every card; Convert.ToInt64
                    // throws FormatException for cell text that is not a whole number.
                    if (Convert.ToBoolean(dataGridView10[0, kn].Value))
                        if (dataGridView10[1, kn].Value != null)
                            kartno1 = Convert.ToInt64(dataGridView10[1, kn].Value);
                }
                //kart grup
                for (int kn = 0; kn < dataGridView11.RowCount; kn++)
                {

                    // The card group filter follows the same last-ticked-row rule; a ticked group
                    // whose value is 0 switches the filter off.
                    if (Convert.ToBoolean(dataGridView11[0, kn].Value))
                        if (dataGridView11[1, kn].Value != null)
                            kart_grupl = Convert.ToInt64(dataGridView11[1, kn].Value);
                }
                //bolum
                for (int kn = 0; kn < dataGridView12.RowCount; kn++)
                {

                    // The bolum value is compared as text; a ticked row whose cell holds an empty
                    // string leaves the filter off.
                    if (Convert.ToBoolean(dataGridView12[0, kn].Value))
                        if (dataGridView12[1, kn].Value != null)
                            sbolum = Convert.ToString(dataGridView12[1, kn].Value);
                }

                //list kapı
                for (int kn = 0; kn < dataGridView8.RowCount; kn++)
                {

                    // Each ticked door overwrites kapi_id and repeats the lookup, so after the
                    // loop the door values describe the last ticked door that has an id.
                    if (Convert.ToBoolean(dataGridView8[0, kn].Value))
                        if (dataGridView8[1, kn].Value != null)
                        {
                            kapi_id = Convert.ToInt16(dataGridView8[1, kn].Value);

                            using (SqlCeCommand myCommand1 = new SqlCeCommand("SELECT giris_id,giris_rd,cikis_id,cikis_rd FROM kapi where kapi = @kapi  ", con))
                            {
                                myCommand1.Parameters.AddWithValue("@kapi", kapi_id);
                                SqlCeDataReader myReader1;
                                myReader1 = myCommand1.ExecuteReader();
                                // If kapi has no row for this id, the reader values keep those of
                                // an earlier ticked door or 0; if it has several, the last one
                                // read wins. A NULL column turns into an empty string through
                                // ToString, and Convert.ToInt16 then throws FormatException.
                                while (myReader1.Read())
                                {

                                    kapi_girisid = Convert.ToInt16(myReader1[0].ToString());
                                    kapi_girisrd = Convert.ToInt16(myReader1[1].ToString());
                                    kapi_cikisid = Convert.ToInt16(myReader1[2].ToString());
                                    kapi_cikisrd = Convert.ToInt16(myReader1[3].ToString());

                                }
                            }
                        }
                }

                // count(kapi) counts the non-null kapi values of the whole table and returns a
                // single row, so the loop sets an once.
                using (SqlCeCommand myCommand1 = new SqlCeCommand("SELECT count(kapi) FROM kapi ", con))
                {
                    SqlCeDataReader myReader1;
                    myReader1 = myCommand1.ExecuteReader();
                    while (myReader1.Read())
                    {

                        an = Convert.ToInt16(myReader1[0].ToString());
                    }
                }

                // toplam_toplam only serves the empty-result test at the end of the method.
                int toplam_toplam = 0;

                zaman_if = System.Convert.ToDateTime("00:00");
                zaman_of = System.Convert.ToDateTime("00:00");
                // The first accepted reading must be an entry; exits seen before any entry are
                // passed over.
                gc = 1;

                // comboBox1 chooses the sort order. The six query texts differ only in their ORDER
                // BY; every filter has the form (@p=0 or column=@p), or @p='' for text, so a
                // parameter left at 0 or empty turns that condition off rather than matching
                // nothing.
                if (comboBox1.Text == "KARTNO")
                {

                    // Joins each reading with its terminal row through term_id=i.id_no, which
                    // supplies fonk (column 7) for the entry or exit decision; readings whose
                    // terminal has no ipler row drop out. Rows with kartno or kart_grup not above
                    // 0 are excluded. Sorting by kartno, then tarih keeps each card's readings
                    // together and in time order, which the pairing loop below relies on.
                    using (SqlCeCommand myCommand2 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kartno,tarih", con))
                    {
                        // AddWithValue takes the type from the value: kartno1 and kart_grupl go in
                        // as 64-bit integers, the ids as 32-bit integers, the dates as date-time
                        // and sbolum as text.
                        myCommand2.Parameters.AddWithValue("@kartno", kartno1);
                        myCommand2.Parameters.AddWithValue("@tarih1", t1);
                        myCommand2.Parameters.AddWithValue("@tarih2", t2);
                        myCommand2.Parameters.AddWithValue("@k_id", k_id);
                        // All 25 slots are bound whatever tc reached, because the query text
                        // always names all of them.
                        myCommand2.Parameters.AddWithValue("@id1", id1);
                        myCommand2.Parameters.AddWithValue("@id2", id2);
                        myCommand2.Parameters.AddWithValue("@id3", id3);
                        myCommand2.Parameters.AddWithValue("@id4", id4);
                        myCommand2.Parameters.AddWithValue("@id5", id5);
                        myCommand2.Parameters.AddWithValue("@id6", id6);
                        myCommand2.Parameters.AddWithValue("@id7", id7);
                        myCommand2.Parameters.AddWithValue("@id8", id8);
                        myCommand2.Parameters.AddWithValue("@id9", id9);
                        myCommand2.Parameters.AddWithValue("@id10", id10);
                        myCommand2.Parameters.AddWithValue("@id11", id11);
                        myCommand2.Parameters.AddWithValue("@id12", id12);
                        myCommand2.Parameters.AddWithValue("@id13", id13);
                        myCommand2.Parameters.AddWithValue("@id14", id14);
                        myCommand2.Parameters.AddWithValue("@id15", id15);
                        myCommand2.Parameters.AddWithValue("@id16", id16);
                        myCommand2.Parameters.AddWithValue("@id17", id17);
                        myCommand2.Parameters.AddWithValue("@id18", id18);
                        myCommand2.Parameters.AddWithValue("@id19", id19);
                        myCommand2.Parameters.AddWithValue("@id20", id20);
                        myCommand2.Parameters.AddWithValue("@id21", id21);
                        myCommand2.Parameters.AddWithValue("@id22", id22);
                        myCommand2.Parameters.AddWithValue("@id23", id23);
                        myCommand2.Parameters.AddWithValue("@id24", id24);
                        myCommand2.Parameters.AddWithValue("@id25", id25);
                        myCommand2.Parameters.AddWithValue("@k_bolum", sbolum);
                        myCommand2.Parameters.AddWithValue("@kart_grup", kart_grupl);
                        // The door values keep only the chosen door's entry and exit readers;
                        // @kapi_say is bound but not named in the query.
                        myCommand2.Parameters.AddWithValue("@k_kapi", kapi_id);
                        myCommand2.Parameters.AddWithValue("@kapi_say", an);
                        myCommand2.Parameters.AddWithValue("@k_girisid", kapi_girisid);
                        myCommand2.Parameters.AddWithValue("@k_girisrd", kapi_girisrd);
                        myCommand2.Parameters.AddWithValue("@k_cikisid", kapi_cikisid);
                        myCommand2.Parameters.AddWithValue("@k_cikisrd", kapi_cikisrd);

                        // Rows are handled one at a time in query order; the pairing state (gc,
                        // zaman_if, onceki_kartno) carries from one row to the next.
                        myReader = myCommand2.ExecuteReader();
                        while (myReader.Read())
                        {

                            // The card number is read through its text form; a value that is not a
                            // whole number throws FormatException and ends the report.
                            skartno = Convert.ToInt64(myReader[0].ToString());
                            // The first row seeds the previous card so it is not counted as a
                            // change; a gc reset would do nothing then anyway, since gc is already
                            // 1.
                            if (ilk == 0)
                            {
                                ilk = 1;
                                onceki_kartno = skartno;
                            }
                            // A new card discards any entry still waiting for an exit by putting
                            // gc back to 1. Example: card 5 ends with an entry at 18:00 and card 6
                            // starts with an exit at 07:00; the reset keeps those two from
                            // pairing, and card 6's exit is passed over.
                            if (skartno != onceki_kartno)
                            {


                                zaman_of = System.Convert.ToDateTime("00:00");
                                gc = 1;

                                onceki_kartno = skartno;
                            }

                            // fonk is compared as exact, case-sensitive text; a NULL fonk becomes
                            // an empty string and, like any other value, gives 0.
                            if (System.Convert.ToString(myReader[7]) == "GIRIS")
                            {
                                bus = 1;

                            }
                            else if (System.Convert.ToString(myReader[7]) == "CIKIS")
                            {
                                bus = 2;

                            }
                            else
                            {
                                bus = 0;

                            }



                            // Only a row of the awaited kind moves the pairing on; others are
                            // passed over. Example for one card: entry 08:00, entry 08:10, exit
                            // 12:00, exit 12:05, entry 13:00, exit 17:00 gives the pairs
                            // 08:00-12:00 and 13:00-17:00, each 04:00:00; the 08:10 entry and the
                            // 12:05 exit are ignored, so a repeated entry keeps the earliest time.
                            if (gc == bus)
                            {
                                if (gc == 1)
                                {
                                    string zzoff = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff);
                                    // The entry keeps its full date and time, so a pair may cross
                                    // midnight.
                                    zaman_if = System.Convert.ToDateTime(myReader[3]);
                                    gc = 2;
                                }
                                else if (gc == 2)
                                {
                                    string zzoff0 = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff0);

                                    // The exit time closes the pair, and gc goes back to 1 to wait
                                    // for the next entry.
                                    zaman_el = System.Convert.ToDateTime(myReader[3]);
                                    gc = 1;
                                    // Rows of one card are in time order in this branch, so the
                                    // span is not negative. Example: entry 22:00, exit 06:30 the
                                    // next day gives 08:30:00.
                                    zaman_eg = zaman_el - zaman_if;

                                    // Fixed-width line: ad and soyad joined by a space, padded
                                    // with spaces and cut to 20 characters; card number in fmt;
                                    // sicil padded and cut to 10; entry and exit cut to their
                                    // first 16 characters, which keep date, hour and minute where
                                    // the culture's date part is ten characters; the span cut to
                                    // 8, which drops fractions. A span of a day or more keeps its
                                    // day prefix, so 26 hours prints as 1.02:00:.
                                    listBox6.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + " " + skartno.ToString(fmt) + "  " + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + "  " + System.Convert.ToString(zaman_if).Substring(0, 16) + "  " + System.Convert.ToString(zaman_el).Substring(0, 16) + "  " + zaman_eg.ToString().Substring(0, 8));
                                    // Same fields for listBox8, separated by semicolons with one
                                    // after the last; name and sicil keep their space padding, so
                                    // these parts have fixed widths too.
                                    listBox8.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + ";" + skartno.ToString(fmt) + ";" + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + ";" + System.Convert.ToString(zaman_if).Substring(0, 16) + ";" + System.Convert.ToString(zaman_el).Substring(0, 16) + ";" + zaman_eg.ToString().Substring(0, 8) + ";");
                                    // pp grows once per listed pair.
                                    pp = pp + 1;
                                    zaman_of = zaman_of + zaman_eg;
                                }

                            }

                            // Runs on every row and adds the running pair count, not just new
                            // pairs. pp never falls, so the sum stays 0 exactly while no pair has
                            // been listed. Example: pp after four rows 0, 1, 1, 2 gives 0+1+1+2 =
                            // 4.
                            toplam_toplam = toplam_toplam + pp;
                            ss = ss + s;



                        }
                    }
                }
                else if (comboBox1.Text == "AD")
                {

                    // Same filters, ordered by ad, soyad, then tarih. Pairing still keys on
                    // kartno: two cards under the same ad and soyad have their readings merged by
                    // tarih, and every switch between them resets gc, dropping a waiting entry.
                    using (SqlCeCommand myCommand2 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by ad,soyad,tarih", con))
                    {
                        // The parameter list matches the first branch one for one, as all the
                        // query texts share every placeholder.
                        myCommand2.Parameters.AddWithValue("@kartno", kartno1);
                        myCommand2.Parameters.AddWithValue("@tarih1", t1);
                        myCommand2.Parameters.AddWithValue("@tarih2", t2);
                        myCommand2.Parameters.AddWithValue("@k_id", k_id);
                        myCommand2.Parameters.AddWithValue("@id1", id1);
                        myCommand2.Parameters.AddWithValue("@id2", id2);
                        myCommand2.Parameters.AddWithValue("@id3", id3);
                        myCommand2.Parameters.AddWithValue("@id4", id4);
                        myCommand2.Parameters.AddWithValue("@id5", id5);
                        myCommand2.Parameters.AddWithValue("@id6", id6);
                        myCommand2.Parameters.AddWithValue("@id7", id7);
                        myCommand2.Parameters.AddWithValue("@id8", id8);
                        myCommand2.Parameters.AddWithValue("@id9", id9);
                        myCommand2.Parameters.AddWithValue("@id10", id10);
                        myCommand2.Parameters.AddWithValue("@id11", id11);
                        myCommand2.Parameters.AddWithValue("@id12", id12);
                        myCommand2.Parameters.AddWithValue("@id13", id13);
                        myCommand2.Parameters.AddWithValue("@id14", id14);
                        myCommand2.Parameters.AddWithValue("@id15", id15);
                        myCommand2.Parameters.AddWithValue("@id16", id16);
                        myCommand2.Parameters.AddWithValue("@id17", id17);
                        myCommand2.Parameters.AddWithValue("@id18", id18);
                        myCommand2.Parameters.AddWithValue("@id19", id19);
                        myCommand2.Parameters.AddWithValue("@id20", id20);
                        myCommand2.Parameters.AddWithValue("@id21", id21);
                        myCommand2.Parameters.AddWithValue("@id22", id22);
                        myCommand2.Parameters.AddWithValue("@id23", id23);
                        myCommand2.Parameters.AddWithValue("@id24", id24);
                        myCommand2.Parameters.AddWithValue("@id25", id25);
                        myCommand2.Parameters.AddWithValue("@k_bolum", sbolum);
                        myCommand2.Parameters.AddWithValue("@kart_grup", kart_grupl);
                        myCommand2.Parameters.AddWithValue("@k_kapi", kapi_id);
                        myCommand2.Parameters.AddWithValue("@kapi_say", an);
                        myCommand2.Parameters.AddWithValue("@k_girisid", kapi_girisid);
                        myCommand2.Parameters.AddWithValue("@k_girisrd", kapi_girisrd);
                        myCommand2.Parameters.AddWithValue("@k_cikisid", kapi_cikisid);
                        myCommand2.Parameters.AddWithValue("@k_cikisrd", kapi_cikisrd);
                        myReader = myCommand2.ExecuteReader();
                        while (myReader.Read())
                        {

                            // Card changes here follow the name order, so onceki_kartno changes
                            // each time the sorted rows move to another card.
                            skartno = Convert.ToInt64(myReader[0].ToString());
                            if (ilk == 0)
                            {
                                ilk = 1;
                                onceki_kartno = skartno;
                            }
                            if (skartno != onceki_kartno)
                            {


                                zaman_of = System.Convert.ToDateTime("00:00");
                                gc = 1;

                                onceki_kartno = skartno;
                            }

                            // Terminals whose fonk is neither GIRIS nor CIKIS still pass the query
                            // but give bus 0, so they never open or close a pair.
                            if (System.Convert.ToString(myReader[7]) == "GIRIS")
                            {
                                bus = 1;

                            }
                            else if (System.Convert.ToString(myReader[7]) == "CIKIS")
                            {
                                bus = 2;

                            }
                            else
                            {
                                bus = 0;

                            }



                            // Example of repeated exits for one card: exit 09:00, entry 09:30,
                            // exit 17:00, exit 17:10 lists only 09:30-17:00 as 07:30:00; the first
                            // and the last exit each arrive while an entry is awaited.
                            if (gc == bus)
                            {
                                if (gc == 1)
                                {
                                    string zzoff = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff);
                                    // zaman_if is set only when a pair opens, and a card change
                                    // resets gc before another card can close it, so the waiting
                                    // entry always belongs to the card whose exit closes the pair.
                                    zaman_if = System.Convert.ToDateTime(myReader[3]);
                                    gc = 2;
                                }
                                else if (gc == 2)
                                {
                                    string zzoff0 = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff0);

                                    zaman_el = System.Convert.ToDateTime(myReader[3]);
                                    gc = 1;
                                    // Example: entry 07:45:30, exit 16:15:00 gives 08:29:30, which
                                    // is exactly eight characters and prints in full.
                                    zaman_eg = zaman_el - zaman_if;

                                    // Name part example: an ad of four letters and a soyad of five
                                    // make ten characters with the space, followed by ten pad
                                    // spaces; a joined name over 20 characters loses its end.
                                    listBox6.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + " " + skartno.ToString(fmt) + "  " + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + "  " + System.Convert.ToString(zaman_if).Substring(0, 16) + "  " + System.Convert.ToString(zaman_el).Substring(0, 16) + "  " + zaman_eg.ToString().Substring(0, 8));
                                    // In this call both lists gain one item per pair at the same
                                    // time, so the semicolon lines follow the same order as the
                                    // fixed-width lines.
                                    listBox8.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + ";" + skartno.ToString(fmt) + ";" + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + ";" + System.Convert.ToString(zaman_if).Substring(0, 16) + ";" + System.Convert.ToString(zaman_el).Substring(0, 16) + ";" + zaman_eg.ToString().Substring(0, 8) + ";");
                                    pp = pp + 1;
                                    zaman_of = zaman_of + zaman_eg;
                                }

                            }

                            // Same running sum as in the first branch; only whether it is zero is
                            // used.
                            toplam_toplam = toplam_toplam + pp;
                            ss = ss + s;



                        }
                    }
                }
                else if (comboBox1.Text == "SOYAD")
                {
                    // Ordered by soyad, then ad, then tarih; rows and pairing otherwise behave as
                    // in the name order above, including the merge of cards that share both names.
                    using (SqlCeCommand myCommand2 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by soyad,ad,tarih", con))
                    {
                        myCommand2.Parameters.AddWithValue("@kartno", kartno1);
                        myCommand2.Parameters.AddWithValue("@tarih1", t1);
                        myCommand2.Parameters.AddWithValue("@tarih2", t2);
                        myCommand2.Parameters.AddWithValue("@k_id", k_id);
                        myCommand2.Parameters.AddWithValue("@id1", id1);
                        myCommand2.Parameters.AddWithValue("@id2", id2);
                        myCommand2.Parameters.AddWithValue("@id3", id3);
                        myCommand2.Parameters.AddWithValue("@id4", id4);
                        myCommand2.Parameters.AddWithValue("@id5", id5);
                        myCommand2.Parameters.AddWithValue("@id6", id6);
                        myCommand2.Parameters.AddWithValue("@id7", id7);
                        myCommand2.Parameters.AddWithValue("@id8", id8);
                        myCommand2.Parameters.AddWithValue("@id9", id9);
                        myCommand2.Parameters.AddWithValue("@id10", id10);
                        myCommand2.Parameters.AddWithValue("@id11", id11);
                        myCommand2.Parameters.AddWithValue("@id12", id12);
                        myCommand2.Parameters.AddWithValue("@id13", id13);
                        myCommand2.Parameters.AddWithValue("@id14", id14);
                        myCommand2.Parameters.AddWithValue("@id15", id15);
                        myCommand2.Parameters.AddWithValue("@id16", id16);
                        myCommand2.Parameters.AddWithValue("@id17", id17);
                        myCommand2.Parameters.AddWithValue("@id18", id18);
                        myCommand2.Parameters.AddWithValue("@id19", id19);
                        myCommand2.Parameters.AddWithValue("@id20", id20);
                        myCommand2.Parameters.AddWithValue("@id21", id21);
                        myCommand2.Parameters.AddWithValue("@id22", id22);
                        myCommand2.Parameters.AddWithValue("@id23", id23);
                        myCommand2.Parameters.AddWithValue("@id24", id24);
                        myCommand2.Parameters.AddWithValue("@id25", id25);
                        myCommand2.Parameters.AddWithValue("@k_bolum", sbolum);
                        myCommand2.Parameters.AddWithValue("@kart_grup", kart_grupl);
                        myCommand2.Parameters.AddWithValue("@k_kapi", kapi_id);
                        myCommand2.Parameters.AddWithValue("@kapi_say", an);
                        myCommand2.Parameters.AddWithValue("@k_girisid", kapi_girisid);
                        myCommand2.Parameters.AddWithValue("@k_girisrd", kapi_girisrd);
                        myCommand2.Parameters.AddWithValue("@k_cikisid", kapi_cikisid);
                        myCommand2.Parameters.AddWithValue("@k_cikisrd", kapi_cikisrd);
                        myReader = myCommand2.ExecuteReader();
                        while (myReader.Read())
                        {

                            skartno = Convert.ToInt64(myReader[0].ToString());
                            if (ilk == 0)
                            {
                                ilk = 1;
                                onceki_kartno = skartno;
                            }
                            // When the surname order moves from one card to another mid-pair, the
                            // waiting entry is discarded. Example: card A entry 08:00, card B
                            // entry 08:30, card B exit 16:00 lists only B's 08:30-16:00 as
                            // 07:30:00.
                            if (skartno != onceki_kartno)
                            {


                                zaman_of = System.Convert.ToDateTime("00:00");
                                gc = 1;

                                onceki_kartno = skartno;
                            }

                            // The fonk text comes from ipler through the join, so the entry or
                            // exit role belongs to the terminal, not to the reading.
                            if (System.Convert.ToString(myReader[7]) == "GIRIS")
                            {
                                bus = 1;

                            }
                            else if (System.Convert.ToString(myReader[7]) == "CIKIS")
                            {
                                bus = 2;

                            }
                            else
                            {
                                bus = 0;

                            }



                            // A reading with bus 0 between an entry and its exit leaves the pair
                            // open: the exit that follows still closes it.
                            if (gc == bus)
                            {
                                if (gc == 1)
                                {
                                    string zzoff = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff);
                                    zaman_if = System.Convert.ToDateTime(myReader[3]);
                                    gc = 2;
                                }
                                else if (gc == 2)
                                {
                                    string zzoff0 = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff0);

                                    zaman_el = System.Convert.ToDateTime(myReader[3]);
                                    gc = 1;
                                    zaman_eg = zaman_el - zaman_if;

                                    // Sicil part example: a six-character sicil is followed by
                                    // four spaces, an empty sicil gives ten spaces, and one over
                                    // ten characters loses its end.
                                    listBox6.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + " " + skartno.ToString(fmt) + "  " + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + "  " + System.Convert.ToString(zaman_if).Substring(0, 16) + "  " + System.Convert.ToString(zaman_el).Substring(0, 16) + "  " + zaman_eg.ToString().Substring(0, 8));
                                    listBox8.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + ";" + skartno.ToString(fmt) + ";" + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + ";" + System.Convert.ToString(zaman_if).Substring(0, 16) + ";" + System.Convert.ToString(zaman_el).Substring(0, 16) + ";" + zaman_eg.ToString().Substring(0, 8) + ";");
                                    // pp and toplam_toplam are shared by all branches, but only
                                    // one branch runs per call.
                                    pp = pp + 1;
                                    zaman_of = zaman_of + zaman_eg;
                                }

                            }

                            toplam_toplam = toplam_toplam + pp;
                            ss = ss + s;



                        }
                    }
                }
                else if (comboBox1.Text == "SİCİL")
                {

                    // Ordered by sicil, then tarih. The test compares with the text SİCİL, with a
                    // dotted capital İ; a plain SICIL falls through to the last branch, which uses
                    // the same order.
                    using (SqlCeCommand myCommand2 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by sicil,tarih", con))
                    {
                        myCommand2.Parameters.AddWithValue("@kartno", kartno1);
                        myCommand2.Parameters.AddWithValue("@tarih1", t1);
                        myCommand2.Parameters.AddWithValue("@tarih2", t2);
                        myCommand2.Parameters.AddWithValue("@k_id", k_id);
                        myCommand2.Parameters.AddWithValue("@id1", id1);
                        myCommand2.Parameters.AddWithValue("@id2", id2);
                        myCommand2.Parameters.AddWithValue("@id3", id3);
                        myCommand2.Parameters.AddWithValue("@id4", id4);
                        myCommand2.Parameters.AddWithValue("@id5", id5);
                        myCommand2.Parameters.AddWithValue("@id6", id6);
                        myCommand2.Parameters.AddWithValue("@id7", id7);
                        myCommand2.Parameters.AddWithValue("@id8", id8);
                        myCommand2.Parameters.AddWithValue("@id9", id9);
                        myCommand2.Parameters.AddWithValue("@id10", id10);
                        myCommand2.Parameters.AddWithValue("@id11", id11);
                        myCommand2.Parameters.AddWithValue("@id12", id12);
                        myCommand2.Parameters.AddWithValue("@id13", id13);
                        myCommand2.Parameters.AddWithValue("@id14", id14);
                        myCommand2.Parameters.AddWithValue("@id15", id15);
                        myCommand2.Parameters.AddWithValue("@id16", id16);
                        myCommand2.Parameters.AddWithValue("@id17", id17);
                        myCommand2.Parameters.AddWithValue("@id18", id18);
                        myCommand2.Parameters.AddWithValue("@id19", id19);
                        myCommand2.Parameters.AddWithValue("@id20", id20);
                        myCommand2.Parameters.AddWithValue("@id21", id21);
                        myCommand2.Parameters.AddWithValue("@id22", id22);
                        myCommand2.Parameters.AddWithValue("@id23", id23);
                        myCommand2.Parameters.AddWithValue("@id24", id24);
                        myCommand2.Parameters.AddWithValue("@id25", id25);
                        myCommand2.Parameters.AddWithValue("@k_bolum", sbolum);
                        myCommand2.Parameters.AddWithValue("@kart_grup", kart_grupl);
                        myCommand2.Parameters.AddWithValue("@k_kapi", kapi_id);
                        myCommand2.Parameters.AddWithValue("@kapi_say", an);
                        myCommand2.Parameters.AddWithValue("@k_girisid", kapi_girisid);
                        myCommand2.Parameters.AddWithValue("@k_girisrd", kapi_girisrd);
                        myCommand2.Parameters.AddWithValue("@k_cikisid", kapi_cikisid);
                        myCommand2.Parameters.AddWithValue("@k_cikisrd", kapi_cikisrd);

                        myReader = myCommand2.ExecuteReader();
                        while (myReader.Read())
                        {

                            skartno = Convert.ToInt64(myReader[0].ToString());
                            if (ilk == 0)
                            {
                                ilk = 1;
                                onceki_kartno = skartno;
                            }
                            // Card changes are detected on kartno, not sicil, so a sicil that
                            // covers several cards still restarts pairing at each card switch in
                            // the sorted rows.
                            if (skartno != onceki_kartno)
                            {


                                zaman_of = System.Convert.ToDateTime("00:00");
                                gc = 1;

                                onceki_kartno = skartno;
                            }

                            if (System.Convert.ToString(myReader[7]) == "GIRIS")
                            {
                                bus = 1;

                            }
                            else if (System.Convert.ToString(myReader[7]) == "CIKIS")
                            {
                                bus = 2;

                            }
                            else
                            {
                                bus = 0;

                            }



                            if (gc == bus)
                            {
                                if (gc == 1)
                                {
                                    string zzoff = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff);
                                    // Entry time as read from tarih, including seconds; the listed
                                    // text shows it only to the minute, while the span uses the
                                    // seconds as well.
                                    zaman_if = System.Convert.ToDateTime(myReader[3]);
                                    gc = 2;
                                }
                                else if (gc == 2)
                                {
                                    string zzoff0 = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff0);

                                    zaman_el = System.Convert.ToDateTime(myReader[3]);
                                    // After this pair gc is 1 again, so the next entry of the same
                                    // card opens a fresh pair.
                                    gc = 1;
                                    zaman_eg = zaman_el - zaman_if;

                                    // Card number example: with fmt "00000", card 42 prints as
                                    // 00042 and card 1234567 prints in full with seven digits.
                                    listBox6.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + " " + skartno.ToString(fmt) + "  " + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + "  " + System.Convert.ToString(zaman_if).Substring(0, 16) + "  " + System.Convert.ToString(zaman_el).Substring(0, 16) + "  " + zaman_eg.ToString().Substring(0, 8));
                                    listBox8.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + ";" + skartno.ToString(fmt) + ";" + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + ";" + System.Convert.ToString(zaman_if).Substring(0, 16) + ";" + System.Convert.ToString(zaman_el).Substring(0, 16) + ";" + zaman_eg.ToString().Substring(0, 8) + ";");
                                    pp = pp + 1;
                                    zaman_of = zaman_of + zaman_eg;
                                }

                            }

                            toplam_toplam = toplam_toplam + pp;
                            ss = ss + s;



                        }
                    }
                }
                else if (comboBox1.Text == "K.GRUP")
                {

                    // Ordered by kart_grup, then kartno and tarih, so each card's readings stay
                    // together and its entries and exits pair up as in the other orders.
                    using (SqlCeCommand myCommand2 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by kart_grup,kartno,tarih", con))
                    {
                        // The grouping order is the only difference from the other branches; the
                        // bindings are identical.
                        myCommand2.Parameters.AddWithValue("@kartno", kartno1);
                        myCommand2.Parameters.AddWithValue("@tarih1", t1);
                        myCommand2.Parameters.AddWithValue("@tarih2", t2);
                        myCommand2.Parameters.AddWithValue("@k_id", k_id);
                        myCommand2.Parameters.AddWithValue("@id1", id1);
                        myCommand2.Parameters.AddWithValue("@id2", id2);
                        myCommand2.Parameters.AddWithValue("@id3", id3);
                        myCommand2.Parameters.AddWithValue("@id4", id4);
                        myCommand2.Parameters.AddWithValue("@id5", id5);
                        myCommand2.Parameters.AddWithValue("@id6", id6);
                        myCommand2.Parameters.AddWithValue("@id7", id7);
                        myCommand2.Parameters.AddWithValue("@id8", id8);
                        myCommand2.Parameters.AddWithValue("@id9", id9);
                        myCommand2.Parameters.AddWithValue("@id10", id10);
                        myCommand2.Parameters.AddWithValue("@id11", id11);
                        myCommand2.Parameters.AddWithValue("@id12", id12);
                        myCommand2.Parameters.AddWithValue("@id13", id13);
                        myCommand2.Parameters.AddWithValue("@id14", id14);
                        myCommand2.Parameters.AddWithValue("@id15", id15);
                        myCommand2.Parameters.AddWithValue("@id16", id16);
                        myCommand2.Parameters.AddWithValue("@id17", id17);
                        myCommand2.Parameters.AddWithValue("@id18", id18);
                        myCommand2.Parameters.AddWithValue("@id19", id19);
                        myCommand2.Parameters.AddWithValue("@id20", id20);
                        myCommand2.Parameters.AddWithValue("@id21", id21);
                        myCommand2.Parameters.AddWithValue("@id22", id22);
                        myCommand2.Parameters.AddWithValue("@id23", id23);
                        myCommand2.Parameters.AddWithValue("@id24", id24);
                        myCommand2.Parameters.AddWithValue("@id25", id25);
                        myCommand2.Parameters.AddWithValue("@k_bolum", sbolum);
                        myCommand2.Parameters.AddWithValue("@kart_grup", kart_grupl);
                        myCommand2.Parameters.AddWithValue("@k_kapi", kapi_id);
                        myCommand2.Parameters.AddWithValue("@kapi_say", an);
                        myCommand2.Parameters.AddWithValue("@k_girisid", kapi_girisid);
                        myCommand2.Parameters.AddWithValue("@k_girisrd", kapi_girisrd);
                        myCommand2.Parameters.AddWithValue("@k_cikisid", kapi_cikisid);
                        myCommand2.Parameters.AddWithValue("@k_cikisrd", kapi_cikisrd);
                        myReader = myCommand2.ExecuteReader();
                        while (myReader.Read())
                        {

                            skartno = Convert.ToInt64(myReader[0].ToString());
                            if (ilk == 0)
                            {
                                ilk = 1;
                                onceki_kartno = skartno;
                            }
                            // With kart_grup as the first sort key, a card's readings split only
                            // if they carry different kart_grup values; each such split then looks
                            // like a card change and resets gc.
                            if (skartno != onceki_kartno)
                            {


                                zaman_of = System.Convert.ToDateTime("00:00");
                                gc = 1;

                                onceki_kartno = skartno;
                            }

                            if (System.Convert.ToString(myReader[7]) == "GIRIS")
                            {
                                bus = 1;

                            }
                            else if (System.Convert.ToString(myReader[7]) == "CIKIS")
                            {
                                bus = 2;

                            }
                            else
                            {
                                bus = 0;

                            }



                            // Example with a reading of another function: entry 08:00, a reading
                            // at 10:00 whose fonk is neither GIRIS nor CIKIS, then exit 17:00
                            // gives the pair 08:00-17:00 as 09:00:00.
                            if (gc == bus)
                            {
                                if (gc == 1)
                                {
                                    string zzoff = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff);
                                    zaman_if = System.Convert.ToDateTime(myReader[3]);
                                    gc = 2;
                                }
                                else if (gc == 2)
                                {
                                    string zzoff0 = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff0);

                                    zaman_el = System.Convert.ToDateTime(myReader[3]);
                                    gc = 1;
                                    zaman_eg = zaman_el - zaman_if;

                                    // The text is built from the current reader row, so ad, soyad
                                    // and sicil come from the exit reading that closes the pair,
                                    // not from the entry.
                                    listBox6.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + " " + skartno.ToString(fmt) + "  " + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + "  " + System.Convert.ToString(zaman_if).Substring(0, 16) + "  " + System.Convert.ToString(zaman_el).Substring(0, 16) + "  " + zaman_eg.ToString().Substring(0, 8));
                                    listBox8.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + ";" + skartno.ToString(fmt) + ";" + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + ";" + System.Convert.ToString(zaman_if).Substring(0, 16) + ";" + System.Convert.ToString(zaman_el).Substring(0, 16) + ";" + zaman_eg.ToString().Substring(0, 8) + ";");
                                    pp = pp + 1;
                                    zaman_of = zaman_of + zaman_eg;
                                }

                            }

                            toplam_toplam = toplam_toplam + pp;
                            ss = ss + s;



                        }
                    }
                }
                else
                {
                    // Any other comboBox1 text, including an empty box or a plain SICIL, lands
                    // here and sorts by sicil, then tarih, like the SİCİL branch.
                    using (SqlCeCommand myCommand2 = new SqlCeCommand("SELECT kartno,ad,soyad,tarih,sicil,bolum,saat_ucret,i.fonk FROM kart_hareket ,ipler i where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or kart_grup=@kart_grup) and tarih >= @tarih1 and tarih <= @tarih2 and (@k_id=0 or term_id in (@id1,@id2,@id3,@id4,@id5,@id6,@id7,@id8,@id9,@id10,@id11,@id12,@id13,@id14,@id15,@id16,@id17,@id18,@id19,@id20,@id21,@id22,@id23,@id24,@id25)) and (@k_bolum='' or bolum=@k_bolum) and (@k_kapi=0 or (@k_girisid=term_id and @k_girisrd=reader_id) or (@k_cikisid=term_id and @k_cikisrd=reader_id))  and kart_grup>0 and  term_id=i.id_no order by sicil,tarih", con))
                    {
                        myCommand2.Parameters.AddWithValue("@kartno", kartno1);
                        myCommand2.Parameters.AddWithValue("@tarih1", t1);
                        myCommand2.Parameters.AddWithValue("@tarih2", t2);
                        myCommand2.Parameters.AddWithValue("@k_id", k_id);
                        myCommand2.Parameters.AddWithValue("@id1", id1);
                        myCommand2.Parameters.AddWithValue("@id2", id2);
                        myCommand2.Parameters.AddWithValue("@id3", id3);
                        myCommand2.Parameters.AddWithValue("@id4", id4);
                        myCommand2.Parameters.AddWithValue("@id5", id5);
                        myCommand2.Parameters.AddWithValue("@id6", id6);
                        myCommand2.Parameters.AddWithValue("@id7", id7);
                        myCommand2.Parameters.AddWithValue("@id8", id8);
                        myCommand2.Parameters.AddWithValue("@id9", id9);
                        myCommand2.Parameters.AddWithValue("@id10", id10);
                        myCommand2.Parameters.AddWithValue("@id11", id11);
                        myCommand2.Parameters.AddWithValue("@id12", id12);
                        myCommand2.Parameters.AddWithValue("@id13", id13);
                        myCommand2.Parameters.AddWithValue("@id14", id14);
                        myCommand2.Parameters.AddWithValue("@id15", id15);
                        myCommand2.Parameters.AddWithValue("@id16", id16);
                        myCommand2.Parameters.AddWithValue("@id17", id17);
                        myCommand2.Parameters.AddWithValue("@id18", id18);
                        myCommand2.Parameters.AddWithValue("@id19", id19);
                        myCommand2.Parameters.AddWithValue("@id20", id20);
                        myCommand2.Parameters.AddWithValue("@id21", id21);
                        myCommand2.Parameters.AddWithValue("@id22", id22);
                        myCommand2.Parameters.AddWithValue("@id23", id23);
                        myCommand2.Parameters.AddWithValue("@id24", id24);
                        myCommand2.Parameters.AddWithValue("@id25", id25);
                        myCommand2.Parameters.AddWithValue("@k_bolum", sbolum);
                        myCommand2.Parameters.AddWithValue("@kart_grup", kart_grupl);
                        myCommand2.Parameters.AddWithValue("@k_kapi", kapi_id);
                        myCommand2.Parameters.AddWithValue("@kapi_say", an);
                        myCommand2.Parameters.AddWithValue("@k_girisid", kapi_girisid);
                        myCommand2.Parameters.AddWithValue("@k_girisrd", kapi_girisrd);
                        myCommand2.Parameters.AddWithValue("@k_cikisid", kapi_cikisid);
                        myCommand2.Parameters.AddWithValue("@k_cikisrd", kapi_cikisrd);

                        myReader = myCommand2.ExecuteReader();
                        while (myReader.Read())
                        {

                            skartno = Convert.ToInt64(myReader[0].ToString());
                            if (ilk == 0)
                            {
                                ilk = 1;
                                onceki_kartno = skartno;
                            }
                            if (skartno != onceki_kartno)
                            {


                                zaman_of = System.Convert.ToDateTime("00:00");
                                gc = 1;

                                onceki_kartno = skartno;
                            }

                            if (System.Convert.ToString(myReader[7]) == "GIRIS")
                            {
                                bus = 1;

                            }
                            else if (System.Convert.ToString(myReader[7]) == "CIKIS")
                            {
                                bus = 2;

                            }
                            else
                            {
                                bus = 0;

                            }



                            // Entry and exit must alternate through the awaited kind: an exit can
                            // never start a pair and an entry can never close one.
                            if (gc == bus)
                            {
                                if (gc == 1)
                                {
                                    string zzoff = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff);
                                    zaman_if = System.Convert.ToDateTime(myReader[3]);
                                    gc = 2;
                                }
                                else if (gc == 2)
                                {
                                    string zzoff0 = System.Convert.ToDateTime(myReader[3]).Hour.ToString("00") + ":" + System.Convert.ToDateTime(myReader[3]).Minute.ToString("00");
                                    System.Convert.ToDateTime(zzoff0);

                                    zaman_el = System.Convert.ToDateTime(myReader[3]);
                                    gc = 1;
                                    zaman_eg = zaman_el - zaman_if;

                                    // Column widths give a fixed layout: 20 for the name, the fmt
                                    // width for the card, 10 for sicil, 16 for each time and 8 for
                                    // the span, with one space after the name and two between the
                                    // other columns.
                                    listBox6.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + " " + skartno.ToString(fmt) + "  " + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + "  " + System.Convert.ToString(zaman_if).Substring(0, 16) + "  " + System.Convert.ToString(zaman_el).Substring(0, 16) + "  " + zaman_eg.ToString().Substring(0, 8));
                                    listBox8.Items.Add((System.Convert.ToString(myReader[1] + " " + myReader[2]) + "                     ").Substring(0, 20) + ";" + skartno.ToString(fmt) + ";" + System.Convert.ToString(myReader[4] + "           ").Substring(0, 10) + ";" + System.Convert.ToString(zaman_if).Substring(0, 16) + ";" + System.Convert.ToString(zaman_el).Substring(0, 16) + ";" + zaman_eg.ToString().Substring(0, 8) + ";");
                                    pp = pp + 1;
                                    zaman_of = zaman_of + zaman_eg;
                                }

                            }

                            toplam_toplam = toplam_toplam + pp;
                            ss = ss + s;



                        }
                    }
                }




                // Closes the connection before the result check; the using block disposes it again
                // on exit, which adds nothing further.
                con.Close();
                // Zero means no row completed a pair, either because the filters matched nothing
                // or because no entry was followed by an exit of the same card.
                if (toplam_toplam == 0)
                {
                    // Both lists are emptied, which also removes anything left from earlier runs;
                    // listBox6 then gets a blank line and a hint to check the terminal ids, cards
                    // and date range, while listBox8 stays empty.
                    listBox6.Items.Clear();
                    listBox8.Items.Clear();
                    listBox6.Items.Add("");
                    listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
                }


               
            }
        }

    }
}
