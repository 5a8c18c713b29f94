/*
 * Handles the main form's events and two long jobs. ConvertYUV420_Ribery420 reads YUV 4:2:0 planes
 * through GetYUVDataFromFile and rewrites them as tiles: luma in 16-row by 64-byte tiles, then U
 * and V interleaved in 16-row by 32-pair tiles, with zero padding. ShowMovie_Click plays a YUV
 * file frame by frame into m_PictureBox, inline for planar 4:2:0 or through
 * ShowMovieYCbCrPlanePacket10Bit, which reads the next frame on a worker task while the current
 * one is shown. Both play loops call DoEvents and poll m_StopShowMovie.Visible, which
 * StopShowMovie_Click clears, so the button's visibility is the stop signal.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Threading.Tasks;
using System.IO;
using System.Threading;
using Microsoft.Win32;

using ShowImagYUV.Properties;

namespace ShowImagYUV
{
    public partial class ShowYUV : Form
    {
        //=================ShowYUV420
        void ConvertYUV420_Ribery420()
        {
            // The output file is chosen before anything is read; cancelling the dialog ends the
            // method with no file read or written.
            SaveFileDialog SaveDialog = new SaveFileDialog();
            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                //開啟檔案
                byte[] y_Data, u_Data, v_Data, temp;
                // Width and height come from the size controls and must match the layout of the
                // file named in m_FileNameextBox; when GetYUVDataFromFile returns false nothing is
                // written.
                int Pic_width = (int)m_WidthNumericUpDown.Value;
                int Pic_Height = (int)m_HeightNumericUpDown.Value;

                if (GetYUVDataFromFile(m_FileNameextBox.Text, Pic_width, Pic_Height, out y_Data, out u_Data, out v_Data, out temp))
                {
                    string msg;
                    using (FileStream fsPic = new FileStream(SaveDialog.FileName, System.IO.FileMode.Create))
                    using (BinaryWriter swPic = new BinaryWriter(fsPic))
                    {
                        //處理原本的Data
                        int count = 0;
                        int pos = 0;
                        // Used only to scale the progress bar: luma area plus one 16 by 64 tile
                        // when both dimensions are unaligned, plus quarter-size chroma plus one
                        // more tile. Padded output can pass this total, which is why the
                        // percentage is clamped below.
                        int Count_Total = Pic_Height * Pic_width
                    + Math.Min((Pic_Height % 16), 1) * Math.Min((Pic_width % 64), 1) * 16 * 64
                    + Pic_Height / 2 * (Pic_width / 2)
                    + Math.Min(((Pic_Height / 2 % 16)), 1) * Math.Min((Pic_width / 2 % 32), 1) * 16 * 64;
                        // The planes read keep the width typed in as their row length.
                        int Data_Width = Pic_width;
                        // Pads the output width up to a multiple of 64, the luma tile width; e.g.
                        // 100 becomes 100 - 36 + 64 = 128, while 128 stays 128.
                        if (Pic_width % 64 > 0)
                        {
                            Pic_width = Pic_width - Pic_width % 64 + 64;
                        }
                        // Pads the height so that half of it, the chroma height, is a multiple of
                        // 16; e.g. 50 has half 25, rounded up to 32, so the output has 64 luma
                        // rows.
                        if (Pic_Height / 2 % 16 > 0)
                        {
                            Pic_Height = ((Pic_Height / 2) - (Pic_Height / 2) % 16 + 16) * 2;
                        }
                        // Built here because Pic_width and Pic_Height are halved later for the
                        // chroma pass; the message reports the padded size.
                        msg = Resources.PictureSize +
                            Pic_width.ToString() + "X" +
                            Pic_Height.ToString();
                        // Luma pass: tiles go left to right across a 16-row band, then on to the
                        // next band down; within a tile the 64 bytes of each of its 16 rows are
                        // written in turn.
                        for (int y = 0; y < Pic_Height; y += 16)
                        {
                            for (int x = 0; x < Pic_width; x += 64)
                            {
                                // pos uses the width read as the row stride.
                                pos = y * Data_Width + x;
                                //Y
                                for (int y_1 = 0; y_1 < 16; y_1++)
                                {
                                    for (int x_1 = 0; x_1 < 64; x_1++)
                                    {
                                        // Samples right of or below the Y data are written as 0, so
                                        // padding is zero-filled.
                                        if ((x + x_1 < Data_Width) && (x_1 + pos < y_Data.Length))
                                        {
                                            swPic.Write(y_Data[x_1 + pos]);
                                        }
                                        else
                                        {
                                            swPic.Write((byte)0);
                                        }
                                        count++;
                                        // The long cast keeps count * 100 from overflowing int on
                                        // large images; Math.Min holds the bar at 100 once padding
                                        // pushes count past Count_Total. The bar is updated for
                                        // every byte written.
                                        m_ProgressBar.Value = (int)Math.Min(100, ((long)count * 100 / (Count_Total)));
                                    }
                                    // Moves to the same columns one source row down.
                                    pos += Data_Width;
                                }
                            }
                        }

                        // Chroma pass: every size is halved, so a tile is 32 positions wide and 16
                        // rows tall; with the 128x64 example the padded chroma is 64 by 32, two
                        // bands of two tiles, read with a row length of 100 / 2 = 50.
                        pos = 0;
                        Pic_Height /= 2;
                        Pic_width /= 2;
                        Data_Width /= 2;
                        for (int y = 0; y < Pic_Height; y += 16)
                        {
                            for (int x = 0; x < Pic_width; x += 32)
                            {
                                pos = y * Data_Width + x;
                                for (int y_1 = 0; y_1 < 16; y_1++)
                                {
                                    for (int x_1 = 0; x_1 < 32; x_1++)
                                    {
                                        try
                                        {
                                            // Each chroma position writes the U byte and then the
                                            // V byte, so a tile row is 64 bytes like a luma row;
                                            // positions outside the data write a 2-byte short 0 to
                                            // keep that pair size.
                                            if ((x + x_1 < Data_Width) && ((x_1 + pos) < u_Data.Length))
                                            {
                                                swPic.Write(u_Data[x_1 + pos]);
                                                swPic.Write(v_Data[x_1 + pos]);
                                            }
                                            else
                                            {
                                                swPic.Write((short)0);
                                            }
                                            // count advances once per U and V pair, matching the
                                            // quarter-size chroma term of Count_Total.
                                            count++;
                                            m_ProgressBar.Value = (int)Math.Min(100, ((long)count * 100 / (Count_Total)));
                                        }
                                        catch (Exception Err)
                                        {
                                            // The first error ends the conversion; the file is closed.
                                            MessageBox.Show(Err.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    pos += Data_Width;
                                }
                            }
                        }
                    }
                    // Reached only when both passes finish and the file is closed; the message
                    // names the padded picture size.
                    MessageBox.Show(Resources.TheEnd + ".\n" + msg, Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        #region Form_event
        /// <summary>
        /// Selects the digits of the current value when the control gets focus, so typing replaces
        /// the number instead of inserting into it.
        /// </summary>
        private void NumericUpDown_Enter(object sender, System.EventArgs e)
        {
            NumericUpDown tempctrl = (NumericUpDown)sender;
            tempctrl.Select(0, tempctrl.Value.ToString().Length);
        }

        private void m_PlusMinusButton_Click(object sender, EventArgs e)
        {
            decimal zoomvalueW = 0, zoomvalueH = 0;

            // Plus scales both zoom values by 1.3 and minus by 0.7; e.g. 100 becomes 130 or 70.
            if (sender == m_PlusButton)
            {
                zoomvalueW = m_ZoomWidthNumericUpDown.Value * (decimal)1.3;
                zoomvalueH = m_ZoomHeightNumericUpDown.Value * (decimal)1.3;
            }
            else if (sender == m_MinusButton)
            {
                zoomvalueW = m_ZoomWidthNumericUpDown.Value * (decimal)0.7;
                zoomvalueH = m_ZoomHeightNumericUpDown.Value * (decimal)0.7;
            }
            // Both new values are checked against the height control's Minimum and Maximum; if
            // either falls outside, both values stay as they were and no redraw happens.
            if (zoomvalueW <= m_ZoomHeightNumericUpDown.Maximum && zoomvalueW >= m_ZoomHeightNumericUpDown.Minimum &&
                zoomvalueH <= m_ZoomHeightNumericUpDown.Maximum && zoomvalueH >= m_ZoomHeightNumericUpDown.Minimum)
            {
                m_ZoomWidthNumericUpDown.Value = zoomvalueW;
                m_ZoomHeightNumericUpDown.Value = zoomvalueH;
                // Runs the zoom button's handler so the picture is drawn again at the new size.
                m_ZoomButton_Click(this, new EventArgs());
            }

        }

        #endregion

        private void ShowYUV_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs each time the form starts closing; the close is never cancelled here.
            SaveCommandHisToRegistry();
        }

        private void ShowHisButton_Click(object sender, EventArgs e)
        {
            if (m_PictureBox.Image != null)
            {

                // The histogram form gets the shown bitmap and the three histogram fields, and is
                // opened modal, so the main form waits until it closes.
                HistogramForm HisForm = new HistogramForm((Bitmap)m_PictureBox.Image, m_RHistogram, m_GHistogram, m_BHistogram);
                HisForm.ShowDialog();

            }
        }

        private void PictureBox_MouseMove(object sender,MouseEventArgs e)
        {
            if (m_PictureBox.Image != null)
            {
                // The tooltip holds the last mouse position in picture-box coordinates as "x,y";
                // editToolStripMenuItem_Click parses it back.
                m_ToolTip.SetToolTip(m_PictureBox, e.X.ToString() + "," + e.Y.ToString());
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_PictureBox.Image != null)
            {
                Point p = new Point();
                // The point comes from the tooltip text set by PictureBox_MouseMove, not from the
                // cursor, so the pixel edited is the last one hovered over the picture before the
                // menu opened.
                string content = m_ToolTip.GetToolTip(m_PictureBox);
                if (!String.IsNullOrEmpty(content))
                {

                    string[] s = content.Split(',');
                    p.X = int.Parse(s[0]);
                    p.Y = int.Parse(s[1]);
                    // Only points inside the image size open the editor; a point past the right or
                    // bottom edge of the image does nothing.
                    if (p.X < m_PictureBox.Image.Width && p.Y < m_PictureBox.Image.Height)
                    {
                        // EditForm receives image width, height, then the point's x and y in that
                        // order, plus the pixel's current color and the picture box itself.
                        uint[] size = { (uint)m_PictureBox.Image.Width, (uint)m_PictureBox.Image.Height, (uint)p.X, (uint)p.Y };
                        Color PixelColor = ((Bitmap)m_PictureBox.Image).GetPixel(p.X, p.Y);
                        EditForm EditPixelForm = new EditForm(size, PixelColor, m_PictureBox);
                        EditPixelForm.ShowDialog();
                    }
                }


            }
        }

        private void ConvertComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Convert EdianFormat
            // First switch: the endian panel is enabled only for the two RGB formats and the 12-
            // and 16-bit YCbCr formats listed; any other choice disables the whole panel.
            switch ((eYUVFomat)(m_ConvertComboBox.SelectedIndex))
            {
                case eYUVFomat.eRGB8888:
                case eYUVFomat.eRGB4444:
                case eYUVFomat.eYCbCr422Plane16bit:
                case eYUVFomat.eYCbCr422Plane12bit:
                case eYUVFomat.eYCbCr420Plane12bit:
                case eYUVFomat.eYCbCr422PlanePacket12bit:
                case eYUVFomat.eYCbCr420PlanePacket12bit:
                case eYUVFomat.eYCbCr422PlanePacket16bit:
                    m_FormatConvertEdianPanel.Enabled = true;
                    // The RGB formats use the RGBA_IPO choice in place of the endian choice.
                    if ((eYUVFomat)(m_ConvertComboBox.SelectedIndex) == eYUVFomat.eRGB8888 ||
                        (eYUVFomat)(m_ConvertComboBox.SelectedIndex) == eYUVFomat.eRGB4444)
                    {
                        m_ConvertEdianFormatdropDownComboBox.Enabled = false;
                        m_CovertRGBA_IPOdropDownComboBox.Enabled = true;
                    }
                    else
                    {
                        m_ConvertEdianFormatdropDownComboBox.Enabled = true;
                        m_CovertRGBA_IPOdropDownComboBox.Enabled = false;
                    }
                    break;
                default:
                    m_FormatConvertEdianPanel.Enabled = false;
                    break;
            }
            #endregion
            #region m_ConvertButton
            //所有Convert Combo 要註冊
            switch (m_ConvertComboBox.SelectedIndex)
            {
                // Second switch: only these formats enable the Convert button. The list differs
                // from the one above, e.g. eRGB565 can be converted but leaves the endian panel
                // disabled.
                case (int)eYUVFomat.eYUVFomat420Plane:
                case (int)eYUVFomat.eYUVFomat422Plane:
                case (int)eYUVFomat.eYUVFomat422Pixel:
                case (int)eYUVFomat.eYCbCr422Plane16bit:
                case (int)eYUVFomat.eYCbCr422Plane12bit:
                case (int)eYUVFomat.eYCbCr420Plane12bit:
                case (int)eYUVFomat.eYCbCr422PlanePixel:
                case (int)eYUVFomat.eYCbCr420PlanePixel:
                case (int)eYUVFomat.eYUVRibery:
                case (int)eYUVFomat.eRGB8888:
                case (int)eYUVFomat.eRGB4444:
                case (int)eYUVFomat.eRGB565:
                case (int)eYUVFomat.eRGB5551:
                case (int)eYUVFomat.eYCbCr422PlanePacket12bit:
                case (int)eYUVFomat.eYCbCr420PlanePacket12bit:
                case (int)eYUVFomat.eYCbCr422PlanePacket16bit:
                case (int)eYUVFomat.eYCbCr422PlanePacket10Bit:
                case (int)eYUVFomat.eRaw10BitPack:
                    m_ConvertButton.Enabled = true;
                    break;
                default:
                    m_ConvertButton.Enabled = false;
                    break;
            }
            #endregion
        }

        private void ChangePictureTransparent(ShowYUV a_parent, int Transparent)
        {
            // Acts only when the caller passes this form, so the callback changes only this form's
            // picture.
            if (a_parent == this)
            {
                if (m_PictureBox.Image != null)
                {
                    // Changes the shown bitmap in place: every pixel keeps its R, G and B and gets
                    // Transparent as alpha; Color.FromArgb throws if Transparent is outside 0 to
                    // 255.
                    Bitmap MyBitmap = (Bitmap)m_PictureBox.Image;
                    int bitmapHeight = MyBitmap.Height;
                    int bitmapWidth = MyBitmap.Width;
                    for (int y = 0; y < bitmapHeight; y++)
                    {
                        for (int x = 0; x < bitmapWidth; x++)
                        {
                            Color pixelColor = MyBitmap.GetPixel(x, y);
                            Color newPixleColor = Color.FromArgb(Transparent, pixelColor.R, pixelColor.G, pixelColor.B);
                            MyBitmap.SetPixel(x, y, newPixleColor);
                        }
                    }
                    // Assigned again and refreshed so the box repaints with the new alpha values.
                    m_PictureBox.Image = MyBitmap;
                    m_PictureBox.Update();
                    m_PictureBox.Refresh();
                }
            }
        }
        private void changeTransparentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets this form and ChangePictureTransparent as a callback, and the alpha
            // is applied each time the dialog calls it.
            ChangeTransparentForm ChangTransForm = new ChangeTransparentForm(this, ChangePictureTransparent);
            ChangTransForm.ShowDialog();
        }

        private void saveCurrentImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_PictureBox.Image != null)
            {
                if (m_SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The format follows the selected filter, not the typed extension; FilterIndex
                    // counts from 1 and must line up with the eFileType values, and an index with
                    // no case saves nothing.
                    switch (m_SaveFileDialog.FilterIndex)
                    {
                        case (int)eFileType.ePngFile: m_PictureBox.Image.Save(m_SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png); break;
                        case (int)eFileType.eJpegFile: m_PictureBox.Image.Save(m_SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg); break;
                        case (int)eFileType.eBitmapFile: m_PictureBox.Image.Save(m_SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp); break;
                        case (int)eFileType.eGifFile: m_PictureBox.Image.Save(m_SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Gif); break;
                        case (int)eFileType.eTiffFile: m_PictureBox.Image.Save(m_SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Tiff); break;
                    }
                }
            }
        }

        private void DivideDrawIconAreaFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DivideDrawIconAreaFileForm DivideForm = new DivideDrawIconAreaFileForm((Bitmap)m_PictureBox.Image);
            // Opened modeless with Show, so the main form stays usable while it is open.
            DivideForm.Show();
        }

        private void button_Click_LinkFileTo1File(object sender, EventArgs e)
        {
            LinkFileForm LinkForm = new LinkFileForm();
            if (LinkForm.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result replaces the file name; the joined file then becomes the input
                // that ShowMovie_Click and the convert code read.
                m_FileNameextBox.Text = LinkForm.m_LinkFileName;
            }
        }

        private void ShowMovie_Click(object sender, EventArgs e)
        {


            //------------------read yuv
            int Pic_width = (int)m_WidthNumericUpDown.Value;
            int Pic_Height = (int)m_HeightNumericUpDown.Value;
            string YuvFileName = m_FileNameextBox.Text;

            // Locks every group while the movie plays so size, file or format can't change
            // mid-read; the finally block enables them again whatever happens.
            m_ShowHisButton.Enabled = m_ConvertGroupBox.Enabled =
           m_ZoomGroupBox.Enabled = m_DisplayGroupBox.Enabled =
                m_ShowGroupBox.Enabled = m_FileGroupBox.Enabled = m_SizeGroupBox.Enabled = false;

            // StopShowMovie_Click hides this button, and both play loops end once they see it
            // hidden.
            m_StopShowMovie.Visible = true;
            try
            {

                int y_size, C_size;
                switch ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex)
                {
                    case eYUVFomat.eYUVFomat420Plane:
                        #region "eYUVFomat420Plane:"
                        // Attribute plane of one 0xFF byte per luma sample, built once and passed
                        // unchanged with every frame.
                        byte[] AttrData = Enumerable.ToArray(Enumerable.Repeat((byte)0xff, Pic_width * Pic_Height));
                        if (File.Exists(YuvFileName))
                        {
                            //---------read Data
                            //檔案大小
                            FileInfo fileInfo = new FileInfo(YuvFileName);
                            //FileInfo 屬性 Length 會反映出 檔案系統中 某個檔案的位元組大小

                            long FileLengthNumber = fileInfo.Length;
                            //讀取檔案
                            using (FileStream _FSRead = new FileStream(YuvFileName, FileMode.Open))
                            using (BinaryReader _BrRead = new BinaryReader(_FSRead))
                            {
                                y_size = Pic_width * Pic_Height;
                                C_size = y_size / 4;
                                // One planar 4:2:0 frame is the Y plane plus two quarter-size
                                // chroma planes; e.g. 176x144 gives 25344 + 2 x 6336 = 38016
                                // bytes. Integer division drops any trailing partial frame.
                                int MovieOneCount = y_size * 3 / 2;
                                int MovieCount = (int)(FileLengthNumber / (MovieOneCount));
                                for (int fcount = 0; fcount < MovieCount; fcount++)
                                {
                                    // This loop runs on the UI thread, so pending clicks such as
                                    // the stop button are handled only here, between frames.
                                    System.Windows.Forms.Application.DoEvents();
                                    //讀二進位檔
                                    byte[] y_Data = _BrRead.ReadBytes(y_size);
                                    byte[] u_Data = _BrRead.ReadBytes(C_size);
                                    byte[] v_Data = _BrRead.ReadBytes(C_size);
                                    // Frames are read one at a time in file order; the 2 is the
                                    // same value given as Up_height for 4:2:0 in
                                    // ShowMovieYCbCrPlanePacket10Bit.
                                    m_PictureBox.Image = ShowYUV_Icon(y_Data, u_Data, v_Data, AttrData, Pic_width, Pic_Height, 2, false);
                                    // Progress counts frames before this one over the total, so it
                                    // stays below 100 even on the last frame.
                                    m_ProgressBar.Value = fcount * 100 / MovieCount;
                                    if (!m_StopShowMovie.Visible)
                                    {
                                        break;
                                    }

                                }
                                //切檔
                            }
                        }
                        else
                        {
                            MessageBox.Show(Resources.ErrorSetPicture, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                        break;
                    // default sits between the cases, which in C# doesn't change anything; it runs
                    // for every format with no case here.
                    default:
                        System.Windows.Forms.MessageBox.Show(Resources.File420Error, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case eYUVFomat.eYCbCr422PlanePacket10BitPack:
                    case eYUVFomat.eYCbCr420PlanePacket10BitPack:
                        // A row is width * 60 / 48 bytes, e.g. 1920 wide gives 2400; chroma is
                        // given the same size and halved in the callee for 4:2:0.
                        ShowMovieYCbCrPlanePacket10Bit(Pic_width, Pic_Height, YuvFileName,
                            Pic_width * 60 / 48 * Pic_Height, Pic_width * 60 / 48 * Pic_Height);
                        break;
                    case eYUVFomat.eYCbCr422PlanePacket10Bit:
                    case eYUVFomat.eYCbCr420PlanePacket10Bit:
                        // A row is width * 4 / 3 bytes, e.g. 1920 wide gives 2560; the product is
                        // evaluated left to right in int.
                        ShowMovieYCbCrPlanePacket10Bit(Pic_width, Pic_Height, YuvFileName,
    Pic_width * 4 / 3 * Pic_Height, Pic_width * 4 / 3 * Pic_Height);
                        break;
                }
            }
            catch (Exception e2)
            {
                // Any exception from reading or display ends playback with its message; the
                // finally block still restores the controls.
                MessageBox.Show(e2.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_ShowHisButton.Enabled = m_ConvertGroupBox.Enabled =
                    m_ZoomGroupBox.Enabled = m_DisplayGroupBox.Enabled =
                    m_ShowGroupBox.Enabled = m_FileGroupBox.Enabled = m_SizeGroupBox.Enabled = true;
                m_StopShowMovie.Visible = false;
            }
        }
        /// <summary>
        /// y_size and C_size are luma and chroma byte counts per frame in the file; C_size is
        /// halved below for the 4:2:0 formats.
        /// </summary>
        private void ShowMovieYCbCrPlanePacket10Bit(int Pic_width, int Pic_Height, string YuvFileName, int y_size, int C_size)
        {
            if (File.Exists(YuvFileName))
            {
                //檔案大小
                FileInfo fileInfo = new FileInfo(YuvFileName);
                //FileInfo 屬性 Length 會反映出 檔案系統中 某個檔案的位元組大小
                long FileLengthNumber = fileInfo.Length;
                //讀取檔案
                int oneFrame_size;
                uint[] YData_pass;
                // Two output sets, _1 and _2, each a luma plane and two chroma planes; reads and
                // display alternate between them.
                uint[] YData_1 = new uint[Pic_width * Pic_Height];
                uint[] u_Data_1, u_Data_pass;
                uint[] v_Data_1, v_Data_pass;
                uint[] YData_2 = new uint[Pic_width * Pic_Height];
                uint[] u_Data_2;
                uint[] v_Data_2;
                int Up_height;
                // For 4:2:0 formats chroma is half height as well as half width. The chroma byte
                // count is halved and Up_height 2 is passed to ShowYUV_Icon. Other formats keep
                // full-height chroma with Up_height 1.
                if ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex == eYUVFomat.eYCbCr420PlanePacket10Bit ||
                    (eYUVFomat)m_YUVFormatComboBox.SelectedIndex == eYUVFomat.eYCbCr420PlanePacket10BitPack)
                {
                    C_size /= 2;
                    Up_height = 2;
                    // width/2 * height, then / 2, evaluated left to right; e.g. 1920x1080 gives
                    // 518400 entries per plane, against 1036800 for the 4:2:2 sets below.
                    u_Data_1 = new uint[Pic_width / 2 * Pic_Height / 2];
                    v_Data_1 = new uint[Pic_width / 2 * Pic_Height / 2];
                    u_Data_2 = new uint[Pic_width / 2 * Pic_Height / 2];
                    v_Data_2 = new uint[Pic_width / 2 * Pic_Height / 2];

                }
                else
                {
                    Up_height = 1;
                    u_Data_1 = new uint[Pic_width / 2 * Pic_Height];
                    v_Data_1 = new uint[Pic_width / 2 * Pic_Height];
                    u_Data_2 = new uint[Pic_width / 2 * Pic_Height];
                    v_Data_2 = new uint[Pic_width / 2 * Pic_Height];
                }

                using (FileStream _FSRead = new FileStream(YuvFileName, FileMode.Open))
                using (BinaryReader _BrRead = new BinaryReader(_FSRead))
                {
                    // Raw word buffers of one uint per 4 bytes; u_vData_10 is sized after the
                    // 4:2:0 halving of C_size.
                    uint[] y_Data_10 = new uint[y_size / 4];
                    uint[] u_vData_10 = new uint[C_size / 4];

                    byte[] AttrData = Enumerable.ToArray(Enumerable.Repeat((byte)0xff, Pic_width * Pic_Height));

                    // e.g. unpacked 4:2:0 at 1920x1080: 2764800 + 1382400 = 4147200 bytes a frame;
                    // a partial trailing frame is not counted.
                    oneFrame_size = y_size + C_size;
                    int MovieCount = (int)(FileLengthNumber / (oneFrame_size));

                    // One DataRead serves the open reader for the whole movie; its raw buffers
                    // stay fixed while its output set is switched per frame. The first read goes
                    // into set _2.
                    DataRead ReadYccData = new DataRead(_BrRead);
                    ReadYccData.DataFormat = (eYUVFomat)m_YUVFormatComboBox.SelectedIndex;
                    ReadYccData.y_Data = y_Data_10;
                    ReadYccData.u_vData = u_vData_10;
                    ReadYccData.Y_Data = YData_2;
                    ReadYccData.U_Data = u_Data_2;
                    ReadYccData.V_Data = v_Data_2;

                    // Frames are double-buffered. The reader fills one output set (_1 or _2) while the
                    // other is converted and shown. Each frame's read is waited for before anything
                    // is shown.
                    for (int fcount = 0; fcount < MovieCount; fcount++)
                    {
                        // Only the first frame's read starts here; each later read starts inside
                        // the loop one frame ahead.
                        if (fcount == 0)
                        {
                            Task.Factory.StartNew(() =>
                            {
                                ReadYccData.StartRead();
                            });
                        }
                        // Waits for the pending read to end before its target is switched and its set
                        // is shown, so one DataRead never runs two reads on the same stream at once.
                        while (!ReadYccData.IsReadEnd)
                        {
                            Thread.Sleep(1);
                        }
                        // A frame that could not be unpacked is not shown, and ends the movie.
                        if (ReadYccData.IsStopFlag)
                        {
                            break;
                        }
                        // Trace: frame 0 is read into _2, the target switches to _1, and _2 is
                        // shown while frame 1 is read into _1; on frame 1 the target goes back to
                        // _2 and _1 is shown.
                        switch (fcount % 2)
                        {
                            case 0:
                                ReadYccData.Y_Data = YData_1; ReadYccData.U_Data = u_Data_1; ReadYccData.V_Data = v_Data_1;
                                break;
                            case 1:
                                ReadYccData.Y_Data = YData_2; ReadYccData.U_Data = u_Data_2; ReadYccData.V_Data = v_Data_2;
                                break;

                        }

                        System.Windows.Forms.Application.DoEvents();
                        switch ((fcount % 2))
                        {
                            case 1:
                                YData_pass = YData_1; u_Data_pass = u_Data_1; v_Data_pass = v_Data_1;
                                break;
                            default:
                                YData_pass = YData_2; u_Data_pass = u_Data_2; v_Data_pass = v_Data_2;
                                break;
                        }
                        // The last frame starts no read, so none is pending when the loop ends
                        // normally.
                        if (fcount < (MovieCount - 1))
                        {
                            // Cleared before the read starts, so the read's own end is never overwritten.
                            ReadYccData.IsReadEnd = false;
                            Task.Factory.StartNew(() =>
                            {
                                ReadYccData.StartRead();
                            });
                        }

                        // Conversion and display of the finished set run on the UI thread while
                        // the worker fills the other set.
                        m_PictureBox.Image = ShowYUV_Icon(YData_pass, u_Data_pass, v_Data_pass, AttrData, Pic_width, Pic_Height, Up_height, false);
                        m_ProgressBar.Value = 100 * fcount / (MovieCount);
                        if (!m_StopShowMovie.Visible)
                        {
                            break;
                        }
                    }
                    // A read still pending when the movie was stopped ends before its stream is
                    // closed. After the last frame no read is pending.
                    while ((MovieCount > 0) && !ReadYccData.IsReadEnd)
                    {
                        Thread.Sleep(1);
                    }
                    // Set once the reader is idle, before the using blocks close the stream.
                    ReadYccData.IsStopFlag = true;
                    //切檔
                }

            }
            else
            {
                MessageBox.Show(Resources.ErrorSetPicture, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        private void StopShowMovie_Click(object sender, EventArgs e)
        {
            // Cancel is the default button, so pressing Enter keeps the movie playing.
            if (MessageBox.Show(Resources.StopTheMovie, Resources.Information, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {

                // The play loop sees the hidden button after its next DoEvents and breaks; its
                // finally block then hides the button again and re-enables the groups.
                m_StopShowMovie.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
