namespace EVVOLIN
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView1Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridView1Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listView1 = new System.Windows.Forms.ListView();
            this.label80 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox35 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button5 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox37 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox33 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox34 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox36 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox96 = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox97 = new System.Windows.Forms.TextBox();
            this.textBox88 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox153 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox154 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox155 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox156 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox157 = new System.Windows.Forms.TextBox();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.textBox91 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox149 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dataGridView13 = new System.Windows.Forms.DataGridView();
            this.dataGridView13Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button45 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox83 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox84 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox152 = new System.Windows.Forms.TextBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox101 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox201 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox112 = new System.Windows.Forms.TextBox();
            this.button71 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox106 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.button54 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label49 = new System.Windows.Forms.Label();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox108 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox109 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox150 = new System.Windows.Forms.TextBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.button49 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox92 = new System.Windows.Forms.TextBox();
            this.textBox151 = new System.Windows.Forms.TextBox();
            this.textBox219 = new System.Windows.Forms.TextBox();
            this.textBox218 = new System.Windows.Forms.TextBox();
            this.textBox214 = new System.Windows.Forms.TextBox();
            this.textBox215 = new System.Windows.Forms.TextBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.dataGridView5Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView5Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView5Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label56 = new System.Windows.Forms.Label();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label57 = new System.Windows.Forms.Label();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox216 = new System.Windows.Forms.TextBox();
            this.textBox217 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox98 = new System.Windows.Forms.TextBox();
            this.button72 = new System.Windows.Forms.Button();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.dataGridView9Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView9Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView9Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.dataGridView10Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView10Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView10Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.dataGridView11Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView11Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView11Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.dataGridView12Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView12Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.dataGridView8Column0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView8Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView8Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button73 = new System.Windows.Forms.Button();
            this.button74 = new System.Windows.Forms.Button();
            this.button75 = new System.Windows.Forms.Button();
            this.button76 = new System.Windows.Forms.Button();
            this.button77 = new System.Windows.Forms.Button();
            this.label133 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.listBox8 = new System.Windows.Forms.ListBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox203 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox204 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox205 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox210 = new System.Windows.Forms.TextBox();
            this.button60 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer10 = new System.Windows.Forms.Timer(this.components);
            this.timer12 = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 640);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(976, 614);
            this.tabPage1.Text = "TERMİNALLER";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabPage1_MouseClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label80);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.checkBox32);
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.textBox11);
            this.tabPage2.Controls.Add(this.button15);
            this.tabPage2.Controls.Add(this.button7);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.textBox7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.textBox18);
            this.tabPage2.Controls.Add(this.textBox19);
            this.tabPage2.Controls.Add(this.textBox20);
            this.tabPage2.Controls.Add(this.textBox21);
            this.tabPage2.Controls.Add(this.button13);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.comboBox35);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Controls.Add(this.button9);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.comboBox2);
            this.tabPage2.Controls.Add(this.textBox2);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.textBox12);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.textBox13);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.textBox14);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.textBox15);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.textBox16);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.textBox17);
            this.tabPage2.Controls.Add(this.dateTimePicker1);
            this.tabPage2.Controls.Add(this.button5);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.textBox4);
            this.tabPage2.Controls.Add(this.checkBox1);
            this.tabPage2.Controls.Add(this.checkBox2);
            this.tabPage2.Controls.Add(this.checkBox3);
            this.tabPage2.Controls.Add(this.checkBox4);
            this.tabPage2.Controls.Add(this.checkBox5);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.comboBox37);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.comboBox33);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.comboBox34);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.comboBox36);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.comboBox18);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.comboBox19);
            this.tabPage2.Controls.Add(this.button8);
            this.tabPage2.Controls.Add(this.button10);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.hScrollBar1);
            this.tabPage2.Controls.Add(this.textBox6);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.hScrollBar2);
            this.tabPage2.Controls.Add(this.textBox5);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.textBox96);
            this.tabPage2.Controls.Add(this.button11);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.textBox97);
            this.tabPage2.Controls.Add(this.textBox88);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.textBox153);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.textBox154);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.textBox155);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.textBox156);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.textBox157);
            this.tabPage2.Controls.Add(this.textBox64);
            this.tabPage2.Controls.Add(this.textBox63);
            this.tabPage2.Controls.Add(this.textBox62);
            this.tabPage2.Controls.Add(this.textBox61);
            this.tabPage2.Controls.Add(this.textBox68);
            this.tabPage2.Controls.Add(this.textBox67);
            this.tabPage2.Controls.Add(this.textBox66);
            this.tabPage2.Controls.Add(this.textBox65);
            this.tabPage2.Controls.Add(this.textBox72);
            this.tabPage2.Controls.Add(this.textBox71);
            this.tabPage2.Controls.Add(this.textBox70);
            this.tabPage2.Controls.Add(this.textBox69);
            this.tabPage2.Controls.Add(this.textBox76);
            this.tabPage2.Controls.Add(this.textBox75);
            this.tabPage2.Controls.Add(this.textBox74);
            this.tabPage2.Controls.Add(this.textBox73);
            this.tabPage2.Controls.Add(this.textBox91);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.textBox82);
            this.tabPage2.Controls.Add(this.textBox81);
            this.tabPage2.Controls.Add(this.textBox80);
            this.tabPage2.Controls.Add(this.textBox79);
            this.tabPage2.Controls.Add(this.textBox78);
            this.tabPage2.Controls.Add(this.textBox77);
            this.tabPage2.Controls.Add(this.textBox10);
            this.tabPage2.Controls.Add(this.textBox149);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.button46);
            this.tabPage2.Controls.Add(this.button47);
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Controls.Add(this.dataGridView13);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(976, 614);
            this.tabPage2.Text = "TERMİNAL KURULUM";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabPage2_MouseClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label34);
            this.tabPage4.Controls.Add(this.textBox83);
            this.tabPage4.Controls.Add(this.label35);
            this.tabPage4.Controls.Add(this.textBox84);
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.textBox85);
            this.tabPage4.Controls.Add(this.label37);
            this.tabPage4.Controls.Add(this.textBox86);
            this.tabPage4.Controls.Add(this.label38);
            this.tabPage4.Controls.Add(this.textBox152);
            this.tabPage4.Controls.Add(this.checkBox33);
            this.tabPage4.Controls.Add(this.checkBox34);
            this.tabPage4.Controls.Add(this.label39);
            this.tabPage4.Controls.Add(this.textBox101);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(976, 614);
            this.tabPage4.Text = "BİLGİSAYAR";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabPage4_MouseClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label2);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(976, 614);
            this.tabPage5.Text = "BİLGİ";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabPage5_MouseClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.textBox201);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.comboBox32);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.textBox112);
            this.tabPage3.Controls.Add(this.button71);
            this.tabPage3.Controls.Add(this.button12);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.textBox103);
            this.tabPage3.Controls.Add(this.label44);
            this.tabPage3.Controls.Add(this.textBox104);
            this.tabPage3.Controls.Add(this.label45);
            this.tabPage3.Controls.Add(this.textBox105);
            this.tabPage3.Controls.Add(this.label46);
            this.tabPage3.Controls.Add(this.textBox106);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.comboBox7);
            this.tabPage3.Controls.Add(this.button54);
            this.tabPage3.Controls.Add(this.button53);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.dateTimePicker4);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.dateTimePicker5);
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.textBox107);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Controls.Add(this.textBox108);
            this.tabPage3.Controls.Add(this.label52);
            this.tabPage3.Controls.Add(this.textBox109);
            this.tabPage3.Controls.Add(this.label53);
            this.tabPage3.Controls.Add(this.textBox110);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.textBox111);
            this.tabPage3.Controls.Add(this.label55);
            this.tabPage3.Controls.Add(this.textBox150);
            this.tabPage3.Controls.Add(this.checkBox26);
            this.tabPage3.Controls.Add(this.checkBox23);
            this.tabPage3.Controls.Add(this.checkBox25);
            this.tabPage3.Controls.Add(this.checkBox24);
            this.tabPage3.Controls.Add(this.checkBox30);
            this.tabPage3.Controls.Add(this.checkBox27);
            this.tabPage3.Controls.Add(this.checkBox29);
            this.tabPage3.Controls.Add(this.checkBox28);
            this.tabPage3.Controls.Add(this.button49);
            this.tabPage3.Controls.Add(this.button52);
            this.tabPage3.Controls.Add(this.button51);
            this.tabPage3.Controls.Add(this.textBox8);
            this.tabPage3.Controls.Add(this.textBox92);
            this.tabPage3.Controls.Add(this.textBox151);
            this.tabPage3.Controls.Add(this.textBox219);
            this.tabPage3.Controls.Add(this.textBox218);
            this.tabPage3.Controls.Add(this.textBox214);
            this.tabPage3.Controls.Add(this.textBox215);
            this.tabPage3.Controls.Add(this.listBox4);
            this.tabPage3.Controls.Add(this.dataGridView5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(976, 614);
            this.tabPage3.Text = "KARTLAR";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label56);
            this.tabPage6.Controls.Add(this.dateTimePicker6);
            this.tabPage6.Controls.Add(this.label57);
            this.tabPage6.Controls.Add(this.dateTimePicker7);
            this.tabPage6.Controls.Add(this.label58);
            this.tabPage6.Controls.Add(this.textBox216);
            this.tabPage6.Controls.Add(this.textBox217);
            this.tabPage6.Controls.Add(this.label59);
            this.tabPage6.Controls.Add(this.comboBox1);
            this.tabPage6.Controls.Add(this.label60);
            this.tabPage6.Controls.Add(this.textBox100);
            this.tabPage6.Controls.Add(this.label61);
            this.tabPage6.Controls.Add(this.textBox99);
            this.tabPage6.Controls.Add(this.label62);
            this.tabPage6.Controls.Add(this.textBox98);
            this.tabPage6.Controls.Add(this.button72);
            this.tabPage6.Controls.Add(this.dataGridView9);
            this.tabPage6.Controls.Add(this.dataGridView10);
            this.tabPage6.Controls.Add(this.dataGridView11);
            this.tabPage6.Controls.Add(this.dataGridView12);
            this.tabPage6.Controls.Add(this.dataGridView8);
            this.tabPage6.Controls.Add(this.button73);
            this.tabPage6.Controls.Add(this.button74);
            this.tabPage6.Controls.Add(this.button75);
            this.tabPage6.Controls.Add(this.button76);
            this.tabPage6.Controls.Add(this.button77);
            this.tabPage6.Controls.Add(this.label133);
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.listBox6);
            this.tabPage6.Controls.Add(this.listBox8);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(976, 614);
            this.tabPage6.Text = "RAPORLAR";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label63);
            this.tabPage7.Controls.Add(this.textBox203);
            this.tabPage7.Controls.Add(this.label64);
            this.tabPage7.Controls.Add(this.textBox204);
            this.tabPage7.Controls.Add(this.label65);
            this.tabPage7.Controls.Add(this.textBox205);
            this.tabPage7.Controls.Add(this.label66);
            this.tabPage7.Controls.Add(this.textBox210);
            this.tabPage7.Controls.Add(this.button60);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(976, 614);
            this.tabPage7.Text = "KART NO DEĞİŞTİR";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
