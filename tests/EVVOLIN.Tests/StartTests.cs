/*
 * Starts the form on a seeded database and a settings text, and checks that start-up copied each
 * seeded row and setting into its control. It then drives the status-label blink timer by hand to
 * check its on/off rhythm and when it stops.
 */
using System.Windows.Forms;
using Xunit;

namespace EVVOLIN.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFillsTheWindowFromTheDatabaseAndSettings()
        {
            // The first argument is SQL run before the form starts. The second holds
            // newline-separated settings lines, and the test expects the third (8), fourth (1) and
            // fifth (2) to reach textBox152, checkBox33 and textBox101.
            using (var app = new App(@"
INSERT INTO kart_grubu VALUES (3, 'PERSONEL');
INSERT INTO bolumler VALUES ('MUHASEBE');
INSERT INTO ipler VALUES (1, 'KAPI 1', 'GIRIS', '127.0.0.2', 9747);
INSERT INTO kapi VALUES (4, 'ANA KAPI', 1, 0, 1, 1);
INSERT INTO kartlar(kartno, ad, soyad, sicil, kart_grup) VALUES (1234, 'ALI', 'VELI', 'S1', 3);", "C:\\T\\\nC:\\Y\\\n8\n1\n2\n"))
            {
                // The card line joins number, first name, surname and registry code, each padded
                // to a fixed width and split by semicolons.
                Assert.Equal("1234          ; ALI             ; VELI           ; S1", app.Get<ListBox>("listBox4").Items[0]);
                Assert.Equal("1", app.Text("textBox112").Text);
                Assert.Equal("MUHASEBE", app.Get<ComboBox>("comboBox7").Items[0]);
                Assert.Equal("PERSONEL", app.Get<DataGridView>("dataGridView5")[2, 0].Value);
                Assert.Equal("PERSONEL", app.Get<DataGridView>("dataGridView11")[2, 0].Value);
                Assert.Equal("KAPI 1", app.Get<DataGridView>("dataGridView9")[2, 0].Value);
                Assert.Equal("MUHASEBE", app.Get<DataGridView>("dataGridView12")[1, 0].Value);
                Assert.Equal("ANA KAPI", app.Get<DataGridView>("dataGridView8")[2, 0].Value);
                Assert.Equal("8", app.Text("textBox152").Text);
                Assert.True(app.Get<CheckBox>("checkBox33").Checked);
                Assert.Equal("2", app.Text("textBox101").Text);
                Assert.Equal(System.Net.Dns.GetHostName(), app.Text("textBox83").Text);
                Assert.False(app.Get<Label>("label2").Visible);
            }
        }
    
        [Fact]
        public void StatusLabelBlinksThenStops()
        {
            using (var app = new App(terminal: false))
            {
                var label = app.Get<ToolStripStatusLabel>("toolStripStatusLabel1");
                var timer = app.Get<Timer>("timer1");
                // The tools counter is reset first so the tick handler starts its cycle. Each tick
                // flips the label and swaps the interval between 300 and 1200 ms. With tools at
                // 10, the next tick hides the label, disables the timer and greys button3.
                app.Set("tools", 0);
                label.Visible = true;
                timer.Enabled = true;
                app.Click("timer1_Tick");
                Assert.False(label.Visible);
                Assert.Equal(300, timer.Interval);
                app.Click("timer1_Tick");
                Assert.True(label.Visible);
                Assert.Equal(1200, timer.Interval);
                app.Set("tools", 10);
                app.Click("timer1_Tick");
                Assert.False(label.Visible);
                Assert.False(timer.Enabled);
                Assert.Equal(System.Drawing.Color.DimGray, app.Get<Button>("button3").BackColor);
            }
        }
    }
}
