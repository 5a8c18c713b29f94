namespace ShowImagYUV
{
    partial class EditForm
    {
        /// <summary>
        /// デザイナーが使用する変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.m_AnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_BnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_GnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_RnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.m_HeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_WidthnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_UpNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_LeftNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.m_ApplyButton = new System.Windows.Forms.Button();
            this.m_OKbutton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_EditAOnlycheckBox = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_AnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_RnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_HeightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_WidthnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LeftNumericUpDown)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_EditAOnlycheckBox);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.m_AnumericUpDown);
            this.groupBox1.Controls.Add(this.m_BnumericUpDown);
            this.groupBox1.Controls.Add(this.m_GnumericUpDown);
            this.groupBox1.Controls.Add(this.m_RnumericUpDown);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_HeightNumericUpDown);
            this.groupBox1.Controls.Add(this.m_WidthnumericUpDown);
            this.groupBox1.Controls.Add(this.m_UpNumericUpDown);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_LeftNumericUpDown);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(431, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Edit Range";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(382, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(41, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "&Color";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Colcrbutton1_Click);
            // 
            // m_AnumericUpDown
            // 
            this.m_AnumericUpDown.Hexadecimal = true;
            this.m_AnumericUpDown.Location = new System.Drawing.Point(322, 69);
            this.m_AnumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.m_AnumericUpDown.Name = "m_AnumericUpDown";
            this.m_AnumericUpDown.Size = new System.Drawing.Size(57, 19);
            this.m_AnumericUpDown.TabIndex = 10;
            this.m_AnumericUpDown.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // m_BnumericUpDown
            // 
            this.m_BnumericUpDown.Hexadecimal = true;
            this.m_BnumericUpDown.Location = new System.Drawing.Point(259, 69);
            this.m_BnumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.m_BnumericUpDown.Name = "m_BnumericUpDown";
            this.m_BnumericUpDown.Size = new System.Drawing.Size(57, 19);
            this.m_BnumericUpDown.TabIndex = 9;
            // 
            // m_GnumericUpDown
            // 
            this.m_GnumericUpDown.Hexadecimal = true;
            this.m_GnumericUpDown.Location = new System.Drawing.Point(196, 69);
            this.m_GnumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.m_GnumericUpDown.Name = "m_GnumericUpDown";
            this.m_GnumericUpDown.Size = new System.Drawing.Size(57, 19);
            this.m_GnumericUpDown.TabIndex = 8;
            // 
            // m_RnumericUpDown
            // 
            this.m_RnumericUpDown.Hexadecimal = true;
            this.m_RnumericUpDown.Location = new System.Drawing.Point(134, 69);
            this.m_RnumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.m_RnumericUpDown.Name = "m_RnumericUpDown";
            this.m_RnumericUpDown.Size = new System.Drawing.Size(57, 19);
            this.m_RnumericUpDown.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Fill Data(RGBA):";
            // 
            // m_HeightNumericUpDown
            // 
            this.m_HeightNumericUpDown.Location = new System.Drawing.Point(269, 37);
            this.m_HeightNumericUpDown.Name = "m_HeightNumericUpDown";
            this.m_HeightNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.m_HeightNumericUpDown.TabIndex = 5;
            this.m_HeightNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_WidthnumericUpDown
            // 
            this.m_WidthnumericUpDown.Location = new System.Drawing.Point(134, 37);
            this.m_WidthnumericUpDown.Name = "m_WidthnumericUpDown";
            this.m_WidthnumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.m_WidthnumericUpDown.TabIndex = 4;
            this.m_WidthnumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_UpNumericUpDown
            // 
            this.m_UpNumericUpDown.Location = new System.Drawing.Point(269, 8);
            this.m_UpNumericUpDown.Name = "m_UpNumericUpDown";
            this.m_UpNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.m_UpNumericUpDown.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Range(Width,Height):";
            // 
            // m_LeftNumericUpDown
            // 
            this.m_LeftNumericUpDown.Location = new System.Drawing.Point(133, 8);
            this.m_LeftNumericUpDown.Name = "m_LeftNumericUpDown";
            this.m_LeftNumericUpDown.Size = new System.Drawing.Size(120, 19);
            this.m_LeftNumericUpDown.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Position(X,Y):";
            // 
            // m_ApplyButton
            // 
            this.m_ApplyButton.Location = new System.Drawing.Point(6, 18);
            this.m_ApplyButton.Name = "m_ApplyButton";
            this.m_ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.m_ApplyButton.TabIndex = 1;
            this.m_ApplyButton.Text = "&Apply";
            this.m_ApplyButton.UseVisualStyleBackColor = true;
            this.m_ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // m_OKbutton
            // 
            this.m_OKbutton.Location = new System.Drawing.Point(87, 18);
            this.m_OKbutton.Name = "m_OKbutton";
            this.m_OKbutton.Size = new System.Drawing.Size(75, 23);
            this.m_OKbutton.TabIndex = 2;
            this.m_OKbutton.Text = "&OK";
            this.m_OKbutton.UseVisualStyleBackColor = true;
            this.m_OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_ApplyButton);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.m_OKbutton);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(431, 49);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // m_EditAOnlycheckBox
            // 
            this.m_EditAOnlycheckBox.AutoSize = true;
            this.m_EditAOnlycheckBox.Location = new System.Drawing.Point(298, 96);
            this.m_EditAOnlycheckBox.Name = "m_EditAOnlycheckBox";
            this.m_EditAOnlycheckBox.Size = new System.Drawing.Size(81, 16);
            this.m_EditAOnlycheckBox.TabIndex = 12;
            this.m_EditAOnlycheckBox.Text = "&Edit A only";
            this.m_EditAOnlycheckBox.UseVisualStyleBackColor = true;
            this.m_EditAOnlycheckBox.CheckedChanged += new System.EventHandler(this.EditAOnlycheckBox_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(168, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "&Save";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // EditForm
            // 
            this.AcceptButton = this.m_OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 181);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EditForm";
            this.Text = "Edit Image";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_AnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_RnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_HeightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_WidthnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LeftNumericUpDown)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox m_ParentFormImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown m_HeightNumericUpDown;
        private System.Windows.Forms.NumericUpDown m_WidthnumericUpDown;
        private System.Windows.Forms.NumericUpDown m_UpNumericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_LeftNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown m_AnumericUpDown;
        private System.Windows.Forms.NumericUpDown m_BnumericUpDown;
        private System.Windows.Forms.NumericUpDown m_GnumericUpDown;
        private System.Windows.Forms.NumericUpDown m_RnumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button m_ApplyButton;
        private System.Windows.Forms.Button m_OKbutton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox m_EditAOnlycheckBox;
    }
}