this.button4.Location = new System.Drawing.Point(8, 8);
this.button4.Name = "button4";
this.button4.Size = new System.Drawing.Size(140, 23);
this.button4.Text = "TERMİNAL ARA";
this.button4.UseVisualStyleBackColor = true;
this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
this.button3.Location = new System.Drawing.Point(156, 8);
this.button3.Name = "button3";
this.button3.Size = new System.Drawing.Size(30, 23);
this.button3.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
this.dataGridView1.AllowUserToAddRows = true;
this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1Column0.HeaderText = "ADRES";
            this.dataGridView1Column0.Name = "dataGridView1Column0";
            this.dataGridView1Column1.HeaderText = "PORT";
            this.dataGridView1Column1.Name = "dataGridView1Column1";
            this.dataGridView1Column2.HeaderText = "ADI";
            this.dataGridView1Column2.Name = "dataGridView1Column2";
            this.dataGridView1Column3.HeaderText = "IP";
            this.dataGridView1Column3.Name = "dataGridView1Column3";
            this.dataGridView1Column4.HeaderText = "TERMİNAL IP";
            this.dataGridView1Column4.Name = "dataGridView1Column4";
            this.dataGridView1Column5.HeaderText = "DURUM";
            this.dataGridView1Column5.Name = "dataGridView1Column5";
            this.dataGridView1Column6.HeaderText = "AĞ";
            this.dataGridView1Column6.Name = "dataGridView1Column6";
            this.dataGridView1Column7.HeaderText = "IP KURULUM";
            this.dataGridView1Column7.Name = "dataGridView1Column7";
this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView1Column0,
            this.dataGridView1Column1,
            this.dataGridView1Column2,
            this.dataGridView1Column3,
            this.dataGridView1Column4,
            this.dataGridView1Column5,
            this.dataGridView1Column6,
            this.dataGridView1Column7});
this.dataGridView1.Location = new System.Drawing.Point(8, 39);
this.dataGridView1.Name = "dataGridView1";
this.dataGridView1.Size = new System.Drawing.Size(940, 300);
this.dataGridView1.VisibleChanged += new System.EventHandler(this.dataGridView1_VisibleChanged);
this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // 
            // listView1
            // 
this.listView1.Location = new System.Drawing.Point(8, 347);
this.listView1.Name = "listView1";
this.listView1.Size = new System.Drawing.Size(940, 120);
            // 
            // label80
            // 
this.label80.Location = new System.Drawing.Point(8, 8);
this.label80.Name = "label80";
this.label80.Size = new System.Drawing.Size(300, 23);
this.label80.Text = "Terminal ID:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(316, 12);
            this.label3.Name = "label3";
            this.label3.Text = "ŞİFRE";
            // 
            // textBox1
            // 
this.textBox1.Location = new System.Drawing.Point(357, 8);
this.textBox1.Name = "textBox1";
this.textBox1.Size = new System.Drawing.Size(100, 23);
this.textBox1.UseSystemPasswordChar = true;
this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // checkBox32
            // 
this.checkBox32.Location = new System.Drawing.Point(465, 8);
this.checkBox32.Name = "checkBox32";
this.checkBox32.Size = new System.Drawing.Size(120, 23);
this.checkBox32.Text = "Şifre E/H";
this.checkBox32.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
this.pictureBox2.Location = new System.Drawing.Point(593, 8);
this.pictureBox2.Name = "pictureBox2";
this.pictureBox2.Size = new System.Drawing.Size(30, 22);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 43);
            this.label4.Name = "label4";
            this.label4.Text = "Terminal adı";
            // 
            // textBox11
            // 
this.textBox11.Location = new System.Drawing.Point(98, 39);
this.textBox11.Name = "textBox11";
this.textBox11.Size = new System.Drawing.Size(200, 23);
this.textBox11.VisibleChanged += new System.EventHandler(this.textBox11_VisibleChanged);
            // 
            // button15
            // 
this.button15.Location = new System.Drawing.Point(306, 39);
this.button15.Name = "button15";
this.button15.Size = new System.Drawing.Size(110, 23);
this.button15.Text = "AD DEĞİŞTİR";
this.button15.UseVisualStyleBackColor = true;
this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button7
            // 
this.button7.Location = new System.Drawing.Point(424, 39);
this.button7.Name = "button7";
this.button7.Size = new System.Drawing.Size(110, 23);
this.button7.Text = "ŞİFRE DEĞİŞTİR";
this.button7.UseVisualStyleBackColor = true;
this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(542, 43);
            this.label5.Name = "label5";
            this.label5.Text = "Sürüm / Grup TL";
            // 
            // textBox7
            // 
this.textBox7.Location = new System.Drawing.Point(653, 39);
this.textBox7.Name = "textBox7";
this.textBox7.Size = new System.Drawing.Size(100, 23);
this.textBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox7_KeyPress_1);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 74);
            this.label6.Name = "label6";
            this.label6.Text = "IP";
            // 
            // textBox18
            // 
this.textBox18.Location = new System.Drawing.Point(28, 70);
this.textBox18.Name = "textBox18";
this.textBox18.Size = new System.Drawing.Size(40, 23);
this.textBox18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox18_KeyPress);
this.textBox18.TextChanged += new System.EventHandler(this.textBox18_TextChanged);
            // 
            // textBox19
            // 
this.textBox19.Location = new System.Drawing.Point(76, 70);
this.textBox19.Name = "textBox19";
this.textBox19.Size = new System.Drawing.Size(40, 23);
this.textBox19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
this.textBox19.TextChanged += new System.EventHandler(this.textBox19_TextChanged);
            // 
            // textBox20
            // 
this.textBox20.Location = new System.Drawing.Point(124, 70);
this.textBox20.Name = "textBox20";
this.textBox20.Size = new System.Drawing.Size(40, 23);
this.textBox20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox20_KeyPress);
this.textBox20.TextChanged += new System.EventHandler(this.textBox20_TextChanged);
            // 
            // textBox21
            // 
this.textBox21.Location = new System.Drawing.Point(172, 70);
this.textBox21.Name = "textBox21";
this.textBox21.Size = new System.Drawing.Size(40, 23);
this.textBox21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox21_KeyPress);
this.textBox21.TextChanged += new System.EventHandler(this.textBox21_TextChanged);
            // 
            // button13
            // 
this.button13.Location = new System.Drawing.Point(220, 70);
this.button13.Name = "button13";
this.button13.Size = new System.Drawing.Size(110, 23);
this.button13.Text = "IP DEĞİŞTİR";
this.button13.UseVisualStyleBackColor = true;
this.button13.Click += new System.EventHandler(this.button13_Click);
this.button13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button13_MouseDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(338, 74);
            this.label7.Name = "label7";
            this.label7.Text = "IP kurulum";
            // 
            // comboBox35
            // 
