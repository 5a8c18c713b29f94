namespace ShowImagYUV
{
	partial class SettingTrackBar
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_MainPanel = new System.Windows.Forms.Panel();
			this.m_TrackBarPanel = new System.Windows.Forms.Panel();
			this.m_TrackBar = new System.Windows.Forms.TrackBar();
			this.m_UpDownPanel = new System.Windows.Forms.Panel();
			this.m_NumericUpDown = new ShowImagYUV.SpinButton();
			this.m_MainPanel.SuspendLayout();
			this.m_TrackBarPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_TrackBar)).BeginInit();
			this.m_UpDownPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// m_MainPanel
			// 
			this.m_MainPanel.Controls.Add(this.m_TrackBarPanel);
			this.m_MainPanel.Controls.Add(this.m_UpDownPanel);
			this.m_MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_MainPanel.Location = new System.Drawing.Point(0, 0);
			this.m_MainPanel.Name = "m_MainPanel";
			this.m_MainPanel.Size = new System.Drawing.Size(254, 22);
			this.m_MainPanel.TabIndex = 0;
			// 
			// m_TrackBarPanel
			// 
			this.m_TrackBarPanel.Controls.Add(this.m_TrackBar);
			this.m_TrackBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TrackBarPanel.Location = new System.Drawing.Point(0, 0);
			this.m_TrackBarPanel.Name = "m_TrackBarPanel";
			this.m_TrackBarPanel.Size = new System.Drawing.Size(210, 22);
			this.m_TrackBarPanel.TabIndex = 0;
			// 
			// m_TrackBar
			// 
			this.m_TrackBar.AutoSize = false;
			this.m_TrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TrackBar.Location = new System.Drawing.Point(0, 0);
			this.m_TrackBar.Name = "m_TrackBar";
			this.m_TrackBar.Size = new System.Drawing.Size(210, 22);
			this.m_TrackBar.TabIndex = 0;
			this.m_TrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.m_TrackBar.Scroll += new System.EventHandler(this.TrackBar_Scroll);
			// 
			// m_UpDownPanel
			// 
			this.m_UpDownPanel.Controls.Add(this.m_NumericUpDown);
			this.m_UpDownPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_UpDownPanel.Location = new System.Drawing.Point(210, 0);
			this.m_UpDownPanel.Name = "m_UpDownPanel";
			this.m_UpDownPanel.Size = new System.Drawing.Size(44, 22);
			this.m_UpDownPanel.TabIndex = 1;
			// 
			// m_NumericUpDown
			// 
			this.m_NumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_NumericUpDown.Location = new System.Drawing.Point(0, 0);
			this.m_NumericUpDown.Name = "m_NumericUpDown";
			this.m_NumericUpDown.Size = new System.Drawing.Size(44, 19);
			this.m_NumericUpDown.TabIndex = 0;
			this.m_NumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
			// 
			// SettingTrackBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_MainPanel);
			this.Name = "SettingTrackBar";
			this.Size = new System.Drawing.Size(254, 22);
			this.m_MainPanel.ResumeLayout(false);
			this.m_TrackBarPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_TrackBar)).EndInit();
			this.m_UpDownPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel m_MainPanel;
		private System.Windows.Forms.Panel m_TrackBarPanel;
		private System.Windows.Forms.TrackBar m_TrackBar;
		private System.Windows.Forms.Panel m_UpDownPanel;
		private SpinButton m_NumericUpDown;
	}
}
