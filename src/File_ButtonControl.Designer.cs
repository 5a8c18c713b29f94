using System;
namespace ShowImagYUV
{
    partial class File_ButtonControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッド内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_FileButton = new System.Windows.Forms.Button();
            this.m_TitleGroupBox = new System.Windows.Forms.GroupBox();
            this.m_File_drop_DragTextBox = new ShowImagYUV.Drop_DragTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TitleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_FileButton
            // 
            this.m_FileButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_FileButton.Location = new System.Drawing.Point(211, 15);
            this.m_FileButton.Name = "m_FileButton";
            this.m_FileButton.Size = new System.Drawing.Size(75, 20);
            this.m_FileButton.TabIndex = 1;
            this.m_FileButton.Text = "File";
            this.m_FileButton.UseVisualStyleBackColor = true;
            this.m_FileButton.Click += new System.EventHandler(this.m_FileButton_Click);
            // 
            // m_TitleGroupBox
            // 
            this.m_TitleGroupBox.Controls.Add(this.m_File_drop_DragTextBox);
            this.m_TitleGroupBox.Controls.Add(this.m_FileButton);
            this.m_TitleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TitleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.m_TitleGroupBox.Name = "m_TitleGroupBox";
            this.m_TitleGroupBox.Size = new System.Drawing.Size(289, 38);
            this.m_TitleGroupBox.TabIndex = 2;
            this.m_TitleGroupBox.TabStop = false;
            // 
            // m_File_drop_DragTextBox
            // 
            this.m_File_drop_DragTextBox.AllowDrop = true;
            this.m_File_drop_DragTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_File_drop_DragTextBox.Location = new System.Drawing.Point(3, 15);
            this.m_File_drop_DragTextBox.Name = "m_File_drop_DragTextBox";
            this.m_File_drop_DragTextBox.Size = new System.Drawing.Size(208, 19);
            this.m_File_drop_DragTextBox.TabIndex = 0;
            // 
            // File_ButtonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TitleGroupBox);
            this.Name = "File_ButtonControl";
            this.Size = new System.Drawing.Size(289, 38);
            this.m_TitleGroupBox.ResumeLayout(false);
            this.m_TitleGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Drop_DragTextBox m_File_drop_DragTextBox;
        private System.Windows.Forms.Button m_FileButton;
        private System.Windows.Forms.GroupBox m_TitleGroupBox;
        private System.Windows.Forms.ToolTip toolTip;
        public string ToolTip
        {
            get { return this.toolTip.GetToolTip(m_File_drop_DragTextBox); }
            set { this.toolTip.SetToolTip(m_File_drop_DragTextBox,value); }
        }
        public string TitleText
        {
            get { return this.m_TitleGroupBox.Text; }
            set { this.m_TitleGroupBox.Text = value; }
        }

        public string FileName
        {
            get { return this.m_File_drop_DragTextBox.Text; }
            set { this.m_File_drop_DragTextBox.Text = value; }
        }
        private bool m_IsSave_OpenFile = false;
        public bool IsSaveFile
        {
            get { return m_IsSave_OpenFile; }
            set { m_IsSave_OpenFile = value; }
        }
        private string m_FileType = "All File|*.*";
        public string FileType
        {
            get { return m_FileType; }
            set { m_FileType = value; }
        }
        private string m_FileExt = String.Empty;
        public string FileExt
        {
            get { return m_FileExt; }
            set { m_FileExt = value; }
        }
        private string m_Title = "Select the file";
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public string ButtonText
        {
            get { return m_FileButton.Text; }
            set { m_FileButton.Text = value; }
        }
    }
}