this.comboBox35.Items.AddRange(new object[] {
            "STATİK IP",
            "OTOMATİK IP"});
this.comboBox35.Location = new System.Drawing.Point(414, 70);
this.comboBox35.Name = "comboBox35";
this.comboBox35.Size = new System.Drawing.Size(100, 23);
            // 
            // button1
            // 
this.button1.Location = new System.Drawing.Point(522, 70);
this.button1.Name = "button1";
this.button1.Size = new System.Drawing.Size(110, 23);
this.button1.Text = "IP KURULUM";
this.button1.UseVisualStyleBackColor = true;
this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 105);
            this.label9.Name = "label9";
            this.label9.Text = "Kart okuma modu";
            // 
            // textBox3
            // 
this.textBox3.Location = new System.Drawing.Point(119, 101);
this.textBox3.Name = "textBox3";
this.textBox3.Size = new System.Drawing.Size(50, 23);
            // 
            // button9
            // 
this.button9.Location = new System.Drawing.Point(177, 101);
this.button9.Name = "button9";
this.button9.Size = new System.Drawing.Size(110, 23);
this.button9.Text = "MOD DEĞİŞTİR";
this.button9.UseVisualStyleBackColor = true;
this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(295, 105);
            this.label10.Name = "label10";
            this.label10.Text = "Okuma tipi";
            // 
            // comboBox2
            // 
this.comboBox2.Items.AddRange(new object[] {
            "TİP1",
            "TİP2",
            "TİP3",
            "TİP4",
            "TİP5",
            "TİP6"});
this.comboBox2.Location = new System.Drawing.Point(371, 101);
this.comboBox2.Name = "comboBox2";
this.comboBox2.Size = new System.Drawing.Size(200, 23);
            // 
            // textBox2
            // 
this.textBox2.Location = new System.Drawing.Point(579, 101);
this.textBox2.Name = "textBox2";
this.textBox2.Size = new System.Drawing.Size(150, 23);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 136);
            this.label11.Name = "label11";
            this.label11.Text = "Aynı kart aralığı";
            // 
            // textBox12
            // 
this.textBox12.Location = new System.Drawing.Point(133, 132);
this.textBox12.Name = "textBox12";
this.textBox12.Size = new System.Drawing.Size(50, 23);
this.textBox12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox12_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(191, 136);
            this.label12.Name = "label12";
            this.label12.Text = "Mesaj süresi";
            // 
            // textBox13
            // 
this.textBox13.Location = new System.Drawing.Point(281, 132);
this.textBox13.Name = "textBox13";
this.textBox13.Size = new System.Drawing.Size(50, 23);
this.textBox13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox13_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(339, 136);
            this.label13.Name = "label13";
            this.label13.Text = "Yeşil ışık";
            // 
            // textBox14
            // 
this.textBox14.Location = new System.Drawing.Point(415, 132);
this.textBox14.Name = "textBox14";
this.textBox14.Size = new System.Drawing.Size(50, 23);
this.textBox14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox14_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(473, 136);
            this.label14.Name = "label14";
            this.label14.Text = "Kırmızı ışık";
            // 
            // textBox15
            // 
this.textBox15.Location = new System.Drawing.Point(563, 132);
this.textBox15.Name = "textBox15";
this.textBox15.Size = new System.Drawing.Size(50, 23);
this.textBox15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox15_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(621, 136);
            this.label15.Name = "label15";
            this.label15.Text = "Röle süresi";
            // 
            // textBox16
            // 
this.textBox16.Location = new System.Drawing.Point(704, 132);
this.textBox16.Name = "textBox16";
this.textBox16.Size = new System.Drawing.Size(50, 23);
this.textBox16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox16_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 167);
            this.label16.Name = "label16";
            this.label16.Text = "Terminal saati";
            // 
            // textBox17
            // 
this.textBox17.Location = new System.Drawing.Point(112, 163);
this.textBox17.Name = "textBox17";
this.textBox17.Size = new System.Drawing.Size(200, 23);
            // 
            // dateTimePicker1
            // 
this.dateTimePicker1.Location = new System.Drawing.Point(320, 163);
this.dateTimePicker1.Name = "dateTimePicker1";
this.dateTimePicker1.Size = new System.Drawing.Size(200, 23);
            // 
            // button5
            // 
this.button5.Location = new System.Drawing.Point(528, 163);
this.button5.Name = "button5";
this.button5.Size = new System.Drawing.Size(110, 23);
this.button5.Text = "SAAT AYARLA";
this.button5.UseVisualStyleBackColor = true;
this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(646, 167);
            this.label17.Name = "label17";
            this.label17.Text = "Cihaz yazısı";
            // 
            // textBox4
            // 
this.textBox4.Location = new System.Drawing.Point(736, 163);
this.textBox4.Name = "textBox4";
this.textBox4.Size = new System.Drawing.Size(150, 23);
this.textBox4.Click += new System.EventHandler(this.textBox4_Click);
this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            // 
            // checkBox1
            // 
this.checkBox1.Location = new System.Drawing.Point(8, 194);
this.checkBox1.Name = "checkBox1";
this.checkBox1.Size = new System.Drawing.Size(120, 23);
this.checkBox1.Text = "Ses";
this.checkBox1.UseVisualStyleBackColor = true;
this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // checkBox2
            // 
this.checkBox2.Location = new System.Drawing.Point(136, 194);
this.checkBox2.Name = "checkBox2";
this.checkBox2.Size = new System.Drawing.Size(120, 23);
this.checkBox2.Text = "Pil tasarrufu";
this.checkBox2.UseVisualStyleBackColor = true;
this.checkBox2.Click += new System.EventHandler(this.checkBox2_Click);
            // 
            // checkBox3
            // 
this.checkBox3.Location = new System.Drawing.Point(264, 194);
this.checkBox3.Name = "checkBox3";
this.checkBox3.Size = new System.Drawing.Size(120, 23);
this.checkBox3.Text = "Kaydet";
this.checkBox3.UseVisualStyleBackColor = true;
this.checkBox3.Click += new System.EventHandler(this.checkBox3_Click);
            // 
            // checkBox4
            // 
this.checkBox4.Location = new System.Drawing.Point(392, 194);
this.checkBox4.Name = "checkBox4";
this.checkBox4.Size = new System.Drawing.Size(120, 23);
this.checkBox4.Text = "Yaz saati";
this.checkBox4.UseVisualStyleBackColor = true;
this.checkBox4.Click += new System.EventHandler(this.checkBox4_Click);
            // 
            // checkBox5
            // 
this.checkBox5.Location = new System.Drawing.Point(520, 194);
this.checkBox5.Name = "checkBox5";
this.checkBox5.Size = new System.Drawing.Size(170, 23);
this.checkBox5.Text = "Saat dışı kayıtsız oku";
this.checkBox5.UseVisualStyleBackColor = true;
this.checkBox5.Click += new System.EventHandler(this.checkBox2_Click_1);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 229);
            this.label18.Name = "label18";
            this.label18.Text = "Accsess";
            // 
            // comboBox37
            // 
this.comboBox37.Items.AddRange(new object[] {
            "YAPMA",
            "TERMİNAL",
            "KART",
            "ONLINE",
            "UONLINE",
            "BİLGİ_KYT"});
this.comboBox37.Location = new System.Drawing.Point(63, 225);
this.comboBox37.Name = "comboBox37";
this.comboBox37.Size = new System.Drawing.Size(100, 23);
this.comboBox37.SelectedIndexChanged += new System.EventHandler(this.comboBox37_SelectedIndexChanged);
this.comboBox37.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox37_MouseClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(171, 229);
            this.label19.Name = "label19";
            this.label19.Text = "Giriş onayı";
            // 
            // comboBox33
            // 
this.comboBox33.Items.AddRange(new object[] {
            "YOK",
            "BUTON",
            "2sn.ONAY",
            "3sn.ONAY",
            "4sn.ONAY",
            "5sn.ONAY",
            "6sn.ONAY",
            "7sn.ONAY",
            "8sn.ONAY",
            "9sn.ONAY"});
this.comboBox33.Location = new System.Drawing.Point(254, 225);
this.comboBox33.Name = "comboBox33";
this.comboBox33.Size = new System.Drawing.Size(100, 23);
this.comboBox33.SelectedIndexChanged += new System.EventHandler(this.comboBox33_SelectedIndexChanged);
this.comboBox33.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox33_MouseClick);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(362, 229);
            this.label20.Name = "label20";
            this.label20.Text = "LCD açısı";
            // 
            // comboBox34
            // 
this.comboBox34.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
this.comboBox34.Location = new System.Drawing.Point(431, 225);
this.comboBox34.Name = "comboBox34";
this.comboBox34.Size = new System.Drawing.Size(100, 23);
this.comboBox34.Enabled = false;
this.comboBox34.SelectedIndexChanged += new System.EventHandler(this.comboBox34_SelectedIndexChanged);
this.comboBox34.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox34_MouseClick);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(539, 229);
            this.label21.Name = "label21";
            this.label21.Text = "Yön";
            // 
            // comboBox36
            // 
