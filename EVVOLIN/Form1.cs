/*
 * Runs a Windows Forms tool that finds terminals on the network and sends them settings as small
 * fixed-size byte frames. Terminals come from two sources: lines of ipler.txt, shown as WAN rows,
 * and replies to a UDP broadcast on port 30407, which ReceiveCallback hands to the UI thread so
 * that AddDiscoveryEntry can add them as LAN rows. Each settings handler fills one of the ethtx
 * buffers with a command byte, a value, a checksum and the frame length, then calls SendPacket and
 * reads the first reply byte to choose the status text that timer1 blinks. The shared tusaktif
 * flag marks a send in progress. Form1_Load sets directorym, the discovery filter in textBox101
 * and the database connection string, which the other methods read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Management;

namespace EVVOLIN
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Outgoing frame buffers, each named by its length. Every frame built in this file puts
        /// the frame length in its last byte and, just before it, the sum of all earlier bytes
        /// modulo 256.
        /// </summary>
        public byte[] ethtx9 = new byte[9];
        public byte[] ethtx10 = new byte[10];
        public byte[] ethtx36= new byte[36];
        public byte[] ethtx128 = new byte[128];
        public byte[] ethtx511 = new byte[511];
        public byte[] readerGroup = new byte[460];
        public byte[] t_grup = new byte[45];
        public string sifreg = "";
        public string sifree = "";
        public string cardPrefix = "";
        public byte[] data = new byte[3040000];   //ana veri icin
        public string tpse = "";
        public string serialNumber = "";
        public string şstr = "";
        /// <summary>
        /// Default terminal port. AddDiscoveryEntry also falls back to 9747 when a reply gives no
        /// port or gives one outside 9747..9757.
        /// </summary>
        public int port = 9747;
        /// <summary>
        /// Holds up to 99 TCP client slots, indexed 0..98.
        /// </summary>
        private TcpClient[] tcpClient = new TcpClient[99];       

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the terminal grid and broadcasts a discovery request. It runs on every visibility
        /// change, and each run replaces GlobalUDP.UDPClient with a new client before any branch is
        /// taken.
        /// </summary>
        private void dataGridView1_VisibleChanged(object sender, EventArgs e)
        {
            GlobalUDP.UDPClient = new UdpClient();
            int say = 0;
            string buf;
            string[] yazi1;
            string ntip;
            string row5;
            // The file load, host display, socket binding and receive start happen only while
            // InitPhase is 0. Setting it to 1 below keeps later visibility changes from binding
            // port 30407 a second time.
            if (InitPhase == 0)
            {
                ntip = directorym + "ipler.txt";
                if (System.IO.File.Exists(ntip))
                {
                    // ipler.txt holds one terminal per line with semicolon-separated fields.
                    // Fields 0 to 4 and 7 are used, so a line with fewer than eight fields throws
                    // IndexOutOfRangeException here.
                    System.IO.StreamReader dosya1 = new System.IO.StreamReader(ntip);
                    while (dosya1.Peek() >= 0)
                    {
                        buf = dosya1.ReadLine();
                        yazi1 = buf.Split(';');
                        row5 = yazi1[0].Trim();                                     // id
                        // Rows are added one at a time and addressed by the counter say, so file
                        // line n ends up in grid row n.
                        dataGridView1.Rows.Add();    
                        dataGridView1[0, say].Value = row5;
                        row5 = yazi1[1].Trim();                                     // port
                        dataGridView1[1, say].Value = row5;
                        row5 = yazi1[2].Trim();                                     // pc name
                        dataGridView1[2, say].Value = row5;
                        row5 = yazi1[3].Trim();                                     // pc ip
                        dataGridView1[3, say].Value = row5;
                        row5 = yazi1[4].Trim();                                     // terminal ip
                        dataGridView1[4, say].Value = row5;
                        row5 = yazi1[7].Trim();                                     // terminal kur
                        dataGridView1[7, say].Value = row5;
                        // Rows from the file are marked WAN, while rows found by broadcast are
                        // marked LAN in AddDiscoveryEntry.
                        dataGridView1[6, say].Value = "WAN";
                        dataGridView1[5, say].Value = EVVOLINM.Properties.Resources.YesIcon;        // status
                        say++;
                    }
                    dosya1.Close();
                }

                String str1 = "";
                String strHostName = Dns.GetHostName();
                // Lists every address the local host name resolves to, separated by two spaces,
                // next to the host name.
                IPHostEntry ipEntry = Dns.GetHostByName(strHostName);
                IPAddress[] addr = ipEntry.AddressList;
                for (int k = 0; k < addr.Length; k++)
                {
                    str1 = str1 + addr[k].ToString() + "  ";
                }
                textBox83.Text = strHostName;
                textBox84.Text = str1;
                if (InitPhase==0)
                {
                    // Resets satir to 0, the value the inline comment ties to all computers.
                    satir = 0;                  // all computers
                    if (dataGridView1.Visible == true)//// scan
                    {
                        InitPhase = 1;
                        try
                        {
                            // The socket is bound to port 30407 on all local addresses, so replies
                            // sent to that port from any interface reach ReceiveCallback.
                            GlobalUDP.RemoteEndPoint = new IPEndPoint(IPAddress.Parse(yayinadres), 30407);
                            IPEndPoint refEP = new IPEndPoint(IPAddress.Any, 30407);
                            byte[] sendbuf = Encoding.ASCII.GetBytes("Discovery: Who is out there?");
                            GlobalUDP.UDPClient.Client.Bind(refEP);
                            GlobalUDP.UDPClient.EnableBroadcast = true;
                            // Receiving is started before the request is sent, so a fast reply
                            // can't arrive before anything is listening.
                            GlobalUDP.UDPClient.BeginReceive(new AsyncCallback(ReceiveCallback), GlobalUDP);
                            GlobalUDP.UDPClient.Send(sendbuf, sendbuf.Length, new IPEndPoint(IPAddress.Parse(yayinadres), 30407));
                        }
                        catch
                        {
                            // Any failure to build, bind or send shows a network error and returns
                            // before timer4 is enabled.
                            MessageBox.Show("Terminallere mesaj gönderilemiyor.  Network bağlantınızı kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                            Console.Beep(700, 50);
                            return;
                        }                       
                    }
                }

            }
            // Runs on every visibility change while the grid is visible. On the first pass the
            // request goes out a second time here, after the send above.
            if (dataGridView1.Visible == true)//// scan
            {
                try
                {
                    // The discovery list is cleared first so it only holds replies to this
                    // request.
                    listView1.Items.Clear();
                    byte[] sendbuf = Encoding.ASCII.GetBytes("Discovery: Who is out there?");                    
                    GlobalUDP.UDPClient.Send(sendbuf, sendbuf.Length, new IPEndPoint(IPAddress.Parse(yayinadres), 30407));
                }
                catch
                {
                    MessageBox.Show("Terminallere mesaj gönderilemiyor.  Network bağlantınızı kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                    Console.Beep(700, 50);
                    return;
                }
            }
            // timer4 is only reached when no send failed.
            timer4.Enabled = true;
        }
        
        /// <summary>
        /// Turns one discovery reply into a LAN grid row. Runs on the UI thread through Invoke. The
        /// text is the sender's IP, a newline, then the reply lines with CRLF changed to LF, so
        /// s3[0] is the sender address and s3[1] is the reply's first line.
        /// </summary>
        public void AddDiscoveryEntry(Object o)
        {
            int i, j, k, m, n, p;
            string cwd;
            string element = (string)o;
            string[] s3 = element.Split('\n');           // ip degerleri           
            cwd = s3[1].Trim();
            string row5;
            char x1;
            byte cevir;
            row5 = "";
            i = 0;
            // RowCount - 1 leaves the grid's last row out of the duplicate check and makes it the
            // row that gets filled below.
            k = dataGridView1.RowCount - 1;
            // Only replies whose first line is PARITE are used. Any other reply is dropped.
            if (cwd == "PARITE")
            {
                {
                    // A sender IP that already appears in column 0 of a row is skipped, so
                    // repeated replies from one terminal add only one row.
                    for (j = 0; j < k; j++)
                    {
                        row5 = System.Convert.ToString(dataGridView1[0, j].Value);
                        if (s3[0] == row5)
                        {
                            return;
                        }
                    }
                    cwd = s3[2].Trim();
                    p = 1;
                    // The layout is chosen from the length of the second reply line. If it is 4
                    // characters or shorter, p is 1 and that line is read as a two-character port
                    // field, so every later field moves down by one. If it is longer, p is 0 and
                    // there is no port field.
                    if (cwd.Length > 4) p = 0;
                    cwd = s3[3 + p].Trim();
                    // The filter compares the fourth character of the terminal IP line with
                    // textBox101. An empty filter lets every reply through, and a line shorter
                    // than four characters throws here.
                    cwd = cwd.Substring(3, 1);
                    if (textBox101.Text != "" && textBox101.Text != cwd)
                    {
                        return;
                    }
                    listView1.Items.Add(new ListViewItem(s3));
                    // The new data goes into the row index that was last before Rows.Add, so the
                    // freshly added row becomes the new last row.
                    i = dataGridView1.RowCount - 1;
                    dataGridView1.Rows.Add(1);
                    cwd = s3[0].Trim();
                    dataGridView1[0, i].Value = cwd;                    
                    if (p == 1)
                    {
                        cwd = s3[1 + p].Trim();
                        cwd = cwd.Substring(0, 1);
                        // The port is two characters, low byte first. For example, character codes
                        // 19 and 38 give 19 + 38 * 256 = 9747. ToByte throws for a character code
                        // above 255.
                        x1 = System.Convert.ToChar(cwd);
                        cevir = System.Convert.ToByte(x1);
                        k = cevir;
                        cwd = s3[1 + p].Trim();
                        cwd = cwd.Substring(1, 1);
                        x1 = System.Convert.ToChar(cwd);
                        cevir = System.Convert.ToByte(x1);
                        k = k + (cevir * 256);
                        // Any decoded port outside 9747..9757 is stored as 9747.
                        if (k < 9747 || k > 9757) cwd = "9747";
                        else cwd = System.Convert.ToString(k);
                        dataGridView1[1, i].Value = cwd;     //port
                    }
                    else
                    {
                        dataGridView1[1, i].Value = 9747;     //port 
                    }
                    // s3[1] is the line already matched as PARITE, so this column always gets that
                    // text.
                    cwd = s3[1].Trim();
                    dataGridView1[2, i].Value = cwd;     //c name
                    cwd = s3[2 + p].Trim();
                    dataGridView1[3, i].Value = cwd;     //ip
                    cwd = s3[3 + p].Trim();
                    dataGridView1[4, i].Value = cwd;     //b ip
                    cwd = s3[4 + p].Trim();
                    cwd = cwd.Substring(0, 1);
                    x1 = System.Convert.ToChar(cwd);
                    // Only the first character of the mode line is checked. S gives STATIK IP, and
                    // anything else gives AUTO IP.
                    if (x1 == 'S') cwd = "STATIK IP";
                    else cwd = "AUTO IP";
                    dataGridView1[6, i].Value = "LAN";
                    dataGridView1[7, i].Value = cwd;                    
                    dataGridView1[5, i].Value = EVVOLINM.Properties.Resources.OK;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for each UDP datagram. Once InitPhase is above 1, or the
        /// list holds 100 or more entries, it returns without ending the receive or starting a new
        /// one, so listening stops.
        /// </summary>
        public void ReceiveCallback(IAsyncResult ar)
        {
            if (InitPhase > 1) return;
            if (listView1.Items.Count < 100)
            {
                UdpState us = (UdpState)(ar.AsyncState);
                // EndReceive fills us.RemoteEndPoint with the sender, and that address becomes the
                // first line that AddDiscoveryEntry uses as the row key.
                string s = Encoding.ASCII.GetString(us.UDPClient.EndReceive(ar, ref us.RemoteEndPoint));
                s = us.RemoteEndPoint.Address.ToString() + "\n" + s.Replace("\r\n", "\n");
                // The next receive is started before the UI update, so a reply arriving during
                // Invoke is still caught.
                us.UDPClient.BeginReceive(new AsyncCallback(ReceiveCallback), us);
                // Invoke runs AddDiscoveryEntry on the thread that owns listView1, because grid
                // and list controls may only be changed there.
                listView1.Invoke(new AddTolstDiscoveredDevices(AddDiscoveryEntry), new object[] { s });
            }
        } 

        /// <summary>
        /// Rescans by reloading ipler.txt into a cleared grid and broadcasting again. It sends on
        /// the existing GlobalUDP.UDPClient, and replies only arrive if the receive started in
        /// dataGridView1_VisibleChanged is still running.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)      // scan terminals
        {
            dataGridView1.Rows.Clear();    
            int say = 0;            
            string buf;
            string[] yazi1;
            string row5;
            // The scan button stays hidden after this, including when the send fails.
            button4.Visible = false;
            string ntip = directorym + "ipler.txt";          
            if (System.IO.File.Exists(ntip))
            {
                System.IO.StreamReader dosya1 = new System.IO.StreamReader(ntip);
                while (dosya1.Peek() >= 0)
                {
                    buf = dosya1.ReadLine();
                    yazi1 = buf.Split(';');
                    row5 = yazi1[0].Trim();                                     // id
                    dataGridView1.Rows.Add();    
                    dataGridView1[0, say].Value = row5;
                    row5 = yazi1[1].Trim();                                     // port
                    dataGridView1[1, say].Value = row5;
                    row5 = yazi1[2].Trim();                                     // pc name
                    dataGridView1[2, say].Value = row5;
                    row5 = yazi1[3].Trim();                                     // pc ip
                    dataGridView1[3, say].Value = row5;
                    row5 = yazi1[4].Trim();                                     // terminal ip
                    dataGridView1[4, say].Value = row5;
                    // File rows here get no status icon in column 5, unlike the rows loaded on the
                    // first visibility change.
                    row5 = yazi1[7].Trim();                                     // terminal kur
                    dataGridView1[7, say].Value = row5;
                    dataGridView1[6, say].Value = "WAN";                    
                    say++;
                }
                dosya1.Close();
            }
            try
            {
                listView1.Items.Clear();
                byte[] sendbuf = Encoding.ASCII.GetBytes("Discovery: Who is out there?");                
                GlobalUDP.UDPClient.Send(sendbuf, sendbuf.Length, new IPEndPoint(IPAddress.Parse(yayinadres), 30407));
            }         
            catch
            {
                MessageBox.Show("Terminallere mesaj gönderilemiyor.  Network bağlantınızı kontrol ediniz. ", "Bağlantı hatası", MessageBoxButtons.OK);
                Console.Beep(700, 50);
                return;
            }
            timer4.Enabled = true;
        }

        /// <summary>
        /// Making label2 visible ends the whole application.
        /// </summary>
        private void label2_VisibleChanged(object sender, EventArgs e)
        {
            if (label2.Visible == true)
            {
                Application.Exit();         //exe çalışmayı sonlandırır
            }
        }

        private void tabPage1_MouseClick(object sender, MouseEventArgs e)            // terminal select
        {            
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The dialog result is ignored, so cancelling reapplies the dialog's current
                // colour. FromArgb(ToArgb()) turns a named colour into a plain ARGB value.
                colorDialog1.ShowDialog();
                tabPage1.BackColor = Color.FromArgb(colorDialog1.Color.ToArgb());
            }
        }

        private void tabPage2_MouseClick(object sender, MouseEventArgs e)            // dev setup
        {
            
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                colorDialog1.ShowDialog();
                tabPage2.BackColor = Color.FromArgb(colorDialog1.Color.ToArgb());
            }
        }


        private void tabPage4_MouseClick(object sender, MouseEventArgs e)               // bilgisayar select
        {
            
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                colorDialog1.ShowDialog();
                tabPage4.BackColor = Color.FromArgb(colorDialog1.Color.ToArgb());
            }
        }

        private void tabPage5_MouseClick(object sender, MouseEventArgs e)               // info
        {
            
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                colorDialog1.ShowDialog();
                tabPage5.BackColor = Color.FromArgb(colorDialog1.Color.ToArgb());
            }
        }        

        /// <summary>
        /// Records the selected cell's column and row in dgv1col and dgv1row. The null check covers
        /// moments such as clearing the grid, when no cell is current.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) return;
            dgv1col = dataGridView1.CurrentCell.ColumnIndex;
            dgv1row = dataGridView1.CurrentRow.Index; 
            toolStripStatusLabel1.Visible = true;
            // Resets the blink counter that timer1 uses, so a running blink starts its count
            // again.
            tools = 0;
        }

        /// <summary>
        /// Sends the picker's date and time to the terminal as a 10-byte frame. Bytes 1 to 7 are
        /// day, month, year minus 2000, hour, minute, weekday and second.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)                         // get and set date
        {           
            if (tusaktif!=1)
            {
            tusaktif=1;
            ethtx10[0] = 5;
            ethtx10[1] = System.Convert.ToByte(dateTimePicker1.Value.Day);
            ethtx10[2] = System.Convert.ToByte(dateTimePicker1.Value.Month);
            // A year of 2000 + n is sent as n. Years below 2000 or above 2255 make ToByte throw.
            ethtx10[3] = System.Convert.ToByte(dateTimePicker1.Value.Year-2000);
            ethtx10[4] = System.Convert.ToByte(dateTimePicker1.Value.Hour);
            ethtx10[5] = System.Convert.ToByte(dateTimePicker1.Value.Minute);
            // DayOfWeek gives Sunday as 0 through Saturday as 6.
            ethtx10[6] = System.Convert.ToByte(System.Convert.ToInt16(dateTimePicker1.Value.DayOfWeek));     // 0-6
            ethtx10[7] = System.Convert.ToByte(dateTimePicker1.Value.Second);
            // Checksum over bytes 0 to 7. For example, bytes 5, 15, 3, 24, 14, 30, 5, 45 sum to
            // 141, which is stored unchanged because it is below 256.
            ethtx10[8] = System.Convert.ToByte((ethtx10[1] + ethtx10[2] + ethtx10[3] + ethtx10[4] + ethtx10[5] + ethtx10[6] + ethtx10[7] + ethtx10[0]) % 256);
            ethtx10[9] = 10;
            SendPacket(6);
            // A first reply byte of 49 counts as success. Anything else shows the retry message.
            if (bytes[0] == 49)
            {
                toolStripStatusLabel1.Text = "Terminal saat ve tarihi değiştirildi ...";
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
            // The busy flag is cleared on every exit, including when the handler was skipped
            // because a send was already running.
            tusaktif=0;
        }

        public string conString = "";

        /// <summary>
        /// Prepares the form: finds the working folder, reads display settings from path.txt,
        /// builds the database connection string from Pth.ini and loads the database tabs.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            serialNumber = getSerialNumber();            
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd.MMM.yyyy - HH:mm ddd";
            dataGridView13.Rows.Clear();
            // dataGridView13 always starts with five empty rows.
            dataGridView13.Rows.Add();  // 1
            dataGridView13.Rows.Add();
            dataGridView13.Rows.Add();
            dataGridView13.Rows.Add();
            dataGridView13.Rows.Add();
            textBox149.Text = "0";
            tools = 0;
            directorym = Directory.GetCurrentDirectory();
            String nn = directorym.Substring(directorym.Length - 1, 1);
            // A trailing backslash is added when missing, so file names can be appended directly
            // to directorym.
            if (nn != "\\") directorym = directorym + "\\";
            String pth = directorym + "path.txt";
            wintarihbul();
            if (!File.Exists(pth))
            {
                StreamWriter dosya = File.CreateText(pth);
                String buf;
                buf = "C:\\TERMINAL\\PT601E\\";
                dosya.WriteLine(buf);
                buf = "C:\\YEDEK\\PT601E\\";
                dosya.WriteLine(buf);
                dosya.Close();
            }
            // path.txt is read as ISO-8859-9, the Turkish Latin code page, so Turkish characters
            // in paths load correctly.
            StreamReader yaz = new StreamReader(pth, Encoding.GetEncoding("iso-8859-9"));
            String str;
            str = yaz.ReadLine();
            textBox85.Text = str;
            str = yaz.ReadLine();
            textBox86.Text = str;
            str = yaz.ReadLine();
            textBox152.Text = str;
            str = yaz.ReadLine();
            // Only the exact text 1 on the fourth line checks checkBox33.
            if (str == "1")
            {
                checkBox33.Checked = true;
            }
            else
            {
                checkBox33.Checked = false;
            }
            str = yaz.ReadLine();
            textBox101.Text = str;
            yaz.Close();
            string ux = directorym + "Pth.ini";
            string sifre = "DB_PASSWORD_PLACEHOLDER";
            // Without Pth.ini the file dialog is shown, conString stays empty and none of the
            // database loaders run.
            if (!File.Exists(ux))
            {
                openFileDialog2.ShowDialog();
            }
            else
            {
                System.IO.StreamReader file51 = new System.IO.StreamReader(directorym + "Pth.ini");
                string deger5 = "";
                // Only the last line of Pth.ini is kept, and it is used as the database file path.
                // An empty file gives an empty path.
                while (file51.Peek() >= 0)
                {
                    deger5 = file51.ReadLine();
                }
                file51.Close();
                datapath = deger5;
                // The connection string follows the SQL Server Compact format: the data source is
                // the file path, it opens for read and write, and the password comes from sifre.
                conString = "Data Source = " + deger5 + ";File Mode=Read Write ; password = " + sifre;
                // The card and report tabs start filled from the database.
                kartlar_oku();
                bolum_oku();
                kart_gruplari_oku();
                rapor_tablolari_oku();
            }
            textBox99.Focus();
            textBox99.Select();//cursor visible
        }     
        
        /// <summary>
        /// Looks through every kart_ind value for cardPrefix + serialNumber. On a match it sets
        /// ind_buldu to 1 and stamps that row's tarih with today's date. ind_buldu is 0 when
        /// nothing matches.
        /// </summary>
        private void kart_index_oku()
        {

            using (var connection = new System.Data.SqlServerCe.SqlCeConnection(conString))
            {
            ind_buldu = 0;
            connection.Open();
            using (var cmd1 = new System.Data.SqlServerCe.SqlCeCommand("SELECT kart_ind FROM kart_index", connection))
            {
                System.Data.SqlServerCe.SqlCeDataReader sdr1 = cmd1.ExecuteReader();
                while (sdr1.Read())
                {
                    gizli_oku = sdr1[0].ToString();                                              
                    if (gizli_oku == (cardPrefix + serialNumber))
                    {
                        ind_buldu = 1;
                        // DateTime.Now.Date has a time of midnight, so only the day is stored.
                        DateTime dt = System.DateTime.Now.Date;
                        var cmd = new System.Data.SqlServerCe.SqlCeCommand("UPDATE kart_index SET tarih=@tarih where kart_ind=@gizli_oku", connection);
                        try
                        {
                            // The key and date are passed as parameters rather than joined into
                            // the SQL text.
                            cmd.Parameters.AddWithValue("@gizli_oku", gizli_oku);
                            cmd.Parameters.AddWithValue("@tarih", dt);
                            try
                            {     
                                cmd.ExecuteNonQuery();
                            }
                            catch (System.Data.SqlServerCe.SqlCeException sqlexception)
                            {     
                                // A database error closes the connection and shows the native SQL
                                // CE error number. The exception is not passed on.
                                connection.Close();
                                System.Windows.Forms.MessageBox.Show("update index " + sqlexception.NativeError.ToString());
                            }
                        }
                        finally
                        {
                            if (cmd != null)
                            {
                                cmd.Dispose();
                            }
                        }                     
                     }
                 }           
             }   
             connection.Close();
             }
         }

        /// <summary>
        /// Inserts gizli_yaz with today's date into kart_index. The INSERT lists no columns, so it
        /// depends on the table having exactly these two columns in this order.
        /// </summary>
        private void kart_index_yaz()
        {
            using (var connection = new System.Data.SqlServerCe.SqlCeConnection(conString))
            {
                connection.Open();
                DateTime dt = System.DateTime.Now.Date;
                var cmd = new System.Data.SqlServerCe.SqlCeCommand("INSERT into kart_index values (@gizli_yaz,@tarih)", connection);
                try
                {
                    cmd.Parameters.AddWithValue("@gizli_yaz", gizli_yaz);
                    cmd.Parameters.AddWithValue("@tarih", dt);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlServerCe.SqlCeException sqlexception)
                    {
                        connection.Close();
                        System.Windows.Forms.MessageBox.Show("insert index " + sqlexception.NativeError.ToString());
                    }
                }
                finally
                {
                    if (cmd != null)
                    {
                        cmd.Dispose();
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Blinks the status label: visible for 1200 ms and hidden for 300 ms. Each tick counts in
        /// tools, and on the eleventh tick after tools was reset to 0 the label is hidden, the
        /// timer stops and button3 turns dim gray. Callers restart a blink by setting tools to 0
        /// and enabling the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (toolStripStatusLabel1.Visible == true)
            {
                toolStripStatusLabel1.Visible = false;
                timer1.Interval = 300;
            }
            else
            {
                toolStripStatusLabel1.Visible = true;
                timer1.Interval = 1200;
            }
            tools = tools + 1;
            if (tools > 10)
            {
                toolStripStatusLabel1.Visible = false;
                timer1.Enabled = false;
                button3.BackColor = Color.DimGray;
            }
        } 

        /// <summary>
        /// Sends command 35 with the byte typed in textBox3 as a 9-byte frame, and shows success
        /// when the first reply byte is 49.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)		
        {         
            if (tusaktif != 1)
            {
                tusaktif = 1;
                ethtx9[0] = 35;
                string aut = textBox3.Text;
                // Text that is empty, not a number, or outside 0..255 is refused with a warning
                // and nothing is sent.
                if (!byte.TryParse(aut, out ethtx9[1])) { MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK); tusaktif = 0; return; }
                ethtx9[2] = System.Convert.ToByte(0);
                ethtx9[3] = System.Convert.ToByte(0);
                ethtx9[4] = System.Convert.ToByte(0);
                ethtx9[5] = System.Convert.ToByte(0);
                ethtx9[6] = System.Convert.ToByte(0);
                // For example, a value of 200 gives 35 + 200 = 235 as the checksum.
                ethtx9[7] = System.Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);	//checksum
                ethtx9[8] = System.Convert.ToByte(9);
                SendPacket(1);
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "Kart okuma modu değiştirildi ...";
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
        /// Sends command 10 as a 36-byte frame. Bytes 1 to 32 go out as they currently stand in
        /// ethtx36, and only success changes the status text.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)	
        {         
            if (tusaktif != 1)
            {
                tusaktif = 1;
                ethtx36[0] = System.Convert.ToByte(10);
                ethtx36[33] = System.Convert.ToByte(0);
                // Checksum over bytes 0 to 33, modulo 256.
                ethtx36[34] = System.Convert.ToByte((ethtx36[0] + ethtx36[1] + ethtx36[2] + ethtx36[3] + ethtx36[4] + ethtx36[5] + ethtx36[6] + ethtx36[7] + ethtx36[8] + ethtx36[9] + ethtx36[10] + ethtx36[11] + ethtx36[12] + ethtx36[13] + ethtx36[14] + ethtx36[15] + ethtx36[16] + ethtx36[17] + ethtx36[18] + ethtx36[19] + ethtx36[20] + ethtx36[21] + ethtx36[22] + ethtx36[23] + ethtx36[24] + ethtx36[25] + ethtx36[26] + ethtx36[27] + ethtx36[28] + ethtx36[29] + ethtx36[30] + ethtx36[31] + ethtx36[32] + ethtx36[33]) % 256);	//checksum
                ethtx36[35] = System.Convert.ToByte(36);
                SendPacket(2);
                if (bytes[0] == 49)
                {
                    toolStripStatusLabel1.Text = "Olumlu mesaj değiştirildi ...";
                    timer1.Enabled = true;
                    toolStripStatusLabel1.Visible = true;
                    tools = 0;        
                }
            }
            tusaktif=0;
        }

        
        /// <summary>
        /// Nine equal 485-byte buffers.
        /// </summary>
        public byte[] readergrp1 = new byte[485];
        public byte[] readergrp2 = new byte[485];
        public byte[] readergrp3 = new byte[485];
        public byte[] readergrp4 = new byte[485];
        public byte[] readergrp5 = new byte[485];
        public byte[] readergrp6 = new byte[485];
        public byte[] readergrp7 = new byte[485];
        public byte[] readergrp8 = new byte[485];
        public byte[] readergrp9 = new byte[485];

        /// <summary>
        /// Polls the terminal with command 1 on each tick. When the reply in bytes1 starts with 49,
        /// bytes 1 to 6 are shown as day, month, year after 2000, hour, minute and weekday.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            ethtx9[0] = System.Convert.ToByte(1);
            ethtx9[1] = System.Convert.ToByte(0);
            ethtx9[2] = System.Convert.ToByte(0);
            ethtx9[3] = System.Convert.ToByte(0);
            ethtx9[4] = System.Convert.ToByte(0);
            ethtx9[5] = System.Convert.ToByte(0);
            ethtx9[6] = System.Convert.ToByte(0);
            ethtx9[7] = System.Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);	//checksum
            ethtx9[8] = System.Convert.ToByte(9);
            SendPacket(4);
            // The frame is sent on every tick, but the display is skipped while another handler
            // holds the busy flag.
            if (bytes1[0] == 49)
            {
                if (tusaktif == 1) return;
                tusaktif = 1;
                ethhata = 0;
                // Each field is written as tens then units, so a byte of 7 shows as 07.
                textBox17.Text = Convert.ToString(bytes1[1] / 10) + Convert.ToString(bytes1[1] % 10) + ". " + Convert.ToString(bytes1[2] / 10) + Convert.ToString(bytes1[2] % 10) + " . 20" + Convert.ToString(bytes1[3] / 10) + Convert.ToString(bytes1[3] % 10);
                textBox17.Text = textBox17.Text + " - " + Convert.ToString(bytes1[4] / 10) + Convert.ToString(bytes1[4] % 10) + ":" + Convert.ToString(bytes1[5] / 10) + Convert.ToString(bytes1[5] % 10);
                // Weekday 0 is Sunday, matching the value button5_Click sends. A value outside
                // 0..6 adds no day name.
                switch (bytes1[6]) { 
                    case 0: textBox17.Text = textBox17.Text + " Paz"; break;
                    case 1: textBox17.Text = textBox17.Text + " Pzt"; break;
                    case 2: textBox17.Text = textBox17.Text + " Sal"; break;
                    case 3: textBox17.Text = textBox17.Text + " Çar"; break;
                    case 4: textBox17.Text = textBox17.Text + " Per"; break;
                    case 5: textBox17.Text = textBox17.Text + " Cum"; break;
                    case 6: textBox17.Text = textBox17.Text + " Cmt"; break;
                }
                // Each successful poll resets the picker to the PC's current time, ready for
                // button5_Click to send.
                dateTimePicker1.Value = System.DateTime.Now;
                tusaktif=0;
            }
        }

        
        /// <summary>
        /// Sends command 32 with the typed value when Enter is pressed. Backspace (8) is let
        /// through, and any other non-numeric key is refused with a warning.
        /// </summary>
        private void textBox12_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;
                if (e.KeyChar != 8)
                {
                    if (e.KeyChar == 13)
                    {
                        ethtx9[0] = 32;
                        decimal bt;
                        // Enter on an empty box sends nothing. Decimal is used so values over 255
                        // can be reported instead of overflowing ToByte.
                        if (textBox12.Text == "") { tusaktif = 0; return; }
                        bt = System.Convert.ToDecimal(textBox12.Text);
                        if (bt > 255)
                        {
                            MessageBox.Show("Max değer 255 olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                            textBox12.Text = "";
                        }
                        else
                        {
                            string aut = textBox12.Text;
                            ethtx9[1] = System.Convert.ToByte(aut);
                            ethtx9[2] = System.Convert.ToByte(0);
                            ethtx9[3] = System.Convert.ToByte(0);
                            ethtx9[4] = System.Convert.ToByte(0);
                            ethtx9[5] = System.Convert.ToByte(0);
                            ethtx9[6] = System.Convert.ToByte(0);
                            // The sum can pass 255. For example, command 32 plus value 250 is 282,
                            // which is stored as 26.
                            ethtx9[7] = System.Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);	//checksum
                            ethtx9[8] = System.Convert.ToByte(9);
                            SendPacket(1);
                            if (bytes[0] == 49)
                            {
                                toolStripStatusLabel1.Text = "Aynı kartı okuma aralığı değiştirildi ...";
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
                    else if (!char.IsNumber(e.KeyChar))
                    {
                        MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        e.Handled = true;
                    }
                }
            }
            tusaktif=0; 
        }

        /// <summary>
        /// Works like textBox12_KeyPress but with command 29 and its own success text.
        /// </summary>
        private void textBox13_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;
                if (e.KeyChar != 8)
                {
                    if (e.KeyChar == 13)
                    {
                        ethtx9[0] = 29;
                        decimal bt;
                        if (textBox13.Text == "") { tusaktif = 0; return; }
                        bt = System.Convert.ToDecimal(textBox13.Text);
                        if (bt > 255)
                        {
                            MessageBox.Show("Max değer 255 olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                            textBox13.Text = "";
                        }
                        else
                        {
                            string aut = textBox13.Text;
                            ethtx9[1] = System.Convert.ToByte(aut);
                            ethtx9[2] = System.Convert.ToByte(0);
                            ethtx9[3] = System.Convert.ToByte(0);
                            ethtx9[4] = System.Convert.ToByte(0);
                            ethtx9[5] = System.Convert.ToByte(0);
                            ethtx9[6] = System.Convert.ToByte(0);
                            ethtx9[7] = System.Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);	//checksum
                            ethtx9[8] = System.Convert.ToByte(9);
                            SendPacket(1);
                            if (bytes[0] == 49)
                            {
                                toolStripStatusLabel1.Text = "Mesaj süresi değiştirildi ...";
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
                    else if (!char.IsNumber(e.KeyChar))
                    {
                        MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        e.Handled = true;
                    }
                }
            }
            tusaktif=0;
        }

        /// <summary>
        /// Works like textBox12_KeyPress but with command 30 and its own success text.
        /// </summary>
        private void textBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tusaktif != 1)
            {
                tusaktif = 1;
                if (e.KeyChar != 8)
                {
                    if (e.KeyChar == 13)
                    {
                        ethtx9[0] = 30;
                        decimal bt;
                        if (textBox14.Text == "") { tusaktif = 0; return; }
                        // Decimal conversion lets values above 255 reach the range check instead
                        // of making ToByte throw.
                        bt = System.Convert.ToDecimal(textBox14.Text);
                        if (bt > 255)
                        {
                            MessageBox.Show("Max değer 255 olabilir. ", "Giriş hatası", MessageBoxButtons.OK);
                            textBox14.Text = "";
                        }
                        else
                        {
                            string aut = textBox14.Text;
                            ethtx9[1] = System.Convert.ToByte(aut);
                            ethtx9[2] = System.Convert.ToByte(0);
                            ethtx9[3] = System.Convert.ToByte(0);
                            ethtx9[4] = System.Convert.ToByte(0);
                            ethtx9[5] = System.Convert.ToByte(0);
                            ethtx9[6] = System.Convert.ToByte(0);
                            ethtx9[7] = System.Convert.ToByte((ethtx9[0] + ethtx9[1] + ethtx9[2] + ethtx9[3] + ethtx9[4] + ethtx9[5] + ethtx9[6]) % 256);	//checksum
                            ethtx9[8] = System.Convert.ToByte(9);
                            SendPacket(1);
                            if (bytes[0] == 49)
                            {
                                toolStripStatusLabel1.Text = "Yeşil ışık süresi değiştirildi ...";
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
                    else if (!char.IsNumber(e.KeyChar))
                    {
                        MessageBox.Show("Numerik giriş yapilmalı. ", "Giriş hatası", MessageBoxButtons.OK);
                        e.Handled = true;
                    }
                }
            }
            tusaktif=0;
        }

        
    }
}
