/*
 * Builds fixed-size command frames from form controls, sends them with SendPacket and reports the
 * result in toolStripStatusLabel1. The combo box, timer and key handlers fill the 9-byte ethtx9
 * buffer and call SendPacket(1). Each such frame is a command code, six data bytes, a checksum
 * (the sum of bytes 0 to 6 mod 256) in byte 7 and the terminator 9 in byte 8. button11 fills the
 * 511-byte ethtx511 buffer instead and calls SendPacket(7). After each send, bytes[0] equal to 49
 * counts as success, and every handler except button11 uses tusaktif to skip work while another
 * send is in progress. Nested types at the end declare a Beep import and several data layouts.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;

namespace EVVOLIN
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the access mode chosen in comboBox37 as a 9-byte command: code 42, mode, five zero
        /// bytes, checksum, terminator 9.
        /// </summary>
        void comboBox37_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int yy;
            // A frame is sent only if no other send holds tusaktif, comboBox37 was clicked first
            // (accsesstik is set by comboBox37_MouseClick) and the text is not empty. So a
            // selection change without a prior mouse click on the box sends nothing.
            if (tusaktif != 1 && accsesstik != 0 && comboBox37.Text != "")
            {
                tusaktif = 1;
                ethtx9[0] = 42;
                // Only the first character of the selected text picks the mode byte, so each item
                // must begin with one of the six letters tested below.
                string s = comboBox37.Text.Substring(0, 1);
                char c1 = Convert.ToChar(s);
                if (c1 == 'Y')
                {
                    ethtx9[1] = 0;
                }
                if (c1 == 'T')
                {
                    ethtx9[1] = 1;
                }
                if (c1 == 'K')
                {
                    ethtx9[1] = 2;
                }
                if (c1 == 'O')
                {
                    ethtx9[1] = 3;
                }
                if (c1 == 'U')
                {
                    ethtx9[1] = 4;
                }
                if (c1 == 'B')
                {
                    ethtx9[1] = 5;
                }
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                // For example, an item starting with 'T' gives 42 + 1 = 43, so byte 7 is 43.
                yy = ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6];
                yy = yy % 256;
                ethtx9[7] = Convert.ToByte(yy);
                ethtx9[8] = 9;
                SendPacket(1);
                // bytes[0] is read after SendPacket returns, and 49 counts as success while any
                // other value counts as failure. Both branches set the status label, enable
                // timer1, make the label visible and reset tools to 0.
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "Accsess " + comboBox37.Text + " olarak değiştirildi ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
                else
                {
                    toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
                // Clearing the flag means the next selection needs another click on the box before
                // it is sent.
                accsesstik = 0;
            }
            tusaktif = 0;
        }

        /// <summary>
        /// Arms comboBox37_SelectedIndexChanged, which sends only while accsesstik is nonzero and
        /// clears it after sending.
        /// </summary>
        private void comboBox37_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            accsesstik = 1;
        }

        private void timer12_Tick(object sender, System.EventArgs e)
        {
            byte sy;
            string ina = "";
            string inb = "";
            // Disabling the timer first makes each enable produce at most one poll, even when
            // tusaktif is 1 and the send is skipped.
            timer12.Enabled = false;
            if (tusaktif != 1)
            {
                tusaktif = 1;
                // Command 11 with all six data bytes zero, so the checksum in byte 7 is 11.
                ethtx9[0] = 11;
                ethtx9[1] = 0;
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                SendPacket(1);
                if (bytes[0] == 49)
                {
                    // On success, bytes 1 through 16 each become one character whose code equals
                    // the byte value, giving a 16-character string shown in textBox4.
                    for (sy = 1; sy < 17; sy++)
                    {
                        inb = Convert.ToString(Convert.ToChar(bytes[sy]));
                        ina += inb;
                    }
                    textBox4.Text = ina;
                }
                else
                {
                    toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
            }
            tusaktif = 0;
        }

        void comboBox33_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int yy;
            // Same gating as comboBox37, with giristik set by comboBox33_MouseClick and cleared
            // after the send.
            if (tusaktif != 1 && giristik != 0 && comboBox33.Text != "")
            {
                tusaktif = 1;
                ethtx9[0] = 19;
                string s = comboBox33.Text.Substring(0, 1);
                char c1 = Convert.ToChar(s);
                // 'Y' gives 0, 'B' gives 1, and digits '2' to '9' give their own value. For
                // example, an item starting with '5' gives a checksum of 19 + 5 = 24.
                if (c1 == 'Y')
                {
                    ethtx9[1] = 0;
                }
                if (c1 == 'B')
                {
                    ethtx9[1] = 1;
                }
                if (c1 == '2')
                {
                    ethtx9[1] = 2;
                }
                if (c1 == '3')
                {
                    ethtx9[1] = 3;
                }
                if (c1 == '4')
                {
                    ethtx9[1] = 4;
                }
                if (c1 == '5')
                {
                    ethtx9[1] = 5;
                }
                if (c1 == '6')
                {
                    ethtx9[1] = 6;
                }
                if (c1 == '7')
                {
                    ethtx9[1] = 7;
                }
                if (c1 == '8')
                {
                    ethtx9[1] = 8;
                }
                if (c1 == '9')
                {
                    ethtx9[1] = 9;
                }
                ethtx9[2] = 0;
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                yy = ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6];
                yy = yy % 256;
                ethtx9[7] = Convert.ToByte(yy);
                ethtx9[8] = 9;
                SendPacket(1);
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "Giriş  " + comboBox33.Text + "  olarak değiştirildi ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
                else
                {
                    toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
                giristik = 0;
            }
            tusaktif = 0;
        }

        private void comboBox33_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            giristik = 1;
        }

        void comboBox34_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int yy;
            // Same gating as the other combo boxes, with derecetik set by comboBox34_MouseClick.
            if (tusaktif != 1 && derecetik != 0 && comboBox34.Text != "")
            {
                tusaktif = 1;
                ethtx9[0] = 10;
                // Byte 1 is fixed at 4, and byte 2 is picked from the first character of the item.
                // For example, '0' gives a checksum of 10 + 4 + 176 = 190, and '2' gives 10 + 4 +
                // 192 = 206.
                ethtx9[1] = 4;
                string s = comboBox34.Text.Substring(0, 1);
                char c1 = Convert.ToChar(s);
                if (c1 == '0')
                {
                    ethtx9[2] = 176;
                }
                if (c1 == '9')
                {
                    ethtx9[2] = 16;
                }
                if (c1 == '1')
                {
                    ethtx9[2] = 96;
                }
                if (c1 == '2')
                {
                    ethtx9[2] = 192;
                }

                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;  
                yy = ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6];
                yy = yy % 256;
                ethtx9[7] = Convert.ToByte(yy);
                ethtx9[8] = 9;
                SendPacket(1);
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "LCD açısı  " + comboBox34.Text + " olarak değiştirildi ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
                else
                {
                    toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
                derecetik = 0;
            }
            tusaktif = 0;
        }

        private void comboBox34_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            derecetik = 1;
        }

        void textBox7_KeyPress_1(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int yyy;
            string ina = "";
            string inb = "";
            if (tusaktif != 1)
            {
                tusaktif = 1;
                // Backspace skips all handling and passes through to the text box. Enter sends the
                // frame, and any other key that is not a digit, comma or period is rejected.
                if (e.KeyChar != 8)
                { //backspace
                    if (e.KeyChar == '\r')
                    {
                        // Empty text sends nothing, and tusaktif is cleared here because the early
                        // return skips the reset at the end of the method.
                        if (textBox7.Text == "") { tusaktif = 0; return; }
                        ethtx9[0] = 13;
                        // zer starts at 10, which is taken to mean that no separator was found.
                        // The loop keeps the position of the last '.' or ',' in the text.
                        int i, zer = 10;
                        for (i = 0; i < Convert.ToUInt16(textBox7.Text.Length); i++)
                        {
                            if (Convert.ToChar(textBox7.Text.Substring(i, 1)) == '.' || Convert.ToChar(textBox7.Text.Substring(i, 1)) == ',')
                            {
                                zer = i;
                            }
                        }
                        if (zer != 10)
                        {
                            // The whole part goes to ina and the fraction part, as kuruş, goes to
                            // inb. For example, "12.50" and "12.5" send 12 and 50.
                            ina = textBox7.Text.Substring(0, zer);
                            inb = textBox7.Text.Substring(zer + 1, Convert.ToUInt16(textBox7.Text.Length) - zer - 1).PadRight(2, '0');
                        }
                        else { ina = textBox7.Text; inb = "0"; }

                        // The frame is command 13, byte 1 fixed at 1, the whole part in byte 2 and
                        // the fraction in byte 3. For example, "12.50" gives a checksum of 13 + 1
                        // + 12 + 50 = 76, and text with no separator puts 0 in byte 3.
                        ethtx9[1] = 1;
                        ethtx9[2] = Convert.ToByte(Convert.ToUInt16(ina));
                        ethtx9[3] = Convert.ToByte(Convert.ToUInt16(inb));
                        ethtx9[4] = 0;
                        ethtx9[5] = 0;
                        ethtx9[6] = 0;
                        yyy = ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6];
                        yyy = yyy % 256;
                        ethtx9[7] = Convert.ToByte(yyy);
                        ethtx9[8] = 9;
                        SendPacket(1);
                        if (bytes[0] == 49)
                        {
                            toolStripStatusLabel1.Text = "Grup tutar TL  değiştirildi ...";
                            timer1.Enabled = true;
                            toolStripStatusLabel1.Visible = true;
                            tools = 0;
                        }
                        else
                        {
                            toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                            timer1.Enabled = true;
                            toolStripStatusLabel1.Visible = true;
                            tools = 0;
                        }
                    }
                    else if (e.KeyChar != ',' && e.KeyChar != '.' && !char.IsNumber(e.KeyChar))
                    {
                        MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        e.Handled = true;
                    }
                }
            }
            tusaktif = 0;
        }

        void button11_Click(object sender, System.EventArgs e)
        {
            int sk;
            byte toppa = 0;
            // Byte 0 holds command 15, byte 1 is set to 1 and the amount goes high byte first into
            // bytes 11 and 12. Other bytes keep whatever ethtx511 already held, and the checksum
            // below covers them too.
            ethtx511[0] = 15;
            ethtx511[1] = 1;
            // The text must parse as UInt16, else nothing is sent. For example, 1000 gives 3 in
            // byte 11 and 232 in byte 12.
            ushort yukle;
            if (!ushort.TryParse(textBox96.Text, out yukle)) { MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK); return; }
            ethtx511[11] = Convert.ToByte(yukle / 256);
            ethtx511[12] = Convert.ToByte(yukle % 256);
            // toppa is a byte, so the running sum of bytes 0 to 508 wraps modulo 256 in the
            // default unchecked context. The sum goes into byte 509, and 255 ends the frame in
            // byte 510.
            for (sk = 0; sk < 509; sk++)
            {
                toppa += ethtx511[sk];
            }
            ethtx511[509] = Convert.ToByte(toppa);
            ethtx511[510] = 255;
            SendPacket(7);
            if (bytes[0] == 49)
            {
                toolStripStatusLabel1.Text = "Para yüklemesi yapıldı ...";
                timer1.Enabled = true;
                toolStripStatusLabel1.Visible = true;
                tools = 0;
            }
            else
            {
                // On failure the received bytes[0] value is put in front of the message, so the
                // returned code is visible in the status bar.
                toolStripStatusLabel1.Text = bytes[0].ToString() + " İşlem tamamlanamadı tekrar deneyiniz ...";
                timer1.Enabled = true;
                toolStripStatusLabel1.Visible = true;
                tools = 0;
            }
        }

        /// <summary>
        /// Declares the Win32 Beep function from kernel32, which plays a tone at the given
        /// frequency in hertz for the given duration in milliseconds.
        /// </summary>
        private class Message
        {
            [DllImport("kernel32.dll")]
            public static extern bool Beep(int Frequency, int Duration);
        }

        /// <summary>
        /// A delegate type with one Object parameter and no return value.
        /// </summary>
        public delegate void AddTolstDiscoveredDevices(Object o);

        /// <summary>
        /// Keeps a UdpClient and a remote IPEndPoint together as one value.
        /// </summary>
        private struct UdpState
        {
            public IPEndPoint RemoteEndPoint;
            public UdpClient UDPClient;
        }
        /// <summary>
        /// Holds day, month and year as one byte each, so every field must fit in 0 to 255.
        /// </summary>
        private struct tarihst
        {
            public byte Day;
            public byte Month;
            public byte Year;
        };
        /// <summary>
        /// Holds a byte kont and four short fields, then six groups of six bytes, one group per
        /// slot. In each group the slot's start and end minute bytes sit between its saat fields,
        /// and the fields are laid out in the order they are declared.
        /// </summary>
        private struct RGRUP
        {
            public byte kont;
            public short ggecis;
            public short gkontur;
            public short gsure;
            public short kapasite;
            public byte saat11 ;
            public byte Slot1StartMinute  ;
            public byte saat12 ;
            public byte Slot1EndMinute  ;
            public byte saat1k ;
            public byte saat1h;
            public byte saat21;
            public byte Slot2StartMinute ;
            public byte saat22;
            public byte Slot2EndMinute ;
            public byte saat2k;
            public byte saat2h;
            public byte saat31 ;
            public byte Slot3StartMinute  ;
            public byte saat32 ;
            public byte Slot3EndMinute  ;
            public byte saat3k ;
            public byte saat3h;
            public byte saat41 ;
            public byte Slot4StartMinute  ;
            public byte saat42 ;
            public byte Slot4EndMinute  ;
            public byte saat4k ;
            public byte saat4h;
            public byte saat51 ;
            public byte Slot5StartMinute ;
            public byte saat52 ;
            public byte Slot5EndMinute ;
            public byte saat5k;
            public byte saat5h ;
            public byte saat61  ;
            public byte Slot6StartMinute  ;
            public byte saat62  ;
            public byte Slot6EndMinute  ;
            public byte saat6k ;
            public byte saat6h ;
        };
    }
};
