namespace ShowImagYUV
{
	partial class ChangeTransparentForm
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeTransparentForm));
			this.m_TransparentTrackBar = new ShowImagYUV.SettingTrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_TransparentTrackBar
			// 
			this.m_TransparentTrackBar.DecimalPlaces = 0;
			this.m_TransparentTrackBar.Increment = new decimal(new int[4] {1, 0, 0, 0});
			this.m_TransparentTrackBar.Location = new System.Drawing.Point(23, 22);
			this.m_TransparentTrackBar.Maximum = new decimal(new int[4] {100, 0, 0, 0});
			this.m_TransparentTrackBar.Minimum = new decimal(new int[4] {0, 0, 0, 0});
			this.m_TransparentTrackBar.Name = "m_TransparentTrackBar";
			this.m_TransparentTrackBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.m_TransparentTrackBar.Size = new System.Drawing.Size(254, 22);
			this.m_TransparentTrackBar.TabIndex = 1;
			this.m_TransparentTrackBar.TrackBarScale = 100;
			this.m_TransparentTrackBar.Value = new decimal(new int[4] {100, 0, 0, 0});
			this.m_TransparentTrackBar.ValueChanged += new ShowImagYUV.SettingTrackBar.ValueChangedEventHandler(this.TransparentTrackBar_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "Transparent";
			// 
			// ChangeTransparentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(340, 56);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_TransparentTrackBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "ChangeTransparentForm";
			this.Text = "Transparent setting for current Picture";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private SettingTrackBar m_TransparentTrackBar;
		private System.Windows.Forms.Label label1;
	}
}
