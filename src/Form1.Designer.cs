namespace cs26_cs_terminal {
    partial class Form1 {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.tb_receiveData = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.tb_ControlPort = new System.Windows.Forms.TextBox();
            this.tb_sendData = new System.Windows.Forms.TextBox();
            this.cb_CRLF = new System.Windows.Forms.CheckBox();
            this.bt_sendData = new System.Windows.Forms.Button();
            this.co_handshake = new System.Windows.Forms.ComboBox();
            this.co_stopbits = new System.Windows.Forms.ComboBox();
            this.co_databits = new System.Windows.Forms.ComboBox();
            this.co_parity = new System.Windows.Forms.ComboBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.co_baudrate = new System.Windows.Forms.ComboBox();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sb_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.tb_RemotePort = new System.Windows.Forms.TextBox();
            this.tb_RemoteIP = new System.Windows.Forms.TextBox();
            this.bt_disconnect = new System.Windows.Forms.Button();
            this.bt_set = new System.Windows.Forms.Button();
            this.bt_connect = new System.Windows.Forms.Button();
            this.StatusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_receiveData
            // 
            this.tb_receiveData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_receiveData.Location = new System.Drawing.Point(12, 100);
            this.tb_receiveData.Multiline = true;
            this.tb_receiveData.Name = "tb_receiveData";
            this.tb_receiveData.Size = new System.Drawing.Size(433, 276);
            this.tb_receiveData.TabIndex = 50;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(9, 54);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(58, 13);
            this.Label9.TabIndex = 49;
            this.Label9.Text = "Send Data";
            // 
            // Label8
            // 
            this.Label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(255, 6);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(62, 13);
            this.Label8.TabIndex = 48;
            this.Label8.Text = "Control Port";
            // 
            // tb_ControlPort
            // 
            this.tb_ControlPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ControlPort.Location = new System.Drawing.Point(258, 22);
            this.tb_ControlPort.Name = "tb_ControlPort";
            this.tb_ControlPort.Size = new System.Drawing.Size(74, 20);
            this.tb_ControlPort.TabIndex = 47;
            this.tb_ControlPort.Text = "9094";
            // 
            // tb_sendData
            // 
            this.tb_sendData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_sendData.Location = new System.Drawing.Point(12, 70);
            this.tb_sendData.Name = "tb_sendData";
            this.tb_sendData.Size = new System.Drawing.Size(353, 20);
            this.tb_sendData.TabIndex = 46;
            // 
            // cb_CRLF
            // 
            this.cb_CRLF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_CRLF.AutoSize = true;
            this.cb_CRLF.Location = new System.Drawing.Point(371, 72);
            this.cb_CRLF.Name = "cb_CRLF";
            this.cb_CRLF.Size = new System.Drawing.Size(77, 17);
            this.cb_CRLF.TabIndex = 45;
            this.cb_CRLF.Text = "add CR LF";
            this.cb_CRLF.UseVisualStyleBackColor = true;
            // 
            // bt_sendData
            // 
            this.bt_sendData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_sendData.Location = new System.Drawing.Point(453, 68);
            this.bt_sendData.Name = "bt_sendData";
            this.bt_sendData.Size = new System.Drawing.Size(99, 23);
            this.bt_sendData.TabIndex = 44;
            this.bt_sendData.Text = "Send";
            this.bt_sendData.UseVisualStyleBackColor = true;
            this.bt_sendData.Click += new System.EventHandler(this.bt_sendData_Click);
            // 
            // co_handshake
            // 
            this.co_handshake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.co_handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_handshake.FormattingEnabled = true;
            this.co_handshake.Location = new System.Drawing.Point(454, 317);
            this.co_handshake.Name = "co_handshake";
            this.co_handshake.Size = new System.Drawing.Size(98, 21);
            this.co_handshake.TabIndex = 43;
            // 
            // co_stopbits
            // 
            this.co_stopbits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.co_stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_stopbits.FormattingEnabled = true;
            this.co_stopbits.Location = new System.Drawing.Point(454, 269);
            this.co_stopbits.Name = "co_stopbits";
            this.co_stopbits.Size = new System.Drawing.Size(98, 21);
            this.co_stopbits.TabIndex = 42;
            // 
            // co_databits
            // 
            this.co_databits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.co_databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_databits.FormattingEnabled = true;
            this.co_databits.Location = new System.Drawing.Point(454, 220);
            this.co_databits.Name = "co_databits";
            this.co_databits.Size = new System.Drawing.Size(98, 21);
            this.co_databits.TabIndex = 41;
            // 
            // co_parity
            // 
            this.co_parity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.co_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_parity.FormattingEnabled = true;
            this.co_parity.Location = new System.Drawing.Point(453, 171);
            this.co_parity.Name = "co_parity";
            this.co_parity.Size = new System.Drawing.Size(99, 21);
            this.co_parity.TabIndex = 40;
            // 
            // Label7
            // 
            this.Label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(451, 301);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(62, 13);
            this.Label7.TabIndex = 39;
            this.Label7.Text = "Handshake";
            // 
            // Label6
            // 
            this.Label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(451, 253);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(45, 13);
            this.Label6.TabIndex = 38;
            this.Label6.Text = "Stopbits";
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(451, 204);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(46, 13);
            this.Label5.TabIndex = 37;
            this.Label5.Text = "Databits";
            // 
            // Label4
            // 
            this.Label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(451, 155);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(33, 13);
            this.Label4.TabIndex = 36;
            this.Label4.Text = "Parity";
            // 
            // co_baudrate
            // 
            this.co_baudrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.co_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.co_baudrate.FormattingEnabled = true;
            this.co_baudrate.Location = new System.Drawing.Point(453, 124);
            this.co_baudrate.Name = "co_baudrate";
            this.co_baudrate.Size = new System.Drawing.Size(99, 21);
            this.co_baudrate.TabIndex = 35;
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sb_status});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 387);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(564, 22);
            this.StatusStrip1.TabIndex = 34;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // sb_status
            // 
            this.sb_status.Name = "sb_status";
            this.sb_status.Size = new System.Drawing.Size(74, 17);
            this.sb_status.Text = "no connection";
            // 
            // Label3
            // 
            this.Label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(451, 108);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(50, 13);
            this.Label3.TabIndex = 33;
            this.Label3.Text = "Baudrate";
            // 
            // Label2
            // 
            this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(175, 6);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(66, 13);
            this.Label2.TabIndex = 32;
            this.Label2.Text = "Remote Port";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(9, 6);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(57, 13);
            this.Label1.TabIndex = 31;
            this.Label1.Text = "Remote IP";
            // 
            // tb_RemotePort
            // 
            this.tb_RemotePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RemotePort.Location = new System.Drawing.Point(178, 21);
            this.tb_RemotePort.Name = "tb_RemotePort";
            this.tb_RemotePort.Size = new System.Drawing.Size(74, 20);
            this.tb_RemotePort.TabIndex = 30;
            this.tb_RemotePort.Text = "8000";
            // 
            // tb_RemoteIP
            // 
            this.tb_RemoteIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RemoteIP.Location = new System.Drawing.Point(12, 22);
            this.tb_RemoteIP.Name = "tb_RemoteIP";
            this.tb_RemoteIP.Size = new System.Drawing.Size(160, 20);
            this.tb_RemoteIP.TabIndex = 29;
            // 
            // bt_disconnect
            // 
            this.bt_disconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_disconnect.Location = new System.Drawing.Point(453, 21);
            this.bt_disconnect.Name = "bt_disconnect";
            this.bt_disconnect.Size = new System.Drawing.Size(99, 23);
            this.bt_disconnect.TabIndex = 28;
            this.bt_disconnect.Text = "Disconnect";
            this.bt_disconnect.UseVisualStyleBackColor = true;
            this.bt_disconnect.Click += new System.EventHandler(this.bt_disconnect_Click);
            // 
            // bt_set
            // 
            this.bt_set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_set.Location = new System.Drawing.Point(453, 353);
            this.bt_set.Name = "bt_set";
            this.bt_set.Size = new System.Drawing.Size(99, 23);
            this.bt_set.TabIndex = 27;
            this.bt_set.Text = "Set";
            this.bt_set.UseVisualStyleBackColor = true;
            this.bt_set.Click += new System.EventHandler(this.bt_set_Click);
            // 
            // bt_connect
            // 
            this.bt_connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_connect.Location = new System.Drawing.Point(348, 20);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(99, 23);
            this.bt_connect.TabIndex = 26;
            this.bt_connect.Text = "Connect";
            this.bt_connect.UseVisualStyleBackColor = true;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 409);
            this.Controls.Add(this.tb_receiveData);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.tb_ControlPort);
            this.Controls.Add(this.tb_sendData);
            this.Controls.Add(this.cb_CRLF);
            this.Controls.Add(this.bt_sendData);
            this.Controls.Add(this.co_handshake);
            this.Controls.Add(this.co_stopbits);
            this.Controls.Add(this.co_databits);
            this.Controls.Add(this.co_parity);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.co_baudrate);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.tb_RemotePort);
            this.Controls.Add(this.tb_RemoteIP);
            this.Controls.Add(this.bt_disconnect);
            this.Controls.Add(this.bt_set);
            this.Controls.Add(this.bt_connect);
            this.Name = "Form1";
            this.Text = "TCP Simple Client";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.TextBox tb_receiveData;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox tb_ControlPort;
        internal System.Windows.Forms.TextBox tb_sendData;
        internal System.Windows.Forms.CheckBox cb_CRLF;
        internal System.Windows.Forms.Button bt_sendData;
        internal System.Windows.Forms.ComboBox co_handshake;
        internal System.Windows.Forms.ComboBox co_stopbits;
        internal System.Windows.Forms.ComboBox co_databits;
        internal System.Windows.Forms.ComboBox co_parity;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox co_baudrate;
        internal System.Windows.Forms.StatusStrip StatusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel sb_status;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox tb_RemotePort;
        internal System.Windows.Forms.TextBox tb_RemoteIP;
        internal System.Windows.Forms.Button bt_disconnect;
        internal System.Windows.Forms.Button bt_set;
        internal System.Windows.Forms.Button bt_connect;
        private System.Net.Sockets.Socket ControlClient;
        private System.Net.Sockets.Socket DataClient;
        private byte[] ControlReceivebuffer;
        private int ControlReceived;
        private boxcntrl receivedProperties;
        private byte[] DataReceiveBuffer;
        private string DataReceiveString;
    }
}
