namespace T650UV
{
    partial class FormCom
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
            this.rbnCOM1 = new System.Windows.Forms.RadioButton();
            this.rbnCOM2 = new System.Windows.Forms.RadioButton();
            this.rbnCOM3 = new System.Windows.Forms.RadioButton();
            this.rbnCOM4 = new System.Windows.Forms.RadioButton();
            this.rbnCOM8 = new System.Windows.Forms.RadioButton();
            this.rbnCOM7 = new System.Windows.Forms.RadioButton();
            this.rbnCOM6 = new System.Windows.Forms.RadioButton();
            this.rbnCOM5 = new System.Windows.Forms.RadioButton();
            this.rbnCOM12 = new System.Windows.Forms.RadioButton();
            this.rbnCOM11 = new System.Windows.Forms.RadioButton();
            this.rbnCOM10 = new System.Windows.Forms.RadioButton();
            this.rbnCOM9 = new System.Windows.Forms.RadioButton();
            this.rbnCOM16 = new System.Windows.Forms.RadioButton();
            this.rbnCOM15 = new System.Windows.Forms.RadioButton();
            this.rbnCOM14 = new System.Windows.Forms.RadioButton();
            this.rbnCOM13 = new System.Windows.Forms.RadioButton();
            this.rbnCOM20 = new System.Windows.Forms.RadioButton();
            this.rbnCOM19 = new System.Windows.Forms.RadioButton();
            this.rbnCOM18 = new System.Windows.Forms.RadioButton();
            this.rbnCOM17 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbnCOM1
            // 
            this.rbnCOM1.AutoSize = true;
            this.rbnCOM1.Enabled = false;
            this.rbnCOM1.Location = new System.Drawing.Point(32, 19);
            this.rbnCOM1.Name = "rbnCOM1";
            this.rbnCOM1.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM1.TabIndex = 0;
            this.rbnCOM1.TabStop = true;
            this.rbnCOM1.Text = "COM1";
            this.rbnCOM1.UseVisualStyleBackColor = true;
            // 
            // rbnCOM2
            // 
            this.rbnCOM2.AutoSize = true;
            this.rbnCOM2.Enabled = false;
            this.rbnCOM2.Location = new System.Drawing.Point(125, 19);
            this.rbnCOM2.Name = "rbnCOM2";
            this.rbnCOM2.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM2.TabIndex = 1;
            this.rbnCOM2.TabStop = true;
            this.rbnCOM2.Text = "COM2";
            this.rbnCOM2.UseVisualStyleBackColor = true;
            // 
            // rbnCOM3
            // 
            this.rbnCOM3.AutoSize = true;
            this.rbnCOM3.Enabled = false;
            this.rbnCOM3.Location = new System.Drawing.Point(213, 19);
            this.rbnCOM3.Name = "rbnCOM3";
            this.rbnCOM3.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM3.TabIndex = 2;
            this.rbnCOM3.TabStop = true;
            this.rbnCOM3.Text = "COM3";
            this.rbnCOM3.UseVisualStyleBackColor = true;
            // 
            // rbnCOM4
            // 
            this.rbnCOM4.AutoSize = true;
            this.rbnCOM4.Enabled = false;
            this.rbnCOM4.Location = new System.Drawing.Point(296, 19);
            this.rbnCOM4.Name = "rbnCOM4";
            this.rbnCOM4.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM4.TabIndex = 3;
            this.rbnCOM4.TabStop = true;
            this.rbnCOM4.Text = "COM4";
            this.rbnCOM4.UseVisualStyleBackColor = true;
            // 
            // rbnCOM8
            // 
            this.rbnCOM8.AutoSize = true;
            this.rbnCOM8.Enabled = false;
            this.rbnCOM8.Location = new System.Drawing.Point(296, 64);
            this.rbnCOM8.Name = "rbnCOM8";
            this.rbnCOM8.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM8.TabIndex = 7;
            this.rbnCOM8.TabStop = true;
            this.rbnCOM8.Text = "COM8";
            this.rbnCOM8.UseVisualStyleBackColor = true;
            // 
            // rbnCOM7
            // 
            this.rbnCOM7.AutoSize = true;
            this.rbnCOM7.Enabled = false;
            this.rbnCOM7.Location = new System.Drawing.Point(213, 64);
            this.rbnCOM7.Name = "rbnCOM7";
            this.rbnCOM7.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM7.TabIndex = 6;
            this.rbnCOM7.TabStop = true;
            this.rbnCOM7.Text = "COM7";
            this.rbnCOM7.UseVisualStyleBackColor = true;
            // 
            // rbnCOM6
            // 
            this.rbnCOM6.AutoSize = true;
            this.rbnCOM6.Enabled = false;
            this.rbnCOM6.Location = new System.Drawing.Point(125, 64);
            this.rbnCOM6.Name = "rbnCOM6";
            this.rbnCOM6.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM6.TabIndex = 5;
            this.rbnCOM6.TabStop = true;
            this.rbnCOM6.Text = "COM6";
            this.rbnCOM6.UseVisualStyleBackColor = true;
            // 
            // rbnCOM5
            // 
            this.rbnCOM5.AutoSize = true;
            this.rbnCOM5.Enabled = false;
            this.rbnCOM5.Location = new System.Drawing.Point(32, 64);
            this.rbnCOM5.Name = "rbnCOM5";
            this.rbnCOM5.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM5.TabIndex = 4;
            this.rbnCOM5.TabStop = true;
            this.rbnCOM5.Text = "COM5";
            this.rbnCOM5.UseVisualStyleBackColor = true;
            // 
            // rbnCOM12
            // 
            this.rbnCOM12.AutoSize = true;
            this.rbnCOM12.Enabled = false;
            this.rbnCOM12.Location = new System.Drawing.Point(296, 109);
            this.rbnCOM12.Name = "rbnCOM12";
            this.rbnCOM12.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM12.TabIndex = 11;
            this.rbnCOM12.TabStop = true;
            this.rbnCOM12.Text = "COM12";
            this.rbnCOM12.UseVisualStyleBackColor = true;
            // 
            // rbnCOM11
            // 
            this.rbnCOM11.AutoSize = true;
            this.rbnCOM11.Enabled = false;
            this.rbnCOM11.Location = new System.Drawing.Point(213, 109);
            this.rbnCOM11.Name = "rbnCOM11";
            this.rbnCOM11.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM11.TabIndex = 10;
            this.rbnCOM11.TabStop = true;
            this.rbnCOM11.Text = "COM11";
            this.rbnCOM11.UseVisualStyleBackColor = true;
            // 
            // rbnCOM10
            // 
            this.rbnCOM10.AutoSize = true;
            this.rbnCOM10.Enabled = false;
            this.rbnCOM10.Location = new System.Drawing.Point(125, 109);
            this.rbnCOM10.Name = "rbnCOM10";
            this.rbnCOM10.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM10.TabIndex = 9;
            this.rbnCOM10.TabStop = true;
            this.rbnCOM10.Text = "COM10";
            this.rbnCOM10.UseVisualStyleBackColor = true;
            // 
            // rbnCOM9
            // 
            this.rbnCOM9.AutoSize = true;
            this.rbnCOM9.Enabled = false;
            this.rbnCOM9.Location = new System.Drawing.Point(32, 109);
            this.rbnCOM9.Name = "rbnCOM9";
            this.rbnCOM9.Size = new System.Drawing.Size(53, 17);
            this.rbnCOM9.TabIndex = 8;
            this.rbnCOM9.TabStop = true;
            this.rbnCOM9.Text = "COM9";
            this.rbnCOM9.UseVisualStyleBackColor = true;
            // 
            // rbnCOM16
            // 
            this.rbnCOM16.AutoSize = true;
            this.rbnCOM16.Enabled = false;
            this.rbnCOM16.Location = new System.Drawing.Point(296, 154);
            this.rbnCOM16.Name = "rbnCOM16";
            this.rbnCOM16.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM16.TabIndex = 15;
            this.rbnCOM16.TabStop = true;
            this.rbnCOM16.Text = "COM16";
            this.rbnCOM16.UseVisualStyleBackColor = true;
            // 
            // rbnCOM15
            // 
            this.rbnCOM15.AutoSize = true;
            this.rbnCOM15.Enabled = false;
            this.rbnCOM15.Location = new System.Drawing.Point(213, 154);
            this.rbnCOM15.Name = "rbnCOM15";
            this.rbnCOM15.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM15.TabIndex = 14;
            this.rbnCOM15.TabStop = true;
            this.rbnCOM15.Text = "COM15";
            this.rbnCOM15.UseVisualStyleBackColor = true;
            // 
            // rbnCOM14
            // 
            this.rbnCOM14.AutoSize = true;
            this.rbnCOM14.Enabled = false;
            this.rbnCOM14.Location = new System.Drawing.Point(125, 154);
            this.rbnCOM14.Name = "rbnCOM14";
            this.rbnCOM14.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM14.TabIndex = 13;
            this.rbnCOM14.TabStop = true;
            this.rbnCOM14.Text = "COM14";
            this.rbnCOM14.UseVisualStyleBackColor = true;
            // 
            // rbnCOM13
            // 
            this.rbnCOM13.AutoSize = true;
            this.rbnCOM13.Enabled = false;
            this.rbnCOM13.Location = new System.Drawing.Point(32, 154);
            this.rbnCOM13.Name = "rbnCOM13";
            this.rbnCOM13.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM13.TabIndex = 12;
            this.rbnCOM13.TabStop = true;
            this.rbnCOM13.Text = "COM13";
            this.rbnCOM13.UseVisualStyleBackColor = true;
            // 
            // rbnCOM20
            // 
            this.rbnCOM20.AutoSize = true;
            this.rbnCOM20.Enabled = false;
            this.rbnCOM20.Location = new System.Drawing.Point(296, 199);
            this.rbnCOM20.Name = "rbnCOM20";
            this.rbnCOM20.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM20.TabIndex = 19;
            this.rbnCOM20.TabStop = true;
            this.rbnCOM20.Text = "COM20";
            this.rbnCOM20.UseVisualStyleBackColor = true;
            // 
            // rbnCOM19
            // 
            this.rbnCOM19.AutoSize = true;
            this.rbnCOM19.Enabled = false;
            this.rbnCOM19.Location = new System.Drawing.Point(213, 199);
            this.rbnCOM19.Name = "rbnCOM19";
            this.rbnCOM19.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM19.TabIndex = 18;
            this.rbnCOM19.TabStop = true;
            this.rbnCOM19.Text = "COM19";
            this.rbnCOM19.UseVisualStyleBackColor = true;
            // 
            // rbnCOM18
            // 
            this.rbnCOM18.AutoSize = true;
            this.rbnCOM18.Enabled = false;
            this.rbnCOM18.Location = new System.Drawing.Point(125, 199);
            this.rbnCOM18.Name = "rbnCOM18";
            this.rbnCOM18.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM18.TabIndex = 17;
            this.rbnCOM18.TabStop = true;
            this.rbnCOM18.Text = "COM18";
            this.rbnCOM18.UseVisualStyleBackColor = true;
            // 
            // rbnCOM17
            // 
            this.rbnCOM17.AutoSize = true;
            this.rbnCOM17.Enabled = false;
            this.rbnCOM17.Location = new System.Drawing.Point(32, 199);
            this.rbnCOM17.Name = "rbnCOM17";
            this.rbnCOM17.Size = new System.Drawing.Size(60, 17);
            this.rbnCOM17.TabIndex = 16;
            this.rbnCOM17.TabStop = true;
            this.rbnCOM17.Text = "COM17";
            this.rbnCOM17.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(157, 233);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormCom
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 265);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rbnCOM20);
            this.Controls.Add(this.rbnCOM19);
            this.Controls.Add(this.rbnCOM18);
            this.Controls.Add(this.rbnCOM17);
            this.Controls.Add(this.rbnCOM16);
            this.Controls.Add(this.rbnCOM15);
            this.Controls.Add(this.rbnCOM14);
            this.Controls.Add(this.rbnCOM13);
            this.Controls.Add(this.rbnCOM12);
            this.Controls.Add(this.rbnCOM11);
            this.Controls.Add(this.rbnCOM10);
            this.Controls.Add(this.rbnCOM9);
            this.Controls.Add(this.rbnCOM8);
            this.Controls.Add(this.rbnCOM7);
            this.Controls.Add(this.rbnCOM6);
            this.Controls.Add(this.rbnCOM5);
            this.Controls.Add(this.rbnCOM4);
            this.Controls.Add(this.rbnCOM3);
            this.Controls.Add(this.rbnCOM2);
            this.Controls.Add(this.rbnCOM1);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Port";
            this.Load += new System.EventHandler(this.FormCom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbnCOM1;
        private System.Windows.Forms.RadioButton rbnCOM2;
        private System.Windows.Forms.RadioButton rbnCOM3;
        private System.Windows.Forms.RadioButton rbnCOM4;
        private System.Windows.Forms.RadioButton rbnCOM8;
        private System.Windows.Forms.RadioButton rbnCOM7;
        private System.Windows.Forms.RadioButton rbnCOM6;
        private System.Windows.Forms.RadioButton rbnCOM5;
        private System.Windows.Forms.RadioButton rbnCOM12;
        private System.Windows.Forms.RadioButton rbnCOM11;
        private System.Windows.Forms.RadioButton rbnCOM10;
        private System.Windows.Forms.RadioButton rbnCOM9;
        private System.Windows.Forms.RadioButton rbnCOM16;
        private System.Windows.Forms.RadioButton rbnCOM15;
        private System.Windows.Forms.RadioButton rbnCOM14;
        private System.Windows.Forms.RadioButton rbnCOM13;
        private System.Windows.Forms.RadioButton rbnCOM20;
        private System.Windows.Forms.RadioButton rbnCOM19;
        private System.Windows.Forms.RadioButton rbnCOM18;
        private System.Windows.Forms.RadioButton rbnCOM17;
        private System.Windows.Forms.Button btnOk;
    }
}