this.comboBox36.Items.AddRange(new object[] {
            "GİRİŞ",
            "ÇIKIŞ",
            "YOK"});
this.comboBox36.Location = new System.Drawing.Point(566, 225);
this.comboBox36.Name = "comboBox36";
this.comboBox36.Size = new System.Drawing.Size(100, 23);
this.comboBox36.SelectedIndexChanged += new System.EventHandler(this.comboBox36_SelectedIndexChanged);
this.comboBox36.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox36_MouseClick);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 260);
            this.label22.Name = "label22";
            this.label22.Text = "Seçenek 1";
            // 
            // comboBox18
            // 
this.comboBox18.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "10",
            "11",
            "DİĞER"});
this.comboBox18.Location = new System.Drawing.Point(77, 256);
this.comboBox18.Name = "comboBox18";
this.comboBox18.Size = new System.Drawing.Size(80, 23);
this.comboBox18.Enabled = false;
            // 
            // button2
            // 
this.button2.Location = new System.Drawing.Point(165, 256);
this.button2.Name = "button2";
this.button2.Size = new System.Drawing.Size(110, 23);
this.button2.Text = "GÖNDER";
this.button2.UseVisualStyleBackColor = true;
this.button2.Enabled = false;
this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(283, 260);
            this.label23.Name = "label23";
            this.label23.Text = "Seçenek 2";
            // 
            // comboBox19
            // 
this.comboBox19.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "DİĞER"});
this.comboBox19.Location = new System.Drawing.Point(352, 256);
this.comboBox19.Name = "comboBox19";
this.comboBox19.Size = new System.Drawing.Size(80, 23);
this.comboBox19.Enabled = false;
            // 
            // button8
            // 
this.button8.Location = new System.Drawing.Point(440, 256);
this.button8.Name = "button8";
this.button8.Size = new System.Drawing.Size(110, 23);
this.button8.Text = "GÖNDER";
this.button8.UseVisualStyleBackColor = true;
this.button8.Click += new System.EventHandler(this.button10_Click_1);
            // 
            // button10
            // 
this.button10.Location = new System.Drawing.Point(558, 256);
this.button10.Name = "button10";
this.button10.Size = new System.Drawing.Size(110, 23);
this.button10.Text = "OLUMLU MESAJ";
this.button10.UseVisualStyleBackColor = true;
this.button10.Enabled = false;
this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 291);
            this.label24.Name = "label24";
            this.label24.Text = "Kontrast";
            // 
            // hScrollBar1
            // 
this.hScrollBar1.Location = new System.Drawing.Point(70, 287);
this.hScrollBar1.Name = "hScrollBar1";
this.hScrollBar1.Size = new System.Drawing.Size(150, 23);
this.hScrollBar1.Minimum = 40;
this.hScrollBar1.Maximum = 74;
this.hScrollBar1.Enabled = false;
this.hScrollBar1.MouseCaptureChanged += new System.EventHandler(this.hScrollBar1_MouseCaptureChanged);
            // 
            // textBox6
            // 
this.textBox6.Location = new System.Drawing.Point(228, 287);
this.textBox6.Name = "textBox6";
this.textBox6.Size = new System.Drawing.Size(40, 23);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(276, 291);
            this.label25.Name = "label25";
            this.label25.Text = "Saat kalibrasyon";
            // 
            // hScrollBar2
            // 
this.hScrollBar2.Location = new System.Drawing.Point(394, 287);
this.hScrollBar2.Name = "hScrollBar2";
this.hScrollBar2.Size = new System.Drawing.Size(150, 23);
this.hScrollBar2.Minimum = -127;
this.hScrollBar2.Maximum = 136;
this.hScrollBar2.Enabled = false;
this.hScrollBar2.ValueChanged += new System.EventHandler(this.hScrollBar2_ValueChanged);
            // 
            // textBox5
            // 
this.textBox5.Location = new System.Drawing.Point(552, 287);
this.textBox5.Name = "textBox5";
this.textBox5.Size = new System.Drawing.Size(40, 23);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(600, 291);
            this.label26.Name = "label26";
            this.label26.Text = "Yüklenecek TL";
            // 
            // textBox96
            // 
this.textBox96.Location = new System.Drawing.Point(697, 287);
this.textBox96.Name = "textBox96";
this.textBox96.Size = new System.Drawing.Size(60, 23);
this.textBox96.Enabled = false;
            // 
            // button11
            // 
this.button11.Location = new System.Drawing.Point(765, 287);
this.button11.Name = "button11";
this.button11.Size = new System.Drawing.Size(110, 23);
this.button11.Text = "PARA YÜKLE";
this.button11.UseVisualStyleBackColor = true;
this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(883, 291);
            this.label27.Name = "label27";
            this.label27.Text = "Bakiye";
            // 
            // textBox97
            // 
this.textBox97.Location = new System.Drawing.Point(931, 287);
this.textBox97.Name = "textBox97";
this.textBox97.Size = new System.Drawing.Size(60, 23);
            // 
            // textBox88
            // 
this.textBox88.Location = new System.Drawing.Point(999, 287);
this.textBox88.Name = "textBox88";
this.textBox88.Size = new System.Drawing.Size(40, 23);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 322);
            this.label28.Name = "label28";
            this.label28.Text = "Zaman 1";
            // 
            // textBox153
            // 
this.textBox153.Location = new System.Drawing.Point(63, 318);
this.textBox153.Name = "textBox153";
this.textBox153.Size = new System.Drawing.Size(90, 23);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(161, 322);
            this.label29.Name = "label29";
            this.label29.Text = "Zaman 2";
            // 
            // textBox154
            // 
this.textBox154.Location = new System.Drawing.Point(216, 318);
this.textBox154.Name = "textBox154";
this.textBox154.Size = new System.Drawing.Size(90, 23);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(314, 322);
            this.label30.Name = "label30";
            this.label30.Text = "Zaman 3";
            // 
            // textBox155
            // 
this.textBox155.Location = new System.Drawing.Point(369, 318);
this.textBox155.Name = "textBox155";
this.textBox155.Size = new System.Drawing.Size(90, 23);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(467, 322);
            this.label31.Name = "label31";
            this.label31.Text = "Zaman 4";
            // 
            // textBox156
            // 
this.textBox156.Location = new System.Drawing.Point(522, 318);
this.textBox156.Name = "textBox156";
this.textBox156.Size = new System.Drawing.Size(90, 23);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(620, 322);
            this.label32.Name = "label32";
            this.label32.Text = "Zaman 5";
            // 
            // textBox157
            // 
this.textBox157.Location = new System.Drawing.Point(675, 318);
this.textBox157.Name = "textBox157";
this.textBox157.Size = new System.Drawing.Size(90, 23);
            // 
            // textBox64
            // 
this.textBox64.Location = new System.Drawing.Point(8, 349);
this.textBox64.Name = "textBox64";
this.textBox64.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox63
            // 
this.textBox63.Location = new System.Drawing.Point(51, 349);
this.textBox63.Name = "textBox63";
this.textBox63.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox62
            // 
this.textBox62.Location = new System.Drawing.Point(94, 349);
this.textBox62.Name = "textBox62";
this.textBox62.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox61
            // 
this.textBox61.Location = new System.Drawing.Point(137, 349);
this.textBox61.Name = "textBox61";
this.textBox61.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox68
            // 
this.textBox68.Location = new System.Drawing.Point(180, 349);
this.textBox68.Name = "textBox68";
this.textBox68.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox67
            // 
this.textBox67.Location = new System.Drawing.Point(223, 349);
this.textBox67.Name = "textBox67";
this.textBox67.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox66
            // 
this.textBox66.Location = new System.Drawing.Point(266, 349);
this.textBox66.Name = "textBox66";
this.textBox66.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox65
            // 
this.textBox65.Location = new System.Drawing.Point(309, 349);
this.textBox65.Name = "textBox65";
this.textBox65.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox72
            // 
this.textBox72.Location = new System.Drawing.Point(352, 349);
this.textBox72.Name = "textBox72";
this.textBox72.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox71
            // 
this.textBox71.Location = new System.Drawing.Point(395, 349);
this.textBox71.Name = "textBox71";
this.textBox71.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox70
            // 
this.textBox70.Location = new System.Drawing.Point(438, 349);
this.textBox70.Name = "textBox70";
this.textBox70.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox69
            // 
this.textBox69.Location = new System.Drawing.Point(481, 349);
this.textBox69.Name = "textBox69";
this.textBox69.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox76
            // 
this.textBox76.Location = new System.Drawing.Point(524, 349);
this.textBox76.Name = "textBox76";
this.textBox76.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox75
            // 
this.textBox75.Location = new System.Drawing.Point(567, 349);
this.textBox75.Name = "textBox75";
this.textBox75.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox74
            // 
