/*
 * Builds a card list report from the local SQL Server Compact database and fills two list boxes
 * with it, alongside the grid handlers and the button that feed and start the reports.
 * kartrapor_oku reads its filters from the checked row of dataGridView9 to dataGridView12, runs
 * one of six queries that differ only in ORDER BY, and writes each row twice: as padded columns to
 * listBox6 and as semicolon-separated fields to listBox8. The CurrentCellChanged handlers for
 * dataGridView8, 10, 11 and 12 set column 0 to 0 in every other row whenever the current cell
 * moves into column 0. That leaves the report one checked value per grid. button4_Click_1 clears
 * the two list boxes, sets the title and header labels from the date pickers, and calls
 * kontrol_oku.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Management ; 


namespace EVVOLIN
{
	public partial class Form1 :  Form
	{
	    /// <summary>
	    /// Appends one line per matching card to listBox6 and listBox8 without clearing them first.
	    /// Only when no card matches are both lists cleared and replaced by a message.
	    /// </summary>
	    private void kartrapor_oku()
	    {
	        using (SqlCeConnection baglan = new SqlCeConnection(conString))
	        {
	            baglan.Open();
	            DateTime tarih1 = dateTimePicker6.Value;
	            DateTime tarih2 = dateTimePicker7.Value;
	            int sayac = 0, tamam = 0;
	            double itoplam = 0, toplam = 0;
	            // Zero-pad pattern for the card number: textBox152 holding "1" to "13" gives that
	            // many zeros, and any other text keeps five. The pattern sets only a minimum
	            // width, so card 42 with "00000" prints as 00042, while a number longer than the
	            // pattern is printed in full, not cut.
	            string format = "00000";

	            switch (textBox152.Text)
	            {
	                case "1": format = "0"; break;
	                case "2": format = "00"; break;
	                case "3": format = "000"; break;
	                case "4": format = "0000"; break;
	                case "5": format = "00000"; break;
	                case "6": format = "000000"; break;
	                case "7": format = "0000000"; break;
	                case "8": format = "00000000"; break;
	                case "9": format = "000000000"; break;
	                case "10": format = "0000000000"; break;
	                case "11": format = "00000000000"; break;
	                case "12": format = "000000000000"; break;
	                case "13": format = "0000000000000"; break;
	            }


	            sayac = 0;
	            itoplam = 0;

	            Int64 kartno;
	            Int64 kart_grup = 0;
	            Int64 kart_no = 0;
	            string bolum = "";

	            int k_id = 0;

	            // Each of the four grid scans keeps the value of the last row whose column 0 is
	            // checked and whose column 1 is filled. If no row qualifies, the default 0 or ""
	            // stays, and the query reads that as no filter. A null in column 0, or the 0 the
	            // handlers write there, converts to false.
	            for (int j = 0; j < dataGridView9.RowCount; j++)
	            {
	                if (Convert.ToBoolean(dataGridView9[0, j].Value) && dataGridView9[1, j].Value != null)
	                {
	                    // Convert.ToInt16 throws an OverflowException for a value outside the
	                    // Int16 range, which ends the report before any query runs.
	                    k_id = Convert.ToInt16(dataGridView9[1, j].Value);
	                }
	            }

	            // dataGridView10 supplies the card number filter, dataGridView11 the card group
	            // and dataGridView12 the bolum text. Their CurrentCellChanged handlers keep only
	            // one row checked, unlike dataGridView9.
	            for (int j = 0; j < dataGridView10.RowCount; j++)
	            {
	                if (Convert.ToBoolean(dataGridView10[0, j].Value) && dataGridView10[1, j].Value != null)
	                {
	                    kart_no = Convert.ToInt64(dataGridView10[1, j].Value);
	                }
	            }

	            for (int j = 0; j < dataGridView11.RowCount; j++)
	            {
	                if (Convert.ToBoolean(dataGridView11[0, j].Value) && dataGridView11[1, j].Value != null)
	                {
	                    kart_grup = Convert.ToInt64(dataGridView11[1, j].Value);
	                }
	            }

	            for (int j = 0; j < dataGridView12.RowCount; j++)
	            {
	                if (Convert.ToBoolean(dataGridView12[0, j].Value) && dataGridView12[1, j].Value != null)
	                {
	                    bolum = Convert.ToString(dataGridView12[1, j].Value);
	                }
	            }


	            // comboBox1 chooses the sort order. The six branches run the same SELECT with the
	            // same parameters and row formatting and differ only in ORDER BY. The comparison
	            // is exact, so text with other case or spacing falls through to the last branch.
	            if (comboBox1.Text == "KARTNO")
	            {
	                // Joins kartlar to kart_grubu on kart_grup and keeps only cards with kartno >
	                // 0 and kart_grup > 0, so cards without a group never appear. Each filter has
	                // the form (@p = 0 or column = @p), so the 0 or "" left by an unchecked grid
	                // disables it. For example, kart_grup 3 with kart_no 0 and bolum "" lists
	                // every card of group 3.
	                using (SqlCeCommand zkayit = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and k.kart_grup>0 and k.kart_grup=g.kart_grup order by kartno,ad,soyad", baglan))
	                {
	                    zkayit.Parameters.AddWithValue("@kartno", kart_no);
	                    zkayit.Parameters.AddWithValue("@tarih1", tarih1);
	                    zkayit.Parameters.AddWithValue("@tarih2", tarih2);
	                    zkayit.Parameters.AddWithValue("@k_id", k_id);
	                    zkayit.Parameters.AddWithValue("@k_bolum", bolum);
	                    zkayit.Parameters.AddWithValue("@kart_grup", kart_grup);
	                    using (SqlCeDataReader zrd = zkayit.ExecuteReader())
	                    {
	                        while (zrd.Read())
	                        {
	                            // The card number goes through a string into Int64 so that
	                            // ToString(format) can zero-pad it; a value that is not numeric
	                            // throws a FormatException here.
	                            kartno = Convert.ToInt64(zrd[0].ToString());
	                            // Builds the fixed-width line: name and surname joined by a space
	                            // and cut to 20 characters, the padded card number, sicil padded
	                            // to at least 10 but never cut, bolum cut to 25, and the group
	                            // tanim cut to 20. Spaces are appended before each Substring so no
	                            // input is shorter than the cut and empty values never throw. For
	                            // example, "ALI CAN" becomes "ALI CAN" followed by 13 spaces.
	                            listBox6.Items.Add((Convert.ToString(zrd[1] + " " + zrd[2]) + "                     ").Substring(0, 20) + "  " + kartno.ToString(format) + "  " + zrd[3].ToString().PadRight(10) + " " + (zrd[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(zrd[5] + "                    ").Substring(0, 20));
	                            // Holds the same fields and widths as the listBox6 line, but
	                            // joined by semicolons with a trailing one. listBox8 therefore
	                            // keeps a delimited copy of every row in the same order.
	                            listBox8.Items.Add((Convert.ToString(zrd[1] + " " + zrd[2]) + "                     ").Substring(0, 20) + ";" + kartno.ToString(format) + ";" + zrd[3].ToString().PadRight(10) + ";" + (zrd[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(zrd[5] + "                    ").Substring(0, 20) + ";");
	                            sayac++;
	                        }
	                    }
	                }
	            }
	            else if (comboBox1.Text == "AD")
	            {
	                // Sorted by ad, then soyad, then card number.
	                using (SqlCeCommand xkayit = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by ad,soyad,kartno", baglan))
	                {
	                    xkayit.Parameters.AddWithValue("@kartno", kart_no);
	                    xkayit.Parameters.AddWithValue("@tarih1", tarih1);
	                    xkayit.Parameters.AddWithValue("@tarih2", tarih2);
	                    xkayit.Parameters.AddWithValue("@k_id", k_id);
	                    xkayit.Parameters.AddWithValue("@k_bolum", bolum);
	                    xkayit.Parameters.AddWithValue("@kart_grup", kart_grup);
	                    using (SqlCeDataReader xrd = xkayit.ExecuteReader())
	                    {
	                        while (xrd.Read())
	                        {
	                            kartno = Convert.ToInt64(xrd[0].ToString());
	                            listBox6.Items.Add((Convert.ToString(xrd[1] + " " + xrd[2]) + "                     ").Substring(0, 20) + "  " + kartno.ToString(format) + "  " + xrd[3].ToString().PadRight(10) + " " + Convert.ToString(xrd[4] + "                         ").Substring(0, 25) + " " + Convert.ToString(xrd[5] + "                    ").Substring(0, 20));
	                            listBox8.Items.Add((Convert.ToString(xrd[1] + " " + xrd[2]) + "                     ").Substring(0, 20) + ";" + kartno.ToString(format) + ";" + xrd[3].ToString().PadRight(10) + ";" + (xrd[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(xrd[5] + "                    ").Substring(0, 20) + ";");
	                            sayac++;
	                        }
	                    }
	                }
	            }
	            else if (comboBox1.Text == "SOYAD")
	            {
	                // Sorted by soyad, then ad, then card number.
	                using (SqlCeCommand ykayit = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by soyad,ad,kartno", baglan))
	                {
	                    ykayit.Parameters.AddWithValue("@kartno", kart_no);
	                    ykayit.Parameters.AddWithValue("@tarih1", tarih1);
	                    ykayit.Parameters.AddWithValue("@tarih2", tarih2);
	                    ykayit.Parameters.AddWithValue("@k_id", k_id);
	                    ykayit.Parameters.AddWithValue("@k_bolum", bolum);
	                    ykayit.Parameters.AddWithValue("@kart_grup", kart_grup);
	                    using (SqlCeDataReader yrd = ykayit.ExecuteReader())
	                    {
	                        while (yrd.Read())
	                        {
	                            kartno = Convert.ToInt64(yrd[0].ToString());
	                            listBox6.Items.Add((Convert.ToString(yrd[1] + " " + yrd[2]) + "                     ").Substring(0, 20) + "  " + kartno.ToString(format) + "  " + yrd[3].ToString().PadRight(10) + " " + (yrd[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(yrd[5] + "                    ").Substring(0, 20));
	                            listBox8.Items.Add((Convert.ToString(yrd[1] + " " + yrd[2]) + "                     ").Substring(0, 20) + ";" + kartno.ToString(format) + ";" + yrd[3].ToString().PadRight(10) + ";" + (yrd[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(yrd[5] + "                    ").Substring(0, 20) + ";");
	                            sayac++;
	                        }
	                    }
	                }
	            }
	            else if (comboBox1.Text == "SİCİL")
	            {
	                // Sorted by sicil, then by name and card number.
	                using (SqlCeCommand bkayit = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by sicil,ad,soyad,kartno", baglan))
	                {
	                    bkayit.Parameters.AddWithValue("@kartno", kart_no);
	                    bkayit.Parameters.AddWithValue("@tarih1", tarih1);
	                    bkayit.Parameters.AddWithValue("@tarih2", tarih2);
	                    bkayit.Parameters.AddWithValue("@k_id", k_id);
	                    bkayit.Parameters.AddWithValue("@k_bolum", bolum);
	                    bkayit.Parameters.AddWithValue("@kart_grup", kart_grup);
	                    using (SqlCeDataReader brd = bkayit.ExecuteReader())
	                    {
	                        while (brd.Read())
	                        {
	                            kartno = Convert.ToInt64(brd[0].ToString());
	                            listBox6.Items.Add((Convert.ToString(brd[1] + " " + brd[2]) + "                     ").Substring(0, 20) + "  " + kartno.ToString(format) + "  " + brd[3].ToString().PadRight(10) + " " + (brd[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(brd[5] + "                    ").Substring(0, 20));
	                            listBox8.Items.Add((Convert.ToString(brd[1] + " " + brd[2]) + "                     ").Substring(0, 20) + ";" + kartno.ToString(format) + ";" + brd[3].ToString().PadRight(10) + ";" + (brd[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(brd[5] + "                    ").Substring(0, 20) + ";");
	                            sayac++;
	                        }
	                    }
	                }
	            }
	            else if (comboBox1.Text == "K.GRUP")
	            {
	                // Sorted by the numeric group key k.kart_grup, not by the group description,
	                // then by name and card number.
	                using (SqlCeCommand ckayit = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by k.kart_grup,ad,soyad,kartno", baglan))
	                {
	                    ckayit.Parameters.AddWithValue("@kartno", kart_no);
	                    ckayit.Parameters.AddWithValue("@tarih1", tarih1);
	                    ckayit.Parameters.AddWithValue("@tarih2", tarih2);
	                    ckayit.Parameters.AddWithValue("@k_id", k_id);
	                    ckayit.Parameters.AddWithValue("@k_bolum", bolum);
	                    ckayit.Parameters.AddWithValue("@kart_grup", kart_grup);
	                    using (SqlCeDataReader crd = ckayit.ExecuteReader())
	                    {
	                        while (crd.Read())
	                        {
	                            kartno = Convert.ToInt64(crd[0].ToString());
	                            listBox6.Items.Add((Convert.ToString(crd[1] + " " + crd[2]) + "                     ").Substring(0, 20) + "  " + kartno.ToString(format) + "  " + crd[3].ToString().PadRight(10) + " " + (crd[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(crd[5] + "                    ").Substring(0, 20));
	                            listBox8.Items.Add((Convert.ToString(crd[1] + " " + crd[2]) + "                     ").Substring(0, 20) + ";" + kartno.ToString(format) + ";" + crd[3].ToString().PadRight(10) + ";" + (crd[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(crd[5] + "                    ").Substring(0, 20) + ";");
	                            sayac++;
	                        }
	                    }
	                }
	            }
	            else
	            {
	                // Any other comboBox1 text, including an empty one, gives the same order as
	                // SİCİL.
	                using (SqlCeCommand vkayit = new SqlCeCommand("SELECT kartno,ad,soyad,sicil,bolum,g.tanim FROM kartlar k,kart_grubu g where kartno > 0 and (@kartno=0 or kartno=@kartno) and (@kart_grup=0 or k.kart_grup=@kart_grup) and (@k_bolum='' or bolum=@k_bolum)  and k.kart_grup>0  and k.kart_grup=g.kart_grup order by sicil,ad,soyad,kartno", baglan))
	                {
	                    vkayit.Parameters.AddWithValue("@kartno", kart_no);
	                    vkayit.Parameters.AddWithValue("@tarih1", tarih1);
	                    vkayit.Parameters.AddWithValue("@tarih2", tarih2);
	                    vkayit.Parameters.AddWithValue("@k_id", k_id);
	                    vkayit.Parameters.AddWithValue("@k_bolum", bolum);
	                    vkayit.Parameters.AddWithValue("@kart_grup", kart_grup);
	                    using (SqlCeDataReader vrd = vkayit.ExecuteReader())
	                    {
	                        while (vrd.Read())
	                        {
	                            kartno = Convert.ToInt64(vrd[0].ToString());
	                            listBox6.Items.Add((Convert.ToString(vrd[1] + " " + vrd[2]) + "                     ").Substring(0, 20) + "  " + kartno.ToString(format) + "  " + vrd[3].ToString().PadRight(10) + " " + (vrd[4].ToString() + "                         ").Substring(0, 25) + " " + Convert.ToString(vrd[5] + "                    ").Substring(0, 20));
	                            listBox8.Items.Add((Convert.ToString(vrd[1] + " " + vrd[2]) + "                     ").Substring(0, 20) + ";" + kartno.ToString(format) + ";" + vrd[3].ToString().PadRight(10) + ";" + (vrd[4].ToString() + "                         ").Substring(0, 25) + ";" + Convert.ToString(vrd[5] + "                    ").Substring(0, 20) + ";");
	                            sayac++;
	                        }
	                    }
	                }
	            }
	            baglan.Close();
	            // When no row matched, both list boxes are cleared, which also drops lines left
	            // from earlier runs. listBox6 then gets a blank line and a message asking the user
	            // to check the terminal ID, the cards and the date range.
	            if (sayac == 0)
	            {
	                listBox6.Items.Clear();
	                listBox8.Items.Clear();
	                listBox6.Items.Add("");
	                listBox6.Items.Add("Terminal ID , Kartlar ve Tarih aralığını kontrol ediniz...");
	            }
	        }
	    }

		/// <summary>
		/// Makes column 0 of dataGridView10 single-select. When the current cell moves into column
		/// 0, column 0 is set to 0 in every other row, and in the current row too if its column 1
		/// is empty. kartrapor_oku then sees at most the row the user is on. Moving into any other
		/// column changes nothing.
		/// </summary>
		private void dataGridView10_CurrentCellChanged(object sender, EventArgs e)
		{
			if (dataGridView10.CurrentCell == null) return ;
			int secilen=dataGridView10.CurrentRow.Index; 
			int satir=dataGridView10.CurrentCell.ColumnIndex;
            if (satir == 0)
            {
                for (int i = 0; i < dataGridView10.RowCount; i++)
                {
                    // Example: with rows 0 to 3 and the user in row 2, rows 0, 1 and 3 are set to
                    // 0, and row 2 keeps its value unless its column 1 is null.
                    if (i != secilen || dataGridView10[1, i].Value == null)
                        dataGridView10[0, i].Value = 0;
                }
            }
		}

		/// <summary>
		/// Applies the same single-select rule to dataGridView11, the grid kartrapor_oku reads the
		/// card group filter from.
		/// </summary>
		private void dataGridView11_CurrentCellChanged(object sender, EventArgs e)
		{
			if (dataGridView11.CurrentCell == null) return ;
			int secilen=dataGridView11.CurrentRow.Index; 
			int satir=dataGridView11.CurrentCell.ColumnIndex; 
            if (satir == 0)
            {
                for (int i = 0; i < dataGridView11.RowCount; i++)
                {
                    if (i != secilen || dataGridView11[1, i].Value == null)
                        dataGridView11[0, i].Value = 0;
                }
            }	
		}

        /// <summary>
        /// Reads the current row and column but changes no cells, so several rows of dataGridView9
        /// can stay checked and kartrapor_oku takes the last one for k_id.
        /// </summary>
        private void dataGridView9_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView9.CurrentCell == null) return;
            int secilen = dataGridView9.CurrentRow.Index;
            int satir = dataGridView9.CurrentCell.ColumnIndex;
        }

        /// <summary>
        /// Applies the same single-select rule to dataGridView8, which kartrapor_oku does not read.
        /// </summary>
        private void dataGridView8_CurrentCellChanged(object sender, EventArgs e)
        {
			if (dataGridView8.CurrentCell == null) return ;
			int secilen=dataGridView8.CurrentRow.Index; 
			int satir=dataGridView8.CurrentCell.ColumnIndex;
            if (satir == 0)
            {
                for (int i = 0; i < dataGridView8.RowCount; i++)
                {
                    if (i != secilen || dataGridView8[1, i].Value == null)
                        dataGridView8[0, i].Value = 0;
                }
            }
        }

		/// <summary>
		/// Applies the same single-select rule to dataGridView12, the grid that supplies the bolum
		/// filter.
		/// </summary>
		private void dataGridView12_CurrentCellChanged(object sender, EventArgs e)
		{
			if (dataGridView12.CurrentCell == null) return ;
			int secilen=dataGridView12.CurrentRow.Index; 
			int satir=dataGridView12.CurrentCell.ColumnIndex;
            if (satir == 0)
            {
                for (int i = 0; i < dataGridView12.RowCount; i++)
                {
                    if (i != secilen || dataGridView12[1, i].Value == null)
                        dataGridView12[0, i].Value = 0;
                }
            }	
		}

		/// <summary>
		/// Empties both list boxes first, then sets the labels, then calls kontrol_oku, so
		/// kontrol_oku starts with empty lists.
		/// </summary>
		private void button4_Click_1(object sender, EventArgs e)
		{
			listBox6.Items.Clear();
			listBox8.Items.Clear();
			
			DateTime tarih1=dateTimePicker6.Value;	
			DateTime tarih2=dateTimePicker7.Value;	
			// Builds the title in day/month/year form, so day 5 and month 3 print as 05 and 03.
			// The "00" format only sets a minimum of two digits, so the year keeps all its digits.
			label133.Text=" KONTROL RAPORU("+tarih1.Day.ToString("00")+"/"+tarih1.Month.ToString("00")+"/"+tarih1.Year.ToString("00")+" - "+tarih2.Day.ToString("00")+"/"+tarih2.Month.ToString("00")+"/"+tarih2.Year.ToString("00")+")";
			// Sets the fixed column header text shown above the report lines.
			label8.Text="     AD-SOYAD                            KART   BÖLÜM                                      TARİH              GİRİS       ÇIKIŞ         SÜRE       ";
			
			kontrol_oku();
			
		}
	}
}
