namespace ShowImagYUV
{
	partial class LinkFileForm
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkFileForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_OKbutton = new System.Windows.Forms.Button();
			this.m_file_ButtonControl = new ShowImagYUV.File_ButtonControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_LinkFilesDataGridViewClass = new ShowImagYUV.DataGridViewClass();
			this.FileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OKColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.m_LinkOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_LinkFilesDataGridViewClass)).BeginInit();
			this.panel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_OKbutton);
			this.groupBox1.Controls.Add(this.m_file_ButtonControl);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(576, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// m_OKbutton
			// 
			this.m_OKbutton.Location = new System.Drawing.Point(146, 51);
			this.m_OKbutton.Name = "m_OKbutton";
			this.m_OKbutton.Size = new System.Drawing.Size(75, 23);
			this.m_OKbutton.TabIndex = 1;
			this.m_OKbutton.Text = "OK";
			this.m_OKbutton.UseVisualStyleBackColor = true;
			this.m_OKbutton.Click += new System.EventHandler(this.LinkFilebutton_Click);
			// 
			// m_file_ButtonControl
			// 
			this.m_file_ButtonControl.ButtonText = "File";
			this.m_file_ButtonControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_file_ButtonControl.FileExt = "";
			this.m_file_ButtonControl.FileName = "";
			this.m_file_ButtonControl.FileType = "All File|*.*";
			this.m_file_ButtonControl.IsSaveFile = true;
			this.m_file_ButtonControl.Location = new System.Drawing.Point(3, 15);
			this.m_file_ButtonControl.Name = "m_file_ButtonControl";
			this.m_file_ButtonControl.Size = new System.Drawing.Size(570, 38);
			this.m_file_ButtonControl.TabIndex = 0;
			this.m_file_ButtonControl.TitleText = "連結先File名設定";
			this.m_file_ButtonControl.Title = "連結先のFile名を選択して下さい";
			this.m_file_ButtonControl.ToolTip = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 80);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(576, 222);
			this.panel1.TabIndex = 1;
			// 
			// m_LinkFilesDataGridViewClass
			// 
			this.m_LinkFilesDataGridViewClass.AllowDrop = true;
			this.m_LinkFilesDataGridViewClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_LinkFilesDataGridViewClass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[2] {this.FileNameColumn, this.OKColumn});
			this.m_LinkFilesDataGridViewClass.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LinkFilesDataGridViewClass.Location = new System.Drawing.Point(3, 15);
			this.m_LinkFilesDataGridViewClass.Name = "m_LinkFilesDataGridViewClass";
			this.m_LinkFilesDataGridViewClass.RowTemplate.Height = 21;
			this.m_LinkFilesDataGridViewClass.Size = new System.Drawing.Size(513, 204);
			this.m_LinkFilesDataGridViewClass.TabIndex = 0;
			this.m_LinkFilesDataGridViewClass.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewClass1_CellContentClick);
			this.m_LinkFilesDataGridViewClass.DragDrop += new System.Windows.Forms.DragEventHandler(this.LinkFilesDataGridViewClass_DragDrop);
			this.m_LinkFilesDataGridViewClass.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_LinkFilesDataGridViewClass_DragEnter);
			// 
			// FileNameColumn
			// 
			this.FileNameColumn.HeaderText = "File Name";
			this.FileNameColumn.Name = "FileNameColumn";
			this.FileNameColumn.Width = 400;
			// 
			// OKColumn
			// 
			this.OKColumn.HeaderText = "実行";
			this.OKColumn.Name = "OKColumn";
			this.OKColumn.Width = 50;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.button3);
			this.panel2.Controls.Add(this.button2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(57, 222);
			this.panel2.TabIndex = 1;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(12, 66);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(42, 23);
			this.button3.TabIndex = 1;
			this.button3.Text = "↓";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.Downbutton_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(12, 37);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(42, 23);
			this.button2.TabIndex = 0;
			this.button2.Text = "↑";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.Upbutton_Click);
			// 
			// m_LinkOpenFileDialog
			// 
			this.m_LinkOpenFileDialog.FileName = "*.*";
			this.m_LinkOpenFileDialog.Filter = "File|*.*";
			this.m_LinkOpenFileDialog.Title = "Link元Fileを選択して下さい";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_LinkFilesDataGridViewClass);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(57, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(519, 222);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "全てのLink元ファイルここにDropして下さい。順番を↑↓Buttonで調整が可能です。";
			// 
			// LinkFileForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 302);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "LinkFileForm";
			this.Text = "Files連結";
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_LinkFilesDataGridViewClass)).EndInit();
			this.panel2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button m_OKbutton;
		private File_ButtonControl m_file_ButtonControl;
		private System.Windows.Forms.Panel panel1;
		private DataGridViewClass m_LinkFilesDataGridViewClass;
		private System.Windows.Forms.DataGridViewTextBoxColumn FileNameColumn;
		private System.Windows.Forms.DataGridViewButtonColumn OKColumn;
		private System.Windows.Forms.OpenFileDialog m_LinkOpenFileDialog;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.GroupBox groupBox2;
		public string m_LinkFileName;
	}
}
