/*
 * Drives the card screen of Form1 through the App harness. Each test seeds a fresh database, sets
 * control values and calls the form's event handlers by name. It then checks the controls, the
 * rows read back with Query, the message texts gathered in Boxes and the lines the terminal
 * process printed. Card numbers are read from listBox4 by taking each item's text before its first
 * semicolon. Several tests stop the terminal part-way to see how saving and deleting behave when
 * it cannot be reached, and the department and group windows are reached through private fields of
 * TanimFormu.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class CardTests
    {
        /// <summary>
        /// Two groups, two departments, one terminal with id 1 and three cards. Card 100 fills
        /// every column the load test reads and sits in group 2, while 200 is inserted before 150
        /// so that the list's own ordering shows.
        /// </summary>
        const string Seed = @"
INSERT INTO kart_grubu VALUES (1, 'PERSONEL');
INSERT INTO kart_grubu VALUES (2, 'MISAFIR');
INSERT INTO bolumler VALUES ('MUHASEBE');
INSERT INTO bolumler VALUES ('URETIM');
INSERT INTO ipler VALUES (1, 'KAPI 1', 'GIRIS', '127.0.0.2', 9747);
INSERT INTO kartlar(kartno, ad, soyad, sicil, bolum, saat_ucret, tarih1, tarih2, g_gecis, g_sure, genel_kontor, anti_pb, gg_kont, gs_kont, kapasite_kont, kontor_kont, skontor_kont, s_disi_kont, gg_gec_kont, kart_grup)
  VALUES (100, 'ALI', 'VELI', 'S1', 'URETIM', 2.5, '2026-01-02 00:00:00.000', '2027-03-04 00:00:00.000', 7, 9, 50, '1', '0', '1', '0', '1', '0', '1', '0', 2);
INSERT INTO kartlar(kartno, ad, soyad, sicil, kart_grup) VALUES (200, 'AYSE', 'KARA', 'S2', 1);
INSERT INTO kartlar(kartno, ad, soyad, sicil, kart_grup) VALUES (150, 'BERK', 'ARAS', 'S3', 1);
";

        /// <summary>
        /// Card numbers shown in listBox4, in list order: each item's text up to the first
        /// semicolon, trimmed.
        /// </summary>
        static string[] Items(App app) { return app.Get<ListBox>("listBox4").Items.Cast<object>().Select(i => i.ToString().Split(';')[0].Trim()).ToArray(); }
        /// <summary>
        /// Same parsing for the selected item only; null when nothing is selected.
        /// </summary>
        static string Selected(App app) { return app.Get<ListBox>("listBox4").SelectedItem?.ToString().Split(';')[0].Trim(); }

        [Fact]
        public void CardListIsSearchedAndOrdered()
        {
            using (var app = new App(Seed))
            {
                // With no filter the list is ordered by card number even though 200 was inserted
                // before 150, and textBox112 holds the count of listed cards.
                Assert.Equal(new[] { "100", "150", "200" }, Items(app));
                Assert.Equal("3", app.Text("textBox112").Text);

                app.Text("textBox103").Text = "150";
                app.KeyUp("textBox103_KeyUp", Keys.Return);
                Assert.Equal(new[] { "150" }, Items(app));
                Assert.Equal("150", Selected(app));
                Assert.Equal("BERK", app.Text("textBox104").Text);
                // The box still holds 150 here, so the numeric warning and the clearing of
                // textBox103 come from the non-digit key code alone.
                app.KeyUp("textBox103_KeyUp", Keys.A);
                Assert.Equal("NUMERİK GİRİŞ YAPILMALI", app.Boxes.Last());
                Assert.Equal("", app.Text("textBox103").Text);

                // Each of textBox104, textBox105 and textBox106 searches on its own column when
                // Enter is released, and the match becomes the selected item; after the last
                // search only one card is listed.
                app.Text("textBox104").Text = "AYSE";
                app.KeyUp("textBox104_KeyUp", Keys.Enter);
                Assert.Equal("200", Selected(app));
                app.Text("textBox105").Text = "ARAS";
                app.KeyUp("textBox105_KeyUp", Keys.Enter);
                Assert.Equal("150", Selected(app));
                app.Text("textBox106").Text = "S1";
                app.KeyUp("textBox106_KeyUp", Keys.Enter);
                Assert.Equal("100", Selected(app));
                Assert.Equal("1", app.Text("textBox112").Text);

                // Setting comboBox32's text without calling any handler is enough to reorder the
                // list, so the list reacts to the combo box's own change event. With the search
                // boxes empty all three cards come back, by surname as 150, 200, 100 and by first
                // name as 100, 200, 150.
                foreach (string box in new[] { "textBox104", "textBox105", "textBox106" }) app.Text(box).Text = "";
                app.Get<ComboBox>("comboBox32").Text = "SOYAD";
                Assert.Equal(new[] { "150", "200", "100" }, Items(app));
                app.Get<ComboBox>("comboBox32").Text = "AD";
                Assert.Equal(new[] { "100", "200", "150" }, Items(app));
            }
        }

        [Fact]
        public void ClickingACardLoadsIt()
        {
            using (var app = new App(Seed))
            {
                // Index 0 is card 100 under the default number order, the seeded card with every
                // column filled.
                app.Get<ListBox>("listBox4").SelectedIndex = 0;
                app.Click("listBox4_Click");
                // The text boxes are not in column order: textBox111 gets g_gecis (7), textBox110
                // gets g_sure (9) and textBox107 gets genel_kontor (50).
                Assert.Equal(new[] { "100", "ALI", "VELI", "S1", "2.5", "7", "9", "50" },
                    new[] { "textBox103", "textBox104", "textBox105", "textBox106", "textBox109", "textBox111", "textBox110", "textBox107" }.Select(n => app.Text(n).Text));
                Assert.Equal("URETIM", app.Get<ComboBox>("comboBox7").SelectedItem);
                Assert.Equal(new System.DateTime(2026, 1, 2), app.Get<DateTimePicker>("dateTimePicker4").Value.Date);
                Assert.Equal(new System.DateTime(2027, 3, 4), app.Get<DateTimePicker>("dateTimePicker5").Value.Date);
                // Check boxes 26, 23, 24, 27, 30, 29, 28 and 25 follow the columns anti_pb through
                // gg_gec_kont in the insert's order, each ticked where its column holds '1'.
                Assert.Equal(new[] { true, false, true, false, true, false, true, false },
                    new[] { 26, 23, 24, 27, 30, 29, 28, 25 }.Select(n => app.Get<CheckBox>("checkBox" + n).Checked));
                var groups = app.Get<DataGridView>("dataGridView5");
                // kart_grup 2 ticks the second grid row, so with these seeded groups row index r
                // stands for group r + 1, and textBox8 shows the group number.
                Assert.Equal(new[] { false, true }, new[] { 0, 1 }.Select(r => System.Convert.ToBoolean(groups[0, r].Value)));
                Assert.Equal("2", app.Text("textBox8").Text);
            }
        }

        /// <summary>
        /// Fills the entry boxes for a save with a fixed surname, sicil and department. group is
        /// the zero-based grid row to tick in column 0; every other row is unticked, and -1 leaves
        /// none ticked.
        /// </summary>
        static void Fill(App app, string kartno, string ad, int group)
        {
            app.Text("textBox103").Text = kartno;
            app.Text("textBox104").Text = ad;
            app.Text("textBox105").Text = "YILMAZ";
            app.Text("textBox106").Text = "S9";
            app.Get<ComboBox>("comboBox7").SelectedItem = "MUHASEBE";
            var groups = app.Get<DataGridView>("dataGridView5");
            for (int r = 0; r < groups.RowCount; r++) groups[0, r].Value = r == group;
        }

        [Fact]
        public void SavingInsertsAsAdminUpdatesAndSendsToTheTerminal()
        {
            using (var app = new App(Seed))
            {
                // With textBox201 set to admin a number not yet stored is inserted; under another
                // value later in this test a new number is refused.
                app.Text("textBox201").Text = "admin";
                app.Get<ComboBox>("comboBox32").Text = "SİCİL";
                Fill(app, "300", "CAN", 1);
                app.Click("button49_Click");
                Assert.Equal("Kart kaydedildi ... ", app.Status);
                // Grid row 1 is stored as kart_grup 2, and SQLite returns integer columns as long,
                // hence 2L.
                var row = app.Query("SELECT ad, bolum, kart_grup, anti_pb FROM kartlar WHERE kartno = 300").Single();
                Assert.Equal(new object[] { "CAN", "MUHASEBE", 2L, "1" }, row);
                Assert.Contains("card stored 300 CAN YILMAZ group 2", app.TerminalLog);
                Assert.Contains("300", Items(app));

                // Saving the same number again updates the row in place instead of adding a second
                // one, since Single would throw on two rows.
                Fill(app, "300", "CEM", 0);
                app.Click("button49_Click");
                Assert.Equal(new object[] { "CEM", 1L }, app.Query("SELECT ad, kart_grup FROM kartlar WHERE kartno = 300").Single());

                // Under another user name a new number is refused with a message and nothing is
                // stored, yet the existing card 300 is still updated.
                app.Text("textBox201").Text = "ahmet";
                Fill(app, "999", "YOK", 0);
                app.Click("button49_Click");
                Assert.Equal("TANIMSIZ KART NUMARASI !!!!! ", app.Boxes.Last());
                Assert.Empty(app.Query("SELECT * FROM kartlar WHERE kartno = 999"));
                Fill(app, "300", "CENK", 0);
                app.Click("button49_Click");
                Assert.Equal("CENK", app.Query("SELECT ad FROM kartlar WHERE kartno = 300").Single()[0]);

                // Zero as number and a grid with no tick are each refused before anything reaches
                // the table, as the final empty query shows.
                Fill(app, "0", "SIFIR", 0);
                app.Click("button49_Click");
                Assert.Equal("KART NUMARASI BOŞ VEYA SIFIR OLAMAZ...", app.Boxes.Last());
                Fill(app, "301", "GRUPSUZ", -1);
                app.Click("button49_Click");
                Assert.Equal("KART GRUBU SEÇİNİZ...", app.Boxes.Last());
                Assert.Empty(app.Query("SELECT * FROM kartlar WHERE kartno IN (0, 301)"));

                // textBox103 is cleared first so the name search on textBox104 drives the
                // selection. The click loads card 200, only its name is changed, the save updates
                // that card, and the test then expects an empty list.
                app.Text("textBox103").Text = "";
                app.Get<ComboBox>("comboBox32").Text = "AD";
                app.Text("textBox104").Text = "AYSE";
                app.KeyUp("textBox104_KeyUp", Keys.Enter);
                app.Click("listBox4_Click");
                app.Text("textBox104").Text = "NUR";
                app.Click("button49_Click");
                Assert.Equal("NUR", app.Query("SELECT ad FROM kartlar WHERE kartno = 200").Single()[0]);
                Assert.Empty(Items(app));

                // With the terminal process stopped the save still stores card 302 and only
                // reports the failed link for terminal id 1 in the status bar.
                app.StopTerminal();
                app.Text("textBox201").Text = "admin";
                Fill(app, "302", "DENIZ", 0);
                app.Click("button49_Click");
                Assert.Contains("TERMİNAL ID:1 haberleşemiyor", app.Status);
                Assert.Single(app.Query("SELECT * FROM kartlar WHERE kartno = 302"));
            }
        }

        [Fact]
        public void RightClickDeletesTheCardFromTerminalAndDatabase()
        {
            using (var app = new App(Seed))
            {
                // One right click at a fixed point; the handler is called directly with the form
                // as sender.
                var down = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
                app.Call("listBox4_MouseDown", app.Form, down);
                // With nothing selected the handler stops at a message, and card 150 is still
                // there for the next step.
                Assert.Equal("SEÇİLMİŞ SATIR YOK...", app.Boxes.Last());

                // Index 1 is card 150 in number order. The confirmation box is answered with
                // App.Answer, OK by default, so the delete goes ahead: the terminal logs it, the
                // row leaves kartlar and a row for 150 appears in silinen_kartlar.
                app.Get<ListBox>("listBox4").SelectedIndex = 1;
                app.Click("listBox4_Click");
                app.Call("listBox4_MouseDown", app.Form, down);
                Assert.Equal("SEÇİLMİŞ SATIR SİLİNECEKTİR", app.Boxes.Last());
                Assert.Contains("card deleted 150", app.TerminalLog);
                Assert.Empty(app.Query("SELECT * FROM kartlar WHERE kartno = 150"));
                Assert.Single(app.Query("SELECT * FROM silinen_kartlar WHERE kartno = 150"));
                Assert.Equal(new[] { "100", "200" }, Items(app));

                // With 150 gone, index 1 is card 200. Without a terminal the delete is reported as
                // failed and the card stays in kartlar, unlike saving, which stores the row even
                // when the terminal cannot be reached.
                app.StopTerminal();
                app.Get<ListBox>("listBox4").SelectedIndex = 1;
                app.Click("listBox4_Click");
                app.Call("listBox4_MouseDown", app.Form, down);
                Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz ...", app.Status);
                Assert.Single(app.Query("SELECT * FROM kartlar WHERE kartno = 200"));
            }
        }

        [Fact]
        public void CardsWithoutGroupComeInEntryOrder()
        {
            // Adds two cards with no kart_grup, with 900 inserted first and 800 given the earlier
            // giris_tarih.
            using (var app = new App(Seed + @"
INSERT INTO kartlar(kartno, ad, giris_tarih) VALUES (900, 'SON', '2026-05-01 10:00:00.000');
INSERT INTO kartlar(kartno, ad, giris_tarih) VALUES (800, 'ILK', '2026-04-01 10:00:00.000');"))
            {
                // button71 lists only the cards without a group, ordered by giris_tarih, so 800
                // comes first and textBox112 counts two; the three seeded cards with a group are
                // left out.
                app.Click("button71_Click");
                Assert.Equal(new[] { "800", "900" }, Items(app));
                Assert.Equal("2", app.Text("textBox112").Text);
            }
        }

        [Fact]
        public void HolderMovesToANewCardNumber()
        {
            // A movement row for card 100 and a second card 700 are added so both the moving of
            // history and a clash with an existing number can be checked.
            using (var app = new App(Seed + @"
INSERT INTO kart_hareket(kartno, tarih, term_id, ad) VALUES (100, '2026-06-01 08:00:00.000', 1, 'ALI');
INSERT INTO kartlar(kartno, ad) VALUES (700, 'NUR');"))
            {
                app.Text("textBox203").Text = "999";
                app.KeyUp("textBox203_KeyUp", Keys.Return);
                // By this point there are three warnings: one for 999 and one each for the Return
                // key and the Leave on 12a. button60 then checks the old number again and adds a
                // fourth.
                Assert.Equal("HATALI KART NUMARASI!!!", app.Boxes.Last());
                app.Text("textBox203").Text = "12a";
                app.KeyUp("textBox203_KeyUp", Keys.Return);
                app.Click("textBox203_Leave");
                Assert.Equal(3, app.Boxes.Count(b => b == "HATALI KART NUMARASI!!!"));
                app.Click("button60_Click");
                Assert.Equal(4, app.Boxes.Count(b => b == "HATALI KART NUMARASI!!!"));

                // Both boxes get 700, which is already stored, so the move is refused and 700
                // stays the only row with that number.
                app.Text("textBox203").Text = app.Text("textBox210").Text = "700";
                app.Click("button60_Click");
                Assert.Equal("VERİLEN YENİ KART NUMARASI SİSTEMDE KAYITLI!!!", app.Boxes.Last());
                Assert.Single(app.Query("SELECT * FROM kartlar WHERE kartno = 700"));
                // Return on an existing number loads its name and surname into textBox204 and
                // textBox205.
                app.Text("textBox203").Text = "100";
                app.KeyUp("textBox203_KeyUp", Keys.Return);
                Assert.Equal(new[] { "ALI", "VELI" }, new[] { app.Text("textBox204").Text, app.Text("textBox205").Text });

                // 200 is also taken, so card 100 stays where it was.
                app.Text("textBox210").Text = "200";
                app.Click("button60_Click");
                Assert.Equal("VERİLEN YENİ KART NUMARASI SİSTEMDE KAYITLI!!!", app.Boxes.Last());
                Assert.Single(app.Query("SELECT * FROM kartlar WHERE kartno = 100"));

                // With a free number the card row moves to 500 and keeps its name and kart_grup,
                // 100 disappears, and the kart_hareket row now carries 500 too.
                app.Text("textBox210").Text = "500";
                app.Click("button60_Click");
                Assert.Equal("Kart numarası değiştirildi ...", app.Status);
                Assert.Equal(new object[] { "ALI", 2L }, app.Query("SELECT ad, kart_grup FROM kartlar WHERE kartno = 500").Single());
                Assert.Empty(app.Query("SELECT * FROM kartlar WHERE kartno = 100"));
                Assert.Equal(500L, app.Query("SELECT kartno FROM kart_hareket").Single()[0]);
            }
        }

        [Fact]
        public void DepartmentBulkUpdateGoesByCardNumberBand()
        {
            // No cards at all, only four kart_hareket rows whose bolum is rewritten.
            using (var app = new App(@"
INSERT INTO kart_hareket(kartno, bolum) VALUES (50, 'X');
INSERT INTO kart_hareket(kartno, bolum) VALUES (150000, 'X');
INSERT INTO kart_hareket(kartno, bolum) VALUES (250000, 'X');
INSERT INTO kart_hareket(kartno, bolum) VALUES (100000, 'X');", terminal: false))
            {
                app.Click("button12_Click");
                // Read in kartno order, 50 gets the first value, 100000 and 150000 share the
                // second and 250000 gets the third. The lower band edge therefore lies above 50
                // and at or below 100000, and the upper one lies between 150000 and 250000.
                Assert.Equal(new[] { "ORNEK YAPI", "ORNEK SANAYI", "ORNEK SANAYI", "ORNEK ENERJI" },
                    app.Query("SELECT bolum FROM kart_hareket ORDER BY kartno").Select(r => (string)r[0]));
            }
        }

        /// <summary>
        /// Reads a private instance field of a TanimFormu window through reflection. The window
        /// passed must be a TanimFormu, and a wrong field name fails with a null reference.
        /// </summary>
        static T Part<T>(Form f, string name) { return (T)typeof(TanimFormu).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f); }

        [Fact]
        public void DepartmentAndGroupWindowsEditTheirTables()
        {
            using (var app = new App(Seed, terminal: false))
            {
                // Two clicks still leave one MDIParent3 window, so a second click does not open
                // another; the pump lets the window finish loading before its controls are used.
                app.Click("button54_Click");
                app.Click("button54_Click");
                var bolumler = Application.OpenForms.Cast<Form>().Where(f => f.Name == "MDIParent3").ToList();
                Assert.Single(bolumler);
                App.Pump(200);
                Part<TextBox>(bolumler[0], "textBox1").Text = "DEPO";
                Part<Button>(bolumler[0], "button1").PerformClick();
                // The second add of the same name only shows the status text, and button3 then
                // removes URETIM, leaving two departments.
                Part<Button>(bolumler[0], "button1").PerformClick();
                Assert.Equal("KAYITLI ...", Part<ToolStripStatusLabel>(bolumler[0], "toolStripStatusLabel1").Text);
                Part<TextBox>(bolumler[0], "textBox1").Text = "URETIM";
                Part<Button>(bolumler[0], "button3").PerformClick();
                Assert.Equal(new[] { "DEPO", "MUHASEBE" }, app.Query("SELECT bolum FROM bolumler ORDER BY bolum").Select(r => (string)r[0]));
                bolumler[0].Close();
                // comboBox7 reloads from bolumler on mouse down, so after the window closes it
                // lists the edited set; null is passed as the event arguments.
                app.Call("comboBox7_MouseDown", app.Form, null);
                Assert.Equal(new object[] { "DEPO", "MUHASEBE" }, app.Get<ComboBox>("comboBox7").Items.Cast<object>());

                app.Click("button53_Click_1");
                var gruplar = Application.OpenForms.Cast<Form>().Single(f => f.Name == "MDIParent2");
                App.Pump(200);
                Part<ListBox>(gruplar, "listBox1").SelectedIndex = 1;
                // ListBox.OnClick is protected, so it is invoked through reflection to raise the
                // window's Click handler for the selected row, which is group 2.
                Part<ListBox>(gruplar, "listBox1").GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Part<ListBox>(gruplar, "listBox1"), new object[] { System.EventArgs.Empty });
                Assert.Equal("2", Part<TextBox>(gruplar, "textBox1").Text);
                // button2 renames the loaded group and button1 adds group 5. A non-numeric id
                // makes button1 report an error starting with HATA, and button3 deletes group 1.
                Part<TextBox>(gruplar, "textBox2").Text = "ZIYARETCI";
                Part<Button>(gruplar, "button2").PerformClick();
                Part<TextBox>(gruplar, "textBox1").Text = "5";
                Part<TextBox>(gruplar, "textBox2").Text = "TASERON";
                Part<Button>(gruplar, "button1").PerformClick();
                Part<TextBox>(gruplar, "textBox1").Text = "X";
                Part<Button>(gruplar, "button1").PerformClick();
                Assert.StartsWith("HATA ", Part<ToolStripStatusLabel>(gruplar, "toolStripStatusLabel1").Text);
                Part<TextBox>(gruplar, "textBox1").Text = "1";
                Part<Button>(gruplar, "button3").PerformClick();
                gruplar.Close();
                App.Pump(100);
                // Once the window is closed and the pump has run, the main grid lists the
                // remaining groups in column 2: the renamed group 2 and the new group 5.
                var grid = app.Get<DataGridView>("dataGridView5");
                Assert.Equal(new object[] { "ZIYARETCI", "TASERON" }, new[] { grid[2, 0].Value, grid[2, 1].Value });
                Assert.Equal(2, grid.RowCount);
            }
        }

        [Fact]
        public void GroupGridKeepsOneTick()
        {
            using (var app = new App(Seed, terminal: false))
            {
                var grid = app.Get<DataGridView>("dataGridView5");
                // Both rows are ticked by value only; making row 1 the current cell makes the form
                // clear every other tick.
                grid[0, 0].Value = true;
                grid[0, 1].Value = true;
                grid.CurrentCell = grid[0, 1];
                App.Pump(50);
                Assert.Equal(new[] { false, true }, new[] { 0, 1 }.Select(r => System.Convert.ToBoolean(grid[0, r].Value)));
                // Calling dataGridView5_CellClick for row 1 has the same effect and keeps only the
                // clicked row ticked.
                grid[0, 0].Value = true;
                app.Call("dataGridView5_CellClick", app.Form, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(new[] { false, true }, new[] { 0, 1 }.Select(r => System.Convert.ToBoolean(grid[0, r].Value)));
            }
        }
    }
}
