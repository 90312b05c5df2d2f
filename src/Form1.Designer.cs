namespace DralaTra
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cycletxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cyclewaittxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.refreshbtn = new System.Windows.Forms.Button();
            this.fetchserialbtn = new System.Windows.Forms.Button();
            this.startbtn = new System.Windows.Forms.Button();
            this.stopbtn = new System.Windows.Forms.Button();
            this.commandsettingbtn = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgportcol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgserialcol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcurrentcyclecol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dglastatcommandcol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgmsgcol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cycle :";
            // 
            // cycletxt
            // 
            this.cycletxt.Location = new System.Drawing.Point(57, 12);
            this.cycletxt.Name = "cycletxt";
            this.cycletxt.Size = new System.Drawing.Size(88, 20);
            this.cycletxt.TabIndex = 1;
            this.cycletxt.Text = "5";
            this.cycletxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cycletxt_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(165, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Cycle Wait :";
            // 
            // cyclewaittxt
            // 
            this.cyclewaittxt.Location = new System.Drawing.Point(237, 12);
            this.cyclewaittxt.Name = "cyclewaittxt";
            this.cyclewaittxt.Size = new System.Drawing.Size(88, 20);
            this.cyclewaittxt.TabIndex = 3;
            this.cyclewaittxt.Text = "5";
            this.cyclewaittxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cyclewaittxt_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(331, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "(ms)";
            // 
            // refreshbtn
            // 
            this.refreshbtn.BackColor = System.Drawing.Color.White;
            this.refreshbtn.ForeColor = System.Drawing.Color.Black;
            this.refreshbtn.Location = new System.Drawing.Point(12, 42);
            this.refreshbtn.Name = "refreshbtn";
            this.refreshbtn.Size = new System.Drawing.Size(88, 23);
            this.refreshbtn.TabIndex = 5;
            this.refreshbtn.Text = "Refresh";
            this.refreshbtn.UseVisualStyleBackColor = false;
            this.refreshbtn.Click += new System.EventHandler(this.refreshbtn_Click);
            // 
            // fetchserialbtn
            // 
            this.fetchserialbtn.BackColor = System.Drawing.Color.White;
            this.fetchserialbtn.ForeColor = System.Drawing.Color.Black;
            this.fetchserialbtn.Location = new System.Drawing.Point(106, 42);
            this.fetchserialbtn.Name = "fetchserialbtn";
            this.fetchserialbtn.Size = new System.Drawing.Size(88, 23);
            this.fetchserialbtn.TabIndex = 6;
            this.fetchserialbtn.Text = "Fetch Serial";
            this.fetchserialbtn.UseVisualStyleBackColor = false;
            this.fetchserialbtn.Click += new System.EventHandler(this.fetchserialbtn_Click);
            // 
            // startbtn
            // 
            this.startbtn.BackColor = System.Drawing.Color.White;
            this.startbtn.ForeColor = System.Drawing.Color.Black;
            this.startbtn.Location = new System.Drawing.Point(200, 42);
            this.startbtn.Name = "startbtn";
            this.startbtn.Size = new System.Drawing.Size(88, 23);
            this.startbtn.TabIndex = 7;
            this.startbtn.Text = "Start";
            this.startbtn.UseVisualStyleBackColor = false;
            this.startbtn.Click += new System.EventHandler(this.startbtn_Click);
            // 
            // stopbtn
            // 
            this.stopbtn.BackColor = System.Drawing.Color.White;
            this.stopbtn.ForeColor = System.Drawing.Color.Black;
            this.stopbtn.Location = new System.Drawing.Point(294, 42);
            this.stopbtn.Name = "stopbtn";
            this.stopbtn.Size = new System.Drawing.Size(88, 23);
            this.stopbtn.TabIndex = 8;
            this.stopbtn.Text = "Stop";
            this.stopbtn.UseVisualStyleBackColor = false;
            this.stopbtn.Click += new System.EventHandler(this.stopbtn_Click);
            // 
            // commandsettingbtn
            // 
            this.commandsettingbtn.BackColor = System.Drawing.Color.White;
            this.commandsettingbtn.ForeColor = System.Drawing.Color.Black;
            this.commandsettingbtn.Location = new System.Drawing.Point(388, 42);
            this.commandsettingbtn.Name = "commandsettingbtn";
            this.commandsettingbtn.Size = new System.Drawing.Size(110, 23);
            this.commandsettingbtn.TabIndex = 9;
            this.commandsettingbtn.Text = "Command Setting";
            this.commandsettingbtn.UseVisualStyleBackColor = false;
            this.commandsettingbtn.Click += new System.EventHandler(this.commandsettingbtn_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgportcol,
            this.dgserialcol,
            this.dgcurrentcyclecol,
            this.dglastatcommandcol,
            this.dgstatus,
            this.dgmsgcol});
            this.dataGridView1.Location = new System.Drawing.Point(12, 75);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(860, 374);
            this.dataGridView1.TabIndex = 10;
            // 
            // dgportcol
            // 
            this.dgportcol.HeaderText = "Port";
            this.dgportcol.Name = "dgportcol";
            this.dgportcol.ReadOnly = true;
            // 
            // dgserialcol
            // 
            this.dgserialcol.HeaderText = "Serial";
            this.dgserialcol.Name = "dgserialcol";
            this.dgserialcol.ReadOnly = true;
            // 
            // dgcurrentcyclecol
            // 
            this.dgcurrentcyclecol.HeaderText = "Current Cycle";
            this.dgcurrentcyclecol.Name = "dgcurrentcyclecol";
            this.dgcurrentcyclecol.ReadOnly = true;
            // 
            // dglastatcommandcol
            // 
            this.dglastatcommandcol.HeaderText = "Last Command";
            this.dglastatcommandcol.Name = "dglastatcommandcol";
            this.dglastatcommandcol.ReadOnly = true;
            // 
            // dgstatus
            // 
            this.dgstatus.HeaderText = "Status";
            this.dgstatus.Name = "dgstatus";
            this.dgstatus.ReadOnly = true;
            // 
            // dgmsgcol
            // 
            this.dgmsgcol.HeaderText = "Message";
            this.dgmsgcol.Name = "dgmsgcol";
            this.dgmsgcol.ReadOnly = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(99)))), ((int)(((byte)(132)))));
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.commandsettingbtn);
            this.Controls.Add(this.stopbtn);
            this.Controls.Add(this.startbtn);
            this.Controls.Add(this.fetchserialbtn);
            this.Controls.Add(this.refreshbtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cyclewaittxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cycletxt);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "DralaTra";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox cycletxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox cyclewaittxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button refreshbtn;
        private System.Windows.Forms.Button fetchserialbtn;
        private System.Windows.Forms.Button startbtn;
        private System.Windows.Forms.Button stopbtn;
        private System.Windows.Forms.Button commandsettingbtn;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgportcol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgserialcol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcurrentcyclecol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dglastatcommandcol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgmsgcol;
    }
}
