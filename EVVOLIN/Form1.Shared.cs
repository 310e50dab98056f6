using System;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace EVVOLIN
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public int tusaktif = 0;
        public int tools = 0;
        public int nbag = 0;
        public byte[] bytes = new byte[516];
        public byte[] bytes1 = new byte[516];
        public byte[] sendBytes;
        public string space = "";
        private UdpState GlobalUDP;
        public int InitPhase = 0;
        public string directorym = "";
        public int terminalid = 0;
        public string tps = "";
        public int sifres = 0;
        public string sifrekir;
        public string gizli_oku = "";
        public string gizli_yaz = "";
        public int giristik = 0;
        public int derecetik = 0;
        public int antiyontik = 0;
        public int accsesstik = 0;
        public int onl = 0;
        public int dgw1r = 0;
        public int dgw1c = 0;
        public int dgw1e = 0;
        public int dgv1row = 0;
        public int dgv1col = 0;
        public int ind_buldu = 0;
        public int satir = 0;
        public int ethhata = 0;
        public string datapath = "";
        /// <summary>
        /// Where the discovery message goes: the limited broadcast address unless the
        /// EVVOLIN_DISCOVERY setting names another one.
        /// </summary>
        public string yayinadres = Environment.GetEnvironmentVariable("EVVOLIN_DISCOVERY") ?? "255.255.255.255";

        /// <summary>
        /// The board serial number from WMI. Where WMI cannot be asked (it is not implemented
        /// under Mono), the serial stays empty.
        /// </summary>
        private string getSerialNumber()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard"))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        return Convert.ToString(mo["SerialNumber"]).Trim();
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        private void wintarihbul()
        {
            dateTimePicker1.Value = System.DateTime.Now;
        }

        /// <summary>
        /// Writes the connected terminal into ipler.txt in the layout dataGridView1_VisibleChanged
        /// reads (address;port;name;ip;terminal ip;;;ip mode), replacing its earlier line.
        /// </summary>
        private void terminal_yaz()
        {
            if (tps == "") return;
            string ntip = directorym + "ipler.txt";
            int i = dataGridView1.CurrentRow.Index;
            string yeni = tps + ";" + port + ";" + textBox11.Text.Trim() + ";" + dataGridView1[3, i].Value + ";" + dataGridView1[4, i].Value + ";;;" + comboBox35.Text;
            System.Collections.Generic.List<string> satirlar = new System.Collections.Generic.List<string>();
            if (File.Exists(ntip))
            {
                foreach (string buf in File.ReadAllLines(ntip))
                {
                    if (buf.Split(';')[0].Trim() != tps) satirlar.Add(buf);
                }
            }
            satirlar.Add(yeni);
            File.WriteAllLines(ntip, satirlar.ToArray());
        }

        /// <summary>
        /// Reads the connected terminal's line back from ipler.txt into its dataGridView1 row.
        /// </summary>
        private void terminal_oku()
        {
            string ntip = directorym + "ipler.txt";
            if (tps == "" || !File.Exists(ntip)) return;
            foreach (string buf in File.ReadAllLines(ntip))
            {
                string[] yazi1 = buf.Split(';');
                if (yazi1[0].Trim() != tps) continue;
                for (int j = 0; j < dataGridView1.RowCount - 1; j++)
                {
                    if (Convert.ToString(dataGridView1[0, j].Value) != tps) continue;
                    dataGridView1[1, j].Value = yazi1[1].Trim();
                    dataGridView1[2, j].Value = yazi1[2].Trim();
                    dataGridView1[3, j].Value = yazi1[3].Trim();
                    dataGridView1[4, j].Value = yazi1[4].Trim();
                    dataGridView1[7, j].Value = yazi1[7].Trim();
                }
            }
        }

        /// <summary>
        /// Shows the scan button again once the replies to a broadcast have had time to come in.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            timer4.Enabled = false;
            button4.Visible = true;
        }
    }
}