this.textBox74.Location = new System.Drawing.Point(610, 349);
this.textBox74.Name = "textBox74";
this.textBox74.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox73
            // 
this.textBox73.Location = new System.Drawing.Point(653, 349);
this.textBox73.Name = "textBox73";
this.textBox73.Size = new System.Drawing.Size(35, 23);
            // 
            // textBox91
            // 
this.textBox91.Location = new System.Drawing.Point(696, 349);
this.textBox91.Name = "textBox91";
this.textBox91.Size = new System.Drawing.Size(50, 23);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 384);
            this.label33.Name = "label33";
            this.label33.Text = "MAC";
            // 
            // textBox82
            // 
this.textBox82.Location = new System.Drawing.Point(35, 380);
this.textBox82.Name = "textBox82";
this.textBox82.Size = new System.Drawing.Size(30, 23);
            // 
            // textBox81
            // 
this.textBox81.Location = new System.Drawing.Point(73, 380);
this.textBox81.Name = "textBox81";
this.textBox81.Size = new System.Drawing.Size(30, 23);
            // 
            // textBox80
            // 
this.textBox80.Location = new System.Drawing.Point(111, 380);
this.textBox80.Name = "textBox80";
this.textBox80.Size = new System.Drawing.Size(30, 23);
            // 
            // textBox79
            // 
this.textBox79.Location = new System.Drawing.Point(149, 380);
this.textBox79.Name = "textBox79";
this.textBox79.Size = new System.Drawing.Size(30, 23);
            // 
            // textBox78
            // 
this.textBox78.Location = new System.Drawing.Point(187, 380);
this.textBox78.Name = "textBox78";
this.textBox78.Size = new System.Drawing.Size(30, 23);
            // 
            // textBox77
            // 
this.textBox77.Location = new System.Drawing.Point(225, 380);
this.textBox77.Name = "textBox77";
this.textBox77.Size = new System.Drawing.Size(30, 23);
            // 
            // textBox10
            // 
this.textBox10.Location = new System.Drawing.Point(263, 380);
this.textBox10.Name = "textBox10";
this.textBox10.Size = new System.Drawing.Size(50, 23);
this.textBox10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox10_KeyPress);
            // 
            // textBox149
            // 
this.textBox149.Location = new System.Drawing.Point(321, 380);
this.textBox149.Name = "textBox149";
this.textBox149.Size = new System.Drawing.Size(30, 23);
this.textBox149.Visible = false;
            // 
            // button6
            // 
this.button6.Location = new System.Drawing.Point(359, 380);
this.button6.Name = "button6";
this.button6.Size = new System.Drawing.Size(30, 23);
this.button6.UseVisualStyleBackColor = true;
            // 
            // button46
            // 
this.button46.Location = new System.Drawing.Point(397, 380);
this.button46.Name = "button46";
this.button46.Size = new System.Drawing.Size(30, 23);
this.button46.UseVisualStyleBackColor = true;
            // 
            // button47
            // 
this.button47.Location = new System.Drawing.Point(435, 380);
this.button47.Name = "button47";
this.button47.Size = new System.Drawing.Size(30, 23);
this.button47.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
this.listBox1.Location = new System.Drawing.Point(8, 411);
this.listBox1.Name = "listBox1";
this.listBox1.Size = new System.Drawing.Size(300, 60);
            // 
            // dataGridView13
            // 
this.dataGridView13.AllowUserToAddRows = false;
this.dataGridView13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView13Column0.HeaderText = "ZAMAN";
            this.dataGridView13Column0.Name = "dataGridView13Column0";
this.dataGridView13.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView13Column0});
this.dataGridView13.Location = new System.Drawing.Point(316, 411);
this.dataGridView13.Name = "dataGridView13";
this.dataGridView13.Size = new System.Drawing.Size(400, 60);
            // 
            // panel1
            // 
this.panel1.Location = new System.Drawing.Point(724, 411);
this.panel1.Name = "panel1";
this.panel1.Size = new System.Drawing.Size(200, 60);
this.panel1.Visible = false;
            // 
            // button45
            // 
this.button45.Location = new System.Drawing.Point(5, 5);
this.button45.Name = "button45";
this.button45.Size = new System.Drawing.Size(110, 23);
this.button45.Text = "KAPAT";
this.button45.UseVisualStyleBackColor = true;
this.button45.Click += new System.EventHandler(this.button45_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 12);
            this.label34.Name = "label34";
            this.label34.Text = "Bilgisayar adı";
            // 
            // textBox83
            // 
this.textBox83.Location = new System.Drawing.Point(112, 8);
this.textBox83.Name = "textBox83";
this.textBox83.Size = new System.Drawing.Size(300, 23);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 43);
            this.label35.Name = "label35";
            this.label35.Text = "Adresler";
            // 
            // textBox84
            // 
this.textBox84.Location = new System.Drawing.Point(70, 39);
this.textBox84.Name = "textBox84";
this.textBox84.Size = new System.Drawing.Size(600, 23);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 74);
            this.label36.Name = "label36";
            this.label36.Text = "Terminal klasörü";
            // 
            // textBox85
            // 
this.textBox85.Location = new System.Drawing.Point(126, 70);
this.textBox85.Name = "textBox85";
this.textBox85.Size = new System.Drawing.Size(300, 23);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 105);
            this.label37.Name = "label37";
            this.label37.Text = "Yedek klasörü";
            // 
            // textBox86
            // 
this.textBox86.Location = new System.Drawing.Point(105, 101);
this.textBox86.Name = "textBox86";
this.textBox86.Size = new System.Drawing.Size(300, 23);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 136);
            this.label38.Name = "label38";
            this.label38.Text = "Kart no uzunluğu";
            // 
            // textBox152
            // 
this.textBox152.Location = new System.Drawing.Point(126, 132);
this.textBox152.Name = "textBox152";
this.textBox152.Size = new System.Drawing.Size(40, 23);
this.textBox152.ReadOnly = true;
this.textBox152.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox152_KeyPress);
this.textBox152.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox152_MouseClick);
this.textBox152.TextChanged += new System.EventHandler(this.textBox152_TextChanged);
            // 
            // checkBox33
            // 
this.checkBox33.Location = new System.Drawing.Point(174, 132);
this.checkBox33.Name = "checkBox33";
this.checkBox33.Size = new System.Drawing.Size(120, 23);
this.checkBox33.Text = "Ayar";
this.checkBox33.UseVisualStyleBackColor = true;
this.checkBox33.Enabled = false;
this.checkBox33.Click += new System.EventHandler(this.checkBox33_Click);
            // 
            // checkBox34
            // 
this.checkBox34.Location = new System.Drawing.Point(302, 132);
this.checkBox34.Name = "checkBox34";
this.checkBox34.Size = new System.Drawing.Size(120, 23);
this.checkBox34.Text = "Ayar yaz";
this.checkBox34.UseVisualStyleBackColor = true;
this.checkBox34.Click += new System.EventHandler(this.checkBox34_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 167);
            this.label39.Name = "label39";
            this.label39.Text = "Terminal grubu";
            // 
            // textBox101
            // 
this.textBox101.Location = new System.Drawing.Point(112, 163);
this.textBox101.Name = "textBox101";
this.textBox101.Size = new System.Drawing.Size(40, 23);
            // 
            // label2
            // 
this.label2.Location = new System.Drawing.Point(8, 8);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(100, 23);
this.label2.Visible = false;
this.label2.VisibleChanged += new System.EventHandler(this.label2_VisibleChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 12);
            this.label40.Name = "label40";
            this.label40.Text = "Kullanıcı";
            // 
            // textBox201
            // 
this.textBox201.Location = new System.Drawing.Point(77, 8);
this.textBox201.Name = "textBox201";
this.textBox201.Size = new System.Drawing.Size(100, 23);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(185, 12);
            this.label41.Name = "label41";
            this.label41.Text = "Sıralama";
            // 
            // comboBox32
            // 
this.comboBox32.Items.AddRange(new object[] {
            "KARTNO",
            "AD",
            "SOYAD",
            "SİCİL"});
this.comboBox32.Location = new System.Drawing.Point(247, 8);
this.comboBox32.Name = "comboBox32";
this.comboBox32.Size = new System.Drawing.Size(100, 23);
this.comboBox32.SelectedIndexChanged += new System.EventHandler(this.comboBox32_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(355, 12);
            this.label42.Name = "label42";
            this.label42.Text = "Kart sayısı";
            // 
            // textBox112
            // 
this.textBox112.Location = new System.Drawing.Point(438, 8);
this.textBox112.Name = "textBox112";
this.textBox112.Size = new System.Drawing.Size(60, 23);
            // 
            // button71
            // 
this.button71.Location = new System.Drawing.Point(506, 8);
this.button71.Name = "button71";
this.button71.Size = new System.Drawing.Size(140, 23);
this.button71.Text = "GRUPSUZ KARTLAR";
this.button71.UseVisualStyleBackColor = true;
this.button71.Click += new System.EventHandler(this.button71_Click);
            // 
            // button12
            // 
this.button12.Location = new System.Drawing.Point(654, 8);
this.button12.Name = "button12";
this.button12.Size = new System.Drawing.Size(140, 23);
this.button12.Text = "BÖLÜM GÜNCELLE";
this.button12.UseVisualStyleBackColor = true;
this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 43);
            this.label43.Name = "label43";
            this.label43.Text = "Kart no";
            // 
            // textBox103
            // 
