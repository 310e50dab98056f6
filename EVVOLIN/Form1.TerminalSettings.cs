/*
 * Lets the user change settings on a networked terminal, and checks the values typed for them.
 * Most handlers fill the shared buffer ethtx9 or ethtx36. They set a command byte, the data bytes,
 * a modulo-256 sum of the leading bytes and a fixed final byte, then call SendPacket. SendPacket
 * writes the chosen buffer to tcpClient[nbag] and leaves the reply in bytes, where a first byte of
 * 49 is reported as success and anything else as a failure to retry. The flag tusaktif is set to 1
 * while most handlers work and cleared at their end, and those handlers do nothing while it is 1.
 * A password typed into textBox1 unlocks the settings controls, and changing that password takes
 * two button7 clicks with the same text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Management;
using System.Resources;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;


namespace EVVOLIN
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// On Enter, sends command 31 with the typed value in byte 1. For example, "100" gives the
		/// bytes 31, 100, 0, 0, 0, 0, 0, 131, 9. Other keys must be digits, though backspace passes
		/// through.
		/// </summary>
		private void textBox15_KeyPress(object sender, KeyPressEventArgs e)
		{
			 // If tusaktif is already 1, the whole handler is skipped. Otherwise it holds the flag
			 // until the reset at its end.
			 if(tusaktif!=1)
            {
                tusaktif = 1;
                // Backspace (8) skips every check, so the user can still delete characters.
                if (e.KeyChar != 8)
                {
                    if (e.KeyChar == 13)
                    {

                        ethtx9[0] = 31;
                        // Empty text on Enter returns early. It clears tusaktif itself, because
                        // the return skips the reset at the end of the method.
                        if (textBox15.Text == "") { tusaktif = 0; return; }
                        // The value is first parsed as a decimal and compared with 255, so a large
                        // entry gets the message instead of an overflow in Convert.ToByte below.
                        decimal sayi3 = Convert.ToDecimal(textBox15.Text);
                        if (sayi3 > 255)
                        {
                            MessageBox.Show("Max değer 255 olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                            textBox15.Text = "";
                        }
                        else
                        {
                            string yy = textBox15.Text;
                            ethtx9[1] = Convert.ToByte(yy);
                            ethtx9[2] = 0;
                            ethtx9[3] = 0;
                            ethtx9[4] = 0;
                            ethtx9[5] = 0;
                            ethtx9[6] = 0;
                            // The checksum is bytes 0 to 6 summed, with % 256 keeping it in byte
                            // range. For "100": 31 + 100 = 131, so byte 7 is 131. Every 9-byte
                            // packet in this file uses this rule.
                            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                            // Every ethtx9 packet built here ends with 9 in byte 8.
                            ethtx9[8] = 9;
                            // SendPacket(1) writes ethtx9 and puts the terminal's reply in bytes,
                            // which the next line reads.
                            SendPacket(1);
                            // Only 49 as the first reply byte counts as success. Any other value,
                            // including the 32 that SendPacket pre-fills, shows the retry message.
                            if (bytes[0] == 49)
                            {
                                toolStripStatusLabel1.Text = "Kırmızı ışık süresi değiştirildi ...";
                                // Each status message in this file is followed by the same three
                                // steps: timer1 on, the label made visible and tools set to 0.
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
                    }

                    else if (char.IsNumber(e.KeyChar) == false)
                    {
                        // Any other non-digit key shows a message and is marked handled, so it
                        // never reaches the box.
                        MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        e.Handled = true;
                    }
                }
				}
            tusaktif=0;
		}

		/// <summary>
		/// On Enter, sends command 22 with a time counted in tenths. The time goes as a 16-bit
		/// value, low byte in byte 1 and high byte in byte 2. Besides digits, the comma key is
		/// allowed.
		/// </summary>
		private void textBox16_KeyPress(object sender, KeyPressEventArgs e)
		{
			 if(tusaktif!=1)
            {
                tusaktif = 1;
                if (e.KeyChar != 8)
                {
                    if (e.KeyChar == 13)
                    {

                        ethtx9[0] = 22;
                        // Empty text returns early and clears tusaktif, as in textBox15_KeyPress.
                        if (textBox16.Text == "") { tusaktif = 0; return; }
                        double sayi31 = Convert.ToDouble(textBox16.Text);
                        // The time goes out in tenths in 16 bits, so 6553 is the largest whole value.
                        if (sayi31 > 6553)
                        {
                            MessageBox.Show("Max değer 6553 olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                            textBox16.Text = "";
                        }
                        else
                        {
                            uint zorn;
                            // Text starting with a comma is taken as tenths directly, so ",5"
                            // gives 5, meaning 0.5. Any other text is a whole number multiplied by
                            // 10, so "12" gives 120.
                            if (textBox16.Text.Substring(0,1).ToString()==",") { zorn = Convert.ToUInt16(textBox16.Text.Substring(1, textBox16.Text.Length - 1)); } else { zorn = Convert.ToUInt16(textBox16.Text); zorn = zorn * 10; }
                            // This splits the value into low and high bytes. Entering 600 gives
                            // 6000, which becomes 112 and 23 (23 × 256 + 112 = 6000). The largest
                            // entry, 6553, gives 65530, which becomes 250 and 255.
                            ethtx9[1] = Convert.ToByte(zorn % 256);
                            ethtx9[2] = Convert.ToByte(zorn / 256);
                            ethtx9[3] = 0;
                            ethtx9[4] = 0;
                            ethtx9[5] = 0;
                            ethtx9[6] = 0;
                            // For 600 the checksum is 22 + 112 + 23 = 157.
                            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                            ethtx9[8] = 9;
                            SendPacket(1);
                            if (bytes[0] == 49)
                            {
                                toolStripStatusLabel1.Text = "Röle süresi değiştirildi ...";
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
                    }

                    else if (e.KeyChar != ',' && char.IsNumber(e.KeyChar) == false)
                    {
                        // The comma is accepted as well as digits so that tenths can be typed.
                        // Every other non-digit key is swallowed here.
                        MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        e.Handled = true;
                    }
                }
				}
            tusaktif=0;
		}
	

        /// <summary>
        /// Rejects the twelve listed Turkish letters, upper and lower case, by marking the key
        /// handled and showing a message. Every other key is let through.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'ş' || e.KeyChar == 'Ş' || e.KeyChar == 'ç' || e.KeyChar == 'Ç' ||
                e.KeyChar == 'ğ' || e.KeyChar == 'Ğ' || e.KeyChar == 'ı' || e.KeyChar == 'İ' ||
                e.KeyChar == 'ü' || e.KeyChar == 'Ü' || e.KeyChar == 'ö' || e.KeyChar == 'Ö')
            {
                e.Handled = true;
                MessageBox.Show("Türkçe harfleri kullanmayınız... ", "Türkçe hatası", MessageBoxButtons.OK);
            }
        }

        

        /// <summary>
        /// Lets through only the keys char.IsNumber accepts. Every other key shows a message and is
        /// marked handled.
        /// </summary>
        private void textBox10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( char.IsNumber (e.KeyChar)==false)
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Backspace returns first so that editing still works. Every other key must be a digit.
        /// The same filter is used on textBox19 to textBox21.
        /// </summary>
        private void textBox18_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return;
            if (char.IsNumber(e.KeyChar) == false)
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on every change, so the limit is checked digit by digit. Typing 3, 0, 0 passes "3"
        /// and "30" and clears the box at "300". Setting Text to "" fires this handler again, and
        /// the empty check at the top stops that second pass.
        /// </summary>
        private void textBox18_TextChanged(object sender, EventArgs e)
        {
            if (textBox18.Text == "") return;
            int sayi89 = Convert.ToInt16(textBox18.Text);
            // Values from 1 to 255 are accepted. 0 is rejected only for the first octet.
            if (sayi89 > 255)
            {
                MessageBox.Show("Sayı 255 ten büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox18.Text = "";
                return;
            }
            sayi89 = Convert.ToInt16(textBox18.Text);
            if (sayi89 == 0)
            {
                MessageBox.Show("Sayı 0  olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox18.Text = "";
            }
        }

        /// <summary>
        /// Same 255 limit as textBox18_TextChanged, but 0 is allowed in this octet and in the two
        /// after it.
        /// </summary>
        private void textBox19_TextChanged(object sender, EventArgs e)
        {
            if (textBox19.Text == "") return;
            int sayi891 = Convert.ToInt16(textBox19.Text);
            if (sayi891 > 255)
            {
                MessageBox.Show("Sayı 255 ten büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox19.Text = "";
            }
        }

        private void textBox20_TextChanged(object sender, EventArgs e)
        {
            if (textBox20.Text == "") return;
            int sayi892 = Convert.ToInt16(textBox20.Text);
            if (sayi892 > 255)
            {
                MessageBox.Show("Sayı 255 ten büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox20.Text = "";
            }
        }

        private void textBox21_TextChanged(object sender, EventArgs e)
        {
            if (textBox21.Text == "") return;
            int sayi893 = Convert.ToInt16(textBox21.Text);
            if (sayi893 > 255)
            {
                MessageBox.Show("Sayı 255 ten büyük olamaz. ", "Giriş hatası", MessageBoxButtons.OK);
                textBox21.Text = "";
            }
        }

        private void textBox19_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return;
            if (char.IsNumber(e.KeyChar) == false)
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return;
            if (char.IsNumber(e.KeyChar) == false)
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        private void textBox21_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return;
            if (char.IsNumber(e.KeyChar) == false)
            {
                MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                e.Handled = true;
            }
        }

        

       

        /// <summary>
        /// Sends command 4 with 2 in byte 1 and, in byte 2, the code of the first character of
        /// comboBox35's text. For example, an item starting with '3' gives 51, and the checksum is
        /// 4 + 2 + 51 = 57.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;


                ethtx9[0] = 4;
                ethtx9[1] = 2;
                // Only this first character reaches the terminal. The full item text appears only
                // in the success message.
                string kk = comboBox35.Text.Substring(0, 1);
                char pp = Convert.ToChar(kk);
                ethtx9[2] = Convert.ToByte(pp);
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                SendPacket(1);
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = comboBox35.Text + " olarak değiştirildi ...";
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


            tusaktif = 0;
        }

        /// <summary>
        /// Sends the IP address from textBox18 to textBox21 as command 4 with 1 in byte 1, the four
        /// octets in bytes 2 to 5, and 0 in byte 6.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {

            if (tusaktif != 1)
            {
                tusaktif = 1;

                // When any box is empty, the checks below focus the first box that is empty or 0
                // and return. Since at least one box is empty, one of them always matches, so the
                // packet below is built only when all four boxes hold text.
                if (textBox18.Text == "" || textBox19.Text == "" || textBox20.Text == "" || textBox21.Text == "")
                {
                    MessageBox.Show("IP noda  0 ve boşluk kullanılamaz . ", "IP no hatası", MessageBoxButtons.OK);
                    if (textBox18.Text == "" || Convert.ToInt16(textBox18.Text)==0) { textBox18.Focus(); tusaktif = 0; return; }
                    if (textBox19.Text == "" || Convert.ToInt16(textBox19.Text)==0) { textBox19.Focus(); tusaktif = 0; return; }
                    if (textBox20.Text == "" || Convert.ToInt16(textBox20.Text)==0) { textBox20.Focus(); tusaktif = 0; return; }
                    if (textBox21.Text == "" || Convert.ToInt16(textBox21.Text)==0) { textBox21.Focus(); tusaktif = 0; return; }

                }
                {
                    ethtx9[0] = 4;
                    ethtx9[1] = 1;
                    string ip1 = textBox18.Text;
                    // Convert.ToByte takes 0 to 255, the range the TextChanged handlers allow.
                    ethtx9[2] = Convert.ToByte(ip1);
                    ip1 = textBox19.Text;
                    ethtx9[3] = Convert.ToByte(ip1);
                    ip1 = textBox20.Text;
                    ethtx9[4] = Convert.ToByte(ip1);
                    ip1 = textBox21.Text;
                    ethtx9[5] = Convert.ToByte(ip1);
                    ethtx9[6] = 0;
                    ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    ethtx9[8] = 9;
                    SendPacket(1);
                    if (bytes[0] == 49)
                    {
                        // The success message rebuilds the dotted address from the four boxes, not
                        // from the bytes sent.
                        toolStripStatusLabel1.Text = "IP " + textBox18.Text + "." + textBox19.Text + "." + textBox20.Text + "." + textBox21.Text + " olarak değiştirildi ...";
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
            }


        tusaktif=0;
        }

        /// <summary>
        /// Sends textBox11's text under command 21 as a fixed 32-character field in ethtx36. It
        /// uses SendPacket(2), and after a 49 reply it calls terminal_yaz and then terminal_oku.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;

                int cikti = 0;
                // The 32 spaces appended mean Substring below never runs past the end. Short names
                // come out space-padded and longer ones are cut at 32 characters; "AB" becomes
                // 'A', 'B' and then 30 spaces.
                string gir = ""; ethtx36[0] = 21; gir = textBox11.Text + "                                ";
                // Each character is stored as its code. This requires codes up to 255, because
                // Convert.ToByte on a char throws above that.
                for (cikti = 0; cikti < 32; cikti++) { char kar = Convert.ToChar(gir.Substring(cikti, 1)); ethtx36[cikti + 1] = Convert.ToByte(kar); }
                ethtx36[32 + 1] = 0;
                // The checksum covers bytes 0 to 33. For "AB": 21 + 65 + 66 + 30 × 32 = 1112, and
                // 1112 % 256 = 88.
                ethtx36[34] = Convert.ToByte((ethtx36[0] + ethtx36[1] + ethtx36[2] + ethtx36[3] + ethtx36[4] + ethtx36[5] + ethtx36[6] + ethtx36[7] + ethtx36[8] + ethtx36[9] + ethtx36[10] + ethtx36[11] + ethtx36[12] + ethtx36[13] + ethtx36[14] + ethtx36[15] + ethtx36[16] + ethtx36[17] + ethtx36[18] + ethtx36[19] + ethtx36[20] + ethtx36[21] + ethtx36[22] + ethtx36[23] + ethtx36[24] + ethtx36[25] + ethtx36[26] + ethtx36[27] + ethtx36[28] + ethtx36[29] + ethtx36[30] + ethtx36[31] + ethtx36[32] + ethtx36[33]) % 256);
                // The ethtx36 packets in this file end with 36 in byte 35.
                ethtx36[35] = 36;
                SendPacket(2);
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "Terminalin adı değiştirildi ...";
                    terminal_yaz();
                    terminal_oku();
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


            tusaktif = 0;
		}

		/// <summary>
		/// A right click on button13 shows panel1, and button45 hides it again. A left click still
		/// raises button13_Click as usual.
		/// </summary>
		private void button13_MouseDown(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Right)
			{
                panel1.Visible = true;

			}
		}

		private void button45_Click(object sender, EventArgs e)
		{
			panel1.Visible=false;
		}

		

		/// <summary>
		/// Sends command 33 with byte 1 set to 1 when checkBox1 is checked and 0 when it is not. A
		/// checked box gives the checksum 33 + 1 = 34.
		/// </summary>
		private void checkBox1_Click(object sender, EventArgs e)
		{
			 if(tusaktif!=1)
            {
                tusaktif = 1;
                if (checkBox1.Checked)
                { ethtx9[1] = 1; }
                else
                {
                    ethtx9[1] = 0;
                }
                ethtx9[0] = 33;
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
                    toolStripStatusLabel1.Text = "Ses AÇIK/KAPALI fonksiyonu değiştirildi ...";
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
            tusaktif=0;
        }

        /// <summary>
        /// Same layout under command 18, taken from checkBox2's Checked state. A checked box gives
        /// the checksum 18 + 1 = 19.
        /// </summary>
        private void checkBox2_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            { ethtx9[1] = 1; }
            else
            {
                ethtx9[1] = 0;
            }
            ethtx9[0] = 18;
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
                toolStripStatusLabel1.Text = "Pil tasarrufu YAP/YAPMA fonksiyonu değiştirildi ...";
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

        /// <summary>
        /// Same layout under command 20, taken from checkBox3. A checked box gives the checksum 20
        /// + 1 = 21.
        /// </summary>
        private void checkBox3_Click(object sender, EventArgs e)
        {
             if(tusaktif!=1)
            {
                tusaktif = 1;
                if (checkBox3.Checked)
                { ethtx9[1] = 1; }
                else
                {
                    ethtx9[1] = 0;
                }
                ethtx9[0] = 20;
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
                    toolStripStatusLabel1.Text = "Dataları KAYDET/KAYDETME fonksiyonu değiştirildi ...";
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
            tusaktif=0;
        }

        /// <summary>
        /// Same layout under command 9, taken from checkBox4. An unchecked box gives all zero data
        /// and the checksum 9.
        /// </summary>
        private void checkBox4_Click(object sender, EventArgs e)
        {
             if(tusaktif!=1)
            {
                tusaktif=1;

                if (checkBox4.Checked)
                { ethtx9[1] = 1; }
                else
                {
                    ethtx9[1] = 0;
                }
                ethtx9[0] = 9;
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
                    toolStripStatusLabel1.Text = "Yaz /Kış  fonksiyonu değiştirildi ...";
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
            tusaktif=0;
        }

        /// <summary>
        /// Sends the same command 18 as checkBox2_Click, with checkBox5's state. Only the status
        /// text is different.
        /// </summary>
        private void checkBox2_Click_1(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            { ethtx9[1] = 1; }
            else
            {
                ethtx9[1] = 0;
            }
            ethtx9[0] = 18;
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
                toolStripStatusLabel1.Text = "Çalışma saati dışında KAYITSIZ OKU/OKUMA fonksiyonu değiştirildi ...";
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

        

        /// <summary>
        /// Changes the password in two steps, using sifres and sifreg. While sifres is 0, the click
        /// stores the text in sifreg, clears the box, asks for it again and raises sifres. Later
        /// clicks compare the box with sifreg.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;
                if (sifres == 0)
                {
                    sifreg = textBox1.Text;
                    toolStripStatusLabel1.Text = "Aynı şifreyi tekrarlayınız ...";
                    textBox1.Text = "";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    sifres = sifres + 1;
                    textBox1.Focus();
                }
                else
                {
                    // On a match, the text goes to the terminal as command 28, in the same
                    // 32-character ethtx36 layout as button15_Click.
                    if (sifreg == textBox1.Text)
                    {
                        int cikti = 0;
                        // Padded with spaces or cut at 32 characters, as for the terminal name,
                        // with one byte per character code.
                        string gir = ""; ethtx36[0] = 28; gir = textBox1.Text + "                                ";
                        for (cikti = 0; cikti < 32; cikti++) { char kar = Convert.ToChar(gir.Substring(cikti, 1)); ethtx36[cikti + 1] = Convert.ToByte(kar); }
                        ethtx36[32 + 1] = 0;
                        ethtx36[34] = Convert.ToByte((ethtx36[0] + ethtx36[1] + ethtx36[2] + ethtx36[3] + ethtx36[4] + ethtx36[5] + ethtx36[6] + ethtx36[7] + ethtx36[8] + ethtx36[9] + ethtx36[10] + ethtx36[11] + ethtx36[12] + ethtx36[13] + ethtx36[14] + ethtx36[15] + ethtx36[16] + ethtx36[17] + ethtx36[18] + ethtx36[19] + ethtx36[20] + ethtx36[21] + ethtx36[22] + ethtx36[23] + ethtx36[24] + ethtx36[25] + ethtx36[26] + ethtx36[27] + ethtx36[28] + ethtx36[29] + ethtx36[30] + ethtx36[31] + ethtx36[32] + ethtx36[33]) % 256);
                        ethtx36[35] = 36;
                        SendPacket(2);
                        if (bytes[0] == 49)
                        {
                            toolStripStatusLabel1.Text = "Şifre değiştirildi ...";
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
                    else
                    {
                        // After a mismatch, sifreg and sifres stay as they are. The next click
                        // therefore compares again against the first entry rather than starting
                        // over.
                        toolStripStatusLabel1.Text = "Hatalı giriş yaptınız tekrar deneyiniz ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                        textBox1.Text = "";
                        textBox1.Focus();
                    }
                }
            }
           
        tusaktif=0;
        }

       

        /// <summary>
        /// When Enter is pressed, the text must equal sifree or sifrekir. A match clears the box,
        /// stops masking it and shows or enables the settings buttons, boxes, list and check boxes.
        /// It then calls terminal_yaz and terminal_oku, while a wrong password clears the box and
        /// refocuses it.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (textBox1.Text == sifree || textBox1.Text == sifrekir)
                {
                    textBox1.Text = "";
                    textBox1.UseSystemPasswordChar = false;
                    button1.Visible = true;
                    button2.Visible = true;
                    button10.Visible = true;
                    button5.Visible = true;
                    button6.Visible = true;
                    button7.Visible = true;
                    button9.Visible = true;
                    button13.Visible = true;
                    button15.Visible = true;
                    button46.Enabled = true;
                    button47.Enabled = true;
                    textBox85.Enabled = true;
                    textBox86.Enabled = true;
                    textBox3.Enabled = true;
                    textBox11.Enabled = true;
                    textBox17.Enabled = true;
                    textBox18.Enabled = true;
                    textBox19.Enabled = true;
                    textBox20.Enabled = true;
                    textBox21.Enabled = true;
                    comboBox35.Enabled = true;
                    comboBox2.Enabled = true;
                    textBox12.Enabled = true;
                    textBox13.Enabled = true;
                    textBox14.Enabled = true;
                    textBox15.Enabled = true;
                    textBox16.Enabled = true;
                    textBox88.Enabled = true;


                    listBox1.Enabled = true;
                    checkBox1.Enabled = true;
                    checkBox2.Enabled = true;
                    checkBox3.Enabled = true;
                    checkBox4.Enabled = true;
                    checkBox32.Enabled = true;

                    textBox97.Enabled = true;
                    textBox96.Enabled = true;

                    textBox7.Enabled = true;

                    toolStripStatusLabel1.Text = "Şifre kabul edildi ...";
                    terminal_yaz();
                    terminal_oku();
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;

                }
                else
                {
                    toolStripStatusLabel1.Text = "Hatalı şifre tekrar deneyiniz ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    textBox1.Text = "";
                    textBox1.Focus();
                }
            }

            // This check is separate from the Enter branch and does not depend on the password.
            // Character code 20 enables a further set of combo boxes, buttons and scroll bars.
            if (e.KeyChar == 20)
            {
                    comboBox18.Enabled = true; comboBox19.Enabled = true; comboBox34.Enabled = true; button2.Enabled = true;
                    button10.Enabled = true; hScrollBar1.Enabled = true; hScrollBar2.Enabled = true;
            }
        }
       
        /// <summary>
        /// dd picks the buffer that is written to tcpClient[nbag]. Values 1, 4 and 5 send ethtx9, 2
        /// sends ethtx36, 3 sends ethtx128, 6 sends ethtx10 and 7 sends ethtx511, and any other
        /// value does nothing. Branches other than 5 then do one Read of up to ReceiveBufferSize
        /// bytes, which returns once any data has arrived. Callers only look at the first reply
        /// byte.
        /// </summary>
        private void SendPacket(int dd)

 {


            if (dd == 1)
            {
                try
                {

                    // The reply buffer is filled with spaces before each write. Bytes the terminal
                    // does not send stay as spaces (32), never 49, so a short reply cannot pass
                    // for success.
                    space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                    bytes = Encoding.ASCII.GetBytes(space);

                    // The buffer is written whole, and the reply is read from the same stream that
                    // was just written to.
                    NetworkStream serverStream = tcpClient[nbag].GetStream();
                    sendBytes = ethtx9;

                    serverStream.Write(sendBytes, 0, sendBytes.Length);

                    // A single Read takes only what has arrived so far. Any later part of the
                    // reply stays in the stream, and the positions not filled keep their spaces.
                    serverStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);

                }
                catch (Exception e)
                {
                    // Failures in getting the stream, writing or reading are caught here and not
                    // rethrown. The status names terminalid, and the caller then goes on to check
                    // bytes as usual.
                    toolStripStatusLabel1.Text = "TERMİNAL ID:" + terminalid + " haberleşemiyor ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                }
 
            }
            else if (dd == 2)
            {
            try
            {
                space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                bytes = Encoding.ASCII.GetBytes(space);

                NetworkStream serverStream = tcpClient[nbag].GetStream();

                sendBytes = ethtx36;

                serverStream.Write(sendBytes, 0, sendBytes.Length);

                serverStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);

            }
	        catch (Exception e)
	        {
	        	       	toolStripStatusLabel1.Text="TERMİNAL ID:"+terminalid+" haberleşemiyor ...";
					timer1.Enabled=true;
   					toolStripStatusLabel1.Visible=true;
					tools=0;
	        }
            }
            else if (dd == 3)
            {
            try
            {
                space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                bytes = Encoding.ASCII.GetBytes(space);

                NetworkStream serverStream = tcpClient[nbag].GetStream();

                // Branch 3 sends ethtx128, with the reply read into bytes as in branch 1.
                sendBytes =ethtx128;

                serverStream.Write(sendBytes, 0, sendBytes.Length);

                serverStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);

            }
	        catch (Exception e)
	        {
	        	       	toolStripStatusLabel1.Text="TERMİNAL ID:"+terminalid+" haberleşemiyor ...";
					timer1.Enabled=true;
   					toolStripStatusLabel1.Visible=true;
					tools=0;
	        }
            }
            else if (dd == 4)
            {
            try
            {
                space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                // Branch 4 sends ethtx9 like branch 1 but reads into bytes1. bytes keeps whatever
                // the previous call left in it.
                bytes1 = Encoding.ASCII.GetBytes(space);

                NetworkStream serverStream = tcpClient[nbag].GetStream();

                sendBytes = ethtx9;

                serverStream.Write(sendBytes, 0, sendBytes.Length);

                serverStream.Read(bytes1, 0, tcpClient[nbag].ReceiveBufferSize);

            }
	        catch (Exception e)
	        {
	        	       	toolStripStatusLabel1.Text="TERMİNAL ID:"+terminalid+" haberleşemiyor ...";
					timer1.Enabled=true;
   					toolStripStatusLabel1.Visible=true;
					tools=0;
	        }

            }
            else if (dd == 5)
            {
            try
            {
                space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                // Branch 5 sets bytes to null and only writes. No reply is read.
                bytes = null;

                NetworkStream serverStream = tcpClient[nbag].GetStream();

                sendBytes = ethtx9;

                serverStream.Write(sendBytes, 0, sendBytes.Length);
            }
	        catch (Exception e)
	        {
	        	       	toolStripStatusLabel1.Text="TERMİNAL ID:"+terminalid+" haberleşemiyor ...";
					timer1.Enabled=true;
   					toolStripStatusLabel1.Visible=true;
					tools=0;
	        }

            }
            else if (dd == 6)
            {
            try
            {
                space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                bytes = Encoding.ASCII.GetBytes(space);

                NetworkStream serverStream = tcpClient[nbag].GetStream();

                sendBytes = ethtx10;

                serverStream.Write(sendBytes, 0, sendBytes.Length);

                serverStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);

            }
	        catch (Exception e)
	        {
	        	       	toolStripStatusLabel1.Text="TERMİNAL ID:"+terminalid+" haberleşemiyor ...";
					timer1.Enabled=true;
   					toolStripStatusLabel1.Visible=true;
					tools=0;
	        }

            }
            else if (dd == 7)
            {
            try
            {
                space = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                bytes = Encoding.ASCII.GetBytes(space);

                NetworkStream serverStream = tcpClient[nbag].GetStream();

                sendBytes = ethtx511;

                serverStream.Write(sendBytes, 0, sendBytes.Length);

                serverStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);

            }
	        catch (Exception e)
	        {
	        	       	toolStripStatusLabel1.Text="TERMİNAL ID:"+terminalid+" haberleşemiyor ...";
					timer1.Enabled=true;
   					toolStripStatusLabel1.Visible=true;
					tools=0;
	        }

            }

        }

       

        /// <summary>
        /// A one-shot tick. When dgw1e is 1, it blanks the cell at column dgw1c and row dgw1r,
        /// makes that cell the only selected and current one, and focuses the grid. The timer turns
        /// itself off on each tick, so it runs once per enabling.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (dgw1e == 1)
            {
                dataGridView1.ClearSelection();
                dataGridView1[dgw1c, dgw1r].Value = "";
                dataGridView1[dgw1c, dgw1r].Selected = true;
                dataGridView1.CurrentCell = dataGridView1[dgw1c, dgw1r];
                dataGridView1.Select();
                dataGridView1.Focus();
            }
            // Runs whether or not dgw1e is 1, so a tick with nothing to do still stops the timer.
            timer3.Enabled = false;
        }
		}
}
