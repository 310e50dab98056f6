/*
 * Builds a small editing window over one table whose name and column names are given to the
 * constructor. The typed key and description feed INSERT, UPDATE and DELETE statements through
 * yaz, which then reloads the list through oku. ReceiveValue must set the connection string before
 * the form loads, because Load runs oku at once. MDIParent2 and MDIParent3 fix the table and
 * columns; MDIParent3 passes no description column, so it only lists, adds and deletes keys.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace EVVOLIN
{
    /// <summary>
    /// A window that lists one definition table and adds, changes and removes its rows. The key
    /// column is typed in the first box, the description (where the table has one) in the second.
    /// </summary>
    public class TanimFormu : Form
    {
        /// <summary>
        /// Stays empty until ReceiveValue sets it; oku and yaz open every connection with it.
        /// </summary>
        private string conString = "";
        /// <summary>
        /// The table and column names are pasted into the SQL text rather than passed as
        /// parameters, so they must be valid identifiers; a null tanim means the table has no
        /// description column.
        /// </summary>
        private readonly string tablo;
        private readonly string anahtar;
        private readonly string tanim;
        private ListBox listBox1 = new ListBox();
        private TextBox textBox1 = new TextBox();
        private TextBox textBox2 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();
        private Button button3 = new Button();
        private ToolStripStatusLabel toolStripStatusLabel1 = new ToolStripStatusLabel();

        public TanimFormu(string baslik, string tablo, string anahtar, string tanim)
        {
            this.tablo = tablo;
            this.anahtar = anahtar;
            this.tanim = tanim;
            Text = baslik;
            ClientSize = new System.Drawing.Size(420, 330);
            listBox1.SetBounds(8, 8, 404, 220);
            listBox1.Click += new EventHandler(listBox1_Click);
            textBox1.SetBounds(8, 236, 100, 23);
            textBox2.SetBounds(116, 236, 296, 23);
            // Without a description column, button2's UPDATE would have no column to set, so it is
            // hidden along with textBox2.
            textBox2.Visible = tanim != null;
            button1.SetBounds(8, 266, 100, 26);
            button1.Text = "EKLE";
            button1.Click += new EventHandler(button1_Click);
            button2.SetBounds(116, 266, 100, 26);
            button2.Text = "DEĞİŞTİR";
            button2.Visible = tanim != null;
            button2.Click += new EventHandler(button2_Click);
            button3.SetBounds(224, 266, 100, 26);
            button3.Text = "SİL";
            button3.Click += new EventHandler(button3_Click);
            StatusStrip statusStrip1 = new StatusStrip();
            statusStrip1.Items.Add(toolStripStatusLabel1);
            Controls.AddRange(new Control[] { listBox1, textBox1, textBox2, button1, button2, button3, statusStrip1 });
            Load += new EventHandler(TanimFormu_Load);
        }

        public void ReceiveValue(string value)
        {
            conString = value;
        }

        private void TanimFormu_Load(object sender, EventArgs e)
        {
            oku();
        }

        private void oku()
        {
            listBox1.Items.Clear();
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                // With no description column, '' fills the second column so the query still
                // returns two; for MDIParent2 the text is "SELECT kart_grup,tanim FROM kart_grubu
                // order by kart_grup".
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT " + anahtar + (tanim != null ? "," + tanim : ",''") + " FROM " + tablo + " order by " + anahtar, cn))
                {
                    SqlCeDataReader oku = cmd.ExecuteReader();
                    while (oku.Read())
                    {
                        // The "key ; description" layout is what listBox1_Click splits on ';' to
                        // refill the boxes.
                        listBox1.Items.Add(oku[0].ToString() + (tanim != null ? " ; " + oku[1].ToString() : ""));
                    }
                }
                cn.Close();
            }
        }

        private void listBox1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex == -1) return;
            // For an item "5 ; Sales", the key box gets "5" and the description box "Sales".
            string[] bol1 = Convert.ToString(listBox1.SelectedItem).Split(';');
            textBox1.Text = bol1[0].Trim();
            if (tanim != null) textBox2.Text = bol1[1].Trim();
        }

        /// <summary>
        /// Runs one statement with the key and description boxes as parameters and reloads the
        /// list; a duplicate key (NativeError 25016) is reported as such.
        /// </summary>
        private void yaz(string sorgu, string mesaj)
        {
            // A key of only spaces counts as empty, so no statement runs.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("BOŞ OLAMAZ...");
                return;
            }
            using (SqlCeConnection cn = new SqlCeConnection(conString))
            {
                cn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(sorgu, cn))
                {
                    cmd.Parameters.AddWithValue("@anahtar", textBox1.Text.Trim());
                    // @tanim is added even when the statement does not use it, such as every
                    // DELETE and the INSERT for a table without a description column.
                    cmd.Parameters.AddWithValue("@tanim", textBox2.Text.Trim());
                    try
                    {
                        cmd.ExecuteNonQuery();
                        toolStripStatusLabel1.Text = mesaj;
                    }
                    catch (SqlCeException err)
                    {
                        // 25016 means a duplicate value in a unique index, such as adding a key
                        // that already exists.
                        if (err.NativeError == 25016) toolStripStatusLabel1.Text = "KAYITLI ...";
                        else toolStripStatusLabel1.Text = "HATA " + err.NativeError.ToString();
                    }
                }
                cn.Close();
            }
            // The list is reloaded after success or failure, so it always shows what the table now
            // holds.
            oku();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // For MDIParent3 this builds "INSERT INTO bolumler(bolum) VALUES (@anahtar)".
            yaz("INSERT INTO " + tablo + "(" + anahtar + (tanim != null ? "," + tanim + ") VALUES (@anahtar,@tanim)" : ") VALUES (@anahtar)"), "Eklendi ...");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            yaz("UPDATE " + tablo + " SET " + tanim + "=@tanim WHERE " + anahtar + "=@anahtar", "Değiştirildi ...");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only the key box matters here, so a selected or typed key is enough to delete its
            // row.
            yaz("DELETE FROM " + tablo + " WHERE " + anahtar + "=@anahtar", "Silindi ...");
        }
    }

    /// <summary>
    /// Card groups (kart_grubu): number and name.
    /// </summary>
    public class MDIParent2 : TanimFormu
    {
        /// <summary>
        /// Card groups are keyed by kart_grup and described by tanim.
        /// </summary>
        public MDIParent2() : base("KART GRUPLARI", "kart_grubu", "kart_grup", "tanim")
        {
            Name = "MDIParent2";
        }
    }

    /// <summary>
    /// Departments (bolumler).
    /// </summary>
    public class MDIParent3 : TanimFormu
    {
        /// <summary>
        /// The null description column leaves this window with listing, adding and deleting only.
        /// </summary>
        public MDIParent3() : base("BÖLÜMLER", "bolumler", "bolum", null)
        {
            Name = "MDIParent3";
        }
    }
}