this.textBox103.Location = new System.Drawing.Point(63, 39);
this.textBox103.Name = "textBox103";
this.textBox103.Size = new System.Drawing.Size(120, 23);
this.textBox103.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox103_KeyUp);
this.textBox103.Validated += new System.EventHandler(this.textBox103_Validated);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(191, 43);
            this.label44.Name = "label44";
            this.label44.Text = "Ad";
            // 
            // textBox104
            // 
this.textBox104.Location = new System.Drawing.Point(211, 39);
this.textBox104.Name = "textBox104";
this.textBox104.Size = new System.Drawing.Size(120, 23);
this.textBox104.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox104_KeyUp);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(339, 43);
            this.label45.Name = "label45";
            this.label45.Text = "Soyad";
            // 
            // textBox105
            // 
this.textBox105.Location = new System.Drawing.Point(380, 39);
this.textBox105.Name = "textBox105";
this.textBox105.Size = new System.Drawing.Size(120, 23);
this.textBox105.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox105_KeyUp);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(508, 43);
            this.label46.Name = "label46";
            this.label46.Text = "Sicil";
            // 
            // textBox106
            // 
this.textBox106.Location = new System.Drawing.Point(549, 39);
this.textBox106.Name = "textBox106";
this.textBox106.Size = new System.Drawing.Size(100, 23);
this.textBox106.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox106_KeyUp);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 74);
            this.label47.Name = "label47";
            this.label47.Text = "Bölüm";
            // 
            // comboBox7
            // 
this.comboBox7.Location = new System.Drawing.Point(49, 70);
this.comboBox7.Name = "comboBox7";
this.comboBox7.Size = new System.Drawing.Size(150, 23);
this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBox7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBox7_MouseDown);
            // 
            // button54
            // 
this.button54.Location = new System.Drawing.Point(207, 70);
this.button54.Name = "button54";
this.button54.Size = new System.Drawing.Size(110, 23);
this.button54.Text = "BÖLÜMLER";
this.button54.UseVisualStyleBackColor = true;
this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // button53
            // 
this.button53.Location = new System.Drawing.Point(325, 70);
this.button53.Name = "button53";
this.button53.Size = new System.Drawing.Size(120, 23);
this.button53.Text = "KART GRUPLARI";
this.button53.UseVisualStyleBackColor = true;
this.button53.Click += new System.EventHandler(this.button53_Click_1);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(453, 74);
            this.label48.Name = "label48";
            this.label48.Text = "Başlangıç";
            // 
            // dateTimePicker4
            // 
this.dateTimePicker4.Location = new System.Drawing.Point(522, 70);
this.dateTimePicker4.Name = "dateTimePicker4";
this.dateTimePicker4.Size = new System.Drawing.Size(180, 23);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(710, 74);
            this.label49.Name = "label49";
            this.label49.Text = "Bitiş";
            // 
            // dateTimePicker5
            // 
this.dateTimePicker5.Location = new System.Drawing.Point(751, 70);
this.dateTimePicker5.Name = "dateTimePicker5";
this.dateTimePicker5.Size = new System.Drawing.Size(180, 23);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 105);
            this.label50.Name = "label50";
            this.label50.Text = "Genel kontör";
            // 
            // textBox107
            // 
this.textBox107.Location = new System.Drawing.Point(98, 101);
this.textBox107.Name = "textBox107";
this.textBox107.Size = new System.Drawing.Size(70, 23);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(176, 105);
            this.label51.Name = "label51";
            this.label51.Text = "Kontör";
            // 
            // textBox108
            // 
this.textBox108.Location = new System.Drawing.Point(224, 101);
this.textBox108.Name = "textBox108";
this.textBox108.Size = new System.Drawing.Size(70, 23);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(302, 105);
            this.label52.Name = "label52";
            this.label52.Text = "Saat ücreti";
            // 
            // textBox109
            // 
this.textBox109.Location = new System.Drawing.Point(385, 101);
this.textBox109.Name = "textBox109";
this.textBox109.Size = new System.Drawing.Size(70, 23);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(463, 105);
            this.label53.Name = "label53";
            this.label53.Text = "Geçiş süresi";
            // 
            // textBox110
            // 
this.textBox110.Location = new System.Drawing.Point(553, 101);
this.textBox110.Name = "textBox110";
this.textBox110.Size = new System.Drawing.Size(70, 23);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(631, 105);
            this.label54.Name = "label54";
            this.label54.Text = "Günlük geçiş";
            // 
            // textBox111
            // 
this.textBox111.Location = new System.Drawing.Point(721, 101);
this.textBox111.Name = "textBox111";
this.textBox111.Size = new System.Drawing.Size(70, 23);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(799, 105);
            this.label55.Name = "label55";
            this.label55.Text = "Gün";
            // 
            // textBox150
            // 
this.textBox150.Location = new System.Drawing.Point(826, 101);
this.textBox150.Name = "textBox150";
this.textBox150.Size = new System.Drawing.Size(50, 23);
this.textBox150.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox150_KeyUp);
            // 
            // checkBox26
            // 
this.checkBox26.Location = new System.Drawing.Point(8, 132);
this.checkBox26.Name = "checkBox26";
this.checkBox26.Size = new System.Drawing.Size(120, 23);
this.checkBox26.Text = "Anti passback";
this.checkBox26.UseVisualStyleBackColor = true;
this.checkBox26.Checked = true;
this.checkBox26.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox23
            // 
this.checkBox23.Location = new System.Drawing.Point(136, 132);
this.checkBox23.Name = "checkBox23";
this.checkBox23.Size = new System.Drawing.Size(120, 23);
this.checkBox23.Text = "Gün geçiş kont.";
this.checkBox23.UseVisualStyleBackColor = true;
this.checkBox23.Checked = true;
this.checkBox23.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox25
            // 
this.checkBox25.Location = new System.Drawing.Point(264, 132);
this.checkBox25.Name = "checkBox25";
this.checkBox25.Size = new System.Drawing.Size(120, 23);
this.checkBox25.Text = "Gece-gündüz";
this.checkBox25.UseVisualStyleBackColor = true;
this.checkBox25.Checked = true;
this.checkBox25.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox24
            // 
this.checkBox24.Location = new System.Drawing.Point(392, 132);
this.checkBox24.Name = "checkBox24";
this.checkBox24.Size = new System.Drawing.Size(120, 23);
this.checkBox24.Text = "Süre kont.";
this.checkBox24.UseVisualStyleBackColor = true;
this.checkBox24.Checked = true;
this.checkBox24.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox30
            // 
this.checkBox30.Location = new System.Drawing.Point(520, 132);
this.checkBox30.Name = "checkBox30";
this.checkBox30.Size = new System.Drawing.Size(120, 23);
this.checkBox30.Text = "Kontör kont.";
this.checkBox30.UseVisualStyleBackColor = true;
this.checkBox30.Checked = true;
this.checkBox30.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox27
            // 
this.checkBox27.Location = new System.Drawing.Point(648, 132);
this.checkBox27.Name = "checkBox27";
this.checkBox27.Size = new System.Drawing.Size(120, 23);
this.checkBox27.Text = "Kapasite kont.";
this.checkBox27.UseVisualStyleBackColor = true;
this.checkBox27.Checked = true;
this.checkBox27.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox29
            // 
this.checkBox29.Location = new System.Drawing.Point(776, 132);
this.checkBox29.Name = "checkBox29";
this.checkBox29.Size = new System.Drawing.Size(120, 23);
this.checkBox29.Text = "Saat kontör";
this.checkBox29.UseVisualStyleBackColor = true;
this.checkBox29.Checked = true;
this.checkBox29.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // checkBox28
            // 
this.checkBox28.Location = new System.Drawing.Point(904, 132);
this.checkBox28.Name = "checkBox28";
this.checkBox28.Size = new System.Drawing.Size(120, 23);
this.checkBox28.Text = "Saat dışı kont.";
this.checkBox28.UseVisualStyleBackColor = true;
this.checkBox28.Checked = true;
this.checkBox28.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // button49
            // 
this.button49.Location = new System.Drawing.Point(8, 163);
this.button49.Name = "button49";
this.button49.Size = new System.Drawing.Size(110, 23);
this.button49.Text = "KAYDET";
this.button49.UseVisualStyleBackColor = true;
this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // button52
            // 
this.button52.Location = new System.Drawing.Point(126, 163);
this.button52.Name = "button52";
this.button52.Size = new System.Drawing.Size(110, 23);
this.button52.Text = "FİLTRE SAKLA";
this.button52.UseVisualStyleBackColor = true;
this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // button51
            // 
