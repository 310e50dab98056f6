/*
 * Exercises the report part of Form1 on a fixed seed: two cards with an entry on terminal 1 and an
 * exit on terminal 2 on the same day, plus one more entry for card 100 on a later day. Reports
 * builds each App with card number width 5 and no terminal, sets a one-day range in
 * dateTimePicker6 and dateTimePicker7, and picks the order in comboBox1. The report buttons fill
 * listBox8 with semicolon-separated lines and listBox6 with summary lines. Tests compare those
 * lines, the title in label133 and the contents of path.txt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// kart_hareket rows are inserted positionally: kartno, tarih and term_id come first, and
        /// later values repeat the card's ad, soyad, sicil, bolum and kart_grup.
        /// </summary>
        const string Seed = @"
INSERT INTO kart_grubu VALUES (1, 'PERSONEL');
INSERT INTO kart_grubu VALUES (2, 'MISAFIR');
INSERT INTO bolumler VALUES ('MUHASEBE');
INSERT INTO bolumler VALUES ('URETIM');
INSERT INTO ipler VALUES (1, 'GIRIS KAPISI', 'GIRIS', '127.0.0.2', 9747);
INSERT INTO ipler VALUES (2, 'CIKIS KAPISI', 'CIKIS', '127.0.0.3', 9747);
INSERT INTO kapi VALUES (1, 'ANA KAPI', 1, 0, 2, 0);
INSERT INTO kapi VALUES (2, 'ARKA KAPI', 9, 9, 9, 9);
INSERT INTO kartlar(kartno, ad, soyad, sicil, bolum, kart_grup) VALUES (100, 'ALI', 'VELI', 'S1', 'URETIM', 1);
INSERT INTO kartlar(kartno, ad, soyad, sicil, bolum, kart_grup) VALUES (200, 'AYSE', 'KARA', 'S2', 'MUHASEBE', 2);
INSERT INTO kart_hareket VALUES (100, '2026-06-01 08:00:00.000', 1, 0, 'ALI', 'VELI', 'S1', 'URETIM', 1, 'OKUYUCU', 'GIRIS KAPISI', 0);
INSERT INTO kart_hareket VALUES (100, '2026-06-01 17:30:00.000', 2, 0, 'ALI', 'VELI', 'S1', 'URETIM', 1, 'OKUYUCU', 'CIKIS KAPISI', 0);
INSERT INTO kart_hareket VALUES (200, '2026-06-01 09:00:00.000', 1, 0, 'AYSE', 'KARA', 'S2', 'MUHASEBE', 2, 'OKUYUCU', 'GIRIS KAPISI', 0);
INSERT INTO kart_hareket VALUES (200, '2026-06-01 12:00:00.000', 2, 0, 'AYSE', 'KARA', 'S2', 'MUHASEBE', 2, 'OKUYUCU', 'CIKIS KAPISI', 0);
INSERT INTO kart_hareket VALUES (100, '2026-07-01 08:00:00.000', 1, 0, 'ALI', 'VELI', 'S1', 'URETIM', 1, 'OKUYUCU', 'GIRIS KAPISI', 0);
";

        /// <summary>
        /// The path.txt text sets width 5 on its third line. The date range covers only the first
        /// day's movements, so card 100's later entry stays out until a test widens the range.
        /// </summary>
        static App Reports(string order = "KARTNO")
        {
            var app = new App(Seed, "C:\\T\\\nC:\\Y\\\n5\n0\n\n", terminal: false);
            app.Get<DateTimePicker>("dateTimePicker6").Value = new DateTime(2026, 6, 1);
            app.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 6, 2);
            app.Get<ComboBox>("comboBox1").Text = order;
            return app;
        }

        /// <summary>
        /// Every item of the named list box as text.
        /// </summary>
        static string[] Lines(App app, string list) { return app.Get<ListBox>(list).Items.Cast<object>().Select(o => o.ToString()).ToArray(); }

        /// <summary>
        /// Ticks column 0 of a row and makes it the current cell, which is what makes the form
        /// clear the other ticks; the pump lets that handling run.
        /// </summary>
        static void Tick(App app, string grid, int row)
        {
            var g = app.Get<DataGridView>(grid);
            g[0, row].Value = true;
            g.CurrentCell = g[0, row];
            App.Pump(20);
        }

        /// <summary>Time and name of each movement line in listBox8.</summary>
        static string[] Moves(App app)
        {
            // The first field starts with a ten-character date and a space, so characters 11 to 15
            // are the HH:mm time. The second field holds name and surname, giving lines of a time,
            // a space and the name.
            return Lines(app, "listBox8").Select(l => l.Split(';')).Select(f => f[0].Substring(11, 5) + " " + f[1].Trim()).ToArray();
        }

        [Fact]
        public void FilterGridsKeepOneTickAndCardsAreFound()
        {
            using (var app = Reports())
            {
                // In both filter grids, ticking row 1 after row 0 leaves only row 1 ticked.
                foreach (var grid in new[] { "dataGridView11", "dataGridView12" })
                {
                    Tick(app, grid, 0);
                    Tick(app, grid, 1);
                    var g = app.Get<DataGridView>(grid);
                    Assert.Equal(new[] { false, true }, new[] { 0, 1 }.Select(r => Convert.ToBoolean(g[0, r].Value)));
                }
                app.Click("button72_Click");
                Assert.Equal(2, app.Get<DataGridView>("dataGridView10").RowCount);
                // A ten-digit number that no card has gives an empty grid rather than an error.
                // Each later step clears the previous box, so only one of card number, textBox99
                // or textBox98 filters at a time.
                app.Text("textBox100").Text = "5000000000";
                app.Click("button72_Click");
                Assert.Equal(0, app.Get<DataGridView>("dataGridView10").RowCount);
                app.Text("textBox100").Text = "200";
                app.Click("button72_Click");
                var cards = app.Get<DataGridView>("dataGridView10");
                // Column 0 is the tick column, and columns 1 to 3 hold number, name and surname.
                Assert.Equal(new object[] { 200L, "AYSE", "KARA" }, new[] { cards[1, 0].Value, cards[2, 0].Value, cards[3, 0].Value });
                app.Text("textBox100").Text = "";
                app.Text("textBox99").Text = "ALI";
                app.Click("button72_Click");
                Assert.Equal(100L, cards[1, 0].Value);
                Assert.Equal(1, cards.RowCount);
                app.Text("textBox99").Text = "";
                app.Text("textBox98").Text = "S2";
                app.Click("button72_Click");
                Assert.Equal(200L, cards[1, 0].Value);
            }
        }

        [Fact]
        public void MovementReportFollowsOrderFiltersAndDates()
        {
            using (var app = Reports())
            {
                // In KARTNO order each card's movements are listed together in time order.
                // listBox6 shows the number padded to five digits, and its sixth line gives the
                // total of 4.
                app.Click("button73_Click");
                Assert.Equal(" HAREKET RAPORU(01/06/2026 - 02/06/2026)", app.Get<Label>("label133").Text);
                Assert.Equal(new[] { "08:00 ALI VELI", "17:30 ALI VELI", "09:00 AYSE KARA", "12:00 AYSE KARA" }, Moves(app));
                Assert.Contains("00100", Lines(app, "listBox6")[0]);
                Assert.Equal("Toplam Geçiş sayısı= 4", Lines(app, "listBox6")[5]);
                // With width 13 the number in the third field is zero-padded to 13 digits, so 100
                // becomes ten zeros followed by 100.
                app.Text("textBox152").Text = "13";
                app.Click("button73_Click");
                Assert.Equal("0000000000100", Lines(app, "listBox8")[0].Split(';')[2]);
                app.Text("textBox152").Text = "5";
                // Every order keeps a card's own movements in time order. TARİH interleaves the
                // two cards by time and SOYAD puts card 200 first, while SİCİL and K.GRUP keep
                // card 100 first because S1 and group 1 sort first.
                var orders = new[] {
                    new[] { "TARİH", "08:00 ALI VELI", "09:00 AYSE KARA", "12:00 AYSE KARA", "17:30 ALI VELI" },
                    new[] { "AD", "08:00 ALI VELI", "17:30 ALI VELI", "09:00 AYSE KARA", "12:00 AYSE KARA" },
                    new[] { "SOYAD", "09:00 AYSE KARA", "12:00 AYSE KARA", "08:00 ALI VELI", "17:30 ALI VELI" },
                    new[] { "SİCİL", "08:00 ALI VELI", "17:30 ALI VELI", "09:00 AYSE KARA", "12:00 AYSE KARA" },
                    new[] { "K.GRUP", "08:00 ALI VELI", "17:30 ALI VELI", "09:00 AYSE KARA", "12:00 AYSE KARA" } };
                foreach (var o in orders)
                {
                    app.Get<ComboBox>("comboBox1").Text = o[0];
                    app.Click("button73_Click");
                    Assert.Equal(o.Skip(1), Moves(app));
                }
                app.Get<ComboBox>("comboBox1").Text = "KARTNO";
                // Row 1 of dataGridView9 keeps only terminal 2's movements, 17:30 and 12:00. Each
                // filter is unticked by value before the next one is tried.
                Tick(app, "dataGridView9", 1);
                app.Click("button73_Click");
                Assert.Equal(new[] { "17:30 ALI VELI", "12:00 AYSE KARA" }, Moves(app));
                app.Get<DataGridView>("dataGridView9")[0, 1].Value = false;
                // Row 1 of dataGridView11 keeps only card 200, and row 1 of dataGridView12 keeps
                // only card 100.
                Tick(app, "dataGridView11", 1);
                app.Click("button73_Click");
                Assert.Equal(new[] { "09:00 AYSE KARA", "12:00 AYSE KARA" }, Moves(app));
                app.Get<DataGridView>("dataGridView11")[0, 1].Value = false;
                Tick(app, "dataGridView12", 1);
                app.Click("button73_Click");
                Assert.Equal(new[] { "08:00 ALI VELI", "17:30 ALI VELI" }, Moves(app));
                app.Get<DataGridView>("dataGridView12")[0, 1].Value = false;
                // button72 reloads the card grid, where row 1 is card 200; with row 0 of
                // dataGridView8 also ticked, only that card's two movements remain.
                app.Click("button72_Click");
                Tick(app, "dataGridView10", 1);
                Tick(app, "dataGridView8", 0);
                app.Click("button73_Click");
                Assert.Equal(new[] { "09:00 AYSE KARA", "12:00 AYSE KARA" }, Moves(app));

                app.Get<DataGridView>("dataGridView10")[0, 1].Value = false;
                // Moving the end date a month later brings in card 100's later entry, giving five
                // lines. A range with no movements leaves a blank line and a hint in listBox6.
                app.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 7, 2);
                app.Click("button73_Click");
                Assert.Equal(5, Moves(app).Length);
                app.Get<DateTimePicker>("dateTimePicker6").Value = new DateTime(2025, 1, 1);
                app.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2025, 1, 2);
                app.Click("button73_Click");
                Assert.Equal(new[] { "", "Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz..." }, Lines(app, "listBox6"));
            }
        }

        [Fact]
        public void CheckReportPairsEntryAndExit()
        {
            using (var app = Reports())
            {
                // Each card's entry on terminal 1 is paired with its exit on terminal 2 on the
                // same day. The line holds the name padded to 20, the number to 5 digits, the
                // sicil to 10, then both times and the span, so 08:00 to 17:30 gives 09:30:00.
                app.Click("button4_Click_1");
                Assert.Equal(" KONTROL RAPORU(01/06/2026 - 02/06/2026)", app.Get<Label>("label133").Text);
                Assert.Equal(new[] { "ALI VELI            ;00100;S1        ;06/01/2026 08:00;06/01/2026 17:30;09:30:00;",
                                     "AYSE KARA           ;00200;S2        ;06/01/2026 09:00;06/01/2026 12:00;03:00:00;" }, Lines(app, "listBox8"));
                Assert.Equal(2, Lines(app, "listBox6").Length);

                // Query is used here only to run inserts; card 300 shares group 1 with card 100.
                app.Query(@"INSERT INTO kartlar(kartno, ad, soyad, sicil, bolum, kart_grup) VALUES (300, 'CAN', 'ER', 'S3', 'URETIM', 1);
INSERT INTO kart_hareket VALUES (300, '2026-06-01 08:30:00.000', 1, 0, 'CAN', 'ER', 'S3', 'URETIM', 1, 'OKUYUCU', 'GIRIS KAPISI', 0);
INSERT INTO kart_hareket VALUES (300, '2026-06-01 17:00:00.000', 2, 0, 'CAN', 'ER', 'S3', 'URETIM', 1, 'OKUYUCU', 'CIKIS KAPISI', 0);");
                // In K.GRUP order the two group 1 cards, 100 and 300, come before 200 in group 2.
                app.Get<ComboBox>("comboBox1").Text = "K.GRUP";
                app.Click("button4_Click_1");
                Assert.Equal(new[] { "00100", "00300", "00200" }, Lines(app, "listBox8").Select(l => l.Split(';')[1]));
                // Ticking row 1 of dataGridView8 leaves no pairs at all.
                Tick(app, "dataGridView8", 1);
                app.Click("button4_Click_1");
                Assert.Empty(Lines(app, "listBox8"));
            }
        }

        [Fact]
        public void CardDailyAndHourReportsHaveTheirButtons()
        {
            using (var app = Reports("AD"))
            {
                // The card report lists every card in name order, with the department padded to 25
                // and the group name padded to 20.
                app.Click("button75_Click");
                Assert.Equal(" KART RAPORU", app.Get<Label>("label133").Text);
                Assert.Equal(new[] { "ALI VELI            ;00100;S1        ;URETIM                   ;PERSONEL            ;",
                                     "AYSE KARA           ;00200;S2        ;MUHASEBE                 ;MISAFIR             ;" }, Lines(app, "listBox8"));
                // The daily report gives one line per card and day, holding the entry, the exit
                // and the span.
                app.Click("button76_Click");
                Assert.StartsWith(" GÜNLÜK RAPOR(", app.Get<Label>("label133").Text);
                Assert.Equal("ALI VELI            ;00100;URETIM              ;06/01/2026 08:00; 17:30;09:30:00;", Lines(app, "listBox8")[0]);
                // The hour report keeps only movements between textBox216 and textBox217. So 08:00
                // and 17:30 drop out, and card 200's two movements remain, printed with the
                // 13-digit width.
                app.Text("textBox152").Text = "13";
                app.Text("textBox216").Text = "09:00";
                app.Text("textBox217").Text = "13:00";
                app.Click("button77_Click");
                Assert.StartsWith(" SAAT RAPORU(", app.Get<Label>("label133").Text);
                Assert.Equal(new[] { "09:00 AYSE KARA", "12:00 AYSE KARA" }, Moves(app));
                Assert.Equal("0000000000200", Lines(app, "listBox8")[0].Split(';')[2]);

                app.Text("textBox152").Text = "5";
                // On the later day card 100 has only an entry, so its exit shows 00:00 and its
                // span 00:00:00.
                app.Get<DateTimePicker>("dateTimePicker7").Value = new DateTime(2026, 7, 2);
                app.Click("button76_Click");
                Assert.Equal("ALI VELI            ;00100;URETIM              ;07/01/2026 08:00; 00:00;00:00:00;", Lines(app, "listBox8")[1]);
                // Ticking row 1 of dataGridView8 removes every card 100 line from the daily
                // report.
                Tick(app, "dataGridView8", 1);
                app.Click("button76_Click");
                Assert.DoesNotContain(Lines(app, "listBox8"), l => l.Contains("ALI VELI"));
            }
        }

        [Fact]
        public void FilterIsSavedAndRestored()
        {
            using (var app = Reports())
            {
                // button52 stores textBox110, the check boxes and the group ticks. After all three
                // are changed, button51 puts back the stored values, including checkBox23, which
                // was still ticked when they were stored.
                app.Text("textBox110").Text = "5";
                app.Get<CheckBox>("checkBox26").Checked = false;
                app.Get<DataGridView>("dataGridView5")[0, 1].Value = true;
                app.Click("button52_Click");
                app.Text("textBox110").Text = "9";
                app.Get<CheckBox>("checkBox26").Checked = true;
                app.Get<CheckBox>("checkBox23").Checked = false;
                app.Get<DataGridView>("dataGridView5")[0, 0].Value = true;
                app.Get<DataGridView>("dataGridView5")[0, 1].Value = false;
                app.Click("button51_Click");
                Assert.Equal("5", app.Text("textBox110").Text);
                Assert.False(app.Get<CheckBox>("checkBox26").Checked);
                Assert.True(app.Get<CheckBox>("checkBox23").Checked);
                Assert.Equal(new[] { false, true }, new[] { 0, 1 }.Select(r => Convert.ToBoolean(app.Get<DataGridView>("dataGridView5")[0, r].Value)));
            }
        }

        [Fact]
        public void DayCountGivesTheEndDate()
        {
            using (var app = Reports())
            {
                // Releasing a key in textBox150 sets the end picker to the start plus that many
                // days, so 30 days from the 1st gives the 31st.
                app.Get<DateTimePicker>("dateTimePicker4").Value = new DateTime(2026, 1, 1);
                app.Text("textBox150").Text = "30";
                app.KeyUp("textBox150_KeyUp", Keys.D0);
                Assert.Equal(new DateTime(2026, 1, 31), app.Get<DateTimePicker>("dateTimePicker5").Value.Date);
                // A non-numeric entry leaves the end date as it was.
                app.Text("textBox150").Text = "-";
                app.KeyUp("textBox150_KeyUp", Keys.OemMinus);
                Assert.Equal(new DateTime(2026, 1, 31), app.Get<DateTimePicker>("dateTimePicker5").Value.Date);
            }
        }

        [Fact]
        public void CardNumberWidthIsGuardedAndWrittenToPathTxt()
        {
            using (var app = Reports())
            {
                string pathTxt = Path.Combine(app.Dir, "path.txt");
                var width = app.Text("textBox152");
                // The width box starts read-only; a key press with the control character 1 unlocks
                // it and enables checkBox33.
                Assert.True(width.ReadOnly);
                app.KeyPress("textBox152_KeyPress", (char)1);
                Assert.False(width.ReadOnly);
                Assert.True(app.Get<CheckBox>("checkBox33").Enabled);
                // Typing alone does not touch path.txt. Only after textBox152_MouseClick does a
                // change rewrite it, and the rewrite has four lines, without the trailing empty
                // one.
                width.Text = "7";
                Assert.Equal("5", File.ReadAllLines(pathTxt)[2]);
                app.Call("textBox152_MouseClick", app.Form, null);
                width.Text = "";
                width.Text = "7";
                Assert.Equal(new[] { "C:\\T\\", "C:\\Y\\", "7", "0" }, File.ReadAllLines(pathTxt));
                // Values are checked on every text change: a value above 13 and a non-numeric
                // value each raise a message, and the non-numeric one is also cleared. The harness
                // timer closes the dialog during the assignment itself, so Boxes is already up to
                // date.
                width.Text = "14";
                Assert.Equal("Hatalı giriş. Sayı 13 den büyük olamaz. ", app.Boxes.Last());
                width.Text = "7x";
                Assert.Equal("Hatalı giriş. Girilen NUMERİK  olmalı. ", app.Boxes.Last());
                Assert.Equal("", width.Text);
                width.Text = "7";
                // The card report now pads numbers to seven digits, so 100 shows as 0000100.
                app.Click("button75_Click");
                Assert.Contains(";0000100;", Lines(app, "listBox8")[0]);

                // checkBox33_Click writes the box's state as 1 on the fourth line, and
                // checkBox34_Click adds an empty fifth line.
                app.Get<CheckBox>("checkBox33").Checked = true;
                app.Click("checkBox33_Click");
                Assert.Equal(new[] { "C:\\T\\", "C:\\Y\\", "7", "1" }, File.ReadAllLines(pathTxt));
                app.Click("checkBox34_Click");
                Assert.Equal(new[] { "C:\\T\\", "C:\\Y\\", "7", "1", "" }, File.ReadAllLines(pathTxt));
                // With the width box empty, checkBox34_Click writes 13 as the width.
                width.Text = "";
                app.Click("checkBox34_Click");
                Assert.Equal(new[] { "C:\\T\\", "C:\\Y\\", "13", "1", "" }, File.ReadAllLines(pathTxt));
            }
        }
    }
}
