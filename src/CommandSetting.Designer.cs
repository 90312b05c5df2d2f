namespace DralaTra
{
    partial class CommandSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandSetting));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newtsbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshtsbtn = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.savebtn = new System.Windows.Forms.Button();
            this.qrrbtn = new System.Windows.Forms.RadioButton();
            this.welcomerbtn = new System.Windows.Forms.RadioButton();
            this.pendingrbtn = new System.Windows.Forms.RadioButton();
            this.failrbtn = new System.Windows.Forms.RadioButton();
            this.successrbtn = new System.Windows.Forms.RadioButton();
            this.defaultchk = new System.Windows.Forms.CheckBox();
            this.responsetxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.intervaltxt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.prioritytxt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.commandtxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.idtxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgleditcol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgldeletecol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.searchtxt = new System.Windows.Forms.TextBox();
            this.searchbtn = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newtsbtn,
            this.toolStripSeparator1,
            this.refreshtsbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(783, 27);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newtsbtn
            // 
            this.newtsbtn.Image = global::DralaTra.Properties.Resources._new;
            this.newtsbtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.newtsbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newtsbtn.Name = "newtsbtn";
            this.newtsbtn.Size = new System.Drawing.Size(81, 24);
            this.newtsbtn.Text = "New User";
            this.newtsbtn.Click += new System.EventHandler(this.newtsbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // refreshtsbtn
            // 
            this.refreshtsbtn.Image = global::DralaTra.Properties.Resources.Refresh;
            this.refreshtsbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshtsbtn.Name = "refreshtsbtn";
            this.refreshtsbtn.Size = new System.Drawing.Size(70, 24);
            this.refreshtsbtn.Text = "Refresh";
            this.refreshtsbtn.Click += new System.EventHandler(this.refreshtsbtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.savebtn);
            this.groupBox1.Controls.Add(this.qrrbtn);
            this.groupBox1.Controls.Add(this.welcomerbtn);
            this.groupBox1.Controls.Add(this.pendingrbtn);
            this.groupBox1.Controls.Add(this.failrbtn);
            this.groupBox1.Controls.Add(this.successrbtn);
            this.groupBox1.Controls.Add(this.defaultchk);
            this.groupBox1.Controls.Add(this.responsetxt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.intervaltxt);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.prioritytxt);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.commandtxt);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.idtxt);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(6, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(751, 317);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(205, 251);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "(ms)";
            // 
            // savebtn
            // 
            this.savebtn.BackColor = System.Drawing.Color.White;
            this.savebtn.ForeColor = System.Drawing.Color.Black;
            this.savebtn.Location = new System.Drawing.Point(115, 276);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new System.Drawing.Size(88, 23);
            this.savebtn.TabIndex = 11;
            this.savebtn.Text = "Save";
            this.savebtn.UseVisualStyleBackColor = false;
            this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
            // 
            // qrrbtn
            // 
            this.qrrbtn.AutoSize = true;
            this.qrrbtn.ForeColor = System.Drawing.Color.White;
            this.qrrbtn.Location = new System.Drawing.Point(493, 56);
            this.qrrbtn.Name = "qrrbtn";
            this.qrrbtn.Size = new System.Drawing.Size(36, 17);
            this.qrrbtn.TabIndex = 6;
            this.qrrbtn.TabStop = true;
            this.qrrbtn.Text = "Qr";
            this.qrrbtn.UseVisualStyleBackColor = true;
            // 
            // welcomerbtn
            // 
            this.welcomerbtn.AutoSize = true;
            this.welcomerbtn.ForeColor = System.Drawing.Color.White;
            this.welcomerbtn.Location = new System.Drawing.Point(417, 56);
            this.welcomerbtn.Name = "welcomerbtn";
            this.welcomerbtn.Size = new System.Drawing.Size(70, 17);
            this.welcomerbtn.TabIndex = 5;
            this.welcomerbtn.TabStop = true;
            this.welcomerbtn.Text = "Welcome";
            this.welcomerbtn.UseVisualStyleBackColor = true;
            // 
            // pendingrbtn
            // 
            this.pendingrbtn.AutoSize = true;
            this.pendingrbtn.ForeColor = System.Drawing.Color.White;
            this.pendingrbtn.Location = new System.Drawing.Point(347, 56);
            this.pendingrbtn.Name = "pendingrbtn";
            this.pendingrbtn.Size = new System.Drawing.Size(64, 17);
            this.pendingrbtn.TabIndex = 4;
            this.pendingrbtn.TabStop = true;
            this.pendingrbtn.Text = "Pending";
            this.pendingrbtn.UseVisualStyleBackColor = true;
            // 
            // failrbtn
            // 
            this.failrbtn.AutoSize = true;
            this.failrbtn.ForeColor = System.Drawing.Color.White;
            this.failrbtn.Location = new System.Drawing.Point(300, 56);
            this.failrbtn.Name = "failrbtn";
            this.failrbtn.Size = new System.Drawing.Size(41, 17);
            this.failrbtn.TabIndex = 3;
            this.failrbtn.TabStop = true;
            this.failrbtn.Text = "Fail";
            this.failrbtn.UseVisualStyleBackColor = true;
            // 
            // successrbtn
            // 
            this.successrbtn.AutoSize = true;
            this.successrbtn.ForeColor = System.Drawing.Color.White;
            this.successrbtn.Location = new System.Drawing.Point(228, 56);
            this.successrbtn.Name = "successrbtn";
            this.successrbtn.Size = new System.Drawing.Size(66, 17);
            this.successrbtn.TabIndex = 2;
            this.successrbtn.TabStop = true;
            this.successrbtn.Text = "Success";
            this.successrbtn.UseVisualStyleBackColor = true;
            // 
            // defaultchk
            // 
            this.defaultchk.AutoSize = true;
            this.defaultchk.ForeColor = System.Drawing.Color.White;
            this.defaultchk.Location = new System.Drawing.Point(115, 57);
            this.defaultchk.Name = "defaultchk";
            this.defaultchk.Size = new System.Drawing.Size(110, 17);
            this.defaultchk.TabIndex = 1;
            this.defaultchk.Text = "Default Command";
            this.defaultchk.UseVisualStyleBackColor = true;
            this.defaultchk.CheckedChanged += new System.EventHandler(this.defaultchk_CheckedChanged);
            // 
            // responsetxt
            // 
            this.responsetxt.Location = new System.Drawing.Point(448, 91);
            this.responsetxt.Multiline = true;
            this.responsetxt.Name = "responsetxt";
            this.responsetxt.Size = new System.Drawing.Size(257, 150);
            this.responsetxt.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(381, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Response :";
            // 
            // intervaltxt
            // 
            this.intervaltxt.Location = new System.Drawing.Point(115, 247);
            this.intervaltxt.Name = "intervaltxt";
            this.intervaltxt.Size = new System.Drawing.Size(88, 20);
            this.intervaltxt.TabIndex = 9;
            this.intervaltxt.Text = "0";
            this.intervaltxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.intervaltxt_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(54, 250);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Interval :";
            // 
            // prioritytxt
            // 
            this.prioritytxt.Location = new System.Drawing.Point(282, 247);
            this.prioritytxt.Name = "prioritytxt";
            this.prioritytxt.Size = new System.Drawing.Size(90, 20);
            this.prioritytxt.TabIndex = 10;
            this.prioritytxt.Text = "0";
            this.prioritytxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.prioritytxt_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(232, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Priority :";
            // 
            // commandtxt
            // 
            this.commandtxt.Location = new System.Drawing.Point(115, 91);
            this.commandtxt.Multiline = true;
            this.commandtxt.Name = "commandtxt";
            this.commandtxt.Size = new System.Drawing.Size(257, 150);
            this.commandtxt.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(42, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Command :";
            // 
            // idtxt
            // 
            this.idtxt.Location = new System.Drawing.Point(115, 26);
            this.idtxt.Name = "idtxt";
            this.idtxt.ReadOnly = true;
            this.idtxt.Size = new System.Drawing.Size(257, 20);
            this.idtxt.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(80, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Id :";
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
            this.dgleditcol,
            this.dgldeletecol});
            this.dataGridView1.Location = new System.Drawing.Point(6, 394);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(751, 339);
            this.dataGridView1.TabIndex = 22;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // dgleditcol
            // 
            this.dgleditcol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgleditcol.HeaderText = "Edit";
            this.dgleditcol.Name = "dgleditcol";
            this.dgleditcol.Text = "Edit";
            this.dgleditcol.UseColumnTextForButtonValue = true;
            this.dgleditcol.Width = 90;
            // 
            // dgldeletecol
            // 
            this.dgldeletecol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgldeletecol.HeaderText = "Delete";
            this.dgldeletecol.Name = "dgldeletecol";
            this.dgldeletecol.Text = "Delete";
            this.dgldeletecol.UseColumnTextForButtonValue = true;
            this.dgldeletecol.Width = 90;
            // 
            // searchtxt
            // 
            this.searchtxt.Location = new System.Drawing.Point(6, 369);
            this.searchtxt.Name = "searchtxt";
            this.searchtxt.Size = new System.Drawing.Size(657, 20);
            this.searchtxt.TabIndex = 12;
            // 
            // searchbtn
            // 
            this.searchbtn.BackColor = System.Drawing.Color.White;
            this.searchbtn.ForeColor = System.Drawing.Color.Black;
            this.searchbtn.Location = new System.Drawing.Point(669, 366);
            this.searchbtn.Name = "searchbtn";
            this.searchbtn.Size = new System.Drawing.Size(88, 23);
            this.searchbtn.TabIndex = 13;
            this.searchbtn.Text = "Search";
            this.searchbtn.UseVisualStyleBackColor = false;
            this.searchbtn.Click += new System.EventHandler(this.searchbtn_Click);
            // 
            // CommandSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(99)))), ((int)(((byte)(132)))));
            this.ClientSize = new System.Drawing.Size(783, 753);
            this.Controls.Add(this.searchbtn);
            this.Controls.Add(this.searchtxt);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CommandSetting";
            this.Text = "Command Setting";
            this.Load += new System.EventHandler(this.CommandSetting_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newtsbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton refreshtsbtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox intervaltxt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox prioritytxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox commandtxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox idtxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox responsetxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox defaultchk;
        private System.Windows.Forms.RadioButton qrrbtn;
        private System.Windows.Forms.RadioButton welcomerbtn;
        private System.Windows.Forms.RadioButton pendingrbtn;
        private System.Windows.Forms.RadioButton failrbtn;
        private System.Windows.Forms.RadioButton successrbtn;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewButtonColumn dgleditcol;
        private System.Windows.Forms.DataGridViewButtonColumn dgldeletecol;
        private System.Windows.Forms.Button savebtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox searchtxt;
        private System.Windows.Forms.Button searchbtn;
    }
}
