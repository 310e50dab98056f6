/*
 * Drives the terminal setup screen end to end against a terminal at loopback addresses. Discovery
 * fills dataGridView1. Choosing a row and opening tabPage2 connects and reads the settings. Each
 * setter button, check box, text box or scroll bar then sends a command frame, and the tests read
 * the result from the status text, the message boxes and the terminal log. Most tests chain
 * Connected, Unlocked and Reconnect, so they rely on one order: discover, select, open the tab,
 * enter the password, press Ctrl+T. Reconnect then reads the settings again, which shows whether
 * the terminal kept what was sent.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class TerminalTests
    {
        const string Saved = "127.0.0.3;9747;UZAK;127.0.0.3;127.0.0.3;;;STATIK IP\n";

        /// <summary>
        /// Waits for discovery to finish with three rows: the saved terminal in row 0 and the found
        /// one in row 1. If Until gives up it returns false, and the test fails instead of reading
        /// a half-filled grid.
        /// </summary>
        static DataGridView Found(App app)
        {
            var grid = app.Get<DataGridView>("dataGridView1");
            Assert.True(App.Until(() => grid.RowCount == 3), "the stand-in's reply did not come");
            return grid;
        }

        /// <summary>Chooses the found terminal and opens the setup tab, as the user does.</summary>
        static App Connected()
        {
            var app = new App(ipler: Saved);
            var grid = Found(app);
            // Row 1 is the found terminal at 127.0.0.2. The cell is chosen before the tab changes,
            // because switching to tabPage2 is what starts the connection to the selected row.
            grid.CurrentCell = grid[0, 1];
            app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage2");
            // textBox11 receives the terminal ID from the settings read, so a non-empty value
            // marks the read as done. The extra 200 ms pump lets the form handle its pending
            // events.
            App.Until(() => app.Text("textBox11").Text != "");
            App.Pump(200);
            return app;
        }

        [Fact]
        public void ScanListsSavedAndFoundTerminalsOnce()
        {
            using (var app = new App(ipler: Saved))
            {
                var grid = Found(app);
                // Column 6 marks the saved terminal as WAN and the discovered one as LAN.
                Assert.Equal(new object[] { "127.0.0.3", "WAN" }, new[] { grid[0, 0].Value, grid[6, 0].Value });
                Assert.Equal(new object[] { "127.0.0.2", "9747", "PARITE", "GRP1 127.0.0.2", "LAN", "STATIK IP" },
                    new[] { grid[0, 1].Value, grid[1, 1].Value, grid[2, 1].Value, grid[4, 1].Value, grid[6, 1].Value, grid[7, 1].Value });
                var button4 = app.Get<Button>("button4");
                // A rescan hides button4 while it runs and shows it again when done. The count
                // staying at 3 shows that known terminals are not listed twice.
                app.Click("button4_Click");
                Assert.False(button4.Visible);
                Assert.True(App.Until(() => button4.Visible), "button4 did not come back");
                Assert.Equal(3, grid.RowCount);
                app.Call("AddDiscoveryEntry", "127.0.0.2\nPARITE\n\u0013&\n127.0.0.2\nGRP1 127.0.0.2\nSTATIK");
                Assert.Equal(3, grid.RowCount);

                // With textBox101 at 7, a rescan left to run for 1.5 s ends with two rows instead
                // of three. Only the count is checked.
                app.Text("textBox101").Text = "7";
                app.Click("button4_Click");
                App.Pump(1500);
                Assert.Equal(2, grid.RowCount);
            }
        }

        [Fact]
        public void ConnectReadsTheTerminalSettings()
        {
            using (var app = Connected())
            {
                // Each expected value comes from the terminal's settings reply, and the address is
                // split over four octet boxes.
                Assert.Equal("01TERMINAL", app.Text("textBox11").Text);
                Assert.Equal(new[] { "127", "0", "0", "2" }, new[] { "textBox18", "textBox19", "textBox20", "textBox21" }.Select(n => app.Text(n).Text));
                Assert.Equal("STATİK IP", app.Get<ComboBox>("comboBox35").Text);
                Assert.Equal("GİRİŞ", app.Get<ComboBox>("comboBox36").Text);
                Assert.Equal("TERMİNAL", app.Get<ComboBox>("comboBox37").Text);
                Assert.Equal("BUTON", app.Get<ComboBox>("comboBox33").Text);
                Assert.Equal("0", app.Get<ComboBox>("comboBox34").Text);
                Assert.Equal("2.14", app.Text("textBox7").Text);
                Assert.Equal("25", app.Text("textBox16").Text);
                Assert.Equal("08:30-17:00", app.Text("textBox153").Text);
                Assert.Equal("AF", app.Text("textBox77").Text);
                Assert.Equal("Terminal ID:  01TERMINAL", app.Get<Label>("label80").Text);
                Assert.True(app.Get<CheckBox>("checkBox32").Checked);
                // Before the password is entered, the setter button stays hidden and textBox96
                // stays disabled.
                Assert.False(app.Get<Button>("button1").Visible);
                Assert.False(app.Text("textBox96").Enabled);
                // The settings read goes out as command 2 in a 9-byte frame.
                Assert.Contains("frame len=9 cmd=2 ok", app.TerminalLog);
            }
        }
    
        [Fact]
        public void PasswordUnlocksAndCtrlTEnablesAdvancedControls()
        {
            using (var app = Connected())
            {
                // Enter types into textBox1 and fires its key-press handler. A wrong password
                // gives the rejection status, and an empty entry changes nothing.
                app.Enter("textBox1", "999999", "textBox1_KeyPress");
                Assert.Equal("Hatalı şifre tekrar deneyiniz ...", app.Status);
                Assert.False(app.Get<Button>("button1").Visible);
                app.Enter("textBox1", "", "textBox1_KeyPress");
                Assert.False(app.Get<Button>("button1").Visible);

                // 123456 is the password the terminal first accepts. Acceptance shows the setter
                // buttons and writes the terminal line, with its ID, to ipler.txt in the app
                // folder.
                app.Enter("textBox1", "123456", "textBox1_KeyPress");
                Assert.Equal("Şifre kabul edildi ...", app.Status);
                Assert.True(app.Get<Button>("button1").Visible);
                Assert.True(app.Get<Button>("button2").Visible && app.Get<Button>("button10").Visible);
                Assert.Contains("127.0.0.2;9747;01TERMINAL;127.0.0.2;GRP1 127.0.0.2;;;STATİK IP", System.IO.File.ReadAllText(System.IO.Path.Combine(app.Dir, "ipler.txt")));

                Assert.False(app.Get<ComboBox>("comboBox18").Enabled);
                // Character 20 is Ctrl+T. Pressed in the password box after the accepted password,
                // it enables advanced controls such as comboBox18 and hScrollBar2.
                app.KeyPress("textBox1_KeyPress", (char)20);
                Assert.True(app.Get<ComboBox>("comboBox18").Enabled);
                Assert.True(app.Get<HScrollBar>("hScrollBar2").Enabled);
            }
        }

        [Fact]
        public void ClockIsSetPolledAndDeviceTextRead()
        {
            using (var app = Connected())
            {
                // The clock goes out as command 5 in a 10-byte frame. The next timer2 tick polls
                // it back, and 6 May 2030 falls on a Monday, hence Pzt.
                app.Get<DateTimePicker>("dateTimePicker1").Value = new System.DateTime(2030, 5, 6, 7, 8, 9);
                app.Click("button5_Click");
                Assert.Equal("Terminal saat ve tarihi değiştirildi ...", app.Status);
                Assert.Contains("frame len=10 cmd=5 ok", app.TerminalLog);
                app.Click("timer2_Tick");
                Assert.StartsWith("06. 05 . 2030 - 07:08 Pzt", app.Text("textBox17").Text);
                // textBox4 is cleared first so the check shows that the timer12 tick refilled it
                // from the device.
                app.Text("textBox4").Text = "";
                app.Click("timer12_Tick");
                Assert.Equal("EVVOLIN TERMINAL", app.Text("textBox4").Text);
            }
        }
    
        static App Unlocked()
        {
            // Connects, enters the accepted password and presses Ctrl+T, the unlocked state every
            // setter test starts from.
            var app = Connected();
            app.Enter("textBox1", "123456", "textBox1_KeyPress");
            app.KeyPress("textBox1_KeyPress", (char)20);
            return app;
        }

        /// <summary>Leaves the setup tab and opens it again, which reads the settings anew.</summary>
        static void Reconnect(App app)
        {
            // Leaving for tabPage1 and pumping drops the old connection, as the test after it
            // checks. textBox11 is emptied so the wait below passes only once a fresh settings
            // read has filled it.
            var tabs = app.Get<TabControl>("tabControl1");
            tabs.SelectedTab = app.Get<TabPage>("tabPage1");
            App.Pump(200);
            app.Text("textBox11").Text = "";
            tabs.SelectedTab = app.Get<TabPage>("tabPage2");
            Assert.True(App.Until(() => app.Text("textBox11").Text != ""));
        }

        [Fact]
        public void ButtonsSendTheirSettingsAndTheTerminalKeepsThem()
        {
            using (var app = Unlocked())
            {
                // Index 1 of comboBox35 is OTOMATİK IP, as both the status and the later read-back
                // show.
                app.Get<ComboBox>("comboBox35").SelectedIndex = 1;
                app.Click("button1_Click");
                Assert.Equal("OTOMATİK IP olarak değiştirildi ...", app.Status);
                // button9 refuses non-numeric input with a message box, which the test reads
                // through Boxes.
                app.Text("textBox3").Text = "x";
                app.Click("button9_Click");
                Assert.Equal("Numerik giriş yapilmalı. ", app.Boxes.Last());
                app.Text("textBox3").Text = "2";
                app.Click("button9_Click");
                Assert.Equal("Kart okuma modu değiştirildi ...", app.Status);
                // The octet box is checked as it changes: 256 raises a message at once and clears
                // the box. button13 then refuses the empty octet.
                app.Text("textBox21").Text = "256";
                Assert.Equal("Sayı 255 ten büyük olamaz. ", app.Boxes.Last());
                Assert.Equal("", app.Text("textBox21").Text);
                app.Click("button13_Click");
                Assert.Equal("IP noda  0 ve boşluk kullanılamaz . ", app.Boxes.Last());
                app.Text("textBox21").Text = "9";
                app.Click("button13_Click");
                Assert.Equal("IP 127.0.0.9 olarak değiştirildi ...", app.Status);
                app.Text("textBox11").Text = "02KAPI";
                app.Click("button15_Click");
                Assert.Equal("Terminalin adı değiştirildi ...", app.Status);
                // A new password takes two entries. The first asks for a repeat, and a mismatching
                // second is refused. A third entry that matches the first completes the change, so
                // the first entry survives the mismatch.
                app.Text("textBox1").Text = "654321";
                app.Click("button7_Click");
                Assert.Equal("Aynı şifreyi tekrarlayınız ...", app.Status);
                app.Text("textBox1").Text = "654320";
                app.Click("button7_Click");
                Assert.Equal("Hatalı giriş yaptınız tekrar deneyiniz ...", app.Status);
                app.Text("textBox1").Text = "654321";
                app.Click("button7_Click");
                Assert.Equal("Şifre değiştirildi ...", app.Status);
                // Money loads add up on the terminal: 1000 and then 40000 read back as 41000 after
                // Reconnect. The 40000 load is also checked through its logged command 15 frame.
                app.Text("textBox96").Text = "";
                app.Click("button11_Click");
                Assert.Equal("Numerik giriş yapilmalı. ", app.Boxes.Last());
                app.Text("textBox96").Text = "1000";
                app.Click("button11_Click");
                Assert.Equal("Para yüklemesi yapıldı ...", app.Status);
                app.Text("textBox96").Text = "40000";
                app.Click("button11_Click");
                Assert.Contains("cmd=15 ok -> [15, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 156]", app.TerminalLog);
                // comboBox18 items start at 1, since index 9 sends and shows 10, while comboBox19
                // index 4 reads back as 4.
                app.Get<ComboBox>("comboBox18").SelectedIndex = 9;
                app.Click("button2_Click_2");
                Assert.Equal("10 olarak değiştirildi ...", app.Status);
                Assert.Contains("cmd=10 ok -> [10, 1, 10,", app.TerminalLog);
                app.Get<ComboBox>("comboBox19").SelectedIndex = 4;
                app.Click("button10_Click_1");
                Assert.Equal("4 olarak değiştirildi ...", app.Status);
                // The positive message goes out as a 511-byte command 15 frame.
                app.Click("button10_Click");
                Assert.Equal("Olumlu mesaj değiştirildi ...", app.Status);
                Assert.Contains("frame len=511 cmd=15 ok", app.TerminalLog);

                // The client held before Reconnect is no longer connected afterwards, so reading
                // the settings again uses a new connection.
                var first = app.Get<System.Net.Sockets.TcpClient[]>("tcpClient")[21];
                Reconnect(app);
                Assert.False(first.Connected);
                Assert.Equal("02KAPI", app.Text("textBox11").Text.Trim());
                Assert.Equal("OTOMATİK IP", app.Get<ComboBox>("comboBox35").Text);
                Assert.Equal("2", app.Text("textBox3").Text);
                // The new IP reads back into a second set of octet boxes, from textBox64 down to
                // textBox61.
                Assert.Equal(new[] { "127", "0", "0", "9" }, new[] { "textBox64", "textBox63", "textBox62", "textBox61" }.Select(n => app.Text(n).Text));
                Assert.Equal("41000", app.Text("textBox97").Text);
                Assert.Equal("10", app.Get<ComboBox>("comboBox18").Text);
                Assert.Equal(4, app.Get<ComboBox>("comboBox19").SelectedIndex);
                // The terminal kept the changed password: the start password is now refused and
                // 654321 is accepted.
                app.Enter("textBox1", "123456", "textBox1_KeyPress");
                Assert.Equal("Hatalı şifre tekrar deneyiniz ...", app.Status);
                app.Enter("textBox1", "654321", "textBox1_KeyPress");
                Assert.Equal("Şifre kabul edildi ...", app.Status);
            }
        }

        [Fact]
        public void FlagsAndListsSendAfterAClick()
        {
            using (var app = Unlocked())
            {
                // Each check box is flipped before its click handler runs, and the handler is
                // expected to send the state it finds. The said list holds the status each one
                // should give.
                string[] boxes = { "checkBox1", "checkBox2", "checkBox3", "checkBox4" };
                string[] said = { "Ses AÇIK/KAPALI", "Pil tasarrufu YAP/YAPMA", "Dataları KAYDET/KAYDETME", "Yaz /Kış " };
                for (int i = 0; i < 4; i++)
                {
                    app.Get<CheckBox>(boxes[i]).Checked = !app.Get<CheckBox>(boxes[i]).Checked;
                    app.Click(boxes[i] + "_Click");
                    Assert.Equal(said[i] + " fonksiyonu değiştirildi ...", app.Status);
                }
                // checkBox5 is usable once unlocked. Its handler is named checkBox2_Click_1 and
                // sends command 18.
                Assert.True(app.Get<CheckBox>("checkBox5").Enabled);
                app.Get<CheckBox>("checkBox5").Checked = true;
                app.Click("checkBox2_Click_1");
                Assert.Contains("cmd=18 ok -> [18, 1,", app.TerminalLog);

                // Changing comboBox37 by code alone sends nothing, as the unchanged log line count
                // shows. Each later change is preceded by that combo's MouseClick handler, after
                // which the selection is sent and reported.
                int frames = app.TerminalLog.Split('\n').Length;
                app.Get<ComboBox>("comboBox37").SelectedIndex = 2;
                Assert.Equal(frames, app.TerminalLog.Split('\n').Length);
                app.Call("comboBox37_MouseClick", app.Form, null);
                app.Get<ComboBox>("comboBox37").SelectedIndex = 3;
                Assert.Equal("Accsess ONLINE olarak değiştirildi ...", app.Status);
                app.Call("comboBox36_MouseClick", app.Form, null);
                app.Get<ComboBox>("comboBox36").SelectedIndex = 1;
                Assert.Equal("ÇIKIŞ olarak değiştirildi ...", app.Status);
                app.Call("comboBox33_MouseClick", app.Form, null);
                app.Get<ComboBox>("comboBox33").SelectedIndex = 5;
                Assert.Equal("Giriş  5sn.ONAY  olarak değiştirildi ...", app.Status);
                app.Call("comboBox34_MouseClick", app.Form, null);
                app.Get<ComboBox>("comboBox34").SelectedIndex = 3;
                Assert.Equal("LCD açısı  270 olarak değiştirildi ...", app.Status);

                Reconnect(app);
                // After Reconnect the boxes must hold their flipped states and the combos the
                // values chosen above, which shows the terminal stored them.
                Assert.Equal(new[] { false, true, false, true }, boxes.Select(b => app.Get<CheckBox>(b).Checked));
                Assert.Equal("ONLINE", app.Get<ComboBox>("comboBox37").Text);
                Assert.Equal("ÇIKIŞ", app.Get<ComboBox>("comboBox36").Text);
                Assert.Equal("5sn.ONAY", app.Get<ComboBox>("comboBox33").Text);
                Assert.Equal("270", app.Get<ComboBox>("comboBox34").Text);
            }
        }

        [Fact]
        public void EnteredValuesAreCheckedThenSent()
        {
            using (var app = Unlocked())
            {
                string[] boxes = { "textBox12", "textBox13", "textBox14", "textBox15" };
                string[] said = { "Aynı kartı okuma aralığı", "Mesaj süresi", "Yeşil ışık süresi", "Kırmızı ışık süresi" };
                for (int i = 0; i < 4; i++)
                {
                    // For each timing box, an empty entry is ignored. 300 is over the 255 limit,
                    // so it is refused and cleared. 40 is accepted and sent.
                    app.Enter(boxes[i], "", boxes[i] + "_KeyPress");
                    app.Enter(boxes[i], "300", boxes[i] + "_KeyPress");
                    Assert.Equal("Max değer 255 olabilir. ", app.Boxes.Last());
                    Assert.Equal("", app.Text(boxes[i]).Text);
                    app.Enter(boxes[i], "40", boxes[i] + "_KeyPress");
                    Assert.Equal(said[i] + " değiştirildi ...", app.Status);
                }
                // A non-digit key is swallowed: Handled becomes true and a message box appears.
                var key = new KeyPressEventArgs('x');
                app.Call("textBox12_KeyPress", app.Form, key);
                Assert.True(key.Handled);
                Assert.Equal("Numerik giriş yapilmalı. ", app.Boxes.Last());
                // The relay time box allows up to 6553 rather than 255, and 100 goes out as
                // command 22.
                app.Enter("textBox16", "", "textBox16_KeyPress");
                app.Enter("textBox16", "7000", "textBox16_KeyPress");
                Assert.Equal("Max değer 6553 olabilir. ", app.Boxes.Last());
                app.Enter("textBox16", "100", "textBox16_KeyPress");
                Assert.Equal("Röle süresi değiştirildi ...", app.Status);
                Assert.Contains("cmd=22 ok -> [22, 232, 3,", app.TerminalLog);
                // The group amount sends whole and fractional parts in separate bytes: 12 logs 12,
                // 0 and 12.5 logs 12, 50, after the command byte and the 1.
                app.Enter("textBox7", "", "textBox7_KeyPress_1");
                app.Enter("textBox7", "12", "textBox7_KeyPress_1");
                Assert.Contains("cmd=13 ok -> [13, 1, 12, 0,", app.TerminalLog);
                app.Enter("textBox7", "12.5", "textBox7_KeyPress_1");
                Assert.Equal("Grup tutar TL  değiştirildi ...", app.Status);
                Assert.Contains("cmd=13 ok -> [13, 1, 12, 50,", app.TerminalLog);

                // hScrollBar1 sends its value when mouse capture changes, and textBox6 later shows
                // the read-back 60.
                app.Get<HScrollBar>("hScrollBar1").Value = 60;
                app.Click("hScrollBar1_MouseCaptureChanged");
                Assert.Equal("60 olarak değiştirildi ...", app.Status);
                // With textBox5 at 1, moving hScrollBar2 reads the clock calibration as command
                // 12. The 100 ms pump lets the scroll event's work finish.
                app.Text("textBox5").Text = "1";
                app.Get<HScrollBar>("hScrollBar2").Value = -5;
                App.Pump(100);
                Assert.Equal(" Saat kalibrasyon parametresi okundu ...", app.Status);
                Assert.Contains("cmd=12 ok -> [12, 133, 0,", app.TerminalLog);

                Reconnect(app);
                Assert.Equal(new[] { "40", "40", "40", "40", "100", "60" }, new[] { "textBox12", "textBox13", "textBox14", "textBox15", "textBox16", "textBox6" }.Select(n => app.Text(n).Text));
            }
        }

        [Fact]
        public void ATerminalThatDoesNotAnswerIsReported()
        {
            using (var app = Unlocked())
            {
                // A first successful set shows the link works before the terminal is stopped.
                app.Text("textBox3").Text = "2";
                app.Click("button9_Click");
                Assert.Equal("Kart okuma modu değiştirildi ...", app.Status);
                app.StopTerminal();
                App.Pump(300);
                // Three timer2 ticks with short pumps let polling meet the silent terminal. After
                // that, both setters report failure and the form stays open.
                for (int i = 0; i < 3; i++) { app.Click("timer2_Tick"); App.Pump(100); }
                app.Click("button9_Click");
                Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz ...", app.Status);
                app.Click("button5_Click");
                Assert.Equal("İşlem tamamlanamadı tekrar deneyiniz ...", app.Status);
                Assert.True(app.Form.Visible);
            }
        }

        [Fact]
        public void ComputerTabAndTabColour()
        {
            using (var app = new App())
            {
                // The colour dialog is preset to red, and a right click on each tab page is
                // expected to give that page the dialog's colour.
                app.Get<ColorDialog>("colorDialog1").Color = System.Drawing.Color.Red;
                app.Call("tabPage1_MouseClick", app.Form, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), app.Get<TabPage>("tabPage1").BackColor.ToArgb());
                app.Call("tabPage2_MouseClick", app.Form, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), app.Get<TabPage>("tabPage2").BackColor.ToArgb());
                // textBox83 holds the host name, and textBox84 contains its first address followed
                // by two spaces.
                Assert.Equal(System.Net.Dns.GetHostName(), app.Text("textBox83").Text);
                Assert.Contains(System.Net.Dns.GetHostEntry(app.Text("textBox83").Text).AddressList[0] + "  ", app.Text("textBox84").Text);

                // checkBox34_Click stores textBox86 and textBox101. After both are cleared,
                // rerunning Form1_Load must load them back, including the non-ASCII folder name.
                app.Text("textBox86").Text = "D:\\YEDEK\\ŞUBE\\";
                app.Text("textBox101").Text = "1";
                app.Click("checkBox34_Click");
                app.Text("textBox86").Text = app.Text("textBox101").Text = "";
                app.Call("Form1_Load", app.Form, System.EventArgs.Empty);
                Assert.Equal("D:\\YEDEK\\ŞUBE\\", app.Text("textBox86").Text);
                Assert.Equal("1", app.Text("textBox101").Text);
            }
        }
    }
}
