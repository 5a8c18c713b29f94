/*
 * Decodes an uncompressed picture file whose layout is picked in a combo box and shows the result
 * in the picture box. m_ShowButton_Click switches on the selected format and calls one reader per
 * layout. The readers shown take width and height from the numeric controls, read the file and
 * either set pixels themselves or pass luma and chroma arrays to the icon builders. On success,
 * the click handler copies the size into the zoom controls, keeps a clone of the shown image in
 * m_orignalImage and puts the path in the title. When little endian is selected, the 12/16-bit
 * readers first run ConvertFormat into a temporary file, read that copy and then delete it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ShowImagYUV.Properties;

namespace ShowImagYUV
{
    /// <summary>
    /// YUV版
    /// </summary>
    public partial class ShowYUV:Form
    {

        /// <summary>
        /// Registry key and value names under which the form's settings (size, format, display
        /// mode, RGBA order and endian choices) are stored; the code here only declares them.
        /// </summary>
        public const string REGISTRY_SOFTWARE_KEY = @"Software";
        public const string REGISTRY_SUB_KEY = "APL_Setting";
        public const string REGISTRY_SUBSIZE_WIDTH_KEY = "Width";
        public const string REGISTRY_SUBSIZE_HEIGHT_KEY = "Height";
        public const string REGISTRY_SUB_YUV_FORMAT_KEY = "YUV_FORMAT";
        public const string REGISTRY_SUB_WHAT_SHOW_KEY = "WHAT_SHOW";
        public const string REGISTRY_SUB_SHOW_RGBA_ORDER_KEY = "Showing_RGBA_Order";
        public const string REGISTRY_SUB_CONVERT_RGBA_ORDER_KEY = "Convert_RGBA_Order";
        public const string REGISTRY_SUB_CONVERT_EDIAN_KEY = "Convert_ENDIAN";
        public const string REGISTRY_SUB_SHOW_EDIAN_KEY = "Showing_ENDIAN";
        bool m_IsEndLoading = false;
        /// <summary>
        /// Per-pixel arrays sized width × height and rebuilt on each packed YCbYCr load. In that
        /// reader the R array holds the Cb byte, the G array the Cr byte and the B array the Y byte
        /// of the first pixel of each pair, and only even columns are written.
        /// </summary>
        uint[,] m_RHistogram = null;
        uint[,] m_GHistogram = null;
        uint[,] m_BHistogram = null;
        ArrayList m_PalatteTable = new ArrayList ();

        /// <summary>
        /// Copy of the picture box image taken after a successful load, kept separate from the
        /// Bitmap on display.
        /// </summary>
        Image m_orignalImage;

        private IContainer components;
        private Panel m_TopPanel;
        private GroupBox m_SizeGroupBox;
        private NumericUpDown m_WidthNumericUpDown;
        private DropDownComboBox m_YUVFormatComboBox;
        private Panel m_PicturePanel;
        private Button m_FileNameButton;
        private Drop_DragTextBox m_FileNameextBox;
        private NumericUpDown m_HeightNumericUpDown;
        private Label m_HeightLabel;
        private Label m_WidthLabel;
        private PictureBoxWheel m_PictureBox;
        private OpenFileDialog m_OpenFileDialog;
        private Button m_ShowButton;
        private GroupBox m_ShowGroupBox;
        private ComboBox m_ShowTypeComboBox;
        private GroupBox m_FileGroupBox;
        private GroupBox m_DisplayGroupBox;
        private ColorDialog m_ColorDialog;
        private GroupBox m_ZoomGroupBox;
        private Button m_ZoomButton;
        private NumericUpDown m_ZoomHeightNumericUpDown;
        private Label label1;
        private Label label2;
        private NumericUpDown m_ZoomWidthNumericUpDown;
        private Button m_SaveButton;
        private SaveFileDialog m_SaveFileDialog;
        private ProgressBar m_ProgressBar;
        private ComboBox m_BackColorComboBox;
        private GroupBox m_ConvertGroupBox;
        private DropDownComboBox m_ConvertComboBox;
        private Button m_ConvertButton;
        private Panel m_SetPanel;
        private Panel m_ProgresPanel;
        private Panel m_EndianPanel;
        private Label m_EndianLabel;
        private Button m_MinusButton;
        private Button m_PlusButton;
        private Button m_ShowHisButton;
        private PictureBoxWheel m_BackpictureBox;
        private ToolTip m_ToolTip;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem editToolStripMenuItem;
        private Panel m_FormatConvertEdianPanel;
        private Label label3;
        private GroupBox groupBox1;
        private CheckBox m_FolderConvertCheckBox;
        private FolderBrowserDialog m_SrcFolderBrowserDialog;
        private FolderBrowserDialog m_DesFolderBrowserDialog;
        private ToolStripMenuItem changeTransparentToolStripMenuItem;
        private ToolStripMenuItem saveCurrentImageToolStripMenuItem;
        private ToolStripMenuItem MiniIconFileDividToolStripMenuItem;
        private Label m_BrightnessLabel;
        private SettingTrackBar m_BrightTrackBar;
        private Button Linkbutton;
        private Button m_ShowMovie;
        private Button m_StopShowMovie;
        private DropDownComboBox m_RGBAdropDownComboBox;
        private DropDownComboBox m_CovertRGBA_IPOdropDownComboBox;
        private DropDownComboBox m_ShowEndianDropDownComboBox;
        private DropDownComboBox m_ConvertEdianFormatdropDownComboBox;

        #region YUVマトリクス関連
        /// <summary>
        /// Row 0 gives the Y weights, rows 1 and 2 the U and V weights for R, G, B; the U and V
        /// helpers add 128 on top. Each chroma row sums to zero, so a grey input lands on 128:
        /// white 255,255,255 gives Y = 255 × 1.000 = 255 and U = V = 0 + 128 = 128.
        /// </summary>
        static double[,] Matrix = new double[,]{
            {  0.299,  0.587,  0.114, }, 
            { -0.169, -0.331,  0.500, }, 
            {  0.500, -0.419, -0.081, }
        };

        /// <summary>
        /// The weighted sum goes through decimal into LIMIT_255, which clamps to 0..255 and
        /// truncates the fraction. Example: pure red 255,0,0 gives 255 × 0.299 = 76.245, which
        /// becomes 76.
        /// </summary>
        public static Byte RGB2Y(Byte R, Byte G, Byte B)
        {
            return LIMIT_255((decimal)(R * Matrix[0, 0] + G * Matrix[0, 1] + B * Matrix[0, 2]));

        }

        /// <summary>
        /// The sum is cast to short first, which truncates toward zero, and then clamped to
        /// 0..1023. With byte inputs the Y sum tops out at 255, so only the lower clamp can change
        /// the value. Any exception is shown in a message box and 0 is returned.
        /// </summary>
        public static short RGB2Y_short(Byte R, Byte G, Byte B)
        {
            short ret = (short)(R * Matrix[0, 0] + G * Matrix[0, 1] + B * Matrix[0, 2]);

            try
            {
                return (short)Math.Max(Math.Min((int)ret, 1023), 0);

            }
            catch (System.Exception e)
            {

                MessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Example: pure red gives 255 × -0.169 + 128 = 84.905, which LIMIT_255 truncates to 84.
        /// Pure blue gives 127.5 + 128 = 255.5, which is above 255 and clamps to 255.
        /// </summary>
        public static Byte RGB2U(Byte R, Byte G, Byte B)
        {
            return LIMIT_255((decimal)(R * Matrix[1, 0] + G * Matrix[1, 1] + B * Matrix[1, 2] + 128));
        }

        /// <summary>
        /// This is the same sum as RGB2U, cast to short before clamping to 0..1023, so red gives
        /// 84. Negative sums cannot reach this path once the +128 is added, because the smallest U
        /// is -127.5 + 128.
        /// </summary>
        public static short RGB2U_short(Byte R, Byte G, Byte B)
        {
            try
            {
                return (short)Math.Max(Math.Min((int)(short)(R * Matrix[1, 0] + G * Matrix[1, 1] + B * Matrix[1, 2] + 128), 1023), 0);

            }
            catch (System.Exception e)
            {

                MessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// Example: pure red gives 255 × 0.5 + 128 = 255.5, which clamps to 255. Pure green gives
        /// -106.845 + 128 = 21.155, which truncates to 21.
        /// </summary>
        public static Byte RGB2V(Byte R, Byte G, Byte B)
        {
            return LIMIT_255((decimal)(R * Matrix[2, 0] + G * Matrix[2, 1] + B * Matrix[2, 2] + 128));
        }

        /// <summary>
        /// This is the short variant of RGB2V. The result is truncated by the short cast and
        /// clamped to 0..1023, and any exception shows a message box and yields 0.
        /// </summary>
        public static short RGB2V_short(Byte R, Byte G, Byte B)
        {

            try
            {
                return (short)Math.Max(Math.Min((int)(short)(R * Matrix[2, 0] + G * Matrix[2, 1] + B * Matrix[2, 2] + 128), 1023), 0);

            }
            catch (System.Exception e)
            {

                MessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// YUV格フォーマットに変換時に範囲外
        /// </summary>
        private static Byte LIMIT_255(decimal a)
        {
            Byte ret = 0;
            // Values below 0 give 0 and values above 255 give 255. Anything in between is cast to
            // byte, which drops the fraction: 254.9 becomes 254, while 255.5 falls in the upper
            // branch and becomes 255.
            if (a < 0)
            {
                ret = 0;
            }
            else if (a > 255)
            {
                ret = 255;
            }
            else
            {
                ret = (Byte)a;
            }
            return ret;
        }





        #endregion

        /// <summary>
        /// comstructor
        /// </summary>
        public ShowYUV()
        {
            // Creates the controls, so it has to run before any control property, such as the
            // combo box index on the next line, is touched.
            this.InitializeComponent();
            // Picks the first back color entry. The combo box needs at least one item here, or
            // setting the index throws.
            m_BackColorComboBox.SelectedIndex = 0;
        }

        private void m_FileNameButton_Click(object sender, EventArgs e)
        {
            // The path only changes on OK. Every reader takes its file name from this text box, so
            // a cancel leaves the previous path in place.
            if (m_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                m_FileNameextBox.Text = m_OpenFileDialog.FileName;
            }
        }

        private void m_ShowButton_Click(object sender, EventArgs e)
        {


            // The wait cursor stays for the whole decode and is reset after the switch. The
            // readers catch their own exceptions and return false, so the reset is reached after a
            // failed decode as well.
            this.Cursor = Cursors.WaitCursor;
            bool bret = false;

            // The combo box index is compared with eYUVFomat values cast to int, so item order in
            // the combo box must match the enum order. An index with no case, such as -1 when
            // nothing is selected, leaves bret false and nothing else changes.
            switch (m_YUVFormatComboBox.SelectedIndex)
            {
                case (int)eYUVFomat.eYUVFomat420Plane:
                    {
                        bret = ShowYUV420PlaneFile();
                        break;
                    }

                case (int)eYUVFomat.eYUVFomat422Plane:
                    {
                        bret = ShowYUV422PlaneFile();
                        break;
                    }

                case (int)eYUVFomat.eYCbYCr422:
                    {
                        bret = ShowYUV422Y1Cb12Y2Cr12PacketFile();
                        break;
                    }
                case (int)eYUVFomat.eYUVFomat422Pixel:
                    {
                        bret = ShowYUV422PacketFile();
                        break;
                    }
                case (int)eYUVFomat.eYUVRibery:
                    {
                        bret = ShowRiberyFile();
                        break;
                    }
                case (int)eYUVFomat.eImageFile:
                    {
                        bret = ShowImageFile();
                        break;
                    }
                case (int)eYUVFomat.eRAW8:
                    {
                        bret = ShowRAW8File();
                        break;
                    }
                case (int)eYUVFomat.eRAW12:
                    {
                        bret = ShowRAW12File(12);
                        break;
                    }
                case (int)eYUVFomat.eRAW16:
                    {
                        bret = ShowRAW16File();
                        break;
                    }
                case (int)eYUVFomat.eRGB8888:
                    {
                        bret = ShowRGBFile(eYUVFomat.eRGB8888);
                        break;
                    }
                case (int)eYUVFomat.eRGB4444:
                    {
                        bret = ShowRGBFile(eYUVFomat.eRGB4444);
                        break;
                    }
                case (int)eYUVFomat.eRGB565:
                    {
                        bret = ShowRGBFile(eYUVFomat.eRGB565);
                        break;
                    }
                case (int)eYUVFomat.eRGB5551:
                    {
                        bret = ShowRGBFile(eYUVFomat.eRGB5551);
                        break;
                    }
                case (int)eYUVFomat.eYUVFomat444Plane:
                    {
                        bret = ShowYUV444File();
                        break;
                    }
                // The two pixel-interleaved chroma formats share one reader, which gets the enum
                // back by casting the same index.
                case (int)eYUVFomat.eYCbCr420PlanePixel:
                case (int)eYUVFomat.eYCbCr422PlanePixel:
                    {
                        bret = ShowYUVPacketPlaneFile((eYUVFomat)m_YUVFormatComboBox.SelectedIndex);

                        break;
                    }
                // All 12- and 16-bit packet-plane variants go to one reader that sets the sample
                // width and the vertical chroma factor from the enum it receives.
                case (int)eYUVFomat.eYCbCr420PlanePacket12bit:
                case (int)eYUVFomat.eYCbCr420PlanePacket16bit:
                case (int)eYUVFomat.eYCbCr422PlanePacket12bit:
                case (int)eYUVFomat.eYCbCr422PlanePacket16bit:
                    {
                        bret = ShowYUVPacketPlaneFile12_16((eYUVFomat)m_YUVFormatComboBox.SelectedIndex);
                        break;
                    }
                case (int)eYUVFomat.eYCbCr420Plane12bit:
                case (int)eYUVFomat.eYCbCr422Plane12bit:
                case (int)eYUVFomat.eYCbCr422Plane16bit:
                    {
                        bret = ShowYUVPlaneFile12_16((eYUVFomat)m_YUVFormatComboBox.SelectedIndex);
                        break;
                    }
                case (int)eYUVFomat.eYCbCr422PlaneChnage:
                    {

                        bret = ShowYUV422PlaneChnage((eYUVFomat)m_YUVFormatComboBox.SelectedIndex);
                        break;
                    }
                case (int)eYUVFomat.eYCbCr422PlanePacket10Bit:
                case (int)eYUVFomat.eYCbCr420PlanePacket10Bit:
                    {
                        bret = ShowYUVPlaneFile10((eYUVFomat)m_YUVFormatComboBox.SelectedIndex);
                        break;
                    }

                case (int)eYUVFomat.eYCbCr422PlanePacket10BitPack:
                case (int)eYUVFomat.eYCbCr420PlanePacket10BitPack:
                    {
                        bret = ShowYUVPlaneFile10Pack((eYUVFomat)m_YUVFormatComboBox.SelectedIndex);
                        break;
                    }
                case (int)eYUVFomat.eRaw10BitPack:
                    {
                        bret = ShowRAW10File();
                        break;
                    }
            }
            // Only a true result updates the zoom size, the kept original and the title. A failed
            // read leaves the earlier image, zoom values and title untouched.
            if (bret)
            {
                // The zoom fields restart at the decoded size. The clone is a separate Image
                // object, so replacing or changing the picture box image later does not alter the
                // kept frame.
                m_ZoomWidthNumericUpDown.Value = m_WidthNumericUpDown.Value;
                m_ZoomHeightNumericUpDown.Value = m_HeightNumericUpDown.Value;

                // 原始画像を保持
                this.m_orignalImage = (Image)this.m_PictureBox.Image.Clone();
                // The title is the product name, two dashes and the full path of the loaded file.
                this.Text = Application.ProductName + @"--" + m_FileNameextBox.Text;
            }
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// YCC YCC422 Y1Cb12 Y2Cr12で８ビット
        /// </summary>
        private bool ShowYUV422Y1Cb12Y2Cr12PacketFile()
        {
            // The result stays false unless the file has the exact expected length and the whole
            // frame is drawn. Exceptions, including a missing file, are reported by message box
            // and give false.
            bool ret = false;
            try
            {
                string strFileName = m_FileNameextBox.Text;
                int iWidth = (int)m_WidthNumericUpDown.Value;
                int iHeight = (int)m_HeightNumericUpDown.Value;
                // The three histogram arrays are reallocated before the file checks. A failed load
                // therefore still replaces the previous arrays with zero-filled ones.
                m_RHistogram = new uint[iWidth, iHeight];
                m_GHistogram = new uint[iWidth, iHeight];
                m_BHistogram = new uint[iWidth, iHeight];

                if (File.Exists(m_FileNameextBox.Text))
                {

                    FileInfo fileinfo = new FileInfo(strFileName);
                    // Each pixel takes 2 bytes, so 640 × 480 needs exactly 614400 bytes. Any other
                    // length, including one with trailing bytes, shows the size error and returns
                    // false.
                    int file_size = iWidth * iHeight;
                    file_size = file_size * 2;//　１Pixsel 2です
                    if (fileinfo.Length == file_size)
                    {
                        using (FileStream fs = new FileStream(strFileName, FileMode.Open))
                        using (BinaryReader r = new BinaryReader(fs))
                        {
                            byte[] _data = r.ReadBytes(file_size);
                            Bitmap bm = new Bitmap(iWidth, iHeight);

                            // n is the byte index into _data. Each inner step consumes 4 bytes for
                            // two pixels.
                            int n = 0;
                            // rgb is filled by GetRGBFromYuv; indexes 1, 2 and 3 are then used as
                            // red, green and blue. Index 0 is not read here.
                            int[] rgb = new int[4]; //ビットマップから得た情報 RGB整数値 　順序　YCbCr
                            UInt32[] b = new uint[4];//計算のためにroot情報 整数値　順序YCbCr

                            for (int y = 0; y < iHeight; y++)
                            {
                                // Each pair of pixels is stored as Y1, Cb, Y2, Cr at offsets n to
                                // n+3. b[1] holds Y, b[2] holds Cb and b[3] holds Cr. The width is
                                // expected to be even, because the second pixel is drawn at x + 1.
                                for (int x = 0; x < iWidth; x += 2)
                                {

                                    //RGB格フォーマットにに変換して表示する
                                    m_RHistogram[x, y] = b[2] = _data[n + 1];
                                    m_GHistogram[x, y] = b[3] = _data[n + 3];
                                    m_BHistogram[x, y] = b[1] = _data[n + 0];

                                    // Converts the first pixel of the pair using Y1 and the shared
                                    // Cb and Cr.
                                    GetRGBFromYuv(b, ref rgb);
                                    Color col = Color.FromArgb(rgb[1], rgb[2], rgb[3]);
                                    bm.SetPixel(x, y, col);
                                    // After n += 3, n - 1 points at Y2. Only b[1] is replaced, so
                                    // the second pixel reuses the Cb and Cr of the first, which is
                                    // how two pixels share one chroma sample.
                                    n += 3;

                                    b[1] = _data[n - 1];
                                    GetRGBFromYuv(b, ref rgb);
                                    col = Color.FromArgb(rgb[1], rgb[2], rgb[3]);
                                    bm.SetPixel(x + 1, y, col);
                                    // This adds the fourth byte of the group (Cr, already read),
                                    // so n advances 4 per pair and ends at width × height × 2.
                                    n += 1;
                                }
                            }
                            // The new Bitmap replaces the displayed image. Update forces a repaint
                            // before the method returns.
                            m_PictureBox.Image = bm;
                            m_PictureBox.Update();
                        }
                        ret = true;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }


        /// <summary>
        /// YCC YCC422 Plane 10Bit
        /// </summary>
        private bool ShowYUVPlaneFile10Pack(eYUVFomat eYUVFomat)
        {
            bool ret = false;
            try
            {
                string strFileName = m_FileNameextBox.Text;
                int iWidth = (int)m_WidthNumericUpDown.Value;
                int iHeight = (int)m_HeightNumericUpDown.Value;
                // Luma bytes use integer math from left to right, as ((width × 60) / 48) × height,
                // which is 1.25 bytes per 10-bit sample. Example: 1920 × 1080 gives 1920 × 60 / 48
                // = 2400 bytes per row and 2,592,000 bytes in all.
                int iPacketSize_Y = iWidth * 60 / 48 * iHeight;
                // For 4:2:2 the chroma plane holds two half-width components per row, so it has
                // the same byte count as luma. It is halved below for 4:2:0.
                int iPacketSize_C = iPacketSize_Y;

                if (File.Exists(m_FileNameextBox.Text))
                {

                    FileInfo fileinfo = new FileInfo(strFileName);
                    uint[] YData = new uint[iWidth * iHeight];
                    uint[] CbData;
                    uint[] CrData;
                    int divide_num;
                    // For 4:2:0, chroma has half the rows, and divide_num 2 is passed to
                    // ShowYUV_Icon as the vertical chroma factor. The array size evaluates as
                    // ((width / 2) × height) / 2, which is 518400 entries each for 1920 × 1080.
                    if (eYUVFomat == eYUVFomat.eYCbCr420PlanePacket10BitPack)
                    {
                        iPacketSize_C /= 2;
                        divide_num = 2;

                        CbData = new uint[iWidth / 2 * iHeight / 2];
                        CrData = new uint[iWidth / 2 * iHeight / 2];
                    }
                    else
                    {
                        divide_num = 1;
                        CbData = new uint[(iWidth / 2) * (iHeight)];
                        CrData = new uint[(iWidth / 2) * (iHeight)];

                    }


                    int file_size = iPacketSize_Y + iPacketSize_C;
                    // The check uses >=, so trailing bytes after the two planes are allowed and
                    // ignored.
                    if (fileinfo.Length >= file_size)
                    {
                        FileStream fs = new FileStream(strFileName, FileMode.Open);
                        BinaryReader r = new BinaryReader(fs);

                        // The planes are read as 32-bit words, which BinaryReader decodes little
                        // endian. The byte counts are divided by 4, so 2,592,000 luma bytes become
                        // 648,000 words and any remainder under 4 bytes is not read.
                        uint[] y_data = new uint[iPacketSize_Y / 4]; //Packetでは32ビット
                        uint[] c_data = new uint[iPacketSize_C / 4];
                        for (int i = 0; i < iPacketSize_Y / 4; i++)
                        {
                            y_data[i] = r.ReadUInt32();
                        }
                        for (int i = 0; i < iPacketSize_C / 4; i++)
                        {
                            c_data[i] = r.ReadUInt32();
                        }
                        r.Close();
                        fs.Close();


                        //表示
                        Byte[] pixData = Enumerable.ToArray(Enumerable.Repeat<byte>(255, iWidth * iHeight));
                        // The DataRead helper unpacks the words into the Y, Cb and Cr arrays and
                        // supplies the result. When it returns false, nothing is drawn and no
                        // message is shown here. pixData is a width × height array filled with 255
                        // that is passed along to ShowYUV_Icon.
                        ret = DataRead.GetYccFromPlanePacket10BitPack(y_data, c_data, YData, ref CbData, ref CrData);
                        if (ret)
                        {
                            //YCCから画像を析出して表示する
                            m_PictureBox.Image = ShowYUV_Icon(YData, CbData, CrData, pixData, iWidth, iHeight, divide_num, true);
                            m_PictureBox.Update();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// YCC YCC422 Plane 10Bit
        /// </summary>
        private bool ShowYUVPlaneFile10(eYUVFomat eYUVFomat)
        {
            bool ret = false;
            try
            {
                string strFileName = m_FileNameextBox.Text;
                int iWidth = (int)m_WidthNumericUpDown.Value;
                int iHeight = (int)m_HeightNumericUpDown.Value;
                // Bytes per row are width × 4 / 3, which is 4 bytes per 3 samples, plus a padding
                // that depends on width modulo 3. Example: 1920 gives 2560 bytes per row. 1921
                // gives 7684 / 3 = 2561 plus 2, which is 2563. 1922 gives 2562 plus 3, which is
                // 2565.
                int iWidthRemainder = (iWidth % 3);

                int iPacketSize_Y, iPacketSize_C;


                switch (iWidthRemainder)
                {
                    case 0:
                        iPacketSize_C = iPacketSize_Y = iWidth * 4 / 3 * iHeight;
                        break;
                    case 1:
                        iPacketSize_C = iPacketSize_Y = (iWidth * 4 / 3 + 2) * iHeight;
                        break;
                    default:
                        iPacketSize_C = iPacketSize_Y = (iWidth * 4 / 3 + 3) * iHeight;
                        break;

                }
                if (File.Exists(m_FileNameextBox.Text))
                {

                    FileInfo fileinfo = new FileInfo(strFileName);
                    uint[] YData = new uint[iWidth * iHeight];
                    uint[] CbData;
                    uint[] CrData;
                    int divide_num;
                    // As in the packed variant, 4:2:0 halves the chroma byte count and uses a
                    // vertical factor of 2. 4:2:2 keeps the full count and a factor of 1.
                    if (eYUVFomat == eYUVFomat.eYCbCr420PlanePacket10Bit)
                    {
                        iPacketSize_C /= 2;
                        divide_num = 2;

                        CbData = new uint[iWidth / 2 * iHeight / 2];
                        CrData = new uint[iWidth / 2 * iHeight / 2];
                    }
                    else
                    {

                        divide_num = 1;
                        CbData = new uint[(iWidth / 2) * (iHeight)];
                        CrData = new uint[(iWidth / 2) * (iHeight)];
                    }


                    int file_size = iPacketSize_Y + iPacketSize_C;
                    // The file may be longer than the computed luma plus chroma size; shorter
                    // files show the size error and return false.
                    if (fileinfo.Length >= file_size)
                    {
                        FileStream fs = new FileStream(strFileName, FileMode.Open);
                        BinaryReader r = new BinaryReader(fs);


                        uint[] y_data = new uint[iPacketSize_Y / 4]; //Packetでは32ビット
                        uint[] c_data = new uint[iPacketSize_C / 4];
                        for (int i = 0; i < iPacketSize_Y / 4; i++)
                        {
                            y_data[i] = r.ReadUInt32();
                        }
                        for (int i = 0; i < iPacketSize_C / 4; i++)
                        {
                            c_data[i] = r.ReadUInt32();
                        }
                        r.Close();
                        fs.Close();

                        Byte[] pixData = Enumerable.ToArray(Enumerable.Repeat<byte>(255, iWidth * iHeight));
                        // The unpacking is done by DataRead.GetYccFromPlanePacket10Bit, and its
                        // result decides whether the frame is drawn.
                        ret = DataRead.GetYccFromPlanePacket10Bit(y_data, c_data, YData, ref CbData, ref CrData);
                        if (ret)
                        {
                            //YCCから画像を析出して表示する
                            m_PictureBox.Image = ShowYUV_Icon(YData, CbData, CrData, pixData, iWidth, iHeight, divide_num, true);
                            m_PictureBox.Update();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }
        private uint GetBitRevers(uint N, int bitNum)
        {
            return N;
        }




        /// <summary>
        /// YCC422 Plane 8Bit 各成分の後に32バイトの余白あり
        /// </summary>
        private bool ShowYUV422PlaneChnage(eYUVFomat eYUVFomat)
        {
            bool ret = false;
            try
            {
                string strFileName = m_FileNameextBox.Text;
                int iWidth = (int)m_WidthNumericUpDown.Value;
                int iHeight = (int)m_HeightNumericUpDown.Value;
                // Each row holds a Y line, a Cb half line and a Cr half line, each followed by 32
                // skipped bytes, so a row is width × 2 + 96 bytes. Example: width 640 gives 1376
                // bytes per row.
                int unit_size = iWidth * 2 + 96;


                if (File.Exists(m_FileNameextBox.Text))
                {

                    FileInfo fileinfo = new FileInfo(strFileName);


                    int file_size = unit_size * iHeight;
                    // The file must hold at least height full rows. Extra bytes after them are
                    // ignored.
                    if (fileinfo.Length >= file_size)
                    {
                        FileStream fs = new FileStream(strFileName, FileMode.Open);
                        BinaryReader r = new BinaryReader(fs);

                        byte[] pixData;
                        byte[] YData = new byte[iWidth * iHeight];
                        byte[] CbData = new byte[iWidth * iHeight / 2];
                        byte[] CrData = new byte[iWidth * iHeight / 2];
                        // The planes are interleaved row by row rather than frame by frame. Each
                        // row is split into the three component arrays, and the 32-byte gaps are
                        // read and discarded.
                        for (int j = 0; j < iHeight; j++)
                        {
                            byte[] tmp = r.ReadBytes(iWidth);
                            r.ReadBytes(32);//OutBuffer
                            byte[] tmp2 = r.ReadBytes(iWidth / 2);
                            r.ReadBytes(32);//OutBuffer
                            byte[] tmp3 = r.ReadBytes(iWidth / 2);
                            r.ReadBytes(32);//OutBuffer

                            // Copy lengths come from what ReadBytes actually returned. Because the
                            // size check has passed, these equal width and width / 2.
                            for (int i = 0; i < tmp.Length; i++)
                            {
                                YData[j * iWidth + i] = tmp[i];
                            }
                            for (int i = 0; i < tmp2.Length; i++)
                            {
                                // (j × width) / 2 is the start of row j in the half-width chroma
                                // arrays.
                                CbData[j * iWidth / 2 + i] = tmp2[i];
                            }
                            for (int i = 0; i < tmp3.Length; i++)
                            {
                                CrData[j * iWidth / 2 + i] = tmp3[i];
                            }

                        }
                        r.Close();
                        fs.Close();

                        //表示
                        pixData = Enumerable.ToArray(Enumerable.Repeat<byte>(255, iWidth * iHeight));
                        // A factor of 1 means every row has its own chroma, as 4:2:2 requires.
                        m_PictureBox.Image = ShowYUV_Icon(YData, CbData, CrData, pixData, iWidth, iHeight, 1, true);
                        m_PictureBox.Update();
                        ret = true;

                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Plane 12,16 Read 
        /// </summary>
        private bool ShowYUVPlaneFile12_16(eYUVFomat eYUVFomat)
        {
            bool ret = false;
            try
            {
                string strFileName = m_FileNameextBox.Text;
                int iWidth = (int)m_WidthNumericUpDown.Value;
                int iHeight = (int)m_HeightNumericUpDown.Value;

                // These are the 8-bit 4:2:2 starting sizes: one luma byte per pixel and half as
                // many bytes per chroma plane. The switch below scales them to the stored sample
                // width.
                int iPixel = iWidth * iHeight;
                int iChroma = iWidth * iHeight / 2;
                if (File.Exists(m_FileNameextBox.Text))
                {
                    FileInfo fileinfo = new FileInfo(strFileName);
                    int iPacketSize = iWidth * iHeight * 2;// 4:2:2 => 8bit  ,4:2:0 =>12bit YCC4:2:0ではサイズ小さい

                    int iVscale = 1;
                    eEndiaFormat iEndian;
                    // 16-bit doubles every count. 12-bit 4:2:2 multiplies by 3/2. 12-bit 4:2:0
                    // uses width × height × 3/2 bytes of luma and width × height × 3/8 per chroma
                    // plane. Example: 1920 × 1080 in 4:2:0 gives 3,110,400 + 2 × 777,600 =
                    // 4,665,600 bytes with a vertical factor of 2.
                    switch (eYUVFomat)
                    {
                        case eYUVFomat.eYCbCr422Plane16bit:
                            iPacketSize *= 2;//16bit
                            iPixel *= 2;
                            iChroma *= 2;
                            iEndian = eEndiaFormat.eEndiaFormatUshort;
                            break;
                        case eYUVFomat.eYCbCr422Plane12bit:
                            iPacketSize = iPacketSize * 3 / 2;//12bit
                            iPixel = iPixel * 3 / 2;
                            iChroma = iChroma * 3 / 2;
                            iEndian = eEndiaFormat.eEndiaFormat12Bit;
                            break;
                        default: //eYUVFomat.eYCbCr420Plane12bit
                            iPacketSize = iWidth * iHeight * 3 / 2 * 3 / 2;
                            iPixel = iWidth * iHeight * 3 / 2;
                            iChroma = iWidth * iHeight * 3 / 8;
                            iEndian = eEndiaFormat.eEndiaFormat12Bit;
                            iVscale = 2;
                            break;

                    }
                    // With little endian selected, ConvertFormat writes a converted copy to a new
                    // temporary file, and strFileName is switched to it. The size check below
                    // still uses the length of the original file.
                    if (m_ShowEndianDropDownComboBox.SelectedIndex == (int)eEdian.eEdianLittle)
                    {
                        strFileName = Path.GetTempFileName();
                        ConvertFormat(m_FileNameextBox.Text, strFileName, iEndian, true);
                        //ファイル変換で一時ファイル作成、そのファイルを読み込む
                    }

                    // At least iPacketSize bytes are required. A shorter file shows the size
                    // error, and the temporary copy is still removed afterwards.
                    if (fileinfo.Length >= iPacketSize)
                    {

                        FileStream fs = new FileStream(strFileName, FileMode.Open);
                        BinaryReader r = new BinaryReader(fs);

                        // The three planes are read back to back in Y, Cb, Cr order with the sizes
                        // from the switch.
                        byte[] buf_y = r.ReadBytes(iPixel);
                        byte[] buf_cb = r.ReadBytes(iChroma);
                        byte[] buf_cr = r.ReadBytes(iChroma);
                        r.Close();
                        fs.Close();

                        //16bitから8bitへ変換する
                        byte[] YData = new byte[iWidth * iHeight];
                        byte[] CbData, CrData;
                        // Chroma arrays hold width × height / 2 bytes for 4:2:2 and a quarter of
                        // the pixel count for 4:2:0.
                        if (eYUVFomat != eYUVFomat.eYCbCr420Plane12bit)
                        {
                            CbData = new byte[iWidth * iHeight / 2];
                            CrData = new byte[iWidth * iHeight / 2];

                        }
                        else /*eYUVFomat.eYCbCr420Plane12bit*/
                        {
                            CbData = new byte[iWidth * iHeight / (2 * 2)];
                            CrData = new byte[iWidth * iHeight / (2 * 2)];

                        }
                        switch (eYUVFomat)
                        {

                            // Of each 2-byte sample, only the byte at the even offset is kept,
                            // giving one byte per sample.
                            case eYUVFomat.eYCbCr422Plane16bit:
                                {
                                    //2つのデータを落として取得する

                                    for (int i = 0; i < buf_y.Length; i += 2)
                                    {
                                        YData[i / 2] = buf_y[i];
                                    }
                                    for (int i = 0; i < buf_cb.Length; i += 2)
                                    {
                                        CbData[i / 2] = buf_cb[i];
                                    }
                                    // Looping on buf_cb.Length assumes both chroma buffers came
                                    // back the same length. That holds when the file passed the
                                    // size check.
                                    for (int i = 0; i < buf_cb.Length; i += 2)
                                    {
                                        CrData[i / 2] = buf_cr[i];
                                    }
                                    break;

                                }
                            // Every 3 bytes carry two 12-bit samples. The first byte becomes the
                            // first output, and the low nibble of the second byte joined with the
                            // high nibble of the third becomes the second output. Example: AB CD
                            // EF gives AB and DE, the top 8 bits of ABC and DEF.
                            case eYUVFomat.eYCbCr422Plane12bit:
                            case eYUVFomat.eYCbCr420Plane12bit:
                                {
                                    int j = 0;
                                    for (int i = 0; i < buf_y.Length; i += 3)
                                    {
                                        YData[j] = buf_y[i];
                                        j += 1;
                                        YData[j] = (byte)((buf_y[i + 1] & 0x0F) << 4 | buf_y[i + 2] >> 4);
                                        j += 1;
                                    }
                                    j = 0;
                                    for (int i = 0; i < buf_cb.Length; i += 3)
                                    {
                                        CbData[j] = buf_cb[i];
                                        j += 1;
                                        CbData[j] = (byte)((buf_cb[i + 1] & 0x0F) << 4 | buf_cb[i + 2] >> 4);
                                        j += 1;
                                    }
                                    j = 0;
                                    for (int i = 0; i < buf_cb.Length; i += 3)
                                    {
                                        CrData[j] = buf_cr[i];
                                        j += 1;
                                        CrData[j] = (byte)((buf_cr[i + 1] & 0x0F) << 4 | buf_cr[i + 2] >> 4);
                                        j += 1;
                                    }
                                    break;
                                }
                        }
                        //表示
                        byte[] pixData = Enumerable.ToArray(Enumerable.Repeat<byte>(255, iWidth * iHeight));
                        // iVscale is 2 only for 4:2:0, so ShowYUV_Icon shares each chroma row
                        // between two luma rows.
                        m_PictureBox.Image = ShowYUV_Icon(YData, CbData, CrData, pixData, iWidth, iHeight, iVscale, true);
                        m_PictureBox.Update();
                        ret = true;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The converted copy is not needed any more.
                    if (strFileName != m_FileNameextBox.Text)
                    {
                        File.Delete(strFileName);
                    }
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// This reader handles a luma array plus one combined chroma array at 12 or 16 bits per
        /// sample. It computes the stored bytes per row, optionally converts endianness into a
        /// temporary file and lets GetYUVPacketPlaneDataFromFile read the data with that row size
        /// and the height. The 16-bit or 12-bit icon builder then makes the image.
        /// </summary>
        private bool ShowYUVPacketPlaneFile12_16(eYUVFomat YUVFomat)
        {
            bool ret = false;
            try
            {
                string strFileName = m_FileNameextBox.Text;
                int iWidth = (int)m_WidthNumericUpDown.Value;
                int iHeight = (int)m_HeightNumericUpDown.Value;

                int iPacketSize;
                eEndiaFormat iEndian;
                if ((eYUVFomat.eYCbCr420PlanePacket16bit == YUVFomat) || (eYUVFomat.eYCbCr422PlanePacket16bit == YUVFomat))
                {
                    // 16-bit samples take 2 bytes each, so a row of width 1920 is 3840 bytes.
                    iPacketSize = iWidth * 2;//16bit
                    iEndian = eEndiaFormat.eEndiaFormatUshort;
                }
                else
                {
                    //12Bit
                    iPacketSize = iWidth * 3 / 2;//12bit
                    //要求上1.5 では終わらない場合は２にする。これを指摘したが、再テストで実施なし・・・

                    if ((iWidth & 1) == 1)
                    {
                        // With an odd width, width × 3 / 2 truncates, and the extra byte holds the
                        // final half sample. Example: 641 gives 961 and then 962.
                        iPacketSize += 1;
                    }
                    iEndian = eEndiaFormat.eEndiaFormat12Bit;
                }

                // Unlike the planar reader, there is no length check here before conversion. Any
                // size checking is left to GetYUVPacketPlaneDataFromFile.
                if (m_ShowEndianDropDownComboBox.SelectedIndex == (int)eEdian.eEdianLittle)
                {
                    strFileName = Path.GetTempFileName();
                    ConvertFormat(m_FileNameextBox.Text, strFileName, iEndian, true);
                    //ファイル変換で一時ファイル作成、そのファイルを読み込む
                }

                byte[] YData;
                byte[] CbCrData;

                //Endianで取得して返す
                ret = GetYUVPacketPlaneDataFromFile(strFileName,
                                                           iPacketSize, iHeight,
                                                           out YData,
                                                           out CbCrData);
                // The converted copy has been read, so it goes.
                if (strFileName != m_FileNameextBox.Text)
                {
                    File.Delete(strFileName);
                }
                // A false read leaves the current image in place and shows no message from this
                // method. Only the sample width decides which icon builder runs; the 4:2:0 or
                // 4:2:2 choice travels in YUVFomat.
                if (ret)
                {
                    if ((eYUVFomat.eYCbCr420PlanePacket16bit == YUVFomat) || (eYUVFomat.eYCbCr422PlanePacket16bit == YUVFomat))
                    {
                        this.m_PictureBox.Image = ShowYUVPacketPlane_Icon16(YData, CbCrData, iWidth, iHeight, YUVFomat);
                    }
                    else
                    {
                        this.m_PictureBox.Image = ShowYUVPacketPlane_Icon12(YData, CbCrData, iWidth, iHeight, YUVFomat);

                    }
                    this.m_PictureBox.Update();
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

    }
}
