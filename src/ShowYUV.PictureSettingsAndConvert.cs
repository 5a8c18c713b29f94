/*
 * Turns raw planar YUV sample arrays into 32-bit ARGB bitmaps for the viewer, and batch-converts
 * ordinary picture files into raw YUV, RGB or packed sample files. The two ShowYUV_Icon overloads
 * walk every pixel in row-major order. For each pixel they pick Y, U and V, or the neutral 128 for
 * channels the show mode hides, convert them through GetRGBFromYuv, and overwrite the three
 * histogram fields on the way. Form event handlers keep the picture boxes at least as large as
 * m_PicturePanel, enable the controls that fit the chosen format, and save or restore the control
 * choices under the current user's registry key. ConvertButton_Click gets source and destination
 * names from GetImageFileList or from dialogs, hands each pair to a per-format converter, and
 * lists each file converted without error in ReadMe.txt.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.IO;
using ShowImagYUV.Properties;
using Microsoft.Win32;


namespace ShowImagYUV
{
    /// <summary>
    /// YUV image viewer
    /// </summary>
    public partial class ShowYUV : Form
    {
        /// <summary>
        /// Builds a Pic_width by Pic_Height bitmap from 8-bit planes and returns it without
        /// assigning it to m_PictureBox. Y_Data holds one byte per pixel in row-major order, while
        /// U_Data and V_Data hold one sample per two pixels across. A height_12 of 1 means one
        /// chroma row for every picture row; any other value means one chroma row per two picture
        /// rows.
        /// </summary>
        private Image ShowYUV_Icon(Byte[] Y_Data, Byte[] U_Data, Byte[] V_Data, Byte[] Attr, int Pic_width, int Pic_Height, int height_12, bool ShowProgressBar)
        {
            Bitmap SaveImage;
            // A copy of m_PictureBox.InitialImage is used only when it already has the requested
            // size. Both branches therefore give a bitmap of exactly Pic_width * Pic_Height
            // pixels, which is what lets Yaddress index the flat output array directly.
            if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Pic_width) && (m_PictureBox.InitialImage.Height == Pic_Height))
            {
                SaveImage = new Bitmap(m_PictureBox.InitialImage);
            }
            else
            {
                SaveImage = new Bitmap(Pic_width, Pic_Height);
            }
            // Slot 0 of Rgb and Yuv is not used. Slots 1 to 3 hold R, G, B and Y, U, V, the layout
            // GetRGBFromYuv reads and writes.
            int[] Rgb = new int[4];
            uint[] Yuv = new uint[4] { 0, 0, 0, 0 };
            // Alpha for each written pixel; at 0xff every pixel comes out opaque.
            int attr = 0xff;
            // Yaddress counts pixels in row-major order and indexes both Y_Data and the output
            // array. uVaddress is the offset of the current chroma row in U_Data and V_Data.
            int Yaddress = 0;
            int uVaddress = 0;
            int[] pSaveImageEditerArray = new int[SaveImage.Width * SaveImage.Height];
            // The mode is read once, so the whole picture uses one mode. The index is cast to
            // eShowType, so the combo items must follow that enum's order. An index that matches
            // no case leaves Yuv holding the previous pixel's values, or zeros for the first
            // pixel.
            int ShowType = m_ShowTypeComboBox.SelectedIndex;
            // The three fields are replaced on every call. Despite their names, they store the Y,
            // U and V values chosen for each pixel, indexed [x, y], before any conversion to RGB.
            m_RHistogram = new uint[Pic_width, Pic_Height];
            m_GHistogram = new uint[Pic_width, Pic_Height];
            m_BHistogram = new uint[Pic_width, Pic_Height];
            for (int height = 0; height < Pic_Height; height++)
            {
                for (int width = 0; width < Pic_width; width++)
                {
                    switch ((eShowType)ShowType)
                    {
                        case eShowType.eYUV:
                            Yuv[1] = Y_Data[Yaddress];
                            // Two neighbouring pixels share one chroma sample: width >> 1 maps
                            // columns 0 and 1 to sample 0, columns 2 and 3 to sample 1, and so on.
                            Yuv[2] = U_Data[uVaddress + (width >> 1)];
                            Yuv[3] = V_Data[uVaddress + (width >> 1)];
                            break;
                        case eShowType.eYonly:
                            Yuv[1] = Y_Data[Yaddress];
                            // 128 is the zero point of U and V, so Y-only mode gives a grey
                            // picture.
                            Yuv[2] = 128;
                            Yuv[3] = 128;
                            break;
                        case eShowType.eUonly:
                            // With Y held at 128, only the chosen chroma channel changes the
                            // colour.
                            Yuv[1] = 128;
                            Yuv[2] = U_Data[uVaddress + (width >> 1)];
                            Yuv[3] = 128;
                            break;
                        case eShowType.eVonly:
                            Yuv[1] = 128;
                            Yuv[2] = 128;
                            Yuv[3] = V_Data[uVaddress + (width >> 1)];
                            break;
                    }
                    m_RHistogram[width, height] = Yuv[1];
                    m_GHistogram[width, height] = Yuv[2];
                    m_BHistogram[width, height] = Yuv[3];
                    GetRGBFromYuv(Yuv, ref Rgb);
                    // Color.FromArgb requires each component to lie in 0 to 255, which the
                    // clamping in GetRGBFromYuv guarantees. ToArgb packs the components as
                    // 0xAARRGGBB.
                    if (attr != 0) pSaveImageEditerArray[Yaddress] = Color.FromArgb(attr, Rgb[1], Rgb[2], Rgb[3]).ToArgb();
                    Yaddress++;
                    // Yaddress * 100 is evaluated in long, so more than about 21 million pixels do
                    // not overflow.
                    if (ShowProgressBar) m_ProgressBar.Value = (int)(((long)Yaddress * 100) / pSaveImageEditerArray.Length);
                }
                // Example for a 640-pixel-wide picture with height_12 not 1: rows 0 and 1 read
                // chroma from offset 0, uVaddress becomes 320 after row 1, and rows 2 and 3 read
                // from 320. With height_12 equal to 1, uVaddress moves by 320 after every row.
                // U_Data and V_Data therefore need (Pic_width / 2) * Pic_Height / 2 entries in the
                // first case and (Pic_width / 2) * Pic_Height in the second.
                if (height_12 == 1)
                {
                    uVaddress += (Pic_width >> 1);
                }
                else if ((height % 2) == 1)
                {
                    uVaddress += (Pic_width >> 1);
                }
            }
            // Locking as 32bppArgb makes each row exactly Width * 4 bytes with no padding. The
            // row-major int array can therefore be copied in one block starting at Scan0.
            Rectangle Dr = new Rectangle(0, 0, SaveImage.Width, SaveImage.Height);
            // Lock the bitmap's bits.  
            BitmapData Exdata = SaveImage.LockBits(Dr, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Get the address of the first line.	
            IntPtr pixelstart = Exdata.Scan0;
            // Copy the RGB values back to the bitmap
            System.Runtime.InteropServices.Marshal.Copy(pSaveImageEditerArray, 0, pixelstart, pSaveImageEditerArray.Length);
            // Unlock the bits.
            SaveImage.UnlockBits(Exdata);
            // Resizes m_PictureBox from whatever Image it holds at this point, never smaller than
            // m_PicturePanel.
            pict_resize(m_PictureBox, m_PicturePanel);
            return SaveImage;
        }
        /// <summary>
        /// Follows the same traversal and chroma row rule as the byte overload, for samples held in
        /// uint arrays. Values above 255 are not scaled down and are only limited by the clamping
        /// in the RGB conversion. Pixels are packed by hand and written through CopyDataToBitmap
        /// rather than LockBits.
        /// </summary>
        private Image ShowYUV_Icon(uint[] Y_Data, uint[] U_Data, uint[] V_Data, Byte[] Attr, int Pic_width, int Pic_Height, int height_12, bool ShowProgressBar)
        {
            Bitmap SaveImage;
            if ((m_PictureBox.InitialImage != null) && (m_PictureBox.InitialImage.Width == Pic_width) && (m_PictureBox.InitialImage.Height == Pic_Height))
            {
                SaveImage = new Bitmap(m_PictureBox.InitialImage);
            }
            else
            {
                SaveImage = new Bitmap(Pic_width, Pic_Height);
            }
            int[] Rgb = new int[4] { 0, 0, 0, 0 };
            uint[] Yuv = new uint[4] { 0, 0, 0, 0 };
            int attr = 0xff;
            int Yaddress = 0;
            int uVaddress = 0;
            int[] pSaveImageEditerArray = new int[SaveImage.Width * SaveImage.Height];
            int ShowType = m_ShowTypeComboBox.SelectedIndex;
            m_RHistogram = new uint[Pic_width, Pic_Height];
            m_GHistogram = new uint[Pic_width, Pic_Height];
            m_BHistogram = new uint[Pic_width, Pic_Height];


            for (int height = 0; height < Pic_Height; height++)
            {
                for (int width = 0; width < Pic_width; width++)
                {
                    // The same mode cast and neutral-128 rules apply here as in the byte overload.
                    switch ((eShowType)ShowType)
                    {
                        case eShowType.eYUV:
                            Yuv[1] = Y_Data[Yaddress];
                            Yuv[2] = U_Data[uVaddress + (width >> 1)];
                            Yuv[3] = V_Data[uVaddress + (width >> 1)];
                            break;
                        case eShowType.eYonly:
                            Yuv[1] = Y_Data[Yaddress];
                            Yuv[2] = 128;
                            Yuv[3] = 128;
                            break;
                        case eShowType.eUonly:
                            Yuv[1] = 128;
                            Yuv[2] = U_Data[uVaddress + (width >> 1)];
                            Yuv[3] = 128;
                            break;
                        case eShowType.eVonly:
                            Yuv[1] = 128;
                            Yuv[2] = 128;
                            Yuv[3] = V_Data[uVaddress + (width >> 1)];
                            break;
                    }
                    m_RHistogram[width, height] = Yuv[1];
                    m_GHistogram[width, height] = Yuv[2];
                    m_BHistogram[width, height] = Yuv[3];
                    GetRGBFromYuv(Yuv, ref Rgb, 10);
                    // Packs 0xAARRGGBB directly. 0xff << 24 sets the sign bit and gives the same
                    // negative int that Color.ToArgb returns for an opaque colour. Each component
                    // is already within 0 to 255, so the shifted fields cannot overlap.
                    if (attr != 0) pSaveImageEditerArray[Yaddress] = (attr << 24) | (Rgb[1] << 16) | (Rgb[2] << 8) | Rgb[3];
                    Yaddress++;
                    if (ShowProgressBar) m_ProgressBar.Value = (int)(((long)Yaddress * 100) / pSaveImageEditerArray.Length);
                }
                if (height_12 == 1)
                {
                    uVaddress += (Pic_width >> 1);
                }
                else if ((height % 2) == 1)
                {
                    uVaddress += (Pic_width >> 1);
                }
            }
            // The bitmap and the pixel array are both assigned to CopyDataToBitmap before
            // SetDataToBitmap is called; keep that order when changing this step.
            CopyDataToBitmap.YuvData = SaveImage;
            CopyDataToBitmap.argb_data = pSaveImageEditerArray;
            CopyDataToBitmap.SetDataToBitmap();
            pict_resize(m_PictureBox, m_PicturePanel);
            return SaveImage;
        }
        /// <summary>
        /// Makes the picture box at least as large as the panel in each dimension, and larger where
        /// the image is larger, so a big image can extend past the visible panel. Example: a 1920
        /// by 1080 image in an 800 by 600 panel gives a 1920 by 1080 box, and a 320 by 240 image
        /// gives 800 by 600. With no image the box simply matches the panel.
        /// </summary>
        private void pict_resize(PictureBox Picture, Panel PictureBox_Panel)
        {
            if (Picture.Image == null)
            {
                Picture.Size = PictureBox_Panel.Size;
            }
            else
            {
                Picture.Width = Math.Max(Picture.Image.Width, PictureBox_Panel.Width);
                Picture.Height = Math.Max(Picture.Image.Height, PictureBox_Panel.Height);
            }
        }
        /// <summary>
        /// Overwrites the pixels of EditedImage in place. OutRgb holds packed 0xAARRGGBB ints in
        /// row-major order and must have no more than Width * Height entries, because Marshal.Copy
        /// writes OutRgb.Length values starting at Scan0.
        /// </summary>
        private void SetCorrectionPicture(Bitmap EditedImage, Int32[] OutRgb)
        {
	  	    // Lock the bitmap's bits.  
	  	    Rectangle Dr=new Rectangle(0,0,EditedImage.Width,EditedImage.Height); 
		    BitmapData Exdata=EditedImage.LockBits(Dr,ImageLockMode.ReadWrite,PixelFormat.Format32bppArgb);
	        // Get the address of the first line.	
	        IntPtr pixelstart= Exdata.Scan0;
            // UnlockBits must follow the copy so that the bitmap's lock is released.
            System.Runtime.InteropServices.Marshal.Copy(OutRgb, 0, pixelstart, OutRgb.Length);
            // Unlock the bits.
	        EditedImage.UnlockBits(Exdata);
        }

        /// <summary>
        /// Converts limited-range BT.601 YUV (Y from 16 to 235, U and V centred on 128) to 8-bit
        /// RGB. Each subtraction is done in uint and can wrap, but the (int) cast in the default
        /// unchecked context turns the result back into the right negative number; for example, Y =
        /// 10 gives -6. Results are truncated toward zero, not rounded, and then clamped.
        /// </summary>
        private void GetRGBFromYuv(UInt32[]Yuv, ref Int32[] Rgb)
        {
            // Worked example for red, with Y = 81, U = 90 and V = 240. R = 1.164 * 65 + 1.596 *
            // 112 = 254.4, which gives 254. G = 75.66 + 14.86 - 91.06 = -0.54, which truncates to
            // 0. B = 75.66 - 76.68 = -1.02, which gives -1 and is clamped to 0.
            Rgb[1] = (int)(1.164 * (int)(Yuv[1] - 16) + 1.596 * (int)(Yuv[3] - 128));
            Rgb[2] = (int)(1.164 * (int)(Yuv[1] - 16) - 0.391 * (int)(Yuv[2] - 128) - 0.813 * (int)(Yuv[3] - 128));
            Rgb[3] = (int)(1.164 * (int)(Yuv[1] - 16) + 2.018 * (int)(Yuv[2] - 128));
            // Clamping is needed because valid inputs can overshoot. Y = 255 with U = V = 128
            // gives 1.164 * 239 = 278.2, which becomes 255.
            Rgb[1] = Math.Max(Rgb[1], 0);
            Rgb[1] = Math.Min(Rgb[1], 255);
            Rgb[2] = Math.Max(Rgb[2], 0);
            Rgb[2] = Math.Min(Rgb[2], 255);
            Rgb[3] = Math.Max(Rgb[3], 0);
            Rgb[3] = Math.Min(Rgb[3], 255);
        }

        /// <summary>
        /// Uses the same arithmetic as the two-argument overload, applied to whatever values the
        /// uint planes hold. A Y of 600, for example, gives 1.164 * 584 = 679.8 before it is
        /// clamped to 255.
        /// </summary>
        private void GetRGBFromYuv(UInt32[] Yuv, ref Int32[] Rgb, int bit_num)
        {
            Rgb[1] = (int)(1.164 * (int)(Yuv[1] - 16) + 1.596 * (int)(Yuv[3] - 128));
            Rgb[2] = (int)(1.164 * (int)(Yuv[1] - 16) - 0.391 * (int)(Yuv[2] - 128) - 0.813 * (int)(Yuv[3] - 128));
            Rgb[3] = (int)(1.164 * (int)(Yuv[1] - 16) + 2.018 * (int)(Yuv[2] - 128));
            Rgb[1] = Math.Max(Rgb[1], 0);
            Rgb[1] = Math.Min(Rgb[1], 255);
            Rgb[2] = Math.Max(Rgb[2], 0);
            Rgb[2] = Math.Min(Rgb[2], 255);
            Rgb[3] = Math.Max(Rgb[3], 0);
            Rgb[3] = Math.Min(Rgb[3], 255);
        }

        /// <summary>
        /// Stores the size, the format, the show mode and the four order and endian selections as
        /// DWORD values under HKEY_CURRENT_USER. The path is REGISTRY_SOFTWARE_KEY, then a subkey
        /// named after Application.ProductName, then REGISTRY_SUB_KEY. The outer key is only
        /// opened, so nothing is saved if it does not exist. The two inner keys are created when
        /// absent. Keys are closed innermost first.
        /// </summary>
        private void SaveCommandHisToRegistry()
        {
            // The true argument opens the key writable, which CreateSubKey on it requires.
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(REGISTRY_SOFTWARE_KEY, true);
        
            if(rKey != null)
            {
                RegistryKey rBaseKey;

                rBaseKey = rKey.CreateSubKey(System.Windows.Forms.Application.ProductName);
                if(rBaseKey != null)
                {
                    RegistryKey rSubKey = rBaseKey.CreateSubKey(REGISTRY_SUB_KEY);
                    if(rSubKey != null)
                    {
                        // NumericUpDown values are decimals. They are cast to int to fit a DWORD,
                        // which drops any fraction.
                        rSubKey.SetValue(REGISTRY_SUBSIZE_WIDTH_KEY, (int)m_WidthNumericUpDown.Value, RegistryValueKind.DWord);
                        rSubKey.SetValue(REGISTRY_SUBSIZE_HEIGHT_KEY, (int)m_HeightNumericUpDown.Value, RegistryValueKind.DWord);
                        // SelectedIndex is stored as it is, so -1 for a combo with nothing
                        // selected is written too.
                        rSubKey.SetValue(REGISTRY_SUB_YUV_FORMAT_KEY, m_YUVFormatComboBox.SelectedIndex, RegistryValueKind.DWord);
                        rSubKey.SetValue(REGISTRY_SUB_WHAT_SHOW_KEY, m_ShowTypeComboBox.SelectedIndex, RegistryValueKind.DWord);

                        rSubKey.SetValue(REGISTRY_SUB_SHOW_RGBA_ORDER_KEY, m_RGBAdropDownComboBox.SelectedIndex, RegistryValueKind.DWord);
                        rSubKey.SetValue(REGISTRY_SUB_SHOW_EDIAN_KEY, m_ShowEndianDropDownComboBox.SelectedIndex, RegistryValueKind.DWord);
                        rSubKey.SetValue(REGISTRY_SUB_CONVERT_RGBA_ORDER_KEY, m_CovertRGBA_IPOdropDownComboBox.SelectedIndex, RegistryValueKind.DWord);
                        rSubKey.SetValue(REGISTRY_SUB_CONVERT_EDIAN_KEY, m_ConvertEdianFormatdropDownComboBox.SelectedIndex, RegistryValueKind.DWord);

                        rSubKey.Close();
                    }
                    rBaseKey.Close();
                }
                rKey.Close();
            }  
        }

        /// <summary>
        /// Reads back what SaveCommandHisToRegistry wrote, along the same key path opened
        /// read-only. A missing key at any level leaves every control unchanged. Each GetValue
        /// falls back to the control's current value, or to 0 for the four order and endian combos,
        /// so values absent from the key keep the defaults set in ShowYUV_Load.
        /// </summary>
        private void GetCommandHisToRegistry()
        {
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(REGISTRY_SOFTWARE_KEY);
        
            if(rKey != null)
            {
                RegistryKey rBaseKey;

                rBaseKey = rKey.OpenSubKey(System.Windows.Forms.Application.ProductName);
                if(rBaseKey != null)
                {
                    RegistryKey rSubKey = rBaseKey.OpenSubKey(REGISTRY_SUB_KEY);
                    if(rSubKey != null)
                    {
                        // The (int) casts rely on the values having been written as DWORD, which
                        // GetValue returns as int. A value outside the control's Minimum to
                        // Maximum range, or an index beyond a combo's items, makes the assignment
                        // throw.
                        int width = (int)rSubKey.GetValue(REGISTRY_SUBSIZE_WIDTH_KEY, (int)m_WidthNumericUpDown.Value);
                        int height = (int)rSubKey.GetValue(REGISTRY_SUBSIZE_HEIGHT_KEY, (int)m_HeightNumericUpDown.Value);
                        m_WidthNumericUpDown.Value = width;
                        m_HeightNumericUpDown.Value = height;
                        // Setting SelectedIndex raises SelectedIndexChanged when the value
                        // differs, so any handler attached to the combo runs at this point.
                        m_YUVFormatComboBox.SelectedIndex = (int)rSubKey.GetValue(REGISTRY_SUB_YUV_FORMAT_KEY, m_YUVFormatComboBox.SelectedIndex);
                        m_ShowTypeComboBox.SelectedIndex = (int)rSubKey.GetValue(REGISTRY_SUB_WHAT_SHOW_KEY, m_ShowTypeComboBox.SelectedIndex);

                        m_RGBAdropDownComboBox.SelectedIndex = (int)rSubKey.GetValue(REGISTRY_SUB_SHOW_RGBA_ORDER_KEY, 0);
                        m_ShowEndianDropDownComboBox.SelectedIndex = (int)rSubKey.GetValue(REGISTRY_SUB_SHOW_EDIAN_KEY, 0);
                        m_CovertRGBA_IPOdropDownComboBox.SelectedIndex = (int)rSubKey.GetValue(REGISTRY_SUB_CONVERT_RGBA_ORDER_KEY, 0);
                        m_ConvertEdianFormatdropDownComboBox.SelectedIndex=(int)rSubKey.GetValue(REGISTRY_SUB_CONVERT_EDIAN_KEY, 0);

                        rSubKey.Close();
                    }
                    rBaseKey.Close();
                }
                rKey.Close();
            }  
        }

        /// <summary>
        /// Sets the default selections and layout first and only then calls
        /// GetCommandHisToRegistry. The defaults therefore serve as the fallbacks for any setting
        /// missing from the registry.
        /// </summary>
        private void ShowYUV_Load(object sender, System.EventArgs e)
        {
            m_ShowEndianDropDownComboBox.SelectedIndex = m_YUVFormatComboBox.SelectedIndex = 0;
            m_ShowTypeComboBox.SelectedIndex = 0;
            // Both picture boxes start at the panel's size.
            m_BackpictureBox.Size = m_PictureBox.Size = m_PicturePanel.Size;
            m_PictureBox.InitialImage = null;
            // Parenting m_PictureBox to m_BackpictureBox with a Transparent BackColor lets the
            // background image or colour chosen through m_BackColorComboBox show through
            // transparent pixels of the displayed picture.
            m_PictureBox.Parent = m_BackpictureBox;
            m_PictureBox.BackColor = Color.Transparent;
            m_ConvertComboBox.SelectedIndex = 0;

            GetCommandHisToRegistry();
        }

        /// <summary>
        /// Replaces the shown image with a copy of m_orignalImage scaled to the zoom width and
        /// height. m_orignalImage itself stays unchanged, so each zoom starts from it rather than
        /// from an earlier zoom. Both boxes take the scaled size but never shrink below the panel.
        /// </summary>
        private void m_ZoomButton_Click(object sender, System.EventArgs e)
        {
            if (m_orignalImage != null)
            {
                Bitmap SaveImage = new Bitmap(m_orignalImage,
                    (int)m_ZoomWidthNumericUpDown.Value,
                    (int)m_ZoomHeightNumericUpDown.Value);
                m_PictureBox.Image = SaveImage;
                m_BackpictureBox.Width = m_PictureBox.Width = Math.Max(m_PictureBox.Image.Width, m_PicturePanel.Width);
                m_BackpictureBox.Height = m_PictureBox.Height = Math.Max(m_PictureBox.Image.Height, m_PicturePanel.Height);
            }
        }

        /// <summary>
        /// Applies the sizing rule of pict_resize to both m_PictureBox and m_BackpictureBox, so the
        /// background stays behind the whole picture after the window changes size.
        /// </summary>
        private void ShowYUV_Resize(object sender, System.EventArgs e)
        {
            if (m_PictureBox.Image != null)
            {
                m_BackpictureBox.Width = m_PictureBox.Width = Math.Max(m_PictureBox.Image.Width, m_PicturePanel.Width);
                m_BackpictureBox.Height = m_PictureBox.Height = Math.Max(m_PictureBox.Image.Height, m_PicturePanel.Height);
            }
            else
            {
                m_BackpictureBox.Size = m_PictureBox.Size = m_PicturePanel.Size;
            }
        }

        /// <summary>
        /// Saves m_orignalImage, not the zoomed copy shown in the box, in the format picked from
        /// the dialog's filter. FilterIndex counts from 1, so the eFileType values must match the
        /// positions of the filter entries. An index that matches no case saves nothing.
        /// </summary>
        private void m_SaveButton_Click(object sender, System.EventArgs e)
        {
            if (m_orignalImage != null)
            {
                if (m_SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    switch (m_SaveFileDialog.FilterIndex)
                    {
                        case (int)eFileType.ePngFile:
                            m_orignalImage.Save(m_SaveFileDialog.FileName, ImageFormat.Png);
                            break;
                        case (int)eFileType.eJpegFile:
                            m_orignalImage.Save(m_SaveFileDialog.FileName, ImageFormat.Jpeg);
                            break;
                        case (int)eFileType.eBitmapFile:
                            m_orignalImage.Save(m_SaveFileDialog.FileName, ImageFormat.Bmp);
                            break;
                        case (int)eFileType.eGifFile:
                            m_orignalImage.Save(m_SaveFileDialog.FileName, ImageFormat.Gif);
                            break;
                        case (int)eFileType.eTiffFile:
                            m_orignalImage.Save(m_SaveFileDialog.FileName, ImageFormat.Tiff);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only once m_IsEndLoading is true. The first selection change seen while the flag is
        /// false just sets it and opens no dialog.
        /// </summary>
        private void BackColorComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_IsEndLoading)
            {
                switch (m_BackColorComboBox.SelectedIndex)
                {
                    case (int)eBackColorComboBoxSelectedIndex.eBackImage:
                        {
                            // The chosen file becomes both InitialImage and Image of the
                            // background box. For a file Bitmap cannot read, the exception's
                            // message is shown and the background stays unchanged.
                            OpenFileDialog ImageOpen = new OpenFileDialog();
                            if (ImageOpen.ShowDialog() == DialogResult.OK)
                            {
                                try
                                {
                                    Bitmap SrcImge = new Bitmap(ImageOpen.FileName);
                                    m_BackpictureBox.InitialImage = SrcImge;
                                    m_BackpictureBox.Image = SrcImge;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        break;
                    case (int)eBackColorComboBoxSelectedIndex.eBackColor:
                        {
                            // The dialog starts from m_PictureBox.BackColor. The chosen colour is
                            // applied to m_BackpictureBox, which shows through the transparent
                            // foreground box.
                            m_ColorDialog.Color = m_PictureBox.BackColor;
                            if (m_ColorDialog.ShowDialog() == DialogResult.OK)
                            {
                                m_BackpictureBox.BackColor = m_ColorDialog.Color;
                                m_BackpictureBox.Update();
                            }
                        }
                        break;
                }
            }
            else
            {
                m_IsEndLoading = true;
            }
        }

        /// <summary>
        /// Updates which controls are usable for the format just selected, in three independent
        /// switches. They cover brightness for the raw formats, the endian panel for the 12-bit,
        /// 16-bit and two RGB formats, and the show-type combo. SelectedIndex is cast to eYUVFomat,
        /// so the combo items must keep the enum's order.
        /// </summary>
        private void YUVFormatComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex)
            {
                case eYUVFomat.eRAW12:
                case eYUVFomat.eRAW16:
                case eYUVFomat.eRAW8:
                case eYUVFomat.eRaw10BitPack:
                    m_BrightnessLabel.Enabled = m_BrightTrackBar.Enabled = true;
                    break;
                default:
                    m_BrightnessLabel.Enabled = m_BrightTrackBar.Enabled = false;
                    break;
            }

            switch ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex)
            {
                case eYUVFomat.eYCbCr422Plane16bit:
                case eYUVFomat.eYCbCr422Plane12bit:
                case eYUVFomat.eYCbCr420Plane12bit:
                case eYUVFomat.eRAW12:
                case eYUVFomat.eRAW16:
                case eYUVFomat.eRGB8888:
                case eYUVFomat.eRGB4444:
                case eYUVFomat.eYCbCr422PlanePacket12bit:
                case eYUVFomat.eYCbCr420PlanePacket12bit:
                case eYUVFomat.eYCbCr422PlanePacket16bit:
                case eYUVFomat.eYCbCr420PlanePacket16bit:
                    m_EndianPanel.Enabled = true;
                    // Inside the endian panel, RGB8888 and RGB4444 use the RGBA order combo and
                    // the other formats use the endian combo. Only one of the two is enabled at a
                    // time, and the label text changes to match.
                    switch ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex)
                    {
                        case eYUVFomat.eRGB8888:
                        case eYUVFomat.eRGB4444:
                            m_EndianLabel.Text = "RGBA order";
                            m_RGBAdropDownComboBox.Enabled = true;
                            m_ShowEndianDropDownComboBox.Enabled = false;
                            break;
                        default:
                            m_EndianLabel.Text = "Edian format";
                            m_RGBAdropDownComboBox.Enabled = false;
                            m_ShowEndianDropDownComboBox.Enabled = true;
                            break;
                    }
                    break;
                default:
                    m_EndianPanel.Enabled = false;
                    break;
            }
            // The size group is disabled only for eImageFile and enabled for every other format.
            m_SizeGroupBox.Enabled = !(m_YUVFormatComboBox.SelectedIndex==(int)eYUVFomat.eImageFile);

            // The show-type combo is disabled for the image file, raw and RGB formats listed here
            // and enabled for all others.
            switch ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex)
            {
                case eYUVFomat.eImageFile:
                case eYUVFomat.eRAW12:
                case eYUVFomat.eRAW16:
                case eYUVFomat.eRAW8:
                case eYUVFomat.eRGB8888:
                case eYUVFomat.eRGB4444:
                case eYUVFomat.eRGB565:
                case eYUVFomat.eRGB5551:
                    m_ShowTypeComboBox.Enabled = false;
                    break;
                default:
                    m_ShowTypeComboBox.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Dispatches on the source format. eYUVFomat420Plane and eYUVRibery convert only into each
        /// other, an eYUVFomat422Plane source always gets an error message, and an eImageFile
        /// source runs one or more files through per-format converters. GetImageFileList runs
        /// first, so its folder dialogs appear before any other prompt. An exception ends the whole
        /// run with its message and the current value of i. The cursor is restored in every case.
        /// </summary>
        private void ConvertButton_Click(object sender, System.EventArgs e)
        {
            string[] OrgImgeFile = null;
            string[] DesImgeFile = null;
            int i = 0;
            GetImageFileList(out OrgImgeFile, out DesImgeFile);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                switch ((eYUVFomat)m_YUVFormatComboBox.SelectedIndex)
                {
                    case eYUVFomat.eYUVFomat420Plane:
                        if ((eYUVFomat)m_ConvertComboBox.SelectedIndex == eYUVFomat.eYUVRibery)
                        {
                            this.ConvertYUV420_Ribery420();
                        }
                        else
                        {
                            MessageBox.Show(Resources.ConvertOnlyUsing, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case eYUVFomat.eYUVFomat422Plane:
                        MessageBox.Show(Resources.ConvertOnlyUsing, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case eYUVFomat.eYUVRibery:
                        if ((eYUVFomat)m_ConvertComboBox.SelectedIndex == eYUVFomat.eYUVFomat420Plane)
                        {
                            this.ConvertRibery420_YUV420();
                        }
                        else
                        {
                            MessageBox.Show(Resources.ConvertOnlyUsing, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case eYUVFomat.eImageFile:
                        // Without a folder list, a single conversion uses the file named in
                        // m_FileNameextBox, which must exist, and asks for one destination name.
                        // If a dialog is cancelled, DesImgeFile stays null and nothing further
                        // happens, with no message.
                        if ((OrgImgeFile==null)&&(!string.IsNullOrEmpty(m_FileNameextBox.Text))&&(File.Exists(m_FileNameextBox.Text)))
                        {
                            OrgImgeFile=new string[1];
                            OrgImgeFile[0]=m_FileNameextBox.Text;
                            SaveFileDialog SaveImage = new SaveFileDialog();
                            SaveImage.Title = Resources.SaveDlgTitle;
                            if(SaveImage.ShowDialog()==DialogResult.OK)
                            {
                                DesImgeFile = new string[1];
                                DesImgeFile[0] = SaveImage.FileName;
                            }
                         }
                        if ((DesImgeFile != null) && (DesImgeFile.Length == 0))
                        {
                            // A folder with no pictures leaves nothing to convert.
                            MessageBox.Show(Resources.ErrorSetPicture, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (DesImgeFile!=null)
                        {
                            // Converters report the output width and height through Data_Size[0]
                            // and Data_Size[1]. The array is shared by all files and written to
                            // ReadMe.txt after each success.
                            int[] Data_Size=new int[2];
                            string dirName = System.IO.Path.GetDirectoryName(DesImgeFile[0]);
                            // ReadMe.txt is overwritten in the folder of the first output file. It is
                            // closed even when an exception leaves the loop.
                            using (StreamWriter sr = new StreamWriter(dirName + System.IO.Path.DirectorySeparatorChar + "ReadMe.txt", false))
                            {
                                sr.WriteLine("FileName,Width,Height");
                                // OrgImgeFile and DesImgeFile are parallel arrays of equal length,
                                // so index i pairs a source with its destination.
                                for (i = 0; i < DesImgeFile.Length; i++)
                                {
                                    bool DataWrite = true;
                                    // Each converter reports success, and a file it failed on is not
                                    // listed. eNoConvert is listed with whatever sizes the previous
                                    // file left.
                                    switch (m_ConvertComboBox.SelectedIndex)
                                    {
                                        // m_ConvertComboBox.SelectedIndex is compared with
                                        // eYUVFomat values, so its items must follow the enum's
                                        // order too.
                                        case (int)eYUVFomat.eYUVRibery:
                                            DataWrite = this.ConvertImage_Ribery420(OrgImgeFile[i], DesImgeFile[i], Data_Size);
                                            break;
                                        case (int)eYUVFomat.eYUVFomat420Plane:
                                            DataWrite = this.CovertImageYuv(eYUVFomat.eYUVFomat420Plane, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eYUVFomat422Plane:
                                            DataWrite = this.CovertImageYuv(eYUVFomat.eYUVFomat422Plane, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eYUVFomat422Pixel:
                                            DataWrite = this.CovertImageYuvPacket(eYUVFomat.eYUVFomat422Pixel, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eRGB8888:
                                            DataWrite = this.CovertImageRGB(eYUVFomat.eRGB8888, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eRGB4444:
                                            DataWrite = this.CovertImageRGB(eYUVFomat.eRGB4444, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eRGB565:
                                            DataWrite = this.CovertImageRGB(eYUVFomat.eRGB565, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eRGB5551:
                                            DataWrite = this.CovertImageRGB(eYUVFomat.eRGB5551, OrgImgeFile[i], DesImgeFile[i], Data_Size);
                                            break;
                                        case (int)eYUVFomat.eYCbCr422PlanePixel:
                                        case (int)eYUVFomat.eYCbCr420PlanePixel:
                                            DataWrite = this.CovertImageYCbCrPlanePacket((eYUVFomat)m_ConvertComboBox.SelectedIndex, OrgImgeFile[i], DesImgeFile[i], Data_Size);
                                            break;
                                        case (int)eYUVFomat.eYCbCr422Plane16bit:
                                        case (int)eYUVFomat.eYCbCr422PlanePacket16bit:
                                        case (int)eYUVFomat.eYCbCr422Plane12bit:
                                        case (int)eYUVFomat.eYCbCr420Plane12bit:
                                        case (int)eYUVFomat.eYCbCr422PlanePacket12bit:
                                        case (int)eYUVFomat.eYCbCr420PlanePacket12bit:
                                            DataWrite = this.CovertImageYCbCrPlanePacket12_16((eYUVFomat)m_ConvertComboBox.SelectedIndex, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eRaw10BitPack:
                                        case (int)eYUVFomat.eYCbCr422PlanePacket10Bit:
                                            DataWrite = this.CovertImageYCbCrPlanePacket10((eYUVFomat)m_ConvertComboBox.SelectedIndex, OrgImgeFile[i], DesImgeFile[i],Data_Size);
                                            break;
                                        case (int)eYUVFomat.eNoConvert:
                                            break;
                                        default:
                                            MessageBox.Show(Resources.MessageNoFunction, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // Setting i to the array length makes the loop stop
                                            // after this pass. DataWrite is cleared so that
                                            // DesImgeFile is not read at that out-of-range index.
                                            i=DesImgeFile.Length;
                                            DataWrite=false;
                                            break;
                                    }
                                    if(DataWrite)
                                    {
                                        // Writes one line per written file: the destination path,
                                        // then for example ",640,480".
                                        sr.WriteLine(DesImgeFile[i] + "," + Data_Size[0].ToString() + "," + Data_Size[1].ToString());
                                    }
                                }
                            }
                            // Shown only after the using block has closed ReadMe.txt.
                            MessageBox.Show(Resources.TheEnd, Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    default:
                        MessageBox.Show(Resources.FileTypeError, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + ":" +i.ToString(), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Fills both arrays only when the source is eImageFile, folder conversion is checked and
        /// both folder dialogs are confirmed. Otherwise both stay null, which ConvertButton_Click
        /// treats as a single-file conversion. When both folders are chosen but hold no matching
        /// pictures, both arrays are empty.
        /// </summary>
        private void GetImageFileList(out string[] OrgImgeFile, out string[] DesImgeFile)
        {
            string SrcFolder="";
            string DesFolder="";
            OrgImgeFile=DesImgeFile=null;
            if ((m_YUVFormatComboBox.SelectedIndex == (int)eYUVFomat.eImageFile ) && (m_FolderConvertCheckBox.Checked))
            {
                m_SrcFolderBrowserDialog.Description=Resources.FolderDescription1;
                if (m_SrcFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    SrcFolder=m_SrcFolderBrowserDialog.SelectedPath;
                    m_DesFolderBrowserDialog.Description=Resources.FolderDescription2;
                    if (m_DesFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        DesFolder=m_DesFolderBrowserDialog.SelectedPath;
                        // Each pattern is searched through all subfolders. The results are counted
                        // first so the two arrays can be sized exactly before the names are copied
                        // in, in pattern order.
                        string []tmp_filter=new string[]{"*.png" ,"*.jpg" ,"*.jpeg","*.bmp","*.gif"};
                        string[][]temp_files=new string[tmp_filter.Length][];
                        int FileNum=0;
                        for(int i=0; i <tmp_filter.Length; i++)
                        {
                            temp_files[i] = System.IO.Directory.GetFiles(SrcFolder, tmp_filter[i], System.IO.SearchOption.AllDirectories);
                            FileNum +=temp_files[i].Length;
                        }
                        OrgImgeFile=new string[FileNum];
                        DesImgeFile=new string[FileNum];
                        FileNum=0;
                        string FileExt;
                        // The destination extension depends only on the target format. The four
                        // RGB formats and eYUVFomat422Pixel get their own extensions, and every
                        // other target gets .bin.
                        switch ((eYUVFomat)m_ConvertComboBox.SelectedIndex)
                        {
                            case eYUVFomat.eRGB4444:
                                FileExt=".444";
                                break;
                            case eYUVFomat.eRGB8888:
                                FileExt=".888";
                                break;
                            case eYUVFomat.eRGB565:
                                FileExt=".565";
                                break;
                            case eYUVFomat.eRGB5551:
                                FileExt=".551";
                                break;
                            case eYUVFomat.eYUVFomat422Pixel:
                                FileExt=".422";
                                break;
                            default:
                                FileExt=".bin";
                                break;
                        }
                        for(int i=0; i <tmp_filter.Length; i++)
                        {
                            for(int j=0; j <temp_files[i].Length; j++)
                            {
                                OrgImgeFile[FileNum]=temp_files[i][j];
                                // Destination names are the running count formatted to at least
                                // five digits, all placed in DesFolder regardless of the source
                                // subfolder. The third file found becomes 00002 plus the
                                // extension, for example 00002.565 for eRGB565. Counts past 99999
                                // simply get more digits.
                                DesImgeFile[FileNum]=DesFolder+System.IO.Path.DirectorySeparatorChar+FileNum.ToString( "00000")+FileExt;
                                FileNum++;
                            }
                        }
                    }
                }
            }
        }

    /// <summary>
    /// Writes the full Y plane, then the interleaved UV data, as raw bytes in row-major order, and
    /// reports the luma size through Data_Size[0] and Data_Size[1]. Returns false on an error.
    /// </summary>
    private bool CovertImageYCbCrPlanePacket10(eYUVFomat FormatType, string OrgFileName, string DesFileName, int[] Data_Size)
    {
        // Res stays false unless all bytes are written and the writer is disposed. Any exception
        // from reading or writing therefore yields false and a message box.
        bool Res = false;
        // addval counts the bytes written and drives the progress bar. Decimal arithmetic keeps
        // addval * 100 from overflowing.
        decimal addval=0;
        try
        {
            byte[,] yData, uvData;
            // yData and uvData are indexed [x, y], so GetLength(0) is the width and GetLength(1)
            // is the height.
            GetYUV10FromImag(OrgFileName, out yData, out uvData, FormatType);
            // Data_Size is set before the file is opened, so it changes even when the conversion
            // then fails. ConvertButton_Click records it only when true is returned.
            int width = yData.GetLength(0); Data_Size[0] = width;
            int height = Data_Size[1]=yData.GetLength(1);
            using (FileStream yuvfs = new FileStream(DesFileName, FileMode.Create))
            using (BinaryWriter YuvWrite = new BinaryWriter(yuvfs))
            {
                // TotalData is the byte count of both arrays. For example, a 640 by 480 luma array
                // and a 640 by 240 interleaved array give 307200 + 153600 = 460800.
                int TotalData = height * width + uvData.GetLength(1) * uvData.GetLength(0);
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        // Bytes are written row by row, x within y, so the file is row-major.
                        // BinaryWriter writes each byte as a single byte, with no header or
                        // padding.
                        YuvWrite.Write(yData[j, i]);
                        addval++;
                        m_ProgressBar.Value = (int)((addval * 100m) / TotalData);
                    }
                }
                // The interleaved array has its own dimensions, read here, and its bytes follow
                // the luma bytes directly.
                width = uvData.GetLength(0);
                height = uvData.GetLength(1);
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        YuvWrite.Write(uvData[j, i]);
                        m_ProgressBar.Value = (int)((addval * 100m) / TotalData); addval++;
                    }
                }
            }
            Res = true;
        }
        catch (Exception err)
        {
            MessageBox.Show(err.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return Res;
    }
    }
}
