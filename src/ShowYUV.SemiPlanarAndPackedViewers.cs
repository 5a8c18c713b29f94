/*
 * Decodes raw picture files named in the form's text box, sized by its width and height controls,
 * into Bitmaps for m_PictureBox. It covers semi-planar YUV with a separate luma plane and
 * interleaved chroma rows at 8, 12 and 16 bits, planar 4:4:4, packed 4:2:2, 32- and 16-bit RGB
 * layouts, and 16-bit raw samples split by row and column parity. YUV paths convert each pixel
 * through GetRGBFromYuv. Most paths refill the shared m_RHistogram, m_GHistogram and m_BHistogram
 * arrays, indexed [column, row], with either RGB or raw sample values. File-level methods catch
 * exceptions, show them in a message box and return a bool.
 */
namespace ShowImagYUV
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    public partial class ShowYUV : Form
    {
        /// <summary>
        /// Builds a bitmap from 16-bit semi-planar YUV. Y_Data holds two bytes per pixel, high byte
        /// first. Each chroma row holds, for every pixel pair, a 16-bit Cb followed by a 16-bit Cr,
        /// also high byte first. Chroma is read on even columns and reused for the odd column. For
        /// eYCbCr422PlanePacket16bit the chroma row advances after every picture row, for
        /// eYCbCr420PlanePacket16bit after every odd row, and for any other value all rows use the
        /// first chroma row.
        /// </summary>
        private Image ShowYUVPacketPlane_Icon16(byte[] Y_Data, byte[] UV_Data, int Pic_width, int Pic_Height, eYUVFomat YUVFomat)
        {
            Bitmap bPicture;
            // A copy of the box's InitialImage is reused when its size matches, otherwise a blank
            // bitmap of the requested size is made; either way the block copy below overwrites all
            // width*height pixels.
            if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Pic_width) && (m_PictureBox.InitialImage.Height == Pic_Height))
             {
                bPicture = new Bitmap(m_PictureBox.InitialImage);
            }
            else
            {
                bPicture = new Bitmap(Pic_width, Pic_Height);
            }
            // The three histogram fields are replaced with fresh width-by-height arrays; in this
            // method they receive the 16-bit Y, Cb and Cr samples rather than RGB.
            m_RHistogram = new uint[Pic_width, Pic_Height];
            m_GHistogram = new uint[Pic_width, Pic_Height];
            m_BHistogram = new uint[Pic_width, Pic_Height];


           // This method reads only indexes 1 to 3 of both arrays, for the three channels.
           int[] iRGB = new int[4];
            uint[] _YUV = new uint[4];
            
            int picArryIndex = 0;
            // index_frame walks Y_Data two bytes per pixel; index_yuv is the start of the current
            // chroma row in UV_Data.
            int index_frame = 0;
            int index_yuv = 0;
          
            // bitArry holds one ARGB int per pixel in row-major order, and picArryIndex is its
            // write position.
            int[] bitArry = new int[bPicture.Width * bPicture.Height];
            // One UV row is (width+1)/2 pixel pairs times 4 bytes (Cb16 + Cr16), an odd last
            // pixel's pair included. For example, width 640 gives a 1280-byte UV row.
            int index_uv= (Pic_width + 1) / 2 * 4;
            for (int i = 0; i < Pic_Height; i++)
            {
                // index_uv_temp is the byte offset inside the current chroma row; it restarts at 0
                // each row and advances 4 bytes per even column.
                int index_uv_temp = 0;
                for (int j = 0; j < Pic_width; j++)
                {
                    // Both increments run left to right, so the first byte read is the high one:
                    // bytes 0x12, 0x34 give 0x1234.
                    m_RHistogram[j, i] = _YUV[1] = (uint)(Y_Data[index_frame++] << 8 | (Y_Data[index_frame++]));
                    // On an odd column _YUV[2] and _YUV[3] keep the values read at the column
                    // before, so both pixels of a pair share one Cb/Cr.
                    if ((j & 0x1) == 0) //偶数
                    {
                        _YUV[2] = (uint)(UV_Data[index_yuv + index_uv_temp++] << 8 | (UV_Data[index_yuv + index_uv_temp++]));
                        _YUV[3] = (uint)(UV_Data[index_yuv + index_uv_temp++] << 8 | (UV_Data[index_yuv + index_uv_temp++]));
                    }
                    m_GHistogram[j, i] = _YUV[2];
                    m_BHistogram[j, i] = _YUV[3];
                    // GetRGBFromYuv fills iRGB[1..3]; alpha is fixed at 255 and ToArgb packs the
                    // pixel into one int for the block copy.
                    GetRGBFromYuv(_YUV, ref iRGB);
                    bitArry[picArryIndex] = (Color.FromArgb(255, iRGB[1], iRGB[2], iRGB[3])).ToArgb();
                    picArryIndex++;
                    // The percentage is picArryIndex*100/(width*height), worked out in long so
                    // pictures above about 21.4 million pixels do not overflow.
                    m_ProgressBar.Value = (int)((long)picArryIndex * 100 / bitArry.Length);
                }

                // Example with eYCbCr420PlanePacket16bit and width 640, where a chroma row is 1280
                // bytes: rows 0 and 1 read chroma at offset 0, rows 2 and 3 at offset 1280.
                if (YUVFomat == eYUVFomat.eYCbCr422PlanePacket16bit)
                {
                    index_yuv += index_uv;
                }
                else if(YUVFomat == eYUVFomat.eYCbCr420PlanePacket16bit)
                {
                    if((i % 2) == 1)
                    {
                        index_yuv += index_uv;
                    }
                }
                    
            }
            Rectangle rect = new Rectangle(0, 0, bPicture.Width, bPicture.Height);
            // A Format32bppArgb row is exactly width*4 bytes, so the flat int array maps onto
            // Scan0 row by row in one Marshal.Copy.
            System.Drawing.Imaging.BitmapData bitmapdate = bPicture.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            //(首地址)
            IntPtr ptr = bitmapdate.Scan0;

            Marshal.Copy(bitArry, 0, ptr, bitArry.Length);
            // UnlockBits follows the copy so the written pixels are committed before the bitmap is
            // returned.
            bPicture.UnlockBits(bitmapdate);
            // pict_resize is called with the box and panel before the bitmap is returned and
            // assigned by the caller.
            pict_resize(m_PictureBox, m_PicturePanel);
            return bPicture;
        }

        /// <summary>
        /// Builds a bitmap from 12-bit semi-planar YUV. Each luma pixel pair takes 3 bytes holding
        /// two 12-bit samples, and each chroma pair takes 3 bytes holding a 12-bit Cb then a 12-bit
        /// Cr. The show-type combo box can reduce the picture to one channel. The histogram fields
        /// are not touched here. Chroma rows advance by the same 422/420 rule as the 16-bit
        /// builder.
        /// </summary>
        private Image ShowYUVPacketPlane_Icon12(byte[] Y_Data, byte[] UV_Data, int Pic_width, int Pic_Height, eYUVFomat YUVFomat)
        {
            Bitmap bPicture;
            if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Pic_width) && (m_PictureBox.InitialImage.Height == Pic_Height))
             {
                bPicture = new Bitmap(m_PictureBox.InitialImage);
            }
            else
            {
                bPicture = new Bitmap(Pic_width, Pic_Height);
            }
           int[] iRGB = new int[4];
            uint[] _YUV = new uint[4];
            
            int picArryIndex = 0;
            int index_frame = 0;
            int index_yuv = 0;
          
            int[] bitArry = new int[bPicture.Width * bPicture.Height];
            // One UV row is 3 bytes per pixel pair. With an odd width the last pair still holds a
            // whole Cb/Cr pair, so 2 bytes are added: width 641 gives 960+3 = 963.
            int index_uv= Pic_width * 3 /2;
            // The selection is read once before the loop, so it stays fixed for the whole picture.
            int showtype = m_ShowTypeComboBox.SelectedIndex;
            if((Pic_width & 0x1) == 0x1)
            {
                index_uv += 2;
            }
            for (int i = 0; i < Pic_Height; i++)
            {
                int index_uv_temp = 0;            
                for (int j = 0; j < Pic_width; j++)
                {
                    if ((j & 0x1) == 0) //偶数
                    {
                        // Even pixel: byte 0 gives bits 4..11 and the high nibble of byte 1 gives
                        // bits 0..3, and index_frame is left on byte 1 for the odd pixel. Example:
                        // bytes 0xAB, 0xCD, 0xEF give Y0 = 0xABC and Y1 = 0xDEF.
                        uint _temp = (uint)(Y_Data[index_frame++] << 4 | (Y_Data[index_frame] >> 4));
                        _YUV[1] = _temp;
                        // Cb and Cr are 12 bits each, kept whole like Y.
                        _temp = (uint)(UV_Data[index_yuv + index_uv_temp++] << 4  | (UV_Data[index_yuv + index_uv_temp] >> 4));
                        _YUV[2] = _temp;

                        // The low nibble of the middle byte is bits 8..11 and the third byte is
                        // bits 0..7.
                        _temp = (uint)(((UV_Data[index_yuv + index_uv_temp++] & 0xf) << 8) | (UV_Data[index_yuv + index_uv_temp++]));
                        _YUV[3] = _temp;
                    }
                    else
                    {
                        // Odd pixel: the low nibble of the shared middle byte is bits 8..11 and
                        // the next byte bits 0..7. This consumes the middle and third bytes, so Y
                        // advances 3 bytes per pixel pair.
                        int _temp = (((Y_Data[index_frame++] & 0xf) << 8)  | (Y_Data[index_frame++]));
                        _YUV[1] = (uint)(_temp);
                    }
                    // This runs after the reads, so an odd pixel, which inherits the even pixel's
                    // chroma, gets the same neutral values. eYonly, eUonly and eVonly each keep
                    // one channel and set the other two to 128. Any other index, including -1 when
                    // nothing is selected, keeps all three.
                    switch(showtype)
                    {
                        case (int)eShowType.eYonly:
                            _YUV[2] = 128;
                            _YUV[3] = 128;
                            break;
                        case (int)eShowType.eUonly:
                            _YUV[1] = 128;
                            _YUV[3] = 128;
                            break;
                        case (int)eShowType.eVonly:
                            _YUV[1] = 128;
                            _YUV[2] = 128;
                            break;
                        default:
                            break;
                    }
                    GetRGBFromYuv(_YUV, ref iRGB);
                    bitArry[picArryIndex] = (Color.FromArgb(255, iRGB[1], iRGB[2], iRGB[3])).ToArgb();
                    picArryIndex++;
                    m_ProgressBar.Value = (int)((long)picArryIndex * 100 / bitArry.Length);
                }
                // With an odd width the row ends on the last pair's middle byte, which it skips.
                if ((Pic_width & 0x1) == 0x1)
                {
                    index_frame++;
                }

                // With width 640 a 12-bit chroma row is 960 bytes: 422 advances by 960 after each
                // picture row, and 420 after rows 1, 3, 5 and so on.
                if (YUVFomat == eYUVFomat.eYCbCr422PlanePacket12bit)
                {
                    index_yuv += index_uv;
                }
                else if(YUVFomat == eYUVFomat.eYCbCr420PlanePacket12bit)
                {
                    if((i % 2) == 1)
                    {
                        index_yuv += index_uv;
                    }
                }   
            }
            Rectangle rect = new Rectangle(0, 0, bPicture.Width, bPicture.Height);
            System.Drawing.Imaging.BitmapData bitmapdate = bPicture.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            //(首地址)
            IntPtr ptr = bitmapdate.Scan0;

            Marshal.Copy(bitArry, 0, ptr, bitArry.Length);
            bPicture.UnlockBits(bitmapdate);
            pict_resize(m_PictureBox, m_PicturePanel);
            return bPicture;
        }
        /// <summary>
        /// Reads the file named in the text box at the size in the width and height controls,
        /// splits it into luma and chroma and shows it with the 8-bit builder. The result is the
        /// one from the read: once the read returns true, an exception while building is shown in a
        /// message box but true is still returned.
        /// </summary>
        private Boolean ShowYUVPacketPlaneFile(eYUVFomat Y420_422)
        {
            bool bRes = false;
            try
            {
                byte[] Y_Data, UV_Data;
                String FileName = m_FileNameextBox.Text;
                int Width, Height;
                Width = (int)m_WidthNumericUpDown.Value;
                Height = (int)m_HeightNumericUpDown.Value;
                bRes = GetYUVPacketPlaneDataFromFile(FileName, Width, Height, out Y_Data, out UV_Data);
                 if (bRes == true)
                {
                    m_PictureBox.Image = ShowYUVPacketPlane_Icon(Y_Data, UV_Data, Width, Height, Y420_422);
                    // Update paints the box now rather than waiting for the message loop.
                    m_PictureBox.Update();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message,Properties.Resources.Error,MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            return bRes;
        }
  
        /// <summary>
        /// Builds a bitmap from 8-bit semi-planar YUV. There is one luma byte per pixel, then
        /// chroma rows of Pic_width bytes in which each pixel pair has Cb followed by Cr. For even
        /// column j the pair is at index_uv + j and j + 1, so column 4 reads bytes 4 and 5 of its
        /// chroma row. The histograms receive the converted R, G and B.
        /// </summary>
        private Image ShowYUVPacketPlane_Icon(byte[] Y_Data, byte[] UV_Data, int Pic_width, int Pic_Height, eYUVFomat Y420_422)
        {
            Bitmap bPicture;
            if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Pic_width) && (m_PictureBox.InitialImage.Height == Pic_Height))
             {
                bPicture = new Bitmap(m_PictureBox.InitialImage);
            }
            else
            {
                bPicture = new Bitmap(Pic_width, Pic_Height);
            }

            int[] iRGB = new int[4];
            uint[] _YUV = new uint[4];
            
            int picArryIndex = 0;
            int index_frame = 0;
            int index_uv = 0;
          
            int[] bitArry = new int[bPicture.Width * bPicture.Height];
            m_RHistogram = new uint[Pic_width, Pic_Height];
            m_GHistogram = new uint[Pic_width, Pic_Height];
            m_BHistogram = new uint[Pic_width, Pic_Height];

            for (int i = 0; i < Pic_Height; i++)
            {
                for (int j = 0; j < Pic_width; j++)
                {
                    // _YUV[1] takes the luma byte. On odd columns _YUV[2] and _YUV[3] keep the
                    // chroma read at the even column before.
                    _YUV[1] = Y_Data[index_frame];
                    if ((j & 0x1) == 0) //偶数
                    {
                        _YUV[2] = UV_Data[index_uv + j];
                        _YUV[3] = UV_Data[index_uv + j + 1];
                    }
                    GetRGBFromYuv(_YUV, ref iRGB);
                    m_RHistogram[j, i] = (uint)iRGB[1];
                    m_GHistogram[j, i] = (uint)iRGB[2];
                    m_BHistogram[j, i] = (uint)iRGB[3];
                    bitArry[picArryIndex] = (Color.FromArgb(255, iRGB[1], iRGB[2], iRGB[3])).ToArgb();
                    picArryIndex++;
                    index_frame++;
                     m_ProgressBar.Value = (int)((long)picArryIndex * 100 / bitArry.Length);
                }

                // For width 640: 422 moves to the next 640-byte chroma row after each picture row.
                // 420 moves after rows 1, 3, 5 and so on, so each chroma row serves two picture
                // rows. Any other value keeps chroma row 0.
                if (Y420_422 == eYUVFomat.eYCbCr422PlanePixel)
                {
                    index_uv += Pic_width;
                }
                else if(Y420_422 == eYUVFomat.eYCbCr420PlanePixel)
                {
                    if((i % 2) == 1)
                    {
                        index_uv += Pic_width;
                    }
                }
                    
            }
            Rectangle rect = new Rectangle(0, 0, bPicture.Width, bPicture.Height);
            System.Drawing.Imaging.BitmapData bitmapdate = bPicture.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            //(首地址)
            IntPtr ptr = bitmapdate.Scan0;

            Marshal.Copy(bitArry, 0, ptr, bitArry.Length);
            bPicture.UnlockBits(bitmapdate);
            pict_resize(m_PictureBox, m_PicturePanel);
            return bPicture;
        }
        /// <summary>
        /// Splits a file into Y_Data, its first width*height bytes, and UV_Data, every byte after
        /// that, with no check against a format size. Both outputs start as null and stay null when
        /// the file is missing. A missing file and any exception each show a message box and return
        /// false.
        /// </summary>
        private Boolean GetYUVPacketPlaneDataFromFile(string YuvFileName, int Pic_width, int Pic_Height, out byte[] Y_Data, out byte[] UV_Data )
        {
            bool bRes = false;
           Y_Data= UV_Data = null;
            try
            {
                if (File.Exists(YuvFileName) == true)
                {
                    // The file length taken here sizes the chroma read that follows.
                    FileInfo finfo = new FileInfo(YuvFileName);
                    // One byte per pixel: for 640x480 Y_Data is 307200 bytes, and a 460800-byte
                    // file leaves 153600 bytes of chroma.
                    int ySizeFrame = Pic_width * Pic_Height;
                    using (FileStream fs = new FileStream(YuvFileName, FileMode.Open))
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        Y_Data = br.ReadBytes(ySizeFrame);
                        // When the file is shorter than ySizeFrame, the length is negative and
                        // ReadBytes throws. The file is closed and the exception is caught below.
                        UV_Data = br.ReadBytes((int)(finfo.Length - ySizeFrame));
                    }
                    bRes = true;
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ErrorSetPicture, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRes;
        }
     
        /// <summary>
        /// Shows a planar 4:4:4 file made of three full planes, Y then U then V, each width*height
        /// bytes, so a 640x480 file must be exactly 921600 bytes. Any other size shows the
        /// size-error message and returns false. A missing file returns false without a message.
        /// The histograms receive the raw Y, U and V bytes, not RGB.
        /// </summary>
        private bool ShowYUV444File()
        {
            bool bRes = false;
            try
            {
                String FileName = m_FileNameextBox.Text;
                int Width, Height;
                Width = (int)m_WidthNumericUpDown.Value;
                Height = (int)m_HeightNumericUpDown.Value;

                if (File.Exists(m_FileNameextBox.Text) == true)
                {
                    FileInfo finfo = new FileInfo(FileName);
                    int ySizeFrame = Width * Height;
                    ySizeFrame *= 3;
                    if (finfo.Length == ySizeFrame)
                    {
                        // The length was checked to equal 3*width*height, so each ReadBytes below
                        // returns a full plane.
                        FileStream fs = new FileStream(FileName, FileMode.Open);
                        BinaryReader br = new BinaryReader(fs);
                        byte[] Y_Data, U_Data, V_Data, A_Data;
                        int ySize = Width * Height;

                        Y_Data = br.ReadBytes(ySize);
                        U_Data = br.ReadBytes(ySize);
                        V_Data = br.ReadBytes(ySize);
                        // A constant alpha of 255 per pixel draws every pixel opaque.
                        A_Data = Enumerable.Repeat((byte)0xff, ySize).ToArray();

                        br.Close();
                        fs.Close();
                        Bitmap bPicture = new Bitmap(Width, Height);
                        uint[] YUV = new uint[4];
                        int[] iRGB = new int[4];

                        int index = 0;
                        m_RHistogram = new uint[Width, Height];
                        m_GHistogram = new uint[Width, Height];
                        m_BHistogram = new uint[Width, Height];
                        for (int i = 0; i < Height; i++)
                        {
                            for (int j = 0; j < Width; j++)
                            {
                                m_RHistogram[j, i] = YUV[1] = Y_Data[index];
                                m_GHistogram[j, i] = YUV[2] = U_Data[index];
                                m_BHistogram[j, i] = YUV[3] = V_Data[index];
                                GetRGBFromYuv(YUV, ref iRGB);
                                // Pixels are written one at a time with SetPixel here, rather than
                                // by the block copy the semi-planar builders use.
                                bPicture.SetPixel(j, i, Color.FromArgb(A_Data[index], iRGB[1], iRGB[2], iRGB[3]));
                                index += 1;
                            }
                        }
                        m_PictureBox.Image = bPicture;
                        m_PictureBox.Update();
                        bRes = true;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch( Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRes;
        }

        /// <summary>
        /// Shows packed RGB. eRGB8888 needs exactly 4 bytes per pixel, and eRGB4444, eRGB565 and
        /// any other value need exactly 2. For 8888 and 4444 the channel order comes from
        /// m_RGBAdropDownComboBox. iRGB[0] holds alpha and iRGB[1..3] hold red, green and blue, and
        /// the histograms receive those R, G and B values. A size mismatch shows the size-error
        /// message and returns false.
        /// </summary>
        private Boolean ShowRGBFile(eYUVFomat RGBFomat)
        {
            bool bRes = false;
            try
            {
                String FileName = m_FileNameextBox.Text;
                int Width, Height;
                Width = (int)m_WidthNumericUpDown.Value;
                Height = (int)m_HeightNumericUpDown.Value;

                if (File.Exists(m_FileNameextBox.Text) == true)
                {
                    FileInfo finfo = new FileInfo(FileName);
                    int ySizeFrame = Width * Height;
                    // For 640x480 this expects 1228800 bytes for eRGB8888 and 614400 for the
                    // 2-byte layouts.
                    if(RGBFomat == eYUVFomat.eRGB8888)
                    {
                        ySizeFrame *= 4;
                    }
                    else
                    {
                        ySizeFrame *= 2;
                    }
                    if (finfo.Length == ySizeFrame)
                    {
                        FileStream fs = new FileStream(FileName, FileMode.Open);
                        BinaryReader br = new BinaryReader(fs);
                        byte[] RGB_Data = br.ReadBytes(ySizeFrame);

                        br.Close();
                        fs.Close();
                        Bitmap bPicture = new Bitmap(Width, Height);
                        int[] iRGB = new int[4];

                        int index = 0;
                        m_RHistogram = new uint[Width, Height];
                        m_GHistogram = new uint[Width, Height];
                        m_BHistogram = new uint[Width, Height];

                        for (int i = 0; i < Height; i++)
                        {
                            for (int j = 0; j < Width; j++)
                            {
                                if(RGBFomat == eYUVFomat.eRGB8888)
                                {
                                    // e_RGBA reads R, G, B, A, e_ABGR reads A, B, G, R, and any
                                    // other selection reads A, R, G, B. Each case leaves index on
                                    // the fourth byte, and the increment after the switch moves it
                                    // to the next pixel.
                                    switch((e_RGBA_IPO)m_RGBAdropDownComboBox.SelectedIndex)
                                    {
                                        case e_RGBA_IPO.e_RGBA:
                                            iRGB[1] = RGB_Data[index];
                                            index++;
                                            iRGB[2] = RGB_Data[index];
                                            index++;
                                            iRGB[3] = RGB_Data[index];
                                            index++;
                                            iRGB[0] = RGB_Data[index];
                                            break;
                                        case e_RGBA_IPO.e_ABGR:
                                            iRGB[0] = RGB_Data[index];
                                            index++;
                                            iRGB[3] = RGB_Data[index];
                                            index++;
                                            iRGB[2] = RGB_Data[index];
                                            index++;
                                            iRGB[1] = RGB_Data[index];
                                            break;
                                        default:
                                            iRGB[0] = RGB_Data[index];
                                            index++;
                                            iRGB[1] = RGB_Data[index];
                                            index++;
                                            iRGB[2] = RGB_Data[index];
                                            index++;
                                            iRGB[3] = RGB_Data[index];
                                            break;
                                    }
                                    index++;
                                }
                                else if(RGBFomat == eYUVFomat.eRGB4444)
                                {
                                    // Each byte holds two 4-bit channels, high nibble first.
                                    // OR-ing the nibble into its own low half spreads 0..15 over
                                    // 0..255: 0xA becomes 0xAA, 0xF becomes 0xFF and 0 stays 0.
                                    // e_RGBA gives R,G then B,A, e_ABGR gives B,A then R,G, and
                                    // any other selection gives A,R then G,B.
                                    switch((e_RGBA_IPO)m_RGBAdropDownComboBox.SelectedIndex)
                                    {
                                        case e_RGBA_IPO.e_RGBA:
                                            iRGB[1] = RGB_Data[index] & 0xf0;
                                            iRGB[1] = (byte)(iRGB[1] | (iRGB[1] >> 4));
                                            iRGB[2] = (RGB_Data[index] & 0xf)<<4;
                                            iRGB[2] = (byte)(iRGB[2] | (iRGB[2] >> 4));
                                            index++;
                                            iRGB[3] = RGB_Data[index] & 0xf0;
                                            iRGB[3] = (byte)(iRGB[3] | (iRGB[3] >> 4));
                                            iRGB[0] = (RGB_Data[index] & 0xf)<<4;
                                            iRGB[0] = (byte)(iRGB[0] | (iRGB[0] >> 4));
                                            index++;
                                            break;
                                        case e_RGBA_IPO.e_ABGR:
                                            iRGB[3] = RGB_Data[index] & 0xf0;
                                            iRGB[3] = (byte)(iRGB[3] | (iRGB[3] >> 4));
                                            iRGB[0] = (RGB_Data[index] & 0xf) << 4;
                                            iRGB[0] = (byte)(iRGB[0] | (iRGB[0] >> 4));
                                            index++;
                                            iRGB[1] = RGB_Data[index] & 0xf0;
                                            iRGB[1] = (byte)(iRGB[1] | (iRGB[1] >> 4));
                                            iRGB[2] = (RGB_Data[index] & 0xf)<<4;
                                            iRGB[2] = (byte)(iRGB[2] | (iRGB[2] >> 4));
                                            index++;
                                            break;
                                        default:
                                            iRGB[0] = RGB_Data[index] & 0xf0;
                                            iRGB[0] = (byte)(iRGB[0] | (iRGB[0] >> 4));
                                            iRGB[1] = (RGB_Data[index] & 0xf)<<4;
                                            iRGB[1] = (byte)(iRGB[1] | (iRGB[1] >> 4));
                                            index++;
                                            iRGB[2] = RGB_Data[index] & 0xf0;
                                            iRGB[2] = (byte)(iRGB[2] | (iRGB[2] >> 4));
                                            iRGB[3] = (RGB_Data[index] & 0xf)<<4;
                                            iRGB[3] = (byte)(iRGB[3] | (iRGB[3] >> 4));
                                            index++;
                                            break;
                                    }
                                }
                                else if(RGBFomat == eYUVFomat.eRGB565)
                                {
                                    // Byte 0 holds the high bits. R is its top 5 bits, G is its
                                    // low 3 bits plus the top 3 bits of byte 1, and B is the low 5
                                    // bits of byte 1. Values move to the top of the 8-bit range
                                    // with zero low bits, so 0xF800 gives R 0xF8, G 0, B 0, and
                                    // 0xFFFF gives 0xF8, 0xFC, 0xF8.
                                    iRGB[1] = RGB_Data[index] & 0xf8;
                                    iRGB[2] = (RGB_Data[index] & 0x07)<<5;
                                    index++;
                                    iRGB[2] |= (RGB_Data[index] & 0xE0) >> 3;
                                    iRGB[3] = (RGB_Data[index] & 0x1f)<<3;
                                    iRGB[0] = 0xff;
                                    index++;

                                }
                                else
                                {
                                    // Any other format value: R is the top 5 bits of byte 0, G is
                                    // the low 3 bits of byte 0 plus the top 2 of byte 1, and B is
                                    // the next 5 bits of byte 1. The lowest bit of byte 1 is not
                                    // read. Bytes 0xFF, 0xFE give 0xF8 for all three channels.
                                    iRGB[1] = RGB_Data[index] & 0xf8;
                                    iRGB[2] = (RGB_Data[index]& 0x07)<<5;
                                    index++;
                                    iRGB[2] |= (RGB_Data[index] & 0xC0) >> 3;
                                    iRGB[3] = (RGB_Data[index] & 0x3E)<<2;
                                    iRGB[0] = 0xff;
                                    index++;
                                }
                                // Alpha comes from the data for 8888 and 4444 and is 255 for the
                                // other 16-bit layouts.
                                Color _color = Color.FromArgb(iRGB[0], iRGB[1], iRGB[2], iRGB[3]);
                                m_RHistogram[j, i] = (uint)iRGB[1];
                                m_GHistogram[j, i] = (uint)iRGB[2];
                                m_BHistogram[j, i] = (uint)iRGB[3];
                                bPicture.SetPixel(j, i, _color );
                            }
                        }
                        m_PictureBox.Image = bPicture;
                        m_PictureBox.Update();
                        bRes = true;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch( Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRes;
        }
  
        /// <summary>
        /// Shows packed 4:2:2, where every 4 bytes carry one pixel pair in the order U, Y0, V, Y1.
        /// The file must be at least 2*width*height bytes; only that many are read, so trailing
        /// data is ignored. A missing file returns false without a message. The histograms are
        /// allocated before the file check and filled only at even columns, with U, V and Y0 in the
        /// R, G and B arrays.
        /// </summary>
        private Boolean ShowYUV422PacketFile()
        {
            bool bRes = false;
            try
            {
                String FileName = m_FileNameextBox.Text;
                int Width, Height;
                Width = (int)m_WidthNumericUpDown.Value;
                Height = (int)m_HeightNumericUpDown.Value;
                m_RHistogram = new uint[Width, Height];
                m_GHistogram = new uint[Width, Height];
                m_BHistogram = new uint[Width, Height];

                if (File.Exists(m_FileNameextBox.Text) == true)
                {
                    FileInfo finfo = new FileInfo(FileName);
                    int ySizeFrame = Width * Height;
                    ySizeFrame *= 2;
                    if (finfo.Length >= ySizeFrame)
                    {
                        FileStream fs = new FileStream(FileName, FileMode.Open);
                        BinaryReader br = new BinaryReader(fs);
                        // Only the first 2*width*height bytes are read.
                        byte[] Val_Data = br.ReadBytes(ySizeFrame);

                        br.Close();
                        fs.Close();
                        Bitmap bPicture = new Bitmap(Width, Height);
                        int[] iRGB = new int[4];
                        uint[] YUV = new uint[4];

                        int index = 0;
                        
                        for (int i = 0; i < Height; i++)
                        {
                            for (int j = 0; j < Width; j += 2)
                            {
                                // Example: bytes 0x80, 0x10, 0x80, 0xEB give pixel j from Y 0x10
                                // and pixel j+1 from Y 0xEB, both with U and V 0x80.
                                m_RHistogram[j, i] = YUV[2] = Val_Data[index];
                                m_GHistogram[j, i] = YUV[3] = Val_Data[index+2];
                                m_BHistogram[j, i] = YUV[1] = Val_Data[index+1];
                                GetRGBFromYuv(YUV, ref iRGB);
                                // The three-argument FromArgb makes the pixel opaque.
                                Color _color = Color.FromArgb(iRGB[1], iRGB[2], iRGB[3]);
                                bPicture.SetPixel(j, i, _color);
                                index += 3;
                                // index now points at Y1. U and V stay in YUV[2] and YUV[3], so
                                // the second pixel of the pair shares them.
                                YUV[1] = Val_Data[index];
                                GetRGBFromYuv(YUV, ref iRGB);
                                _color = Color.FromArgb(iRGB[1], iRGB[2], iRGB[3]);
                                bPicture.SetPixel(j + 1, i, _color);
                                index++;
                            }
                        }
                        m_PictureBox.Image = bPicture;
                        m_PictureBox.Update();
                        bRes = true;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch( Exception e)
            {
                MessageBox.Show(e.Message,Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRes;
        }

      /// <summary>
      /// Shows 16-bit raw sensor data. Two-byte samples are sorted by row/column parity into three
      /// planes and then combined by GetAllRGB. A successful display returns true.
      /// </summary>
      private Boolean ShowRAW16File()
        {
            bool bRes = false;           
            try
            {
                // Total is the number of progress steps and s the count done. Without conversion
                // there are 2 steps and the bar reads 0, 50, then 100. With conversion there are 3
                // steps and it reads 33, 66, then 100.
                int Total = 2;
                int s = 0;
                if (File.Exists(m_FileNameextBox.Text) == true)
                {
                    string FileName = m_FileNameextBox.Text;
                    m_ProgressBar.Value = 0;
                    // The parse below takes the first byte of each sample as the high one. For the
                    // little-endian selection the file is first passed to ConvertFormat with a new
                    // temp file as output, and that temp file is read instead.
                    if (m_ShowEndianDropDownComboBox.SelectedIndex == (int)eEdian.eEdianLittle)
                    {
                        FileName = Path.GetTempFileName();
                        ConvertFormat(m_FileNameextBox.Text, FileName, eEndiaFormat.eEndiaFormatUshort, true);
                        Total= 3;
                        s =1;
                        m_ProgressBar.Value += ((s *100) / Total) ;
                        m_ProgressBar.Update();
                        m_ProgressBar.Refresh();
                    }
                    FileInfo finfo = new FileInfo(FileName);
                    long FrameLen = finfo.Length;
                    int Width, Height;
                    Width = (int)m_WidthNumericUpDown.Value;
                    Height = (int)m_HeightNumericUpDown.Value;
                    int RawWidth = (int)m_WidthNumericUpDown.Value;

                    using (FileStream fs = new FileStream(FileName, FileMode.Open))
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // DoEvents processes pending window messages, so the progress bar can
                        // paint before the parse.
                        Application.DoEvents();
                        Bitmap bPicture;
                        // The InitialImage copy is reused when its size matches, otherwise a blank
                        // bitmap is made; GetAllRGB then draws into it.
                        if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Width) && (m_PictureBox.InitialImage.Height == Height))
                        {
                            bPicture = new Bitmap(m_PictureBox.InitialImage);
                        }
                        else
                        {
                            bPicture = new Bitmap(Width, Height);
                        }
                        // The whole file is read, though the parse uses only 2*width*height bytes
                        // from its start.
                        byte[] PixelData = br.ReadBytes((int)FrameLen);

                        int[,] raw_R = new int[Width, Height];
                        int[,] raw_G = new int[Width, Height];
                        int[,] raw_B = new int[Width, Height];

                        int index = 0;

                        // w is the bytes per row at 2 per pixel, so width 1920 gives 3840.
                        // PackedRawWidth is the 4 bytes of one pixel pair.
                        int w = (RawWidth * 16 / 8 );
                        int PackedRawWidth = 4;
                        int x;
                        int y;
                        for (y = 0; y < Height; y++)
                        {
                            // Each pixel pair takes 4 bytes, big-endian. On even rows the left sample
                            // goes to raw_R and the right to raw_G. On odd rows the left goes to
                            // raw_G and the right to raw_B. Only the cell matching the parity is
                            // filled, and the rest stay 0.
                            if ((y % 2) == 0)
                            {
                                for (x = 0; x < Width; x += 2)
                                {
                                    // x/2*PackedRawWidth is the pair's byte offset in the row: for
                                    // x = 4 it is 8, so the two samples come from bytes 8-9 and
                                    // 10-11.
                                    raw_R[x, y] = (PixelData[index + x / 2 * PackedRawWidth] << 8) | (PixelData[index + x / 2 * PackedRawWidth + 1] );
                                    raw_G[x + 1, y] = (PixelData[index + (x / 2 * PackedRawWidth + 2)] << 8) | (PixelData[index + x / 2 * PackedRawWidth + 3]);
                                }
                            }
                            else
                            {
                                for (x = 0; x < Width; x += 2)
                                {
                                    raw_G[x, y] = (PixelData[index + x / 2 * PackedRawWidth] << 8) | (PixelData[index + x / 2 * PackedRawWidth + 1]);
                                    raw_B[x + 1, y] = (PixelData[index + (x / 2 * PackedRawWidth + 2)] << 8) | (PixelData[index + x / 2 * PackedRawWidth + 3]);
                                }
                            }
                            // index moves by a full row of w bytes after each row.
                            index += w;
                        }
                        s++;
                        m_ProgressBar.Value = (s * 100) / Total;
                        m_ProgressBar.Update();
                        m_ProgressBar.Refresh();

                        // The last argument is 40950 divided by the brightness track bar value in
                        // integer division: a value of 10 passes 4095 and a value of 20 passes
                        // 2047.
                        GetAllRGB(raw_R, raw_G, raw_B, bPicture, 40950 / (int)m_BrightTrackBar.Value);
                        m_ProgressBar.Value = 100;
                        // The bitmap is stored both as the displayed image and in m_orignalImage.
                        m_orignalImage = m_PictureBox.Image = bPicture;
                    }
                    // The byte-swapped copy has been read, so it goes.
                    if (FileName != m_FileNameextBox.Text)
                    {
                        File.Delete(FileName);
                    }
                    bRes = true;
                }
                else
                {
                    // A missing file shows the set-picture error and returns false.
                    MessageBox.Show(Properties.Resources.ErrorSetPicture, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bRes = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRes;
        }
    }
}
