/*
 * Decodes raw camera captures (8-, 10- and 12-bit Bayer data) and several YUV layouts into bitmaps
 * for the form's picture box. Each Show method reads the path from m_FileNameextBox and the size
 * from the width and height controls, then unpacks the samples. The Bayer paths split samples into
 * red, green and blue planes and pass them to GetAllRGB, which fills in missing colours, scales by
 * a brightness-derived maximum, fills the m_RHistogram/m_GHistogram/m_BHistogram fields and writes
 * every pixel at once. Little-endian 12-bit input is first rewritten by ConvertFormat into a
 * temporary file. Failures appear as message boxes and a false result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ShowImagYUV
{
    public partial class ShowYUV : Form
    {
        /// <summary>
        /// Fills in the missing colours of an RGGB Bayer mosaic. Red is at even row and even
        /// column, green at even row/odd column and odd row/even column, and blue at odd row/odd
        /// column. Each plane is indexed [x, y] and holds a sample only at its own sites. For each
        /// pixel the two missing colours are averaged from in-bounds neighbours. The three values
        /// are then scaled by 255/MaxValue, stored unclamped in the histograms, and clamped to 255
        /// for the bitmap. RawData must be the same size as the planes.
        /// </summary>
        private void GetAllRGB(int[,] Red_data,int[,] Green_data,int[,] Blue_data, Bitmap RawData,int MaxValue)
        {
            int height = RawData.Height;
            int width = RawData.Width;

            // The histograms are reallocated on every call, which replaces the previous image's
            // values. They keep the scaled values before the 255 clamp.
            m_RHistogram = new uint[width, height];
            m_GHistogram = new uint[width, height];
            m_BHistogram = new uint[width, height];

            int Max_Percent = m_ProgressBar.Maximum / m_ProgressBar.Value;
            int ARGBtmpIndex = 0;
            // Pixels are packed row-major, so the index equals YY*width + XX, which matches the
            // loop order.
            int[] ARGB_tmp = new int[width * height];
            for (int YY = 0; YY < height; YY++)
            {
                int Percent = YY * 100 / height;
                for (int XX = 0; XX < width; XX++)
                {
                    int tmpR = Red_data[XX, YY];
                    int tmpB = Blue_data[XX, YY];
                    int tmpG = Green_data[XX, YY];
                    // Even rows carry red and green samples. Odd rows carry green and blue
                    // samples.
                    if (YY % 2 == 0)
                    {
                        // Red site. Green comes from the four edge neighbours and blue from the
                        // four diagonal neighbours.
                        if ((XX) % 2 == 0)
                        {
                            int tmpG_Sum = 0;
                            int tmpG_Count = 0;
                            // A neighbour is counted only when it lies inside the image, so border
                            // pixels average fewer values. At (0,0) green averages (1,0) and (0,1)
                            // with a count of 2, and blue uses only (1,1) with a count of 1.
                            if (XX > 0)
                            {
                                tmpG_Sum += Green_data[XX - 1, YY];
                                tmpG_Count++;
                            }
                            if (YY > 0)
                            {
                                tmpG_Sum += Green_data[XX, YY - 1];
                                tmpG_Count++;
                            }
                            if (XX + 1 < width)
                            {
                                tmpG_Sum += Green_data[XX + 1, YY];
                                tmpG_Count++;
                            }
                            if (YY + 1 < height)
                            {
                                tmpG_Sum += Green_data[XX, YY + 1];
                                tmpG_Count++;
                            }
                            // Integer division truncates. For example, neighbours 100, 101, 101
                            // and 102 sum to 404 and give 101, while 100 and 101 give 100.
                            tmpG = tmpG_Sum / tmpG_Count;

                            int tmpB_Sum = 0;
                            int tmpB_Count = 0;
                            if (XX > 0 && YY > 0)
                            {
                                tmpB_Sum += Blue_data[XX-1,YY-1];
                                tmpB_Count++;
                            }
                            if (XX > 0 && YY +1< height)
                            {
                                tmpB_Sum += Blue_data[XX- 1, YY+1];
                                tmpB_Count++;
                            }
                            if (XX+1 < width && YY + 1 < height)
                            {
                                tmpB_Sum += Blue_data[XX+1, YY + 1];
                                tmpB_Count++;
                            }
                            if (XX+1 < width && YY > 0)
                            {
                                tmpB_Sum += Blue_data[XX + 1, YY - 1];
                                tmpB_Count++;
                            }
                            tmpB = tmpB_Sum / tmpB_Count;
                        }
                        else
                        {
                            // Green site on a red/green row. Red lies to the left and right, and
                            // blue lies above and below.
                            int tmpR_Sum = 0;
                            int tmpR_Count = 0;
                            if (XX > 0)
                            {
                                tmpR_Sum += Red_data[XX - 1, YY];
                                tmpR_Count++;
                            }
                            if (XX + 1 < width)
                            {
                                tmpR_Sum += Red_data[XX + 1, YY];
                                tmpR_Count++;
                            }
                            tmpR = tmpR_Sum / tmpR_Count;
                            int tmpB_Sum = 0;
                            int tmpB_Count = 0;
                            if (YY > 0)
                            {
                                tmpB_Sum += Blue_data[XX, YY - 1];
                                tmpB_Count++;
                            }
                            if (YY + 1 < height)
                            {
                                tmpB_Sum += Blue_data[XX, YY + 1];
                                tmpB_Count++;
                            }
                            tmpB = tmpB_Sum / tmpB_Count;
                        }
                    }
                    else
                    {
                        if ((XX) % 2 == 0)
                        {
                            // Green site on a green/blue row. Red lies above and below, and blue
                            // lies to the left and right. This is the reverse of the even-row
                            // green case.
                            int tmpR_Sum = 0;
                            int tmpR_Count = 0;
                            if (YY > 0)
                            {
                                tmpR_Sum += Red_data[XX, YY - 1];
                                tmpR_Count++;
                            }
                            if (YY + 1 < height)
                            {
                                tmpR_Sum += Red_data[XX, YY + 1];
                                tmpR_Count++;
                            }
                            tmpR = tmpR_Sum / tmpR_Count;
                            int tmpB_Sum = 0;
                            int tmpB_Count = 0;
                            if (XX > 0)
                            {
                                tmpB_Sum += Blue_data[XX-1, YY];
                                tmpB_Count++;
                            }
                            if (XX + 1 < width)
                            {
                                tmpB_Sum += Blue_data[XX+1, YY];
                                tmpB_Count++;
                            }
                            tmpB = tmpB_Sum / tmpB_Count;
                        }
                        else
                        {
                            // Blue site, mirroring the red site. Red comes from the four diagonals
                            // and green from the four edge neighbours.
                            int tmpR_Sum = 0;
                            int tmpR_Count = 0;
                            if (XX > 0 && YY > 0)
                            {
                                tmpR_Sum += Red_data[XX - 1, YY - 1];
                                tmpR_Count++;
                            }
                            if (XX + 1 < width && YY > 0)
                            {
                                tmpR_Sum += Red_data[XX + 1, YY - 1];
                                tmpR_Count++;
                            }
                            if (XX > 0 && YY + 1 < height)
                            {
                                tmpR_Sum += Red_data[XX - 1, YY + 1];
                                tmpR_Count++;
                            }
                            if (XX + 1 < width && YY + 1 < height)
                            {
                                tmpR_Sum += Red_data[XX + 1, YY + 1];
                                tmpR_Count++;
                            }
                            tmpR = tmpR_Sum / tmpR_Count;

                            int tmpG_Sum = 0;
                            int tmpG_Count = 0;
                            if (XX > 0)
                            {
                                tmpG_Sum += Green_data[XX - 1, YY];
                                tmpG_Count++;
                            }
                            if (XX + 1 < width)
                            {
                                tmpG_Sum += Green_data[XX + 1, YY];
                                tmpG_Count++;
                            }
                            if (YY > 0)
                            {
                                tmpG_Sum += Green_data[XX, YY - 1];
                                tmpG_Count++;
                            }
                            if (YY+1 < height)
                            {
                                tmpG_Sum += Green_data[XX, YY + 1];
                                tmpG_Count++;
                            }
                            tmpG = tmpG_Sum / tmpG_Count;

                        }


                    }

                    // Callers pass MaxValue as full scale*10/brightness. For 8-bit data at
                    // brightness 20, MaxValue is 2550/20 = 127. A sample of 200 becomes
                    // 200*255/127 = 401, which is stored as 401 in the histogram and drawn as 255.
                    tmpR = tmpR * 255 / MaxValue;
                    tmpG = tmpG * 255 / MaxValue;
                    tmpB = tmpB * 255 / MaxValue;
                    m_RHistogram[XX, YY] = (uint)tmpR;
                    m_GHistogram[XX, YY] = (uint)tmpG;
                    m_BHistogram[XX, YY] = (uint)tmpB;
                    // Alpha is always 255. ToArgb packs the colour into the int layout that
                    // Format32bppArgb expects.
                    ARGB_tmp[ARGBtmpIndex] = Color.FromArgb(255, Math.Min(tmpR, 255), Math.Min(tmpG, 255), Math.Min(tmpB, 255)).ToArgb();
                    ARGBtmpIndex++;

                }
                // The progress bar only moves forward. A row whose percentage is at or below the
                // current value leaves it unchanged.
                Percent = YY * 100 / height;
                if (Percent > m_ProgressBar.Value)
                    m_ProgressBar.Value = Percent;
                // The loop runs on the UI thread. DoEvents lets the window repaint and handle
                // input between rows.
                Application.DoEvents();    //Force to refirsh view

                m_ProgressBar.Update();
                m_ProgressBar.Refresh();
            }
            var Rectangle_tmp = new Rectangle(0, 0, width, height);
            // A single bulk copy replaces per-pixel SetPixel calls. At 32 bits per pixel each row
            // is width*4 bytes, so the row-major int array maps one int to each pixel. UnlockBits
            // commits the data to the bitmap.
            BitmapData BRdataout = RawData.LockBits(Rectangle_tmp,
                                     ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            IntPtr ptrTmp = BRdataout.Scan0;
            Marshal.Copy(ARGB_tmp, 0, ptrTmp, ARGB_tmp.Length);
            RawData.UnlockBits(BRdataout);


        }
        /// <summary>
        /// Shifts the value right once for each significant bit in its second byte, which brings
        /// the result into the 0–255 range. For 0x0FFF the high byte is 15, giving four shifts (15,
        /// 7, 3, 1) and a result of 0xFF. For 0x03FF there are two shifts, also giving 0xFF. Values
        /// below 0x100 are returned unchanged.
        /// </summary>
        int Get8BitData(int data)
        {
            int Shift = (data & 0xff00) >> 8;
            while(Shift>0)
            {
                data = data >> 1;
                Shift = Shift >> 1;
            }
            return data;
        }
        /// <summary>
        /// Rewrites OrgFileName into DesFileName in another byte order. IsConvertToBig chooses the
        /// direction. The Uint and Ushort formats swap bytes within each word. Formats that reach
        /// the default case are treated as packed 12-bit pairs and have their nibbles reordered
        /// three bytes at a time.
        /// </summary>
        private void ConvertFormat(string OrgFileName, string DesFileName,eEndiaFormat EndiaFormat, bool IsConvertToBig)
        {
            // The destination is opened first with FileMode.Create. An existing file at that path
            // is therefore truncated before the source is opened.
            using (FileStream TmpFile_Dst = new FileStream(DesFileName, FileMode.Create))
            using (BinaryWriter Dst_Output = new BinaryWriter(TmpFile_Dst))
            using (FileStream TmpFile = new FileStream(OrgFileName, FileMode.Open))
            using (BinaryReader ReadFile = new BinaryReader(TmpFile))
            {
                if (IsConvertToBig)
                {
                    long FileLength = TmpFile.Length;
                    switch (EndiaFormat)
                    {
                        case eEndiaFormat.eEndiaFormatUint:
                            // BinaryReader always reads little-endian. On a little-endian host,
                            // HostToNetworkOrder reverses the bytes, so 0x11223344 is written as
                            // 0x44332211. Only whole words are copied: a 10-byte file yields two
                            // words, and its last 2 bytes are not written.
                            for (int i = 0; i < FileLength / 4; i++)
                            {
                                UInt32 tmp32 = ReadFile.ReadUInt32();
                                tmp32 = (UInt32)IPAddress.HostToNetworkOrder((Int32)tmp32);
                                Dst_Output.Write(tmp32);
                            }
                            break;
                        case eEndiaFormat.eEndiaFormatUshort:
                            // This is the same swap for 16-bit words. A trailing odd byte is not
                            // copied.
                            for (int i = 0; i < FileLength / 2; i++)
                            {
                                UInt16 tmp16 = ReadFile.ReadUInt16();
                                tmp16 = (UInt16)IPAddress.HostToNetworkOrder((Int16)tmp16);
                                Dst_Output.Write(tmp16);
                            }
                            break;
                        case eEndiaFormat.eEndiaFormat10Bit:
                            int raw_pic_width = (int)this.m_WidthNumericUpDown.Value;
                            raw_pic_width = raw_pic_width * 4/3;

                            eYUVFomat page_header_type = (eYUVFomat)this.m_YUVFormatComboBox.SelectedIndex;
                            int raw_size_width = 0;
                            switch (page_header_type)
                            {
                                case eYUVFomat.eYCbCr422PlanePacket10Bit:
                                    raw_size_width = (int)this.m_HeightNumericUpDown.Value;
                                    break;
                                case eYUVFomat.eYCbCr420PlanePacket10Bit:
                                    raw_pic_width = (int)this.m_HeightNumericUpDown.Value/2;
                                   break;
                                default:
                                    raw_size_width = (int)this.m_WidthNumericUpDown.Value*5/4;
                                    raw_size_width = (int)this.m_HeightNumericUpDown.Value;
                                    break;

                            }

                            break;
                        default:
                            // Gives the bytes of packed pixel data per row at two 12-bit pixels
                            // per three bytes. A width of 4000 gives 6000.
                            int ReadChunckValue = (int)this.m_WidthNumericUpDown.Value * 3 / 2;
                            int pic_width;
                            eYUVFomat page_header_type_1 = (eYUVFomat)this.m_YUVFormatComboBox.SelectedIndex;
                            // For these two formats, the real row length is derived from the file
                            // size, and anything beyond the pixel bytes becomes RowPadding. A
                            // 6,144,000-byte file with a height of 1000 has 6144-byte rows and 144
                            // bytes of padding. Other formats assume rows with no padding.
                            if ((page_header_type_1 == eYUVFomat.eYCbCr422Page) || (page_header_type_1 == eYUVFomat.eYCbCr422PlanePacket12bit))
                            {
                                pic_width = (int)FileLength / (int)this.m_HeightNumericUpDown.Value;
                            }
                            else
                                pic_width = ReadChunckValue;
                            int RowPadding = pic_width - ReadChunckValue;
                            // Holds the six nibbles of the current three-byte group, high nibble
                            // first for each byte.
                            byte[] buffer_src_uint8 = new byte[3 * 2];
                            // Counts the bytes taken from the current row. The count is reset when
                            // the row's pixel bytes are used up.
                            int header_cnt = 0;

                            for (int kkk = 0; kkk < FileLength; kkk += 3)
                            {
                                header_cnt += 3;
                                byte[] temp_byte;
                                // Trace with a width of 4, so ReadChunckValue is 6. Groups are
                                // read at counts 3 and 6. The next step makes the count 9, which
                                // exceeds 6, so the padding is skipped and no group is written on
                                // that pass.
                                if (header_cnt <= ReadChunckValue)
                                {
                                    temp_byte = ReadFile.ReadBytes(3);
                                }
                                else
                                {
                                    header_cnt = 0;
                                    // Padding bytes are read but not written, so the output rows
                                    // contain only pixel bytes.
                                    if (RowPadding > 0)
                                    {
                                        temp_byte = ReadFile.ReadBytes(RowPadding);
                                    }

                                    // Subtracting 3 undoes the loop's own step for the iteration that
                                    // read no triple. Adding RowPadding accounts for the skipped
                                    // padding. This keeps kkk equal to the bytes consumed.
                                    kkk = kkk - 3 + RowPadding;
                                    continue;
                                }

                                // Splits each byte into its high and low nibble. Byte 0 fills
                                // slots 0–1, byte 1 fills slots 2–3, and byte 2 fills slots 4–5.
                                for (int j = 0; j < temp_byte.Length; j++)
                                {
                                    buffer_src_uint8[j * 2] = (byte)((temp_byte[j] & 0xF0) >> 4);
                                    buffer_src_uint8[(j * 2) + 1] = (byte)((temp_byte[j] & 0x0F));
                                }

                                // Moves from the low-byte-first packing to the high-byte-first
                                // packing that ShowRAW12File decodes. Source bytes 0x23 0x41 0x56
                                // hold 0x123 (0x23 plus the low nibble 1 of the second byte) and
                                // 0x564. They become 0x12 0x35 0x64, which ShowRAW12File reads
                                // back as 0x123 and 0x564.
                                temp_byte[0] = (byte)(buffer_src_uint8[3] << 4 | buffer_src_uint8[0]);
                                temp_byte[1] = (byte)(buffer_src_uint8[1] << 4 | buffer_src_uint8[4]);
                                temp_byte[2] = (byte)(buffer_src_uint8[5] << 4 | buffer_src_uint8[2]);

                                Dst_Output.Write(temp_byte);
                            }



                            break;

                    }

                }

                else  /// convert little Endia
                {
                    // This is the opposite direction. On a little-endian host, NetworkToHostOrder
                    // reverses the bytes in the same way, and a trailing partial word is likewise
                    // dropped.
                    long FileLength = TmpFile.Length;
                    switch (EndiaFormat)
                    {
                        case eEndiaFormat.eEndiaFormatUint:
                            for (int i = 0; i < FileLength / 4; i++)
                            {
                                UInt32 tmp32 = ReadFile.ReadUInt32();
                                tmp32 = (UInt32)IPAddress.NetworkToHostOrder((Int32)tmp32);
                                Dst_Output.Write(tmp32);
                            }

                            break;
                        case eEndiaFormat.eEndiaFormatUshort:
                            for (int i = 0; i < FileLength / 2; i++)
                            {
                                UInt16 tmp16 = ReadFile.ReadUInt16();
                                tmp16 = (UInt16)IPAddress.NetworkToHostOrder((Int16)tmp16);
                                Dst_Output.Write(tmp16);
                            }


                            break;
                        default:
                            // This direction has no row or padding handling: every three-byte
                            // group in the file is reordered.
                            byte[] buffer_src_uint8 = new byte[3 * 2];
                            for (int kkk = 0; kkk < FileLength; kkk += 3)
                            {
                                byte[] temp_byte = ReadFile.ReadBytes(3);

                                for (int j = 0; j < temp_byte.Length; j++)
                                {
                                    buffer_src_uint8[j * 2] = (byte)((temp_byte[j] & 0xF0) >> 4);
                                    buffer_src_uint8[(j * 2) + 1] = (byte)((temp_byte[j] & 0x0F));
                                }

                                // Inverse of the mapping in the other branch. 0x12 0x35 0x64
                                // becomes 0x23 0x41 0x56 again.
                                temp_byte[0] = (byte)(buffer_src_uint8[1] << 4 | buffer_src_uint8[2]);
                                temp_byte[1] = (byte)(buffer_src_uint8[5] << 4 | buffer_src_uint8[0]);
                                temp_byte[2] = (byte)(buffer_src_uint8[3] << 4 | buffer_src_uint8[4]);
                                Dst_Output.Write(temp_byte);
                            }
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// Shows the file as 8-bit RGGB Bayer data, one byte per pixel, at the size set in the
        /// controls. Returns true once the image is in the picture box. A missing file gives the
        /// resource error message. Any exception, such as a file shorter than width*height bytes
        /// causing an index out of range, is shown in a message box and the method returns false.
        /// </summary>
        private bool ShowRAW8File()
        {
            bool Status = false;
            try
            {
                if (File.Exists(m_FileNameextBox.Text))
                {
                    string filePath = m_FileNameextBox.Text;
                    // There are two progress steps, unpacking and rendering, which set the bar to
                    // 50 and then 100.
                    m_ProgressBar.Value = 0;
                    int TotalStep = 2;
                    int UsedStep = 0;
                    FileInfo MyFileInfo = new FileInfo(filePath);
                    long FileLength = MyFileInfo.Length;
                    int pic_width = (int)this.m_WidthNumericUpDown.Value;
                    int pic_height = (int)this.m_HeightNumericUpDown.Value;
                    using (FileStream TmpFile = new FileStream(filePath, FileMode.Open))
                    using (BinaryReader ReadFile = new BinaryReader(TmpFile))
                    {
                        Application.DoEvents();    //Force to refirsh view

                        Bitmap myBitmap;
                        // A copy of InitialImage is reused only when it has the requested size;
                        // otherwise a blank bitmap is made. In both cases GetAllRGB overwrites
                        // every pixel.
                        if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == pic_width) && (m_PictureBox.InitialImage.Height == pic_height))
                            myBitmap = new Bitmap(m_PictureBox.InitialImage);
                        else
                            myBitmap = new Bitmap(pic_width, pic_height);
                        byte[] Total_data = ReadFile.ReadBytes((int)FileLength);
                        int[,] raw_R = new int[pic_width, pic_height];
                        int[,] raw_B = new int[pic_width, pic_height];
                        int[,] raw_G = new int[pic_width, pic_height];
                        int Row_Offset = 0;
                        // Each row is width bytes long. Since i*Pair_Size equals k, pixel (k, j)
                        // comes from byte Row_Offset + k.
                        int Row_Stride = (pic_width * 8) / 8;
                        int Pair_Size = 2;
                        int j, i, k;
                        for (j = 0; j < pic_height; j++)
                        {
                            if (j % 2 == 0)
                            {
                                i = 0;
                                for (k = 0; k < pic_width; k += 2)
                                {

                                    // Even rows: the even column goes to raw_R (red) and the odd column
                                    // goes to raw_G (green). Cells not written stay 0, and GetAllRGB
                                    // only reads each colour where it was stored.
                                    raw_R[k, j] = Total_data[Row_Offset + (i * Pair_Size)];
                                    raw_G[k + 1, j] = Total_data[Row_Offset + (i * Pair_Size) + 1];
                                    i++;
                                }

                            }
                            else
                            {
                                i = 0;
                                for (k = 0; k < pic_width; k += 2)
                                {

                                    // Odd rows: the even column goes to raw_G (green) and the odd
                                    // column goes to raw_B (blue).
                                    raw_G[k, j] = Total_data[Row_Offset + (i * Pair_Size)];
                                    raw_B[k + 1, j] = Total_data[Row_Offset + (i * Pair_Size) + 1];
                                    i++;
                                }

                            }

                            Row_Offset += Row_Stride;

                        }

                        UsedStep += 1;
                        m_ProgressBar.Value = UsedStep * 100 / TotalStep;
                        m_ProgressBar.Update();
                        m_ProgressBar.Refresh();
                        // MaxValue is 255*10/brightness. Brightness 10 gives 255, so samples keep
                        // their values. Brightness 5 gives 510, so samples are halved.
                        GetAllRGB(raw_R,raw_G,raw_B, myBitmap, 255 * 10 / ((ushort)(this.m_BrightTrackBar.Value)));
                        UsedStep += 1;
                        m_ProgressBar.Value = UsedStep * 100 / TotalStep;
                        // The picture box and m_orignalImage hold the same bitmap object.
                        m_PictureBox.Image = m_orignalImage = myBitmap;
                    }
                    Status = true;
                }
                else
                    MessageBox.Show(Properties.Resources.ErrorSetPicture, Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Status;
        }
        /// <summary>
        /// Shows packed 12-bit RGGB Bayer data. Each pair of pixels uses three bytes, high byte
        /// first. raw_bit is used only to work out the row length in bytes. When the little-endian
        /// option is selected, the file is first rewritten into the high-byte-first order in a
        /// temporary file, and that file is decoded instead.
        /// </summary>
        private bool ShowRAW12File(int raw_bit)
        {
            bool Status = false;
            try
            {
                if (File.Exists(m_FileNameextBox.Text))
                {
                    string filePath = m_FileNameextBox.Text;
                    m_ProgressBar.Value = 0;
                    int TotalStep = 2;
                    int UsedStep = 0;
                    if (this.m_ShowEndianDropDownComboBox.SelectedIndex == (int)eEdian.eEdianLittle)
                    {

                        // GetTempFileName creates an empty temporary file. ConvertFormat then
                        // fills it through FileMode.Create, and filePath is switched to it.
                        string DesFileName = Path.GetTempFileName();
                        ConvertFormat(m_FileNameextBox.Text, DesFileName, eEndiaFormat.eEndiaFormat12Bit, true);
                        // With conversion there are three progress steps: 33 after converting, 66
                        // after unpacking and 100 after rendering. Without conversion the steps
                        // are 50 and 100.
                        TotalStep = 3;
                        UsedStep = 1;
                        m_ProgressBar.Value += UsedStep * 100 / TotalStep;
                        m_ProgressBar.Update();
                        m_ProgressBar.Refresh();
                        filePath = DesFileName;
                    }
                    FileInfo MyFileInfo = new FileInfo(filePath);
                    long FileLength = MyFileInfo.Length;
                    int pic_width = (int)this.m_WidthNumericUpDown.Value;
                    int pic_height = (int)this.m_HeightNumericUpDown.Value;
                    using (FileStream TmpFile = new FileStream(filePath, FileMode.Open))
                    using (BinaryReader ReadFile = new BinaryReader(TmpFile))
                    {
                        Application.DoEvents();    //Force to refirsh view

                        Bitmap myBitmap;
                        if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == pic_width) && (m_PictureBox.InitialImage.Height == pic_height))
                            myBitmap = new Bitmap(m_PictureBox.InitialImage);
                        else
                            myBitmap = new Bitmap(pic_width, pic_height);
                        byte[] Total_data = ReadFile.ReadBytes((int)FileLength);
                        int[,] raw_R = new int[pic_width, pic_height];
                        int[,] raw_B = new int[pic_width, pic_height];
                        int[,] raw_G = new int[pic_width, pic_height];
                        int Row_Offset = 0;
                        // With a width of 4000 and raw_bit 12, a row is 6000 bytes. A larger
                        // raw_bit, such as 16, gives 8000-byte rows of which only the first 6000
                        // are decoded.
                        int Row_Stride = (pic_width * raw_bit) / 8;
                        int Pair_Size = 3;
                        int j, i, k;
                        for (j = 0; j < pic_height; j++)
                        {
                            if (j % 2 == 0)
                            {
                                i = 0;
                                for (k = 0; k < pic_width; k += 2)
                                {

                                    // The first pixel is byte 0 as the top 8 bits plus the high
                                    // nibble of byte 1. The second pixel is the low nibble of byte
                                    // 1 as the top 4 bits plus byte 2. Bytes 0x12 0x35 0x64 give
                                    // 0x123 and 0x564.
                                    raw_R[k, j] = Total_data[Row_Offset + (i * Pair_Size)] << 4 | Total_data[Row_Offset + (i * Pair_Size) + 1] >> 4;
                                    raw_G[k + 1, j] = (Total_data[Row_Offset + (i * Pair_Size) + 1] & 0x0F) << 8 | Total_data[Row_Offset + (i * Pair_Size) + 2];
                                    i++;
                                }

                            }
                            else
                            {
                                i = 0;
                                for (k = 0; k < pic_width; k += 2)
                                {

                                    // Odd rows use the same three-byte decoding, but the pair is
                                    // green then blue.
                                    raw_G[k, j] = Total_data[Row_Offset + (i * Pair_Size)] << 4 | Total_data[Row_Offset + (i * Pair_Size) + 1] >> 4;
                                    raw_B[k + 1, j] = (Total_data[Row_Offset + (i * Pair_Size) + 1] & 0x0F) << 8 | Total_data[Row_Offset + (i * Pair_Size) + 2];
                                    i++;
                                }

                            }

                            Row_Offset += Row_Stride;

                        }
                        UsedStep += 1;
                        m_ProgressBar.Value = UsedStep * 100 / TotalStep;
                        m_ProgressBar.Update();
                        m_ProgressBar.Refresh();
                        // 4095 is the 12-bit full scale. At brightness 10, a sample of 4095 is
                        // drawn as 255.
                        GetAllRGB(raw_R, raw_G, raw_B, myBitmap, 4095 * 10 / ((ushort)(this.m_BrightTrackBar.Value)));
                        UsedStep += 1;
                        m_ProgressBar.Value = UsedStep * 100 / TotalStep;
                        m_PictureBox.Image = m_orignalImage = myBitmap;
                    }
                    // The reordered copy has been read, so it goes.
                    if (filePath != m_FileNameextBox.Text)
                    {
                        File.Delete(filePath);
                    }
                    Status = true;
                }
                else
                    MessageBox.Show(Properties.Resources.ErrorSetPicture, Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Status;
        }
        /// <summary>
        /// Reads the file as 32-bit words and passes them to
        /// DataRead.GetYccFromPlanePacket10BitPack, which fills Y_out. Y_out is then treated as an
        /// RGGB Bayer mosaic with one element per pixel and rendered through GetAllRGB. The method
        /// returns the result of that call; the image is built from Y_out either way.
        /// </summary>
        private bool ShowRAW10File()
        {
            bool Status = false;
            try
            {
                if (File.Exists(m_FileNameextBox.Text))
                {

                    int Raw10_Psize = (int)this.m_WidthNumericUpDown.Value;
                    int Raw10_Height = (int)this.m_HeightNumericUpDown.Value;

                    string filePath = m_FileNameextBox.Text;
                    FileInfo MyFileInfo = new FileInfo(filePath);
                    long FileLength = MyFileInfo.Length;


                    FileStream TmpFile = new FileStream(filePath, FileMode.Open);
                    BinaryReader ReadFile = new BinaryReader(TmpFile);

                    // Holds FileLength/4 words. One to three trailing bytes of the file are not
                    // read.
                    uint[] Original_data = new uint[FileLength / 4];
                    uint[] Y_out = new uint[Raw10_Psize * Raw10_Height];
                    // The chroma arrays start empty. UV_420out and V_420out are passed by ref and
                    // are not used afterwards in this method.
                    uint[] UV_out = new uint[0];
                    uint[] UV_420out = new uint[0];
                    uint[] V_420out = new uint[0];

                    for (int n = 0; n < MyFileInfo.Length / 4; n++)
                    {
                        Original_data[n] = ReadFile.ReadUInt32();
                    }

                    ReadFile.Close();
                    TmpFile.Close();

                    Status = DataRead.GetYccFromPlanePacket10BitPack(Original_data, UV_out, Y_out, ref UV_420out, ref V_420out);

                    int[,] raw_R = new int[Raw10_Psize, Raw10_Height];
                    int[,] raw_B = new int[Raw10_Psize, Raw10_Height];
                    int[,] raw_G = new int[Raw10_Psize, Raw10_Height];

                    int Row_Offset = 0;
                    // The stride is one element per pixel, so pixel (k, j) is Y_out[j*width + k].
                    int Row_Stride = (Raw10_Psize * 8) / 8;
                    int Pair_Size = 2;

                    int j, i, k;


                    int calcStepY = (Raw10_Height * Raw10_Psize);



                    int Percent = 0;
                    Application.DoEvents();    //Force to refirsh view
                    Bitmap myBitmap;

                    {
                        // RGB form four YUV file
                        if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Raw10_Psize) && (m_PictureBox.InitialImage.Height == Raw10_Height))
                            myBitmap = new Bitmap(m_PictureBox.InitialImage);
                        else
                            myBitmap = new Bitmap(Raw10_Psize, Raw10_Height);

                        for (j = 0; j < Raw10_Height; j++)
                        {
                            if (j % 2 == 0)
                            {
                                i = 0;
                                for (k = 0; k < Raw10_Psize; k += 2)
                                {
                                    raw_R[k, j] = (int)Y_out[Row_Offset + (i * Pair_Size)];
                                    raw_G[k + 1, j] = (int)Y_out[Row_Offset + (i * Pair_Size) + 1];
                                    i++;
                                }

                            }
                            else
                            {
                                i = 0;
                                for (k = 0; k < Raw10_Psize; k += 2)
                                {
                                    raw_G[k, j] = (int)Y_out[Row_Offset + (i * Pair_Size)];
                                    raw_B[k + 1, j] = (int)Y_out[Row_Offset + (i * Pair_Size) + 1];
                                    i++;
                                }

                            }

                            Row_Offset += Row_Stride;
                            Percent += Raw10_Psize;
                            // The product is computed in long because Percent*100 would overflow
                            // int for images over about 21.4 million pixels. Percent reaches
                            // width*height on the last row, which gives 100.
                            m_ProgressBar.Value = (int)((long)Percent * 100 / calcStepY);

                        }
                        m_ProgressBar.Update();
                        m_ProgressBar.Refresh();

                        // 1023 is the 10-bit full scale. At brightness 10, a sample of 1023 is
                        // drawn as 255.
                        GetAllRGB(raw_R, raw_G, raw_B, myBitmap, 1023 * 10 / ((ushort)(this.m_BrightTrackBar.Value)));
                        m_ProgressBar.Value = 100;
                        m_PictureBox.Image = m_orignalImage = myBitmap;
                    }


                    ReadFile.Close();
                    TmpFile.Close();







                }
                else
                {
                    MessageBox.Show("Set picture file name", "Error");
                    Status = false;
                }
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Status;
        }
        /// <summary>
        /// Loads the file through System.Drawing as a ready-made image and copies its size into the
        /// width and height controls. The histogram fields are cleared because there are no raw
        /// sample planes. A load failure, or a size outside a control's allowed range, is shown in
        /// a message box and the method returns false.
        /// </summary>
        private bool ShowImageFile()
        {
            bool Status = false;
            try
            {
                Bitmap MyBitMap = new Bitmap(m_FileNameextBox.Text);
                m_WidthNumericUpDown.Value = MyBitMap.Width;
                m_HeightNumericUpDown.Value = MyBitMap.Height;
                m_PictureBox.Image = MyBitMap;
                m_RHistogram = null; m_GHistogram = null; m_BHistogram = null;
                Status = true;
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Status;
        }
        /// <summary>
        /// Shows a tiled 4:2:0 layout. The Y plane is stored as 64x16 tiles, one after another at
        /// 1024 bytes each, in tile-row order. It is followed by an interleaved U/V plane in
        /// 1024-byte tiles, each serving two luma tile rows. Width and height are rounded up to
        /// whole tiles. The histogram fields receive the raw Y, U and V bytes rather than RGB.
        /// </summary>
        private bool ShowRiberyFile()
        {
            bool Status = false;
            try
            {
                string filePath = m_FileNameextBox.Text;
                int raw_Psize = (int)this.m_WidthNumericUpDown.Value;
                // Rounding up to the tile size: 1920 stays 1920 and 100 becomes 128. For height,
                // 1080 becomes 1088. The bitmap uses these padded sizes, so the padding is drawn.
                if ((raw_Psize % 64) > 0)
                    raw_Psize = ((raw_Psize / 64) + 1) * 64;
                int raw_Height = (int)this.m_HeightNumericUpDown.Value;
                if ((raw_Height % 16) > 0)
                    raw_Height = ((raw_Height / 16) + 1) * 16;
                if (File.Exists(m_FileNameextBox.Text))
                {
                    m_RHistogram = new uint[raw_Psize, raw_Height];
                    m_GHistogram = new uint[raw_Psize, raw_Height];
                    m_BHistogram = new uint[raw_Psize, raw_Height];
                    FileInfo MyFileInfo = new FileInfo(filePath);
                    int Y_Size = raw_Psize * raw_Height;
                    byte[] Y = new byte[Y_Size];
                    // Everything after the Y_Size luma bytes is taken as chroma.
                    byte[] UV = new byte[MyFileInfo.Length - Y_Size];
                    using (FileStream TmpFile = new FileStream(filePath, FileMode.Open))
                    using (BinaryReader ReadFile = new BinaryReader(TmpFile))
                    {
                        Y = ReadFile.ReadBytes(Y_Size);
                        UV = ReadFile.ReadBytes((int)(MyFileInfo.Length - Y_Size));
                    }
                    Bitmap MyBitMap = new Bitmap(raw_Psize, raw_Height);
                    int[] RGB_tmp = new int[4];
                    uint[] YUV_tmp = new uint[4];
                    int[] ARGB_tmp = new int[raw_Height * raw_Psize];
                    int ARGB_tmpIndex = 0;
                    int PosUV = 0;
                    // Walks the tiles by tile row, then tile column. There are raw_Psize/64 tiles
                    // per row.
                    for (int h_64pos = 0; h_64pos < (raw_Height / 16); h_64pos++)
                    {
                        for (int w_64pos = 0; w_64pos < (raw_Psize / 64); w_64pos++)
                        {
                            {
                                // Each tile consumes exactly 1024 Y bytes in order, so tmpW and
                                // tmpH equal w_64pos and h_64pos.
                                int tmpW = ARGB_tmpIndex / 1024 % (raw_Psize / 64);
                                int tmpH = (ARGB_tmpIndex / 1024 / (raw_Psize / 64));
                                int PosW = tmpW;
                                int PosH = (tmpH / 2);       // 16 line for 8 line
                                // A row of chroma tiles spans raw_Psize*16 bytes and serves two
                                // luma tile rows. An odd luma tile row starts 512 bytes (8 chroma
                                // rows of 64) into its chroma tile. With a width of 128, tile (row
                                // 1, column 1) starts at 1024 + 0 + 512 = 1536.
                                PosUV = PosW * 1024 + (PosH) * raw_Psize * 16;
                                if (((tmpH) % 2) == 1)
                                    PosUV += 512;
                                for (int w16 = 0; w16 < 16; w16++)
                                {
                                    for (int w64 = 0; w64 < 64; w64++)
                                    {
                                        try
                                        {
                                            YUV_tmp[1] = Y[ARGB_tmpIndex];
                                            // w64 & ~1 selects the even byte (U) of the pair
                                            // shared by two neighbouring columns, and the next
                                            // byte is V. Combined with PosUV advancing only after
                                            // odd rows, each 2x2 block of luma shares one U/V
                                            // pair.
                                            YUV_tmp[2] = UV[PosUV + (w64 & 0xFFFFFFFE)];
                                            YUV_tmp[3] = UV[PosUV + (w64 & 0xFFFFFFFE) + 1];
                                        }
                                        catch (Exception MyException)
                                        {
                                            throw MyException;
                                        }

                                        // In this path the three histogram fields hold the Y, U
                                        // and V bytes.
                                        m_RHistogram[w64 + (w_64pos * 64), h_64pos * 16 + w16] = YUV_tmp[1];
                                        m_GHistogram[w64 + (w_64pos * 64), h_64pos * 16 + w16] = YUV_tmp[2];
                                        m_BHistogram[w64 + (w_64pos * 64), h_64pos * 16 + w16] = YUV_tmp[3];
                                        // YUV_tmp and RGB_tmp are used only at indexes 1 to 3
                                        // here; index 0 is not set.
                                        GetRGBFromYuv(YUV_tmp, ref RGB_tmp);
                                        Color MyColor = Color.FromArgb(RGB_tmp[1], RGB_tmp[2], RGB_tmp[3]);
                                        // The column is the tile column*64 + w64, and the row is
                                        // the tile row*16 + w16.
                                        MyBitMap.SetPixel(w64 + w_64pos * 64, h_64pos * 16 + w16, MyColor);
                                        ARGB_tmpIndex++;
                                        // Progress is the number of pixels drawn over the padded
                                        // pixel count.
                                        m_ProgressBar.Value = (int)((long)ARGB_tmpIndex * 100 / ARGB_tmp.Length);


                                    }
                                    // Moves to the next 64-byte chroma row after every second luma
                                    // row.
                                    if (((w16) % 2) == 1)
                                        PosUV += 64;
                                }
                            }




                        }



                    }



                    m_PictureBox.Image = MyBitMap;
                    pict_resize(m_PictureBox, m_PicturePanel);


                    m_PictureBox.Update();
                    Status = true;

                }
                else
                {
                    MessageBox.Show(Properties.Resources.ErrorSetPicture, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Status;
        }
        /// <summary>
        /// An input of 0 stays 0. Any other input becomes (Attr+1)*16-1, so 1 gives 31, 7 gives 127
        /// and 15 gives 255.
        /// </summary>
        private byte ConvertAlpha(byte Attr)
        {
            byte val = Attr;
            int PreData = 16;
            if (Attr > 0)
            {
                val = (byte)(((Attr + 1) * PreData) - 1);
            }

            return val;
        }
        /// <summary>
        /// Reads planar 4:2:0 data through GetYUVDataFromFile and renders it with ShowYUV_Icon.
        /// Returns false when the file is missing or reading fails; the error has already been
        /// shown by the reader. Exceptions thrown while rendering are shown here.
        /// </summary>
        private bool ShowYUV420PlaneFile()
        {
            bool Status = false;

            try
            {
                byte[] Y_Data;
                byte[] U_Data;
                byte[] V_Data;
                byte[] Attr;
                string ImgYUVFile = m_FileNameextBox.Text;
                int Pic_width = (int)this.m_WidthNumericUpDown.Value;
                int Pic_Height = (int)this.m_HeightNumericUpDown.Value;
                Status = GetYUVDataFromFile(ImgYUVFile, Pic_width, Pic_Height, out Y_Data, out U_Data, out V_Data, out Attr);
                if (Status)
                {
                    m_PictureBox.Image = ShowYUV_Icon(Y_Data, U_Data, V_Data, Attr, Pic_width, Pic_Height, 2,true);
                    m_PictureBox.Update();
                }
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Status;
        }
        /// <summary>
        /// The out arrays are set to null first, so a caller sees nulls whenever reading fails. A
        /// missing file shows the resource message and returns false. GetYUVA_FromIconFile decides
        /// the plane layout.
        /// </summary>
        private bool GetYUVDataFromFile(string YuvFileName, int Pic_width, int Pic_Height,out byte[] Y_Data, out byte[] U_Data, out byte[] V_Data, out byte[] Attr)
        {
            bool Status = false;
            Attr = null;
            Y_Data =  U_Data =  V_Data =  null;
            try
            {
                if (File.Exists(YuvFileName))
                {
                    FileInfo MyFileInfo = new FileInfo(YuvFileName);
                    FileStream TmpFile = new FileStream(YuvFileName, FileMode.Open);
                    BinaryReader ReadFile = new BinaryReader(TmpFile);
                    GetYUVA_FromIconFile(ReadFile,out  Y_Data, out  U_Data, out  V_Data, out  Attr, Pic_width, Pic_Height);
                    ReadFile.Close();
                    TmpFile.Close();
                    Status = true;
                }
                else
                    MessageBox.Show(Properties.Resources.ErrorSetPicture, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Status;
        }
        /// <summary>
        /// Shows planar 4:2:2 data: a full Y plane, then U and V at width*height/2 bytes each. The
        /// file must be exactly 2*width*height bytes, so 640x480 needs 614,400. A size mismatch
        /// shows the resource message. A missing file returns false with no message.
        /// </summary>
        private bool ShowYUV422PlaneFile()
        {
            bool Status = false;

            try
            {
                string ImgYUVFile = m_FileNameextBox.Text;
                int pic_width = (int)this.m_WidthNumericUpDown.Value;
                int pic_height = (int)this.m_HeightNumericUpDown.Value;

                if (File.Exists(m_FileNameextBox.Text))
                {
                    FileInfo MyFileInfo = new FileInfo(ImgYUVFile);
                    int file_size = pic_width * pic_height;
                    file_size *= 2;
                    if (MyFileInfo.Length == file_size)
                    {
                        FileStream TmpFile = new FileStream(ImgYUVFile, FileMode.Open);
                        BinaryReader ReadFile = new BinaryReader(TmpFile);
                        byte[] Y_Data;
                        byte[] U_Data;
                        byte[] V_Data;
                        byte[] Attr;
                        int Plane_Size = pic_width * pic_height;
                        Y_Data = ReadFile.ReadBytes(Plane_Size);
                        Plane_Size /= 2;
                        U_Data = ReadFile.ReadBytes(Plane_Size);
                        V_Data = ReadFile.ReadBytes(Plane_Size);
                        // Attr holds 255 for each chroma-plane entry, that is width*height/2
                        // bytes.
                        Attr = Enumerable.Repeat<byte>(255, Plane_Size).ToArray();
                        ReadFile.Close();
                        TmpFile.Close();

                        m_PictureBox.Image = ShowYUV_Icon(Y_Data, U_Data, V_Data, Attr, pic_width, pic_height, 1,true);
                        m_PictureBox.Update();
                        Status = true;
                    }
                    else
                    {

                        MessageBox.Show(Properties.Resources.M_FILE_SIZE_ERROR, Properties.Resources.Error,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.Message, Properties.Resources.Error,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            return Status;

        }
        /// <summary>
        /// Reads planar 4:2:0 data from the reader's current position. Y takes width*height bytes,
        /// and U and V take a quarter of that each. At 640x480 that is 307,200, 76,800 and 76,800
        /// bytes. Attr is filled with zeros, one for every two luma samples (153,600 at that size).
        /// ReadBytes returns shorter arrays at the end of the stream rather than throwing.
        /// </summary>
        private void GetYUVA_FromIconFile(BinaryReader ReadFile,out  byte[] Y_Data,out  byte[] U_Data,out  byte[] V_Data,out byte [] Attr
            ,int Pic_width,int Pic_Height)
        {
            int Plane_Size = Pic_width * Pic_Height;
            Y_Data = ReadFile.ReadBytes(Plane_Size);
            // Integer division truncates odd sizes. For example, 5x3 gives 15 luma bytes and 3
            // bytes per chroma plane.
            Plane_Size /= 4;
            U_Data = ReadFile.ReadBytes(Plane_Size);
            V_Data = ReadFile.ReadBytes(Plane_Size);
            Plane_Size *= 2;
            Attr = Enumerable.Repeat<byte>(0, Plane_Size).ToArray();

        }
    }

}
