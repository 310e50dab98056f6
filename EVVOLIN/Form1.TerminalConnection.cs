/*
 * Connects to a terminal picked in a grid and reads and writes its settings over TCP. A change in
 * textBox11's visibility drives the connect. It closes the UDP client, opens a TcpClient to the
 * address and port of the selected row, and sends "aaa" to read a greeting. It then sends a read
 * request through SendPacket and spreads the reply across many controls. Each other handler fills
 * bytes 0 to 8 of the shared ethtx9, calls SendPacket(1), and treats the shared reply buffer bytes
 * as a success only when bytes[0] is 49. The tusaktif flag keeps a nested event from sending a
 * second packet, and timer1 with tools = 0 handles every status-bar message.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.DirectoryServices;
using System.Net.Sockets;
using System.Text;
using System.Management;



namespace EVVOLIN
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region "data"
		
		
		
		
		 /// <summary>
		 /// Runs on every visibility change of textBox11, both showing and hiding. Only when
		 /// InitPhase is nonzero and the box has just become visible does it connect and read.
		 /// While InitPhase is 0 it does nothing but start timer12 and timer10, and InitPhase stays
		 /// 0 because it is only incremented when already nonzero. A failed TCP connect returns
		 /// early, so in that case neither timer is started.
		 /// </summary>
		 private void textBox11_VisibleChanged(object sender, System.EventArgs e)
        {

          // Each qualifying call advances InitPhase. A value of 0 keeps the whole connect and read
          // sequence switched off.
          if (InitPhase != 0)
            {  InitPhase++;
               // The connection slot index restarts at 20 on every entry, so the new client always
               // goes into slot 21.
               nbag = 20;
            if( textBox11.Visible == true)
            {
                // Both closes sit in empty catches, so a UDP client that is null or already closed
                // cannot stop the TCP connect that follows.
                try
                {
                    GlobalUDP.UDPClient.Client.Close();
                }
                catch { };
                try
                {
                    GlobalUDP.UDPClient.Close();
                }
                catch { };
                    

                   // An empty first cell counts as an empty terminal list. The goto skips the
                   // connect and the control lockdown and lands at fin. The checkBox32 branch
                   // there then acts on whatever state that checkbox already had.
                   if (  dataGridView1[0, 0].Value == null  )
                      { MessageBox.Show("Terminal listesi boş");
                          goto fin;
                      }
                int i;
                      // The address and port come from the grid's current row, column 0 and column
                      // 1 respectively.
                      i =  dataGridView1.CurrentRow.Index;

                    // The port cell must convert to Int16, so a value above 32767 or a non-numeric
                    // one throws before any control has been changed.
                    port = Convert.ToInt16(dataGridView1[1,i ].Value);
                    tps = Convert.ToString(dataGridView1[0,i ].Value);

                 nbag++;
                 if (nbag > 90)
                 { nbag = 0; }
                 // The client of an earlier visit is closed before the slot is reused, and the
                 // exception is ignored when the slot is still null.
                 try { tcpClient[nbag].Close();}
                 catch { };




                // Clears the password box and locks the editing controls and both timers while the
                // exchange runs. The read block later re-enables them when onl is 1, and the fin
                // branch re-enables them when checkBox32 is unchecked.
                textBox1.Text = "";
                textBox1.UseSystemPasswordChar = true;
                button1.Visible = false;
                 button2.Visible = false;
                 button10.Visible = false;
                 button5.Visible = false;
                 button6.Visible = false;
                 button7.Visible = false;
                 button9.Visible = false;
                 button13.Visible = false;
                 button15.Visible = false;
                 button46.Enabled = false;
                 button47.Enabled = false;
                 textBox85.Enabled = false;
                 textBox86.Enabled = false;
                 textBox3.Enabled = false;
                 textBox11.Enabled = false;
                 textBox17.Enabled = false;
                 textBox18.Enabled = false;
                 textBox19.Enabled = false;
                 textBox20.Enabled = false;
                 textBox21.Enabled = false;
                 comboBox35.Enabled = false;
                 comboBox2.Enabled = false;
                 textBox12.Enabled = false;
                 textBox13.Enabled = false;
                 textBox14.Enabled = false;
                 textBox15.Enabled = false;
                 textBox16.Enabled = false;
                 textBox88.Enabled = false;
                 listBox1.Enabled = false;
                 checkBox1.Enabled = false;
                 checkBox2.Enabled = false;
                 checkBox3.Enabled = false;
                 checkBox4.Enabled = false;
                 checkBox32.Enabled = false;
                 textBox97.Enabled = false;
                 textBox7.Enabled = false;
                 timer1.Enabled = false;
                 timer2.Enabled = false;
                 toolStripStatusLabel1.Visible = false;
                 listBox1.Items.Clear();
                 button4.Visible = false;
                 button3.Visible = false;

                // A fresh client replaces whatever the slot held. The earlier one was closed just
                // above.
                tcpClient[nbag] = new System.Net.Sockets.TcpClient ();
                try
                {
                    // The receive buffer size also sets the length of the reply buffer built
                    // below. With 516 every Read here asks for at most 516 bytes.
                    tcpClient[nbag].ReceiveBufferSize = 516;
                    tcpClient[nbag].Connect(tps, port);

                  }
                catch
                  {
                    // On a connect failure the handler returns at once. The controls disabled
                    // above stay disabled and timer12 and timer10 are not started.
                    MessageBox.Show("TERMİNAL IP " + tps + " mesaj gönderilemiyor.  Network bağlantınızı ve diğer kullanıcıların bu IP 'ye bağlı olup olmadıklarını kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                      return;
                 }
               
                    // The stream is taken from the same slot that was just connected. The CanWrite
                    // and CanRead checks below decide whether the greeting exchange runs or the
                    // client is closed.
                    NetworkStream clientStream = tcpClient[nbag].GetStream();
                    if (clientStream.CanWrite == true && clientStream.CanRead == true)
                    {
                        // Writes the three ASCII bytes "aaa" and waits for the terminal's answer
                        // with a blocking Read on the UI thread.
                        sendBytes = Encoding.ASCII.GetBytes("aaa");
                        clientStream.Write(sendBytes, 0, sendBytes.Length);

                        // Builds a string of 516 spaces only to get a 516-byte array. Any position
                        // that Read does not fill keeps the value 32, so trailing spaces appear in
                        // textBox1.
                        string replyString = new string(' ', tcpClient[nbag].ReceiveBufferSize);
                        
                        bytes = Encoding.ASCII.GetBytes(replyString);
                        // Read may return fewer bytes than requested. The count is not used, so
                        // the whole buffer, including unfilled spaces, is decoded into textBox1.
                        clientStream.Read(bytes, 0, tcpClient[nbag].ReceiveBufferSize);
                        string returndata = System.Text.Encoding.ASCII.GetString(bytes);
                        textBox1.Text = returndata;
                        toolStripStatusLabel1.Text = "Terminal ile bağlantı kuruldu ŞİFRE giriniz ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                    }

                    // Each failure branch closes the client but does not return. The read request
                    // below still runs, and the reply check decides what is shown.
                    if (clientStream.CanRead == false)
                    {
                        toolStripStatusLabel1.Text = "Terminale bilgi yazılamıyorn ... ";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                        tcpClient[nbag].Close();
                    }
                   
                    if (clientStream.CanWrite == false)
                    {
                        toolStripStatusLabel1.Text = "Terminalden bilgi okunamıyor ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                        tcpClient[nbag].Close();
                    }
                    for (int m = 0; m < comboBox2.Text.Length; m++)
                    {
                        string tamp = comboBox2.Text.Substring(m, 1);
                        if (tamp == " ")
                        {
                            comboBox2.Text = comboBox2.Text.Substring(0, m);
                            break;
                        }
                    }
                    // Builds the read request: command 2 with zero parameters. Byte 7 is the low
                    // byte of the sum of bytes 0 to 6, which here works out to 2 % 256 = 2. Byte 8
                    // is 9.
                    ethtx9[0]= 2;
                    ethtx9[1]= 0;
                    ethtx9[2]= 0;
                    ethtx9[3]= 0;
                    ethtx9[4]= 0;
                    ethtx9[5]= 0;
                    ethtx9[6]= 0;
                    ethtx9[7] =   Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    ethtx9[8] =9;
                    // SendPacket(1) sends ethtx9 and leaves the reply in bytes; every check after this
                    // reads that shared buffer.
                    SendPacket(1);


                        // Everything down to timer2 runs only when the reply's first byte is 49.
                        // Otherwise no field is updated, and the controls stay locked unless the
                        // fin branch re-enables them.
                        if (bytes[0] == 49)
                        {
                            int yy;
                            String adresp = "";
                              String xf = "";
                            for (yy = 1; yy < 10; yy++)
                            {
                                xf = Convert.ToString(bytes[yy]);
                                if (xf.Length == 1)
                                    xf = "00" + xf;
                                if (xf.Length == 2)
                                    xf = "0" + xf;
                                adresp = adresp + xf;
                            }
                            int wz;

                            // The switch maps single-bit values to list positions: 1, 2, 4, 8, 16
                            // and 32 become indexes 0 to 5. Any other value leaves comboBox2's
                            // selection as it was.
                            wz = bytes[22];

                            switch (wz)
                            {
                                case 1:
                                    comboBox2.SelectedIndex = 0;
                                    break;
                                case 2:
                                    comboBox2.SelectedIndex = 1;
                                    break;
                                case 4:
                                    comboBox2.SelectedIndex = 2;
                                    break;
                                case 8:
                                    comboBox2.SelectedIndex = 3;
                                    break;
                                case 16:
                                    comboBox2.SelectedIndex = 4;
                                    break;
                                case 32:
                                    comboBox2.SelectedIndex = 5;
                                    break;
                                

                            }
                            // Appends two little-endian 16-bit values read from bytes 23-24 and
                            // 25-26. For example, bytes 23 = 16 and 24 = 1 give 1 * 256 + 16 =
                            // 272. The suffix is skipped when the selection is index 4.
                            if (comboBox2.SelectedIndex != 4)
                            { comboBox2.Text = comboBox2.Text + "   " + (Convert.ToString(bytes[24] * 256 + bytes[23])) + " --> " + (Convert.ToString(bytes[26] * 256 + bytes[25]));
                            }

                            // Codes 0 to 8 select the same index. Code 10 selects 9 and code 11
                            // selects 10, while 9 and every code above 11 fall to index 11. The
                            // send in button2_Click_2 uses the reverse of this mapping.
                            wz = bytes[102];


                            switch (wz)
                            {
                                case 0:
                                    comboBox18.SelectedIndex = 0;
                                    break;
                                case 1:
                                    comboBox18.SelectedIndex = 1;
                                    break;
                                case 2:
                                    comboBox18.SelectedIndex = 2;
                                    break;
                                case 3:
                                    comboBox18.SelectedIndex = 3;
                                    break;
                                case 4:
                                    comboBox18.SelectedIndex = 4;
                                    break;
                                case 5:
                                    comboBox18.SelectedIndex = 5;
                                    break;
                                case 6:
                                    comboBox18.SelectedIndex = 6;
                                    break;
                                case 7:
                                    comboBox18.SelectedIndex = 7;
                                    break;
                                case 8:
                                    comboBox18.SelectedIndex = 8;
                                    break;
                                case 10:
                                    comboBox18.SelectedIndex = 9;
                                    break;
                                case 11:
                                    comboBox18.SelectedIndex = 10;
                                    break;
                                default:
                                    comboBox18.SelectedIndex = 11;
                                    break;
                                    

                            }


                            // Codes 0 to 10 select the same index, and every other code selects
                            // 11. button10_Click_1 sends the selected index back unchanged.
                            wz = bytes[103];


                            switch (wz)
                            {
                                case 0:
                                    comboBox19.SelectedIndex = 0;
                                    break;
                                case 1:
                                    comboBox19.SelectedIndex = 1;
                                    break;
                                case 2:
                                    comboBox19.SelectedIndex = 2;
                                    break;
                                case 3:
                                    comboBox19.SelectedIndex = 3;
                                    break;
                                case 4:
                                    comboBox19.SelectedIndex = 4;
                                    break;
                                case 5:
                                    comboBox19.SelectedIndex = 5;
                                    break;
                                case 6:
                                    comboBox19.SelectedIndex = 6;
                                    break;
                                case 7:
                                    comboBox19.SelectedIndex = 7;
                                    break;
                                case 8:
                                    comboBox19.SelectedIndex = 8;
                                    break;
                                case 9:
                                    comboBox19.SelectedIndex = 9;
                                    break;
                                case 10:
                                    comboBox19.SelectedIndex = 10;
                                    break;
                                default:
                                    comboBox19.SelectedIndex = 11;
                                    break;


                            }

                            UInt16 uu;
                            uu = Convert.ToUInt16(bytes[104]);
                            // Only values 40 to 65 move hScrollBar1. textBox6 shows the raw value
                            // in any case, so a reply of 70 shows "70" while the bar keeps its old
                            // position.
                            if (uu > 39 && uu < 66)
                            {
                                hScrollBar1.Value = uu;
                            }
                            textBox6.Text = uu.ToString();


                            adresp = "";
                             
                             // Joins bytes 29 to 36 as unpadded decimal strings. For example,
                             // bytes 1, 23, 0 give "1230", so the digits from different bytes run
                             // together.
                             for (yy = 29; yy < 37; yy++)
                            {
                                xf = Convert.ToString(bytes[yy]);
                                adresp = adresp + xf;
                            }
                               textBox2.Text  =  adresp  ;
                      
                         


                            textBox3.Text = Convert.ToString(bytes[1]);

                            adresp = "";

                            // Bytes 37 to 46 are taken as characters, ten in all. Assigning
                            // textBox11.Text does not raise VisibleChanged again.
                            for (yy = 37; yy < 47; yy++)
                            {
                                xf = Convert.ToString(Convert.ToChar(bytes[yy]));
                                adresp = adresp + xf;
                            }
                            textBox11.Text = adresp;
                            // The first two characters of the ID must be decimal digits. Otherwise
                            // the Int16 conversion throws and the rest of the reply is left
                            // unapplied.
                            terminalid = Convert.ToInt16(textBox11.Text.Substring(0, 2));

                            label80.Text = "Terminal ID:  " + textBox11.Text;
                            char cx;
                            // Only the character 'S' selects the static setting. Every other byte
                            // selects the automatic one.
                            cx = Convert.ToChar(bytes[53]);
                            if (cx == 'S')
                                comboBox35.Text = "STATİK IP";
                            else
                                comboBox35.Text = "OTOMATİK IP";


                            // Codes 0, 1 and 2 set YOK, GİRİŞ and ÇIKIŞ.
                            // comboBox36_SelectedIndexChanged sends back the same codes from each
                            // item's first letter. An unmatched code leaves the text as it was.
                            if (bytes[4] == 1)
                                comboBox36.Text = "GİRİŞ";
                            if (bytes[4] == 2)
                                comboBox36.Text = "ÇIKIŞ";
                            if (bytes[4] == 0)
                                comboBox36.Text = "YOK";

                            // Codes 0 to 5 each pick one item, and any other code leaves
                            // comboBox37's text unchanged.
                            if (bytes[27] == 0)
                                comboBox37.Text = "YAPMA";
                            if (bytes[27] == 1)
                                comboBox37.Text = "TERMİNAL";
                            if (bytes[27] == 2)
                                comboBox37.Text = "KART";
                            if (bytes[27] == 3)
                                comboBox37.Text = "ONLINE";
                            if (bytes[27] == 4)
                                comboBox37.Text = "UONLINE";
                            if (bytes[27] == 5)
                                comboBox37.Text = "BİLGİ_KYT";


                            // Only the four listed byte values change comboBox34. Any other value
                            // keeps the previous text.
                            if (bytes[106] == 176)
                                comboBox34.Text = "0";
                            if (bytes[106] == 16)
                                comboBox34.Text = "90";
                            if (bytes[106] == 96)
                                comboBox34.Text = "180";
                            if (bytes[106] == 192)
                                comboBox34.Text = "270";

                            // Codes 0 to 9 map to the ten items in order, and anything above 9
                            // keeps the previous text.
                            if (bytes[105] == 0)
                                comboBox33.Text = "YOK";
                            if (bytes[105] == 1)
                                comboBox33.Text = "BUTON";
                            if (bytes[105] == 2)
                                comboBox33.Text = "2sn.ONAY";
                            if (bytes[105] == 3)
                                comboBox33.Text = "3sn.ONAY";
                            if (bytes[105] == 4)
                                comboBox33.Text = "4sn.ONAY";
                            if (bytes[105] == 5)
                                comboBox33.Text = "5sn.ONAY";
                            if (bytes[105] == 6)
                                comboBox33.Text = "6sn.ONAY";
                            if (bytes[105] == 7)
                                comboBox33.Text = "7sn.ONAY";
                            if (bytes[105] == 8)
                                comboBox33.Text = "8sn.ONAY";
                            if (bytes[105] == 9)
                                comboBox33.Text = "9sn.ONAY";
                            // Splits the dotted address string tps into its parts. The first three
                            // parts go to textBox18, textBox19 and textBox20 as each dot is met.
                            adresp = "";
                            int cnt2 = 0;
                            int ks2;
                            ks2 = tps.Length;
                            for (yy = 0; yy < ks2; yy++)
                            {
                                cx = Convert.ToChar(tps.Substring(yy, 1));
                                if (cx == '.')
                                {
                                    if (cnt2 == 0)
                                    {
                                        textBox18.Text = adresp;
                                        cnt2++;
                                        adresp = "";
                                    }
                                    else if (cnt2 == 1)
                                    {
                                        textBox19.Text = adresp;
                                        cnt2++;
                                        adresp = "";
                                    }
                                    else if (cnt2 == 2)
                                    {
                                        textBox20.Text = adresp;
                                        cnt2++;
                                        adresp = "";
                                    }

                                }
                                else
                                {
                                    adresp = adresp + cx;
                                }
                                textBox21.Text = adresp;
                            }

                            // Bytes 58 to 73 fill four groups of four boxes. In each group the
                            // first byte goes to the highest-numbered box, so the boxes take the
                            // bytes in reverse order of their names.
                            textBox64.Text = Convert.ToString(bytes[58]);
                            textBox63.Text = Convert.ToString(bytes[59]);
                            textBox62.Text = Convert.ToString(bytes[60]);
                            textBox61.Text = Convert.ToString(bytes[61]);

                            textBox68.Text = Convert.ToString(bytes[62]);
                            textBox67.Text = Convert.ToString(bytes[63]);
                            textBox66.Text = Convert.ToString(bytes[64]);
                            textBox65.Text = Convert.ToString(bytes[65]);

                            textBox72.Text = Convert.ToString(bytes[66]);
                            textBox71.Text = Convert.ToString(bytes[67]);
                            textBox70.Text = Convert.ToString(bytes[68]);
                            textBox69.Text = Convert.ToString(bytes[69]);

                            textBox76.Text = Convert.ToString(bytes[70]);
                            textBox75.Text = Convert.ToString(bytes[71]);
                            textBox74.Text = Convert.ToString(bytes[72]);
                            textBox73.Text = Convert.ToString(bytes[73]);
                            // A little-endian 16-bit value from bytes 80 and 81. For example, 80 =
                            // 44 and 81 = 1 give 300.
                            textBox91.Text = Convert.ToString(bytes[81] * 256 + bytes[80]);

                            
                            int cnt3, cnt4;
                            string str3, str4;
                            // Splits byte 74 into its high and low four bits and writes each as
                            // one upper-case hex digit. Adding 55 turns 10 to 15 into 'A' to 'F',
                            // since 10 + 55 = 65 = 'A'. For example, 175 becomes 10 and 15, giving
                            // "AF".
                            cnt3 = bytes[74] / 16;
                            cnt4 = bytes[74] - cnt3 * 16;

                            if (cnt3 > 9)
                            {
                                cnt3 = cnt3 + 55;
                                str3 = Convert.ToString(Convert.ToChar(cnt3));
                            }
                            else
                            { str3 = Convert.ToString(cnt3); }

                            if (cnt4 > 9)
                            {
                                cnt4 = cnt4 + 55;
                                str4 = Convert.ToString(Convert.ToChar(cnt4));
                            }
                            else
                            { str4 = Convert.ToString(cnt4); }

                            textBox82.Text = str3 + str4;

                            // The same two-digit hex conversion is repeated for bytes 75 to 79,
                            // writing to textBox81 down to textBox77 in turn.
                            cnt3 = bytes[75] / 16;
                            cnt4 = bytes[75] - cnt3 * 16;

                            if (cnt3 > 9)
                            {
                                cnt3 = cnt3 + 55;
                                str3 = Convert.ToString(Convert.ToChar(cnt3));
                            }
                            else
                            { str3 = Convert.ToString(cnt3); }

                            if (cnt4 > 9)
                            {
                                cnt4 = cnt4 + 55;
                                str4 = Convert.ToString(Convert.ToChar(cnt4));
                            }
                            else
                            { str4 = Convert.ToString(cnt4); }

                            textBox81.Text = str3 + str4;

                            cnt3 = bytes[76] / 16;
                            cnt4 = bytes[76] - cnt3 * 16;

                            if (cnt3 > 9)
                            {
                                cnt3 = cnt3 + 55;
                                str3 = Convert.ToString(Convert.ToChar(cnt3));
                            }
                            else
                            { str3 = Convert.ToString(cnt3); }

                            if (cnt4 > 9)
                            {
                                cnt4 = cnt4 + 55;
                                str4 = Convert.ToString(Convert.ToChar(cnt4));
                            }
                            else
                            { str4 = Convert.ToString(cnt4); }

                            textBox80.Text = str3 + str4;
                            cnt3 = bytes[77] / 16;
                            cnt4 = bytes[77] - cnt3 * 16;

                            if (cnt3 > 9)
                            {
                                cnt3 = cnt3 + 55;
                                str3 = Convert.ToString(Convert.ToChar(cnt3));
                            }
                            else
                            { str3 = Convert.ToString(cnt3); }

                            if (cnt4 > 9)
                            {
                                cnt4 = cnt4 + 55;
                                str4 = Convert.ToString(Convert.ToChar(cnt4));
                            }
                            else
                            { str4 = Convert.ToString(cnt4); }

                            textBox79.Text = str3 + str4;
                            cnt3 = bytes[78] / 16;
                            cnt4 = bytes[78] - cnt3 * 16;

                            if (cnt3 > 9)
                            {
                                cnt3 = cnt3 + 55;
                                str3 = Convert.ToString(Convert.ToChar(cnt3));
                            }
                            else
                            { str3 = Convert.ToString(cnt3); }

                            if (cnt4 > 9)
                            {
                                cnt4 = cnt4 + 55;
                                str4 = Convert.ToString(Convert.ToChar(cnt4));
                            }
                            else
                            { str4 = Convert.ToString(cnt4); }

                            textBox78.Text = str3 + str4;
                            cnt3 = bytes[79] / 16;
                            cnt4 = bytes[79] - cnt3 * 16;

                            if (cnt3 > 9)
                            {
                                cnt3 = cnt3 + 55;
                                str3 = Convert.ToString(Convert.ToChar(cnt3));
                            }
                            else
                            { str3 = Convert.ToString(cnt3); }

                            if (cnt4 > 9)
                            {
                                cnt4 = cnt4 + 55;
                                str4 = Convert.ToString(Convert.ToChar(cnt4));
                            }
                            else
                            { str4 = Convert.ToString(cnt4); }

                            textBox77.Text = str3 + str4;

                            adresp = "";

                            // Bytes 16 to 21 become a six-character string kept in sifree rather
                            // than shown in a control.
                            for (yy = 16; yy < 22; yy++)
                            {
                                xf = Convert.ToString(Convert.ToChar(bytes[yy]));
                                adresp = adresp + xf;
                            }
                            sifree = adresp;


                            // Bytes 82 to 101 are formatted four at a time as two-digit pairs in
                            // the pattern aa:bb-cc:dd. For example, 8, 30, 17, 0 gives
                            // "08:30-17:00", and the five groups fill textBox153 to textBox157.
                            textBox153.Text = bytes[82].ToString("00") + ':' + bytes[83].ToString("00") + '-' + bytes[84].ToString("00") + ':' + bytes[85].ToString("00");
                            textBox154.Text = bytes[86].ToString("00") + ':' + bytes[87].ToString("00") + '-' + bytes[88].ToString("00") + ':' + bytes[89].ToString("00");
                            textBox155.Text = bytes[90].ToString("00") + ':' + bytes[91].ToString("00") + '-' + bytes[92].ToString("00") + ':' + bytes[93].ToString("00");

                            textBox156.Text = bytes[94].ToString("00") + ':' + bytes[95].ToString("00") + '-' + bytes[96].ToString("00") + ':' + bytes[97].ToString("00");
                            textBox157.Text = bytes[98].ToString("00") + ':' + bytes[99].ToString("00") + '-' + bytes[100].ToString("00") + ':' + bytes[101].ToString("00");
                   

                            textBox12.Text = Convert.ToString(bytes[15]);
                            textBox13.Text = Convert.ToString(bytes[7]);
                            textBox14.Text = Convert.ToString(bytes[13]);
                            textBox15.Text = Convert.ToString(bytes[14]);
                            textBox88.Text = Convert.ToString(bytes[10]);
                            UInt16 vx;
                            // Another little-endian 16-bit value, from bytes 11 and 12.
                            vx = Convert.ToUInt16(bytes[12] * 256 + bytes[11]);
                            textBox97.Text = Convert.ToString(vx);
                            double vw;
                            // Bytes 5 and 6 form a 16-bit value that is shown with one decimal
                            // place. For example, 5 = 244 and 6 = 1 give 500, which is shown as
                            // 50.
                            vw = Convert.ToDouble(bytes[6] * 256 + bytes[5]);
                            vw = vw / 10;
                            textBox16.Text = Convert.ToString(vw);
                            // Shows bytes 107 and 108 joined by a dot, so 2 and 5 show as "2.5".
                            textBox7.Text = Convert.ToString(bytes[107]) + "." + Convert.ToString(bytes[108]);
                            // Each checkbox is checked only when its byte is exactly 1. Any other
                            // value, not only 0, clears it.
                            if (bytes[3] == 1)
                                checkBox1.Checked = true;
                            else
                                checkBox1.Checked = false;

                            if (bytes[9] == 1)
                                checkBox2.Checked = true;
                            else
                                checkBox2.Checked = false;

                            if (bytes[2] == 1)
                                checkBox3.Checked = true;
                            else
                                checkBox3.Checked = false;

                            if (bytes[8] == 1)
                                checkBox4.Checked = true;
                            else
                                checkBox4.Checked = false;

                            if (bytes[28] == 1)
                                checkBox32.Checked = true;
                            else
                                checkBox32.Checked = false;
                            // When onl is 1, the locked controls are unlocked right after a
                            // successful read, and onl is reset to 0 so that only this read acts
                            // on it.
                            if (onl == 1)
                            {
                                textBox1.Text = "";
                                textBox1.UseSystemPasswordChar = false;
                                button1.Visible = true;
                                button5.Visible = true;
                                button6.Visible = true;
                                button7.Visible = true;
                                button2.Visible = true;
                                button10.Visible = true;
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
                                onl = 0;
                                textBox1.Focus();
                            }

                            // timer2 is started only after a successful read. timer1 was switched
                            // off earlier and is only turned on again by status messages.
                            timer2.Enabled = true;
                        }

            }
            // Reached after the connect path but not after the empty-list goto, which jumps past
            // these two lines straight to fin.
            pictureBox2.Visible = false;

            textBox1.Text = "";
            textBox1.Focus();

            // Both the normal path and the empty-grid path meet here.
            fin:
            textBox1.Focus();
            // When checkBox32 is unchecked, terminal_yaz runs and then terminal_oku. Afterwards
            // the editing controls, including the five time boxes and dataGridView13, are unlocked
            // without waiting for a password.
            if (checkBox32.Checked == false)
            {
                textBox1.Text = "";
                textBox1.UseSystemPasswordChar = false;
                terminal_yaz();
                terminal_oku();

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
                textBox153.Enabled = true;
                textBox154.Enabled = true;
                textBox155.Enabled = true;
                textBox156.Enabled = true;
                textBox157.Enabled = true;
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
                checkBox5.Enabled = true;
                checkBox32.Enabled = true;
                checkBox3.Enabled = true;
                checkBox4.Enabled = true;
                textBox97.Enabled = true;
                textBox96.Enabled = true;
                textBox7.Enabled = true;
                dataGridView13.Enabled = true;
                toolStripStatusLabel1.Text = "Şifreyi Etkinleştirmek için Şifre E/H seçeneğini değiştirin ...";
                toolStripStatusLabel1.Visible = true;
                tools = 0;

            }
            }
            // Both timers start on every call that gets here, including calls where InitPhase is 0
            // or the box was being hidden.
            timer12.Enabled = true;
            timer10.Enabled = true;
                            
            
        }

        /// <summary>
        /// Sends command 10, subcommand 1 with the code of the comboBox18 item as the value. The guard
        /// below blocks a second send while one is in progress.
        /// </summary>
        private void button2_Click_2(object sender, System.EventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;
                // Command 10 with subcommand 1 carries the comboBox18 code in byte 2. For index 9
                // the code is 10, so the checksum is 10 + 1 + 10 = 21.
                ethtx9[0] = 10;
                ethtx9[1] = 1;
                // Sends the code that the read maps to this index: index 9 is code 10, 10 is 11
                // and the last item (other) is 9; the lower indexes are their own codes.
                ethtx9[2] = Convert.ToByte(comboBox18.SelectedIndex == 9 ? 10 : comboBox18.SelectedIndex == 10 ? 11 : comboBox18.SelectedIndex == 11 ? 9 : comboBox18.SelectedIndex);
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                SendPacket(1);

                // The status bar shows the new item's text only on a 49 reply. Any other first
                // byte shows the retry message, and the local selection stays as chosen.
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = comboBox18.Text + " olarak değiştirildi ...";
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

            // The flag is cleared on every exit path, including a call that found it already set.
            tusaktif = 0;
        }

        /// <summary>
        /// Sends command 10, subcommand 2, with the comboBox19 index as the value. The read path
        /// maps codes 0 to 10 straight to indexes, so indexes 0 to 10 go back as the same codes,
        /// and the last index goes as 11.
        /// </summary>
        private void button10_Click_1(object sender, System.EventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;
            ethtx9[0] = 10;
            ethtx9[1] = 2;
            // SelectedIndex is -1 when nothing is selected, and Convert.ToByte throws for a
            // negative value.
            ethtx9[2] = Convert.ToByte(comboBox19.SelectedIndex);
            ethtx9[3] = 0;
            ethtx9[4] = 0;
            ethtx9[5] = 0;
            ethtx9[6] = 0;
            ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
            ethtx9[8] = 9;
            SendPacket(1);

            if (bytes[0] == 49)
            {
                toolStripStatusLabel1.Text = comboBox19.Text + " olarak değiştirildi ...";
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
        /// Fires when mouse capture on hScrollBar1 changes, for example when a drag ends. It then
        /// sends command 10, subcommand 3, with the bar's current value in byte 2.
        /// </summary>
        private void hScrollBar1_MouseCaptureChanged(object sender, System.EventArgs e)
        {

            if (tusaktif != 1)
            {
                tusaktif = 1;
                ethtx9[0] = 10;
                ethtx9[1] = 3;
                // The bar value goes out as a single byte, so it must be within 0 to 255 or
                // Convert.ToByte throws.
                ethtx9[2] = Convert.ToByte(hScrollBar1.Value);
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                SendPacket(1);


                // On a 49 reply, textBox6 is set to the value just sent, which keeps it in step
                // with the bar.
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = hScrollBar1.Value.ToString() + " olarak değiştirildi ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;
                    textBox6.Text = hScrollBar1.Value.ToString();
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
        /// Clicking textBox4 only turns timer12 on.
        /// </summary>
        private void textBox4_Click(object sender, System.EventArgs e)
        {
            timer12.Enabled = true;
        }

        /// <summary>
        /// Sends command 12 whenever hScrollBar2 moves and then shows the signed value that comes
        /// back in the reply. The bar is disabled during the exchange.
        /// </summary>
        private void hScrollBar2_ValueChanged(object sender, System.EventArgs e)
        {
            if (tusaktif != 1)
            {
                hScrollBar2.Enabled = false;
                tusaktif = 1;
                ethtx9[0] = 12;

                // Byte 2 is 1 when textBox5 is empty and 0 otherwise. The empty case arises when
                // no value has been shown yet.
                if (textBox5.Text == "")
                    ethtx9[2] = 1;
                else
                    ethtx9[2] = 0;
               
                // Encodes the signed bar value in one byte: 0 to 127 are sent as they are, and a
                // negative value -v is sent as v + 128. For example, -5 becomes 133, and a value
                // of 5 gives the checksum 12 + 5 + 0 = 17.
                if (hScrollBar2.Value < 0)
                    ethtx9[1] = Convert.ToByte(hScrollBar2.Value * -1 + 128);
                else
                    ethtx9[1] = Convert.ToByte(hScrollBar2.Value);
                ethtx9[3] = 0;
                ethtx9[4] = 0;
                ethtx9[5] = 0;
                ethtx9[6] = 0;
                ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                ethtx9[8] = 9;
                SendPacket(1);


                if (bytes[0] == 49)
                {
                    // Decodes reply byte 1 the same way: 133 becomes 133 - 128 = 5, and the bar is
                    // set to -5. Setting Value here raises ValueChanged again, and the nested call
                    // skips the send because tusaktif is 1.
                    if (Convert.ToInt16(bytes[1]) > 127)
                    {
                        bytes[1] = Convert.ToByte(bytes[1] - 128);
                        hScrollBar2.Value = -Convert.ToInt16(bytes[1]);
                        textBox5.Text = hScrollBar2.Value.ToString();
                    }
                    else
                    {
                        hScrollBar2.Value = Convert.ToInt16(bytes[1]);
                        textBox5.Text = hScrollBar2.Value.ToString();
                    }
                    toolStripStatusLabel1.Text = " Saat kalibrasyon parametresi okundu ...";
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
                    // After a failed reply, textBox5 takes the bar's own value, so the check below
                    // finds the two equal.
                    textBox5.Text = hScrollBar2.Value.ToString();
                }


            }
            // The bar is moved back to the value in textBox5 when the two differ. Because textBox5
            // is written only from the reply or from the bar, the bar ends on the value last
            // shown.
            if ((textBox5.Text != "") && (Convert.ToInt16(textBox5.Text) != hScrollBar2.Value))
            {
                hScrollBar2.Value = Convert.ToInt16(textBox5.Text);
            }
            hScrollBar2.Enabled = true;
            tusaktif = 0;

        }

        private void comboBox36_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tusaktif != 1)
            {
                if ((antiyontik != 0)  && (comboBox36.Text != ""))
                {
                    tusaktif = 1;
                    ethtx9[0] = 14;

                    ethtx9[1] = 1;

                    // Y, G and Ç give codes 0, 1 and 2, the same codes the read maps back to YOK,
                    // GİRİŞ and ÇIKIŞ. Any other first letter leaves ethtx9[2] holding the value
                    // from the last packet built.
                    string bslnk = comboBox36.Text.Substring(0, 1);
                    Char c1;
                    c1 = Convert.ToChar(bslnk);

                    if (c1 == 'Y')
                        ethtx9[2] = 0;

                    if (c1 == 'G')
                        ethtx9[2] = 1;
                    if (c1 == 'Ç')
                        ethtx9[2] = 2;

                    ethtx9[3] = 0;
                    ethtx9[4] = 0;
                    ethtx9[5] = 0;
                    ethtx9[6] = 0;
                    // With ÇIKIŞ selected, the sum is 14 + 1 + 2 = 17, so byte 7 is 17.
                    ethtx9[7] = Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);
                    ethtx9[8] = 9;
                    SendPacket(1);

                    if (bytes[0] == 49)
                    {
                        toolStripStatusLabel1.Text = comboBox36.Text + " olarak değiştirildi ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                        textBox6.Text = hScrollBar1.Value.ToString();
                    }

                    else
                    {
                        toolStripStatusLabel1.Text = "İşlem tamamlanamadı tekrar deneyiniz ...";
                        timer1.Enabled = true;
                        toolStripStatusLabel1.Visible = true;
                        tools = 0;
                    }
                    // antiyontik is cleared after each send, so a later change needs a new mouse
                    // click before it is sent.
                    antiyontik = 0;
                }

            }
            tusaktif = 0;
            

        }

        /// <summary>
        /// Marks the next selection change as coming from the user. comboBox36_SelectedIndexChanged
        /// sends only while this flag is nonzero.
        /// </summary>
        private void comboBox36_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            antiyontik = 1;
        }
        #endregion

    }
}
