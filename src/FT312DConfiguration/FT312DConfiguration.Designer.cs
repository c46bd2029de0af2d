namespace FT312DConfiguration
{
    partial class frmFT312DConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFT312DConfiguration));
            this.btnWriteFlash = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblChooseDevice = new System.Windows.Forms.Label();
            this.btnResult = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.cmbBoardType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnReadFlash = new System.Windows.Forms.Button();
            this.btnReadFile = new System.Windows.Forms.Button();
            this.btnWriteFile = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClearScreen = new System.Windows.Forms.Button();
            this.btnEraseFlash = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnWriteFlash
            // 
            this.btnWriteFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteFlash.Location = new System.Drawing.Point(431, 339);
            this.btnWriteFlash.Name = "btnWriteFlash";
            this.btnWriteFlash.Size = new System.Drawing.Size(61, 54);
            this.btnWriteFlash.TabIndex = 1;
            this.btnWriteFlash.Text = "Write Flash";
            this.btnWriteFlash.UseVisualStyleBackColor = true;
            this.btnWriteFlash.Click += new System.EventHandler(this.btnWriteFlash_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 29);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(180, 364);
            this.textBox1.TabIndex = 30;
            this.textBox1.TabStop = false;
            // 
            // lblChooseDevice
            // 
            this.lblChooseDevice.AutoSize = true;
            this.lblChooseDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChooseDevice.Location = new System.Drawing.Point(659, 218);
            this.lblChooseDevice.Name = "lblChooseDevice";
            this.lblChooseDevice.Size = new System.Drawing.Size(103, 20);
            this.lblChooseDevice.TabIndex = 39;
            this.lblChooseDevice.Text = "Select device";
            this.lblChooseDevice.Visible = false;
            // 
            // btnResult
            // 
            this.btnResult.BackColor = System.Drawing.Color.White;
            this.btnResult.Enabled = false;
            this.btnResult.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResult.Location = new System.Drawing.Point(663, 52);
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new System.Drawing.Size(121, 101);
            this.btnResult.TabIndex = 38;
            this.btnResult.UseVisualStyleBackColor = false;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new System.Drawing.Point(668, 29);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(90, 20);
            this.lblResult.TabIndex = 37;
            this.lblResult.Text = "Test Result";
            // 
            // cmbBoardType
            // 
            this.cmbBoardType.FormattingEnabled = true;
            this.cmbBoardType.Items.AddRange(new object[] {
            "FT312D UART"});
            this.cmbBoardType.Location = new System.Drawing.Point(663, 241);
            this.cmbBoardType.Name = "cmbBoardType";
            this.cmbBoardType.Size = new System.Drawing.Size(121, 21);
            this.cmbBoardType.TabIndex = 0;
            this.cmbBoardType.Visible = false;
            this.cmbBoardType.SelectedIndexChanged += new System.EventHandler(this.cmbBoardType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(189, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Manufacturer";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(189, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Model";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(189, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Version";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(189, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Serial";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(189, 174);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Description";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(189, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "URL";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(269, 29);
            this.txtManufacturer.MaxLength = 63;
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.Size = new System.Drawing.Size(350, 20);
            this.txtManufacturer.TabIndex = 6;
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(269, 63);
            this.txtModel.MaxLength = 31;
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(350, 20);
            this.txtModel.TabIndex = 7;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(269, 97);
            this.txtVersion.MaxLength = 7;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(350, 20);
            this.txtVersion.TabIndex = 8;
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(269, 133);
            this.txtSerial.MaxLength = 31;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(350, 20);
            this.txtSerial.TabIndex = 9;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(269, 174);
            this.txtDescription.MaxLength = 127;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(350, 20);
            this.txtDescription.TabIndex = 10;
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(269, 218);
            this.txtURL.MaxLength = 95;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(350, 20);
            this.txtURL.TabIndex = 11;
            // 
            // btnReadFlash
            // 
            this.btnReadFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadFlash.Location = new System.Drawing.Point(498, 339);
            this.btnReadFlash.Name = "btnReadFlash";
            this.btnReadFlash.Size = new System.Drawing.Size(66, 54);
            this.btnReadFlash.TabIndex = 2;
            this.btnReadFlash.Text = "Read Flash";
            this.btnReadFlash.UseVisualStyleBackColor = true;
            this.btnReadFlash.Click += new System.EventHandler(this.btnReadFlash_Click);
            // 
            // btnReadFile
            // 
            this.btnReadFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadFile.Location = new System.Drawing.Point(285, 339);
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Size = new System.Drawing.Size(66, 54);
            this.btnReadFile.TabIndex = 26;
            this.btnReadFile.Text = "Read File";
            this.btnReadFile.UseVisualStyleBackColor = true;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // btnWriteFile
            // 
            this.btnWriteFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteFile.Location = new System.Drawing.Point(570, 339);
            this.btnWriteFile.Name = "btnWriteFile";
            this.btnWriteFile.Size = new System.Drawing.Size(68, 54);
            this.btnWriteFile.TabIndex = 3;
            this.btnWriteFile.Text = "Write File";
            this.btnWriteFile.UseVisualStyleBackColor = true;
            this.btnWriteFile.Click += new System.EventHandler(this.btnWriteFile_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(716, 339);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 54);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "EXIT";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClearScreen
            // 
            this.btnClearScreen.Location = new System.Drawing.Point(644, 339);
            this.btnClearScreen.Name = "btnClearScreen";
            this.btnClearScreen.Size = new System.Drawing.Size(66, 54);
            this.btnClearScreen.TabIndex = 4;
            this.btnClearScreen.Text = "Clear Screen";
            this.btnClearScreen.UseVisualStyleBackColor = true;
            this.btnClearScreen.Click += new System.EventHandler(this.btnClearScreen_Click);
            // 
            // btnEraseFlash
            // 
            this.btnEraseFlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEraseFlash.Location = new System.Drawing.Point(357, 339);
            this.btnEraseFlash.Name = "btnEraseFlash";
            this.btnEraseFlash.Size = new System.Drawing.Size(68, 54);
            this.btnEraseFlash.TabIndex = 40;
            this.btnEraseFlash.Text = "Erase Flash";
            this.btnEraseFlash.UseVisualStyleBackColor = true;
            this.btnEraseFlash.Click += new System.EventHandler(this.btnEraseFlash_Click);
            // 
            // frmFT312DConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 417);
            this.Controls.Add(this.btnEraseFlash);
            this.Controls.Add(this.btnClearScreen);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnWriteFile);
            this.Controls.Add(this.btnReadFile);
            this.Controls.Add(this.btnReadFlash);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.txtManufacturer);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBoardType);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnResult);
            this.Controls.Add(this.lblChooseDevice);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnWriteFlash);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmFT312DConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FT312D Configuration";
            this.Load += new System.EventHandler(this.frmFT312DConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnWriteFlash;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblChooseDevice;
        private System.Windows.Forms.Button btnResult;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.ComboBox cmbBoardType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtManufacturer;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Button btnReadFlash;
        private System.Windows.Forms.Button btnReadFile;
        private System.Windows.Forms.Button btnWriteFile;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClearScreen;
        private System.Windows.Forms.Button btnEraseFlash;
    }
}
