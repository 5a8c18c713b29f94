/*
 * Builds, for one bitmap, three 256-level histograms as RGB or as Y/Cb/Cr, or takes them from
 * per-pixel planes the caller passed in. It draws each histogram as a black bar chart and fills
 * read-only boxes with each channel's max, min, sum and most frequent level. The constructor only
 * stores the inputs. Each click on Show reruns GetHistogram, which reads the radio buttons and
 * threshold spin boxes at that moment. It then replaces the three PictureBox images and the text
 * boxes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ShowImagYUV
{
	/// <summary>
	/// Summary description for HistogramForm.
	/// </summary>
	public class HistogramForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Per-pixel planes indexed [x,y]; only a null R plane selects computing the histograms
		/// from the bitmap, and the G and B planes are then not read.
		/// </summary>
		private uint[,] m_RHistogram = null;
		private uint[,] m_GHistogram = null;
		private uint[,] m_BHistogram = null;
		/// <summary>
		/// Bitmap read on each Show click; when null the button does nothing.
		/// </summary>
		private Bitmap m_HisPic = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton m_Ycc;
		private System.Windows.Forms.RadioButton m_Rgb;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Each threshold is the count that fills its picture box's full height; the designer sets
		/// minimum 3000 and default 50000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_RYThresholdNumericUpDown;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.NumericUpDown m_BCrThresholdNumericUpDown;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown m_GCbThresholdNumericUpDown;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox m_RYHisPictureBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.PictureBox m_GCbHisPictureBox;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox m_BCrHisPictureBox;
		private System.Windows.Forms.ProgressBar m_ProgressBar;
		private System.Windows.Forms.Button m_Show;
		private System.Windows.Forms.TextBox m_RAddTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox m_RMinTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_RMaxTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox m_BAddTextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox m_BMinTextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox m_BMaxTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox m_GAddTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_GMinTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox m_GMaxTextBox;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// These three boxes show the level with the highest count, not the count itself.
		/// </summary>
		private System.Windows.Forms.TextBox m_MaxGradeBtextBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox m_MaxGradeGtextBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox m_MaxGradeRtextBox;
		private System.Windows.Forms.Label label10;

		/// <summary>
		/// Keeps references to the caller's bitmap and arrays; no histogram work happens until Show
		/// is clicked.
		/// </summary>
		public HistogramForm(Bitmap HisPic, uint[,] RHistogram, uint[,] GHistogram, uint[,] BHistogram)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_HisPic	= HisPic;
			m_RHistogram	= RHistogram;
			m_GHistogram	= GHistogram;
			m_BHistogram	= BHistogram;
		}

		private void m_Show_Click(object sender, System.EventArgs e)
		{
			if(m_HisPic != null){
				GetHistogram(m_HisPic);
			}
		}

		/// <summary>
		/// Counts every value into 256-entry arrays and tracks min, max and sum in the same pass.
		/// It then draws one bar per level scaled by the threshold, and finally scans the arrays
		/// for their peak levels.
		/// </summary>
		private void GetHistogram(Bitmap pict)
		{
			// 512 pixels wide gives each of the 256 levels a two-pixel column; each height matches
			// its picture box so a bar at the threshold fills it.
			Bitmap[] HisPic = new Bitmap[3];
			HisPic[0] = new Bitmap(512, m_RYHisPictureBox.Height);
			HisPic[1] = new Bitmap(512, m_GCbHisPictureBox.Height);
			HisPic[2] = new Bitmap(512, m_BCrHisPictureBox.Height);

			int i;
			int pictWidth	= pict.Width;
			int pictHeight	= pict.Height;
			int[] Pixels	= new int[pictWidth*pictHeight];
			Pixels.Initialize();

			// bitmapをLockBitsで固定すると，ピクセルデータは8bit単位の連続した領域に格納される．
			Rectangle rect = new Rectangle(0, 0, pictWidth, pictHeight);
			// The lock format is that of a new Bitmap(w,h), 32bpp ARGB, so GDI+ converts the
			// source to one int per pixel. Rows carry no padding, so copying width*height ints
			// reads the whole image; the copy is made before UnlockBits, after which Scan0 must
			// not be read.
			BitmapData bmpData = pict.LockBits(rect, ImageLockMode.ReadOnly, HisPic[0].PixelFormat);
			// バッファにbmpのビットマップデータをコピー　
			Marshal.Copy(bmpData.Scan0, Pixels, 0, Pixels.Length);

			//////プロパティ
			// ヒストグラムの閾値
			int iRThreshold	   = 1;
			int[] iRHistogram	= new int[256];
			int iGThreshold	= 1;
			int iBThreshold	= 1;
			int[] iGHistogram	= new int[256];
			int[] iBHistogram	= new int[256];
			// プログレスバーの最大値
			int iProgressMax = Pixels.Length + 256 * (m_RYHisPictureBox.Height + m_GCbHisPictureBox.Height + m_BCrHisPictureBox.Height);
			// プログレスバーの値
			int iProgressValue = 0;
			// bitmapのロック解除
			pict.UnlockBits(bmpData);

			//// 画像データから，ヒストグラム情報，加算値，最大値，最小値を取得 ////
			int iMaxRValue	= Int32.MinValue;
			int iMaxGValue	= Int32.MinValue;
			int iMaxBValue	= Int32.MinValue;
			// Sums are long because up to 255 per pixel over millions of pixels can exceed the int
			// range.
			long lSumRValue	= 0;
			long lSumGValue	= 0;
			long lSumBValue	= 0;
			// The Int32 extremes start the min/max search and would be what is displayed if the
			// source held no values.
			int iMinRValue	= Int32.MaxValue;
			int iMinGValue	= Int32.MaxValue;
			int iMinBValue	= Int32.MaxValue;
			//各階調の最大値
			long[] MaxGrade	= new Int64[]{Int64.MinValue, Int64.MinValue, Int64.MinValue};
			// MaxLoc receives the level index of each peak; MaxGrade holds its count for
			// comparison.
			int[] MaxLoc	= new int[]{Int32.MinValue, Int32.MinValue, Int32.MinValue};
			// ヒストグラム元データがあればそれを，なければ画像データから計算
			if(m_RHistogram == null){
				// RGB mode bins raw channels; otherwise the three arrays hold Y, Cb and Cr from
				// the ShowYUV conversions. Those results index 256-entry arrays directly, so they
				// must lie in 0..255.
				if(m_Rgb.Checked){	// RGBヒストグラム
					for(i=0; i<Pixels.Length; i++){
						// R色成分
						int iValue = (Byte)(Pixels[i]>>16);
						iMaxRValue = Math.Max(iMaxRValue,iValue);
						iMinRValue = Math.Min(iMinRValue,iValue);
						lSumRValue += iValue;

						iRHistogram[iValue]++;

						// G色成分
						iValue = (Byte)(Pixels[i]>>8);
						iMaxGValue = Math.Max(iMaxGValue,iValue);
						iMinGValue = Math.Min(iMinGValue,iValue);
						lSumGValue += iValue;

						iGHistogram[iValue]++;

						// B色成分
						iValue = (Byte)(Pixels[i]);
						iMaxBValue = Math.Max(iMaxBValue,iValue);
						iMinBValue = Math.Min(iMinBValue,iValue);
						lSumBValue += iValue;

						iBHistogram[iValue]++;

						iProgressValue++;
						// The ProgressBar keeps its default Maximum of 100, so progress is scaled
						// to a percentage. The long cast keeps iProgressValue*100 from overflowing
						// on large images. The total counts one step per pixel plus at most one
						// per bar row, e.g. 640×480 = 307200 plus 256×660.
						m_ProgressBar.Value = (int)((long)iProgressValue*100 / iProgressMax);
					}
				}else{	// YCbCrヒストグラム
					for(i=0; i<Pixels.Length; i++){
						// Y成分
						int iValue = ShowYUV.RGB2Y((Byte)(Pixels[i]>>16), (Byte)(Pixels[i]>>8), (Byte)(Pixels[i]));
		
						iRHistogram[iValue]++;
				
						iMaxRValue = Math.Max(iMaxRValue,iValue);
						iMinRValue = Math.Min(iMinRValue,iValue);
						lSumRValue += iValue;

						// Cb成分
						iValue = ShowYUV.RGB2U((Byte)(Pixels[i]>>16), (Byte)(Pixels[i]>>8), (Byte)(Pixels[i]));
	
						iGHistogram[iValue]++;
				
						iMaxGValue = Math.Max(iMaxGValue,iValue);
						iMinGValue = Math.Min(iMinGValue,iValue);
						lSumGValue += iValue;

						// Cr成分
						iValue = ShowYUV.RGB2V((Byte)(Pixels[i]>>16), (Byte)(Pixels[i]>>8), (Byte)(Pixels[i]));

						iBHistogram[iValue]++;
				
						iMaxBValue = Math.Max(iMaxBValue,iValue);
						iMinBValue = Math.Min(iMinBValue,iValue);
						lSumBValue += iValue;

						iProgressValue++;
						m_ProgressBar.Value = (int)((long)iProgressValue*100 / iProgressMax);
					}
				}
			}else{
				// The supplied arrays are per-pixel planes indexed [x,y]. Every value must be
				// 0..255 because it indexes a 256-entry histogram. The G and B planes must be
				// non-null and at least as large as the R plane, since only R is tested.
				for(int x=0; x<m_RHistogram.GetLength(0); x++){
					for(int y=0; y<m_RHistogram.GetLength(1); y++){
						// Y成分
						int iValue = (int)m_RHistogram[x,y];
						iMaxRValue = Math.Max(iMaxRValue,iValue);
						iMinRValue = Math.Min(iMinRValue,iValue);
						lSumRValue += iValue;
		
						iRHistogram[iValue]++;
				
						// Cb成分
						iValue = (int)m_GHistogram[x,y];
						iMaxGValue = Math.Max(iMaxGValue,iValue);
						iMinGValue = Math.Min(iMinGValue,iValue);
						lSumGValue += iValue;
	
						iGHistogram[iValue]++;
				
						// Cr成分
						iValue = (int)m_BHistogram[x,y];
						iMaxBValue = Math.Max(iMaxBValue,iValue);
						iMinBValue = Math.Min(iMinBValue,iValue);
						lSumBValue += iValue;

						iBHistogram[iValue]++;

						iProgressValue++;
						m_ProgressBar.Value = (int)((long)iProgressValue*100 / iProgressMax);
					}
				}
			}
				
			// 閾値を設定
			// The spin boxes go past the int range; a larger threshold cuts no bar either.
			iRThreshold	= (int)Math.Min(m_RYThresholdNumericUpDown.Value, int.MaxValue);
			iGThreshold	= (int)Math.Min(m_GCbThresholdNumericUpDown.Value, int.MaxValue);
			iBThreshold	= (int)Math.Min(m_BCrThresholdNumericUpDown.Value, int.MaxValue);

			// ヒストグラム作成
			int[] Height = new int[3] {m_RYHisPictureBox.Height, m_GCbHisPictureBox.Height, m_BCrHisPictureBox.Height};
			for(int x=0; x<512; x+=2){
				// R(Y)
				int iBarHeight	= (Math.Min(iRHistogram[x/2], iRThreshold) * Height[0]) / iRThreshold;
				// Bars grow up from the bottom row; a height of 0 makes the loop empty, so that
				// level stays blank.
				for(int y=Height[0]-iBarHeight; y<Height[0]; y++){
					HisPic[0].SetPixel(x,	   y,	Color.Black);
					HisPic[0].SetPixel(x+1,	y,	Color.Black);
					iProgressValue++;
					m_ProgressBar.Value = (int)((long)iProgressValue*100 / iProgressMax);
				}
				// G(Cb)
				iBarHeight	= (Math.Min(iGHistogram[x/2], iGThreshold) * Height[1]) / iGThreshold;
				for(int y=Height[1]-iBarHeight; y<Height[1]; y++){
					HisPic[1].SetPixel(x,	   y,	Color.Black);
					HisPic[1].SetPixel(x+1,	y,	Color.Black);
					iProgressValue++;
					m_ProgressBar.Value = (int)((long)iProgressValue*100 / iProgressMax);
				}
				// B(Cr)
				iBarHeight	= (Math.Min(iBHistogram[x/2], iBThreshold) * Height[2]) / iBThreshold;
				for(int y=Height[2]-iBarHeight; y<Height[2]; y++){
					HisPic[2].SetPixel(x,	   y,	Color.Black);
					HisPic[2].SetPixel(x+1,	y,	Color.Black);
					iProgressValue++;
					m_ProgressBar.Value = (int)((long)iProgressValue*100 / iProgressMax);
				}
			}

			// Images from an earlier click are disposed before being replaced, so repeated clicks
			// do not hold old bitmaps; on the first click Image is null and nothing is disposed.
			m_RYHisPictureBox.Image?.Dispose();
			m_GCbHisPictureBox.Image?.Dispose();
			m_BCrHisPictureBox.Image?.Dispose();
			m_RYHisPictureBox.Image = HisPic[0];
			m_GCbHisPictureBox.Image = HisPic[1];
			m_BCrHisPictureBox.Image = HisPic[2];
	
			// 加算値や，最大値の表示
			m_RAddTextBox.Text = lSumRValue.ToString();
			m_GAddTextBox.Text = lSumGValue.ToString();
			m_BAddTextBox.Text = lSumBValue.ToString();
			m_RMaxTextBox.Text = iMaxRValue.ToString();
			m_GMaxTextBox.Text = iMaxGValue.ToString();
			m_BMaxTextBox.Text = iMaxBValue.ToString();
			m_RMinTextBox.Text = iMinRValue.ToString();
			m_GMinTextBox.Text = iMinGValue.ToString();
			m_BMinTextBox.Text = iMinBValue.ToString();

			//各階調の最大値
			for(int i2=0; i2<256; i2++){
				if(MaxGrade[0] < iRHistogram[i2]){
					MaxGrade[0] = iRHistogram[i2];
					MaxLoc[0] = i2;
				}
				if(MaxGrade[1] < iGHistogram[i2]){
					MaxGrade[1] = iGHistogram[i2];
					MaxLoc[1] = i2;
				}
				if(MaxGrade[2] < iBHistogram[i2]){
					MaxGrade[2] = iBHistogram[i2];
					MaxLoc[2] = i2;
				}
			}
			m_MaxGradeRtextBox.Text = MaxLoc[0].ToString();
			m_MaxGradeGtextBox.Text = MaxLoc[1].ToString();
			m_MaxGradeBtextBox.Text = MaxLoc[2].ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer's components; both paths still reach the
			// base Form's Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistogramForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_Ycc = new System.Windows.Forms.RadioButton();
			this.m_Rgb = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_MaxGradeBtextBox = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.m_MaxGradeGtextBox = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.m_MaxGradeRtextBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.m_BAddTextBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.m_BMinTextBox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.m_BMaxTextBox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.m_GAddTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.m_GMinTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.m_GMaxTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.m_RAddTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_RMinTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.m_RMaxTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_Show = new System.Windows.Forms.Button();
			this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.m_BCrThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_GCbThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_RYThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.m_RYHisPictureBox = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.m_GCbHisPictureBox = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.m_BCrHisPictureBox = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_BCrThresholdNumericUpDown)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_GCbThresholdNumericUpDown)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_RYThresholdNumericUpDown)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_RYHisPictureBox)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_GCbHisPictureBox)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_BCrHisPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_Ycc);
			this.groupBox1.Controls.Add(this.m_Rgb);
			this.groupBox1.Location = new System.Drawing.Point(3, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(117, 37);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "RGB/YCbCr";
			// 
			// m_Ycc
			// 
			this.m_Ycc.AutoSize = true;
			this.m_Ycc.Checked = true;
			this.m_Ycc.Location = new System.Drawing.Point(59, 18);
			this.m_Ycc.Name = "m_Ycc";
			this.m_Ycc.Size = new System.Drawing.Size(56, 16);
			this.m_Ycc.TabIndex = 1;
			this.m_Ycc.TabStop = true;
			this.m_Ycc.Text = "&YCbCr";
			this.m_Ycc.UseVisualStyleBackColor = true;
			// 
			// m_Rgb
			// 
			this.m_Rgb.AutoSize = true;
			this.m_Rgb.Location = new System.Drawing.Point(6, 18);
			this.m_Rgb.Name = "m_Rgb";
			this.m_Rgb.Size = new System.Drawing.Size(47, 16);
			this.m_Rgb.TabIndex = 0;
			this.m_Rgb.Text = "&RGB";
			this.m_Rgb.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.m_MaxGradeBtextBox);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.m_MaxGradeGtextBox);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.m_MaxGradeRtextBox);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.m_BAddTextBox);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.m_BMinTextBox);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.m_BMaxTextBox);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.m_GAddTextBox);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.m_GMinTextBox);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.m_GMaxTextBox);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.m_RAddTextBox);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.m_RMinTextBox);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.m_RMaxTextBox);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.m_Show);
			this.panel1.Controls.Add(this.m_ProgressBar);
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(512, 158);
			this.panel1.TabIndex = 1;
			// 
			// m_MaxGradeBtextBox
			// 
			this.m_MaxGradeBtextBox.Location = new System.Drawing.Point(406, 127);
			this.m_MaxGradeBtextBox.Name = "m_MaxGradeBtextBox";
			this.m_MaxGradeBtextBox.ReadOnly = true;
			this.m_MaxGradeBtextBox.Size = new System.Drawing.Size(92, 19);
			this.m_MaxGradeBtextBox.TabIndex = 29;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(344, 130);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(58, 12);
			this.label12.TabIndex = 28;
			this.label12.Text = "MaxB階調";
			// 
			// m_MaxGradeGtextBox
			// 
			this.m_MaxGradeGtextBox.Location = new System.Drawing.Point(241, 127);
			this.m_MaxGradeGtextBox.Name = "m_MaxGradeGtextBox";
			this.m_MaxGradeGtextBox.ReadOnly = true;
			this.m_MaxGradeGtextBox.Size = new System.Drawing.Size(92, 19);
			this.m_MaxGradeGtextBox.TabIndex = 27;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(179, 130);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(58, 12);
			this.label11.TabIndex = 26;
			this.label11.Text = "MaxG階調";
			// 
			// m_MaxGradeRtextBox
			// 
			this.m_MaxGradeRtextBox.Location = new System.Drawing.Point(74, 125);
			this.m_MaxGradeRtextBox.Name = "m_MaxGradeRtextBox";
			this.m_MaxGradeRtextBox.ReadOnly = true;
			this.m_MaxGradeRtextBox.Size = new System.Drawing.Size(92, 19);
			this.m_MaxGradeRtextBox.TabIndex = 25;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 128);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 12);
			this.label10.TabIndex = 24;
			this.label10.Text = "MaxR階調";
			// 
			// m_BAddTextBox
			// 
			this.m_BAddTextBox.Location = new System.Drawing.Point(316, 99);
			this.m_BAddTextBox.Name = "m_BAddTextBox";
			this.m_BAddTextBox.ReadOnly = true;
			this.m_BAddTextBox.Size = new System.Drawing.Size(192, 19);
			this.m_BAddTextBox.TabIndex = 23;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(285, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(33, 12);
			this.label7.TabIndex = 22;
			this.label7.Text = "AddB";
			// 
			// m_BMinTextBox
			// 
			this.m_BMinTextBox.Location = new System.Drawing.Point(182, 99);
			this.m_BMinTextBox.Name = "m_BMinTextBox";
			this.m_BMinTextBox.ReadOnly = true;
			this.m_BMinTextBox.Size = new System.Drawing.Size(100, 19);
			this.m_BMinTextBox.TabIndex = 21;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(150, 106);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(31, 12);
			this.label8.TabIndex = 20;
			this.label8.Text = "MinB";
			// 
			// m_BMaxTextBox
			// 
			this.m_BMaxTextBox.Location = new System.Drawing.Point(47, 100);
			this.m_BMaxTextBox.Name = "m_BMaxTextBox";
			this.m_BMaxTextBox.ReadOnly = true;
			this.m_BMaxTextBox.Size = new System.Drawing.Size(91, 19);
			this.m_BMaxTextBox.TabIndex = 19;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 107);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(34, 12);
			this.label9.TabIndex = 18;
			this.label9.Text = "MaxB";
			// 
			// m_GAddTextBox
			// 
			this.m_GAddTextBox.Location = new System.Drawing.Point(317, 75);
			this.m_GAddTextBox.Name = "m_GAddTextBox";
			this.m_GAddTextBox.ReadOnly = true;
			this.m_GAddTextBox.Size = new System.Drawing.Size(192, 19);
			this.m_GAddTextBox.TabIndex = 17;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(286, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(33, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "AddG";
			// 
			// m_GMinTextBox
			// 
			this.m_GMinTextBox.Location = new System.Drawing.Point(183, 74);
			this.m_GMinTextBox.Name = "m_GMinTextBox";
			this.m_GMinTextBox.ReadOnly = true;
			this.m_GMinTextBox.Size = new System.Drawing.Size(100, 19);
			this.m_GMinTextBox.TabIndex = 15;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(151, 82);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 12);
			this.label5.TabIndex = 14;
			this.label5.Text = "MinG";
			// 
			// m_GMaxTextBox
			// 
			this.m_GMaxTextBox.Location = new System.Drawing.Point(47, 76);
			this.m_GMaxTextBox.Name = "m_GMaxTextBox";
			this.m_GMaxTextBox.ReadOnly = true;
			this.m_GMaxTextBox.Size = new System.Drawing.Size(92, 19);
			this.m_GMaxTextBox.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 83);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 12);
			this.label6.TabIndex = 12;
			this.label6.Text = "MaxG";
			// 
			// m_RAddTextBox
			// 
			this.m_RAddTextBox.Location = new System.Drawing.Point(317, 49);
			this.m_RAddTextBox.Name = "m_RAddTextBox";
			this.m_RAddTextBox.ReadOnly = true;
			this.m_RAddTextBox.Size = new System.Drawing.Size(192, 19);
			this.m_RAddTextBox.TabIndex = 11;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(285, 54);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(33, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "AddR";
			// 
			// m_RMinTextBox
			// 
			this.m_RMinTextBox.Location = new System.Drawing.Point(183, 49);
			this.m_RMinTextBox.Name = "m_RMinTextBox";
			this.m_RMinTextBox.ReadOnly = true;
			this.m_RMinTextBox.Size = new System.Drawing.Size(100, 19);
			this.m_RMinTextBox.TabIndex = 9;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(151, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 8;
			this.label2.Text = "MinR";
			// 
			// m_RMaxTextBox
			// 
			this.m_RMaxTextBox.Location = new System.Drawing.Point(47, 50);
			this.m_RMaxTextBox.Name = "m_RMaxTextBox";
			this.m_RMaxTextBox.ReadOnly = true;
			this.m_RMaxTextBox.Size = new System.Drawing.Size(92, 19);
			this.m_RMaxTextBox.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 57);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "MaxR";
			// 
			// m_Show
			// 
			this.m_Show.Location = new System.Drawing.Point(457, 7);
			this.m_Show.Name = "m_Show";
			this.m_Show.Size = new System.Drawing.Size(42, 37);
			this.m_Show.TabIndex = 5;
			this.m_Show.Text = "&Show";
			this.m_Show.UseVisualStyleBackColor = true;
			this.m_Show.Click += new System.EventHandler(this.m_Show_Click);
			// 
			// m_ProgressBar
			// 
			this.m_ProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_ProgressBar.Location = new System.Drawing.Point(0, 148);
			this.m_ProgressBar.Name = "m_ProgressBar";
			this.m_ProgressBar.Size = new System.Drawing.Size(512, 10);
			this.m_ProgressBar.TabIndex = 4;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.m_BCrThresholdNumericUpDown);
			this.groupBox4.Location = new System.Drawing.Point(346, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(107, 43);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "B/Cr Threshold";
			// 
			// m_BCrThresholdNumericUpDown
			// 
			this.m_BCrThresholdNumericUpDown.Location = new System.Drawing.Point(11, 18);
			this.m_BCrThresholdNumericUpDown.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.m_BCrThresholdNumericUpDown.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
			this.m_BCrThresholdNumericUpDown.Name = "m_BCrThresholdNumericUpDown";
			this.m_BCrThresholdNumericUpDown.Size = new System.Drawing.Size(94, 19);
			this.m_BCrThresholdNumericUpDown.TabIndex = 0;
			this.m_BCrThresholdNumericUpDown.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_GCbThresholdNumericUpDown);
			this.groupBox3.Location = new System.Drawing.Point(235, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(107, 43);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "G/Cb Threshold";
			// 
			// m_GCbThresholdNumericUpDown
			// 
			this.m_GCbThresholdNumericUpDown.Location = new System.Drawing.Point(11, 18);
			this.m_GCbThresholdNumericUpDown.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.m_GCbThresholdNumericUpDown.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
			this.m_GCbThresholdNumericUpDown.Name = "m_GCbThresholdNumericUpDown";
			this.m_GCbThresholdNumericUpDown.Size = new System.Drawing.Size(94, 19);
			this.m_GCbThresholdNumericUpDown.TabIndex = 0;
			this.m_GCbThresholdNumericUpDown.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_RYThresholdNumericUpDown);
			this.groupBox2.Location = new System.Drawing.Point(124, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(108, 43);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "R/Y Threshold";
			// 
			// m_RYThresholdNumericUpDown
			// 
			this.m_RYThresholdNumericUpDown.Location = new System.Drawing.Point(11, 18);
			this.m_RYThresholdNumericUpDown.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.m_RYThresholdNumericUpDown.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
			this.m_RYThresholdNumericUpDown.Name = "m_RYThresholdNumericUpDown";
			this.m_RYThresholdNumericUpDown.Size = new System.Drawing.Size(94, 19);
			this.m_RYThresholdNumericUpDown.TabIndex = 0;
			this.m_RYThresholdNumericUpDown.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.m_RYHisPictureBox);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 158);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(512, 220);
			this.panel2.TabIndex = 2;
			// 
			// m_RYHisPictureBox
			// 
			this.m_RYHisPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_RYHisPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_RYHisPictureBox.Location = new System.Drawing.Point(0, 0);
			this.m_RYHisPictureBox.Name = "m_RYHisPictureBox";
			this.m_RYHisPictureBox.Size = new System.Drawing.Size(512, 220);
			this.m_RYHisPictureBox.TabIndex = 0;
			this.m_RYHisPictureBox.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.m_GCbHisPictureBox);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 378);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(512, 220);
			this.panel3.TabIndex = 3;
			// 
			// m_GCbHisPictureBox
			// 
			this.m_GCbHisPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_GCbHisPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_GCbHisPictureBox.Location = new System.Drawing.Point(0, 0);
			this.m_GCbHisPictureBox.Name = "m_GCbHisPictureBox";
			this.m_GCbHisPictureBox.Size = new System.Drawing.Size(512, 220);
			this.m_GCbHisPictureBox.TabIndex = 0;
			this.m_GCbHisPictureBox.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.m_BCrHisPictureBox);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 598);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(512, 220);
			this.panel4.TabIndex = 4;
			// 
			// m_BCrHisPictureBox
			// 
			this.m_BCrHisPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_BCrHisPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_BCrHisPictureBox.Location = new System.Drawing.Point(0, 0);
			this.m_BCrHisPictureBox.Name = "m_BCrHisPictureBox";
			this.m_BCrHisPictureBox.Size = new System.Drawing.Size(512, 220);
			this.m_BCrHisPictureBox.TabIndex = 0;
			this.m_BCrHisPictureBox.TabStop = false;
			// 
			// HistogramForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(512, 812);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "HistogramForm";
			this.Text = "Histogram";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_BCrThresholdNumericUpDown)).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_GCbThresholdNumericUpDown)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_RYThresholdNumericUpDown)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_RYHisPictureBox)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_GCbHisPictureBox)).EndInit();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_BCrHisPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