this.button51.Location = new System.Drawing.Point(244, 163);
this.button51.Name = "button51";
this.button51.Size = new System.Drawing.Size(110, 23);
this.button51.Text = "FİLTRE GERİ AL";
this.button51.UseVisualStyleBackColor = true;
this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // textBox8
            // 
this.textBox8.Location = new System.Drawing.Point(362, 163);
this.textBox8.Name = "textBox8";
this.textBox8.Size = new System.Drawing.Size(100, 23);
this.textBox8.Visible = false;
            // 
            // textBox92
            // 
this.textBox92.Location = new System.Drawing.Point(470, 163);
this.textBox92.Name = "textBox92";
this.textBox92.Size = new System.Drawing.Size(100, 23);
this.textBox92.Visible = false;
            // 
            // textBox151
            // 
this.textBox151.Location = new System.Drawing.Point(578, 163);
this.textBox151.Name = "textBox151";
this.textBox151.Size = new System.Drawing.Size(100, 23);
this.textBox151.Visible = false;
            // 
            // textBox219
            // 
this.textBox219.Location = new System.Drawing.Point(686, 163);
this.textBox219.Name = "textBox219";
this.textBox219.Size = new System.Drawing.Size(100, 23);
this.textBox219.Visible = false;
            // 
            // textBox218
            // 
this.textBox218.Location = new System.Drawing.Point(794, 163);
this.textBox218.Name = "textBox218";
this.textBox218.Size = new System.Drawing.Size(100, 23);
this.textBox218.Visible = false;
            // 
            // textBox214
            // 
this.textBox214.Location = new System.Drawing.Point(902, 163);
this.textBox214.Name = "textBox214";
this.textBox214.Size = new System.Drawing.Size(100, 23);
this.textBox214.Visible = false;
            // 
            // textBox215
            // 
this.textBox215.Location = new System.Drawing.Point(1010, 163);
this.textBox215.Name = "textBox215";
this.textBox215.Size = new System.Drawing.Size(100, 23);
this.textBox215.Visible = false;
            // 
            // listBox4
            // 
this.listBox4.Font = new System.Drawing.Font("Courier New", 8F);
this.listBox4.Location = new System.Drawing.Point(8, 194);
this.listBox4.Name = "listBox4";
this.listBox4.Size = new System.Drawing.Size(560, 300);
this.listBox4.Click += new System.EventHandler(this.listBox4_Click);
this.listBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox4_MouseDown);
            // 
            // dataGridView5
            // 
this.dataGridView5.AllowUserToAddRows = false;
this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5Column0.HeaderText = "SEÇ";
            this.dataGridView5Column0.Name = "dataGridView5Column0";
            this.dataGridView5Column0.Width = 40;
            this.dataGridView5Column1.HeaderText = "GRUP";
            this.dataGridView5Column1.Name = "dataGridView5Column1";
            this.dataGridView5Column2.HeaderText = "TANIM";
            this.dataGridView5Column2.Name = "dataGridView5Column2";
this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView5Column0,
            this.dataGridView5Column1,
            this.dataGridView5Column2});
this.dataGridView5.Location = new System.Drawing.Point(576, 194);
this.dataGridView5.Name = "dataGridView5";
this.dataGridView5.Size = new System.Drawing.Size(370, 300);
this.dataGridView5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView5_CellClick);
this.dataGridView5.CurrentCellChanged += new System.EventHandler(this.dataGridView5_CurrentCellChanged);
this.dataGridView5.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView5_CellMouseClick);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(8, 12);
            this.label56.Name = "label56";
            this.label56.Text = "Başlangıç";
            // 
            // dateTimePicker6
            // 
this.dateTimePicker6.Location = new System.Drawing.Point(77, 8);
this.dateTimePicker6.Name = "dateTimePicker6";
this.dateTimePicker6.Size = new System.Drawing.Size(180, 23);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(265, 12);
            this.label57.Name = "label57";
            this.label57.Text = "Bitiş";
            // 
            // dateTimePicker7
            // 
this.dateTimePicker7.Location = new System.Drawing.Point(306, 8);
this.dateTimePicker7.Name = "dateTimePicker7";
this.dateTimePicker7.Size = new System.Drawing.Size(180, 23);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(494, 12);
            this.label58.Name = "label58";
            this.label58.Text = "Saat";
            // 
            // textBox216
            // 
this.textBox216.Location = new System.Drawing.Point(528, 8);
this.textBox216.Name = "textBox216";
this.textBox216.Size = new System.Drawing.Size(50, 23);
            // 
            // textBox217
            // 
this.textBox217.Location = new System.Drawing.Point(586, 8);
this.textBox217.Name = "textBox217";
this.textBox217.Size = new System.Drawing.Size(50, 23);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(644, 12);
            this.label59.Name = "label59";
            this.label59.Text = "Sıralama";
            // 
            // comboBox1
            // 
this.comboBox1.Items.AddRange(new object[] {
            "KARTNO",
            "TARİH",
            "AD",
            "SOYAD",
            "SİCİL",
            "K.GRUP"});
this.comboBox1.Location = new System.Drawing.Point(706, 8);
this.comboBox1.Name = "comboBox1";
this.comboBox1.Size = new System.Drawing.Size(100, 23);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 43);
            this.label60.Name = "label60";
            this.label60.Text = "Kart no";
            // 
            // textBox100
            // 
this.textBox100.Location = new System.Drawing.Point(63, 39);
this.textBox100.Name = "textBox100";
this.textBox100.Size = new System.Drawing.Size(100, 23);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(171, 43);
            this.label61.Name = "label61";
            this.label61.Text = "Ad";
            // 
            // textBox99
            // 
this.textBox99.Location = new System.Drawing.Point(191, 39);
this.textBox99.Name = "textBox99";
this.textBox99.Size = new System.Drawing.Size(100, 23);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(299, 43);
            this.label62.Name = "label62";
            this.label62.Text = "Sicil";
            // 
            // textBox98
            // 
this.textBox98.Location = new System.Drawing.Point(340, 39);
this.textBox98.Name = "textBox98";
this.textBox98.Size = new System.Drawing.Size(100, 23);
            // 
            // button72
            // 
this.button72.Location = new System.Drawing.Point(448, 39);
this.button72.Name = "button72";
this.button72.Size = new System.Drawing.Size(110, 23);
this.button72.Text = "KART BUL";
this.button72.UseVisualStyleBackColor = true;
this.button72.Click += new System.EventHandler(this.button72_Click);
            // 
            // dataGridView9
            // 
this.dataGridView9.AllowUserToAddRows = false;
this.dataGridView9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView9Column0.HeaderText = "SEÇ";
            this.dataGridView9Column0.Name = "dataGridView9Column0";
            this.dataGridView9Column0.Width = 40;
            this.dataGridView9Column1.HeaderText = "ID";
            this.dataGridView9Column1.Name = "dataGridView9Column1";
            this.dataGridView9Column2.HeaderText = "TERMİNAL";
            this.dataGridView9Column2.Name = "dataGridView9Column2";
this.dataGridView9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView9Column0,
            this.dataGridView9Column1,
            this.dataGridView9Column2});
this.dataGridView9.Location = new System.Drawing.Point(8, 70);
this.dataGridView9.Name = "dataGridView9";
this.dataGridView9.Size = new System.Drawing.Size(180, 150);
this.dataGridView9.CurrentCellChanged += new System.EventHandler(this.dataGridView9_CurrentCellChanged);
            // 
            // dataGridView10
            // 
this.dataGridView10.AllowUserToAddRows = false;
this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10Column0.HeaderText = "SEÇ";
            this.dataGridView10Column0.Name = "dataGridView10Column0";
            this.dataGridView10Column0.Width = 40;
            this.dataGridView10Column1.HeaderText = "KART";
            this.dataGridView10Column1.Name = "dataGridView10Column1";
            this.dataGridView10Column2.HeaderText = "AD";
            this.dataGridView10Column2.Name = "dataGridView10Column2";
            this.dataGridView10Column3.HeaderText = "SOYAD";
            this.dataGridView10Column3.Name = "dataGridView10Column3";
this.dataGridView10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView10Column0,
            this.dataGridView10Column1,
            this.dataGridView10Column2,
            this.dataGridView10Column3});
this.dataGridView10.Location = new System.Drawing.Point(196, 70);
this.dataGridView10.Name = "dataGridView10";
this.dataGridView10.Size = new System.Drawing.Size(230, 150);
this.dataGridView10.CurrentCellChanged += new System.EventHandler(this.dataGridView10_CurrentCellChanged);
            // 
            // dataGridView11
            // 
this.dataGridView11.AllowUserToAddRows = false;
this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11Column0.HeaderText = "SEÇ";
            this.dataGridView11Column0.Name = "dataGridView11Column0";
            this.dataGridView11Column0.Width = 40;
            this.dataGridView11Column1.HeaderText = "GRUP";
            this.dataGridView11Column1.Name = "dataGridView11Column1";
            this.dataGridView11Column2.HeaderText = "TANIM";
            this.dataGridView11Column2.Name = "dataGridView11Column2";
