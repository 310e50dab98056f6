using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class TerminalTests
    {
        const string Saved = "127.0.0.3;9747;UZAK;127.0.0.3;127.0.0.3;;;STATIK IP\n";

        static DataGridView Found(App app)
        {
            var grid = app.Get<DataGridView>("dataGridView1");
            Assert.True(App.Until(() => grid.RowCount == 3), "the stand-in's reply did not come");
            return grid;
        }

        /// <summary>Chooses the found terminal and opens the setup tab, as the user does.</summary>
        static App Connected(string extra = "")
        {
            var app = new App(ipler: Saved);
            var grid = Found(app);
            grid.CurrentCell = grid[0, 1];
            app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage2");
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
                Assert.Equal(new object[] { "127.0.0.3", "WAN" }, new[] { grid[0, 0].Value, grid[6, 0].Value });
                Assert.Equal(new object[] { "127.0.0.2", "9747", "PARITE", "GRP1 127.0.0.2", "LAN", "STATIK IP" },
                    new[] { grid[0, 1].Value, grid[1, 1].Value, grid[2, 1].Value, grid[4, 1].Value, grid[6, 1].Value, grid[7, 1].Value });
                var button4 = app.Get<Button>("button4");
                app.Click("button4_Click");
                Assert.False(button4.Visible);
                Assert.True(App.Until(() => button4.Visible), "button4 did not come back");
                Assert.Equal(3, grid.RowCount);
                app.Call("AddDiscoveryEntry", "127.0.0.2\nPARITE\n\u0013&\n127.0.0.2\nGRP1 127.0.0.2\nSTATIK");
                Assert.Equal(3, grid.RowCount);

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
                Assert.False(app.Get<Button>("button1").Visible);
                Assert.Contains("frame len=9 cmd=2 ok", app.TerminalLog);
            }
        }
    
        [Fact]
        public void PasswordUnlocksAndCtrlTEnablesAdvancedControls()
        {
            using (var app = Connected())
            {
                app.Enter("textBox1", "999999", "textBox1_KeyPress");
                Assert.Equal("Hatalı şifre tekrar deneyiniz ...", app.Status);
                Assert.False(app.Get<Button>("button1").Visible);
                app.Enter("textBox1", "", "textBox1_KeyPress");
                Assert.False(app.Get<Button>("button1").Visible);

                app.Enter("textBox1", "123456", "textBox1_KeyPress");
                Assert.Equal("Şifre kabul edildi ...", app.Status);
                Assert.True(app.Get<Button>("button1").Visible);
                Assert.Contains("127.0.0.2;9747;01TERMINAL;127.0.0.2;GRP1 127.0.0.2;;;STATİK IP", System.IO.File.ReadAllText(System.IO.Path.Combine(app.Dir, "ipler.txt")));

                Assert.False(app.Get<ComboBox>("comboBox18").Enabled);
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
                app.Get<DateTimePicker>("dateTimePicker1").Value = new System.DateTime(2030, 5, 6, 7, 8, 9);
                app.Click("button5_Click");
                Assert.Equal("Terminal saat ve tarihi değiştirildi ...", app.Status);
                Assert.Contains("frame len=10 cmd=5 ok", app.TerminalLog);
                app.Click("timer2_Tick");
                Assert.StartsWith("06. 05 . 2030 - 07:08 Pzt", app.Text("textBox17").Text);
                app.Text("textBox4").Text = "";
                app.Click("timer12_Tick");
                Assert.Equal("EVVOLIN TERMINAL", app.Text("textBox4").Text);
            }
        }
    }
}