this.dataGridView11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView11Column0,
            this.dataGridView11Column1,
            this.dataGridView11Column2});
this.dataGridView11.Location = new System.Drawing.Point(434, 70);
this.dataGridView11.Name = "dataGridView11";
this.dataGridView11.Size = new System.Drawing.Size(170, 150);
this.dataGridView11.CurrentCellChanged += new System.EventHandler(this.dataGridView11_CurrentCellChanged);
            // 
            // dataGridView12
            // 
this.dataGridView12.AllowUserToAddRows = false;
this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12Column0.HeaderText = "SEÇ";
            this.dataGridView12Column0.Name = "dataGridView12Column0";
            this.dataGridView12Column0.Width = 40;
            this.dataGridView12Column1.HeaderText = "BÖLÜM";
            this.dataGridView12Column1.Name = "dataGridView12Column1";
this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView12Column0,
            this.dataGridView12Column1});
this.dataGridView12.Location = new System.Drawing.Point(612, 70);
this.dataGridView12.Name = "dataGridView12";
this.dataGridView12.Size = new System.Drawing.Size(170, 150);
this.dataGridView12.CurrentCellChanged += new System.EventHandler(this.dataGridView12_CurrentCellChanged);
            // 
            // dataGridView8
            // 
this.dataGridView8.AllowUserToAddRows = false;
this.dataGridView8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView8Column0.HeaderText = "SEÇ";
            this.dataGridView8Column0.Name = "dataGridView8Column0";
            this.dataGridView8Column0.Width = 40;
            this.dataGridView8Column1.HeaderText = "KAPI";
            this.dataGridView8Column1.Name = "dataGridView8Column1";
            this.dataGridView8Column2.HeaderText = "TANIM";
            this.dataGridView8Column2.Name = "dataGridView8Column2";
this.dataGridView8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView8Column0,
            this.dataGridView8Column1,
            this.dataGridView8Column2});
this.dataGridView8.Location = new System.Drawing.Point(790, 70);
this.dataGridView8.Name = "dataGridView8";
this.dataGridView8.Size = new System.Drawing.Size(170, 150);
this.dataGridView8.CurrentCellChanged += new System.EventHandler(this.dataGridView8_CurrentCellChanged);
            // 
            // button73
            // 
this.button73.Location = new System.Drawing.Point(8, 228);
this.button73.Name = "button73";
this.button73.Size = new System.Drawing.Size(110, 23);
this.button73.Text = "HAREKET";
this.button73.UseVisualStyleBackColor = true;
this.button73.Click += new System.EventHandler(this.button73_Click);
            // 
            // button74
            // 
this.button74.Location = new System.Drawing.Point(126, 228);
this.button74.Name = "button74";
this.button74.Size = new System.Drawing.Size(110, 23);
this.button74.Text = "KONTROL";
this.button74.UseVisualStyleBackColor = true;
this.button74.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button75
            // 
this.button75.Location = new System.Drawing.Point(244, 228);
this.button75.Name = "button75";
this.button75.Size = new System.Drawing.Size(110, 23);
this.button75.Text = "KART RAPORU";
this.button75.UseVisualStyleBackColor = true;
this.button75.Click += new System.EventHandler(this.button75_Click);
            // 
            // button76
            // 
this.button76.Location = new System.Drawing.Point(362, 228);
this.button76.Name = "button76";
this.button76.Size = new System.Drawing.Size(110, 23);
this.button76.Text = "GÜNLÜK";
this.button76.UseVisualStyleBackColor = true;
this.button76.Click += new System.EventHandler(this.button76_Click);
            // 
            // button77
            // 
this.button77.Location = new System.Drawing.Point(480, 228);
this.button77.Name = "button77";
this.button77.Size = new System.Drawing.Size(110, 23);
this.button77.Text = "SAATLİK";
this.button77.UseVisualStyleBackColor = true;
this.button77.Click += new System.EventHandler(this.button77_Click);
            // 
            // label133
            // 
this.label133.Location = new System.Drawing.Point(598, 228);
this.label133.Name = "label133";
this.label133.Size = new System.Drawing.Size(500, 23);
            // 
            // label8
            // 
this.label8.Location = new System.Drawing.Point(8, 259);
this.label8.Name = "label8";
this.label8.Size = new System.Drawing.Size(940, 23);
            // 
            // listBox6
            // 
this.listBox6.Font = new System.Drawing.Font("Courier New", 8F);
this.listBox6.Location = new System.Drawing.Point(8, 290);
this.listBox6.Name = "listBox6";
this.listBox6.Size = new System.Drawing.Size(940, 170);
            // 
            // listBox8
            // 
this.listBox8.Font = new System.Drawing.Font("Courier New", 8F);
this.listBox8.Location = new System.Drawing.Point(8, 468);
this.listBox8.Name = "listBox8";
this.listBox8.Size = new System.Drawing.Size(940, 60);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 12);
            this.label63.Name = "label63";
            this.label63.Text = "Eski kart no";
            // 
            // textBox203
            // 
this.textBox203.Location = new System.Drawing.Point(98, 8);
this.textBox203.Name = "textBox203";
this.textBox203.Size = new System.Drawing.Size(120, 23);
this.textBox203.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox203_KeyUp);
this.textBox203.Leave += new System.EventHandler(this.textBox203_Leave);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(226, 12);
            this.label64.Name = "label64";
            this.label64.Text = "Ad";
            // 
            // textBox204
            // 
this.textBox204.Location = new System.Drawing.Point(246, 8);
this.textBox204.Name = "textBox204";
this.textBox204.Size = new System.Drawing.Size(120, 23);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(374, 12);
            this.label65.Name = "label65";
            this.label65.Text = "Soyad";
            // 
            // textBox205
            // 
this.textBox205.Location = new System.Drawing.Point(415, 8);
this.textBox205.Name = "textBox205";
this.textBox205.Size = new System.Drawing.Size(120, 23);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 43);
            this.label66.Name = "label66";
            this.label66.Text = "Yeni kart no";
            // 
            // textBox210
            // 
this.textBox210.Location = new System.Drawing.Point(98, 39);
this.textBox210.Name = "textBox210";
this.textBox210.Size = new System.Drawing.Size(120, 23);
            // 
            // button60
            // 
this.button60.Location = new System.Drawing.Point(226, 39);
this.button60.Name = "button60";
this.button60.Size = new System.Drawing.Size(110, 23);
this.button60.Text = "DEĞİŞTİR";
this.button60.UseVisualStyleBackColor = true;
this.button60.Click += new System.EventHandler(this.button60_Click);
            this.panel1.Controls.Add(this.button45);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Interval = 1200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 2000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer12
            // 
            this.timer12.Interval = 1000;
            this.timer12.Tick += new System.EventHandler(this.timer12_Tick);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "Pth.ini";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Text = "EVVOLIN";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MdiChildActivate += new System.EventHandler(this.Form1_MdiChildActivate);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridView1Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView1Column7;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBox32;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox35;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox37;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox33;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBox34;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox36;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.HScrollBar hScrollBar2;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox96;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox97;
        private System.Windows.Forms.TextBox textBox88;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox153;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox154;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox155;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox156;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox157;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.TextBox textBox91;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.TextBox textBox81;
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox149;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataGridView dataGridView13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView13Column0;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox83;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox84;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox152;
        private System.Windows.Forms.CheckBox checkBox33;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox101;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBox201;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox112;
        private System.Windows.Forms.Button button71;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox105;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox106;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox107;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox108;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox109;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBox110;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox111;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox textBox150;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox92;
        private System.Windows.Forms.TextBox textBox151;
        private System.Windows.Forms.TextBox textBox219;
        private System.Windows.Forms.TextBox textBox218;
        private System.Windows.Forms.TextBox textBox214;
        private System.Windows.Forms.TextBox textBox215;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView5Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView5Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView5Column2;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.DateTimePicker dateTimePicker6;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.DateTimePicker dateTimePicker7;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox textBox216;
        private System.Windows.Forms.TextBox textBox217;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox textBox100;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBox99;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox98;
        private System.Windows.Forms.Button button72;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView9Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView9Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView9Column2;
        private System.Windows.Forms.DataGridView dataGridView10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView10Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView10Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView10Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView10Column3;
        private System.Windows.Forms.DataGridView dataGridView11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView11Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView11Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView11Column2;
        private System.Windows.Forms.DataGridView dataGridView12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView12Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView12Column1;
        private System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridView8Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView8Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView8Column2;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.Button button74;
        private System.Windows.Forms.Button button75;
        private System.Windows.Forms.Button button76;
        private System.Windows.Forms.Button button77;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox listBox6;
        private System.Windows.Forms.ListBox listBox8;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox203;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox204;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBox205;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox210;
        private System.Windows.Forms.Button button60;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer10;
        private System.Windows.Forms.Timer timer12;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
    }
}
