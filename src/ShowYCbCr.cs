/*
 * Converts packed 10-bit YCbCr frame data into 8-bit sample planes, copies ARGB pixel arrays into
 * a bitmap, and declares the enumerations the ShowYUV form uses. A DataRead is built around a
 * BinaryReader; the caller then sets DataFormat and allocates the raw word arrays and the output
 * planes before calling StartRead. StartRead fills the raw arrays from the stream, unpacks them
 * with one of the two static converters, and signals through its flags. Each converter unpacks
 * luma on a background Task while the caller's thread unpacks chroma, and waits for the Task
 * before returning. CopyDataToBitmap works only through static fields, so argb_data and YuvData
 * must be assigned before SetDataToBitmap is called.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using ShowImagYUV;
using System.Drawing.Imaging;

namespace ShowImagYUV
{
    public partial class ShowYUV : Form
    {
        /// <summary>
        /// Members up to eRaw10BitPack carry explicit values 0 to 28; the last two take 29 and 30
        /// by implicit numbering, so inserting a member above them would renumber them.
        /// </summary>
        public enum eYUVFomat
        {
            eYUVFomat420Plane = 0,  //0
            eYUVFomat422Plane = 1,  //1
            eYUVFomat422Pixel = 2,  //2
            eYCbYCr422 = 3,  //3
            eImageFile = 4,  //4
            eYUVFomat444Plane = 5,  //5
            eYCbCr422Plane16bit = 6,  //6
            eYCbCr422Plane12bit = 7,  //7
            eYCbCr420Plane12bit = 8,  //8
            eYCbCr422PlanePixel = 9,  //9
            eYCbCr420PlanePixel = 10,  //10
            eYUVRibery = 11,  //11
            eRAW8 = 12,  //12
            eRAW12 = 13,  //13
            eRAW16 = 14,  //14
            eRGB8888 = 15,  //15
            eRGB4444 = 16,
            eRGB565 = 17,//17
            eRGB5551 = 18,
            eYCbCr422PlanePacket12bit = 19,
            eYCbCr420PlanePacket12bit = 20,  //20
            eYCbCr422PlanePacket16bit = 21,
            eYCbCr420PlanePacket16bit = 22,  //22
            eYCbCr422PlaneChnage = 23,
            eYCbCr422PlanePacket10Bit = 24,  //24
            eYCbCr420PlanePacket10Bit = 25,  //25
            eYCbCr422PlanePacket10BitPack = 26,  //26
            eYCbCr420PlanePacket10BitPack = 27,  //27
            eRaw10BitPack = 28,
            eYCbCr422Page,
            eNoConvert
        }

        public enum eEdian
        {
            eEdianLittle = 0,
            eEdianBig = 1
        }

        /// <summary>
        /// Numbering starts at 1, so a default-initialized value of this type is 0 and matches no
        /// named member.
        /// </summary>
        public enum eFileType
        {
            ePngFile = 1,
            eJpegFile = 2,
            eBitmapFile = 3,
            eGifFile = 4,
            eTiffFile = 5
        }

        public enum e_R_G_B
        {
            e_Attr = 0,
            e_Red = 1,
            e_Green = 2,
            e_Blue = 3,
            e_The_End = 4
        }

        public enum e_RGBA_IPO
        {
            e_RGBA = 0,
            e_ABGR = 1,
            e_ARGB = 2
        }

        private enum eShowType       
        {
            eYUV = 0,
            eYonly = 1,
            eUonly = 2,
            eVonly = 3
        }

        private enum eZommType      
        {
            e100 = 0,
            e125 = 1,
            e150 = 2,
            e175 = 3,
            e200 = 4,
            e225 = 5,
            e250 = 6,
            e275 = 7,
            e300 = 8
        }

        private enum eEndiaFormat
        {
            eEndiaFormatUshort = 0,
            eEndiaFormatUint = 1,
            eEndiaFormat12Bit = 2,
            eEndiaFormat10Bit = 3
        }

        private enum eBackColorComboBoxSelectedIndex
        {
            eBackImage = 0,
            eBackColor = 1
        }
    }


    public class ColorPalatte
    {
        public Color ArgbData;
        /// <summary>
        /// Always allocated with four bytes; code that fills it must stay within that length.
        /// </summary>
        public byte[] YuvData = new byte[4];        
        public string FileName;
    }


    public class DataRead
    {
        /// <summary>
        /// Unpacked 8-bit samples, one per array element; the caller sizes these to match the raw
        /// word arrays, because the converters index them without bounds checks of their own.
        /// </summary>
        public uint[] Y_Data;
        public uint[] U_Data;
        public uint[] V_Data;
        /// <summary>
        /// Raw packed 32-bit words as read from the file; their lengths decide how many words
        /// StartRead consumes.
        /// </summary>
        public uint[] y_Data;
        public uint[] u_vData;
        public ShowYUV.eYUVFomat DataFormat;

        private BinaryReader ReadFile;
        private Boolean EndRead;
        /// <summary>
        /// Set by StartRead when unpacking fails, and otherwise only through IsStopFlag; the
        /// constructor leaves it at its default of false.
        /// </summary>
        private Boolean StopFlag;
        public Boolean IsStopFlag
        {
            get { return StopFlag; }
            set { StopFlag = value; }
        }
        public Boolean IsReadEnd
        {
            get
            {
                return EndRead;
            }
            set
            {
                EndRead = value;
            }
        }

        public DataRead(BinaryReader aReadFile)
        {
            EndRead = false;
            ReadFile = aReadFile;
        }

        /// <summary>
        /// Unpacks a bit-continuous 10-bit stream: every group of 5 words (160 bits) yields 16
        /// samples, so the Y output needs 16 entries per 5 Y words. Word counts are expected to be
        /// multiples of 5, since each group reads ahead up to index +4.
        /// </summary>
        public static Boolean GetYccFromPlanePacket10BitPack(uint[] y_Data, uint[] u_vData, uint[] Y_Data, ref uint[] U_Data, ref uint[] V_Data)
        {
            int i_u, i_v;
            int j;
            int bit_8;
            int bit_x;
            Boolean ret = false;

            try
            {
                j = i_u = i_v = 0;

                // Each sample is scaled by 256/1024, a truncating divide by 4 from 10 to 8 bits:
                // 1023 gives 255, 514 gives 128.
                bit_8 = 256;
                bit_x = 1024;

                // The Y task and the chroma loop below write disjoint arrays, and j is touched
                // only inside the task, so the two can run at once.
                System.Threading.Tasks.Task YT = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    for (int ii = 0; ii < y_Data.Length; ii += 5)
                    {
                        int ShiftValue = 0;
                        for (int i = 0; i < 5; i++)
                        {
                            uint yTemp;

                            if (i == 0)
                            {
                                yTemp = y_Data[ii + i];
                            }
                            else
                            {
                                // ShiftValue is 2, 4, 6, 8 for i = 1 to 4, so this joins the
                                // leftover top bits of the previous word with the current one. For
                                // i = 1 it takes bits 30–31 of word 0 and bits 0–29 of word 1,
                                // giving stream bits 30–61, from which three samples are cut.
                                yTemp = y_Data[ii + i - 1] >> (32 - (ShiftValue));
                                yTemp |= (y_Data[ii + i] << (ShiftValue));
                            }

                            uint yY = yTemp & 0x3FF;
                            uint yU = (yTemp >> 10) & 0x3FF;
                            uint yV = (yTemp >> 20) & 0x3FF;
                            Y_Data[j++] = (uint)(yY * bit_8 / bit_x);
                            Y_Data[j++] = (uint)((yU * bit_8) / bit_x);
                            Y_Data[j++] = (uint)((yV * bit_8) / bit_x);
                            if (i == 4)
                            {
                                // After i = 4 the stream has consumed bits up to 149; bits 22–31
                                // of the fifth word hold the sixteenth sample (stream bits
                                // 150–159).
                                yTemp = (y_Data[ii + i] >> 22);
                                Y_Data[j++] = (uint)(yTemp * bit_8 / bit_x);
                            }
                            ShiftValue += 0x02;

                        }
                    }
                    });


                // Chroma samples alternate Cb, Cr, Cb, Cr across the stream; Toggle records which
                // one comes next and carries over between groups. Each group makes six flips (five
                // triples plus the extra sample), so Toggle is true again at every group start,
                // and each group yields 8 U and 8 V samples.
                bool Toggle = true;
                {
                    for (int uv = 0; uv < u_vData.Length; uv += 5)
                    {
                        int ShiftValue = 0;
                        for (int i = 0; i < 5; i++)
                        {
                            uint uvTemp;
                            if (i == 0)
                            {
                                uvTemp = u_vData[uv + i];
                            }
                            else
                            {
                                uvTemp = u_vData[uv + i - 1] >> (32 - ShiftValue);
                                uvTemp |= (u_vData[uv + i] << ShiftValue);
                            }

                            uint u1Y = uvTemp & 0x3FF;
                            uint u1U = (uvTemp >> 10) & 0x3FF;
                            uint u1V = (uvTemp >> 20) & 0x3FF;
                            if (Toggle)
                            {
                                U_Data[i_u] = (uint)(u1Y * bit_8 / bit_x);
                                i_u++;

                                V_Data[i_v] = (uint)((u1U * bit_8) / bit_x);
                                i_v++;

                                U_Data[i_u] = (uint)((u1V * bit_8) / bit_x);
                                i_u++;

                                Toggle = false;
                            }
                            else
                            {
                                V_Data[i_v] = (uint)((u1Y * bit_8) / bit_x);
                                i_v++;

                                U_Data[i_u] = (uint)((u1U * bit_8) / bit_x);
                                i_u++;

                                V_Data[i_v] = (uint)((u1V * bit_8) / bit_x);
                                i_v++;

                                Toggle = true;
                            }
                            // The extra sixteenth sample continues the alternation from wherever
                            // the fifth triple left it.
                            if (i == 4)
                            {
                                uvTemp = u_vData[uv + i] >> 22;
                                if (Toggle)
                                {
                                    U_Data[i_u] = (uint)(((uvTemp) * bit_8) / bit_x);
                                    i_u++;
                                    Toggle = false;
                                }
                                else
                                {
                                    V_Data[i_v] = (uint)((uvTemp * bit_8) / bit_x);
                                    i_v++;
                                    Toggle = true;
                                }
                            }
                            ShiftValue += 0x02;
                        }
                    }
                }
                // Wait rethrows any exception from the Y task wrapped in an AggregateException,
                // which the catch below reports and turns into a false result.
                YT.Wait();
                YT.Dispose();
                ret = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Each 32-bit word holds three 10-bit samples in bits 0–29, and its top 2 bits are
        /// ignored. The Y output therefore needs three entries per Y word.
        /// </summary>
        public static Boolean GetYccFromPlanePacket10Bit(uint[] y_Data, uint[] u_vData, uint[] Y_Data, ref uint[] U_Data, ref uint[] V_Data)
        {
            int j;
            int bit_8;
            int bit_x;
            Boolean ret = false;

            try
            {
                bit_8 = 256;
                bit_x = 1024;
                j = 0;

                System.Threading.Tasks.Task YT = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    for (int y = 0; y < y_Data.Length; y++)
                    {
                        uint yY = y_Data[y] & 0x3FF;
                        uint yU = (y_Data[y] >> 10) & 0x3FF;
                        uint yV = (y_Data[y] >> 20) & 0x3FF;
                        Y_Data[j++] = (uint)(yY * bit_8 / bit_x);
                        Y_Data[j++] = (uint)((yU * bit_8) / bit_x);
                        Y_Data[j++] = (uint)((yV * bit_8) / bit_x);
                    }
                    });


                int i_u = 0;
                // Words are taken in pairs that give six interleaved samples, Cb Cr Cb from the
                // first and Cr Cb Cr from the second. This fills three U and three V entries per
                // pair, so u_vData is expected to have an even length.
                for (int uv = 0; uv < u_vData.Length; uv+=2) 
                {
                    uint u1Y = u_vData[uv] & 0x3FF;
                    uint u1U = (u_vData[uv] >> 10) & 0x3FF;
                    uint u1V = (u_vData[uv] >> 20) & 0x3FF;
                    U_Data[i_u] = (uint)(u1Y * bit_8 / bit_x);
                    V_Data[i_u] = (uint)((u1U * bit_8) / bit_x);
                    i_u++;
                    U_Data[i_u] = (uint)((u1V * bit_8) / bit_x);
                    u1Y = u_vData[uv+1] & 0x3FF;
                    u1U = (u_vData[uv+1] >> 10) & 0x3FF;
                    u1V = (u_vData[uv+1] >> 20) & 0x3FF;
                    V_Data[i_u] = (uint)((u1Y * bit_8) / bit_x);
                    i_u++;
                    U_Data[i_u] = (uint)((u1U * bit_8) / bit_x);
                    V_Data[i_u] = (uint)((u1V * bit_8) / bit_x);
                    i_u++;
                }
                YT.Wait();
                YT.Dispose();
                ret = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Properties.Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return ret;
        }

        /// <summary>
        /// Reads exactly y_Data.Length and then u_vData.Length words, so both arrays must be
        /// allocated and sized before the call.
        /// </summary>
        public void StartRead()
        {
            for (int i = 0; i < y_Data.Length; i++)
            {
                // BinaryReader.ReadUInt32 reads little-endian, so byte 0 of each word holds the
                // lowest sample bits; at end of stream it throws, and the method exits without
                // setting EndRead.
                y_Data[i] = ReadFile.ReadUInt32();
            }
            for (int uv = 0; uv < u_vData.Length; uv++)
            {
                u_vData[uv] = ReadFile.ReadUInt32();
            }

            // Only the four 10-bit packet formats are unpacked here; other values of DataFormat
            // just read the raw words. A frame that fails to unpack sets the stop flag.
            switch (DataFormat)
            {
                case ShowYUV.eYUVFomat.eYCbCr422PlanePacket10Bit:
                case ShowYUV.eYUVFomat.eYCbCr420PlanePacket10Bit:
                    if (!GetYccFromPlanePacket10Bit(y_Data, u_vData, Y_Data, ref U_Data, ref V_Data)) StopFlag = true;
                    break;
                case ShowYUV.eYUVFomat.eYCbCr422PlanePacket10BitPack:
                case ShowYUV.eYUVFomat.eYCbCr420PlanePacket10BitPack:
                    if (!GetYccFromPlanePacket10BitPack(y_Data, u_vData, Y_Data, ref U_Data, ref V_Data)) StopFlag = true;
                    break;
            }

            // Set even when unpacking failed; callers check IsStopFlag to tell success from
            // failure.
            EndRead = true;
        }
    }

	/// <summary>
	/// The shared static fields mean only one copy can be in progress at a time; EndSetDataToBitmap
	/// starts true so a poll before the first call sees no work pending.
	/// </summary>
	public class CopyDataToBitmap
    {
		public static int[] argb_data;
		public static bool EndSetDataToBitmap = true;
		public static Bitmap YuvData;
		public static void SetDataToBitmap()
		{
			EndSetDataToBitmap = false;
			Rectangle rect = new Rectangle(0, 0, YuvData.Width, YuvData.Height);
			// The whole image is locked as 32bpp ARGB, where each row is exactly Width*4 bytes, so
			// the pixel ints can be copied as one contiguous block.
			System.Drawing.Imaging.BitmapData bmpData = YuvData.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			IntPtr ptr = bmpData.Scan0;

			// Copies Width*Height ints, one per pixel as 0xAARRGGBB, so argb_data must hold at
			// least that many; for a 640x480 bitmap that is 307200 values.
			System.Runtime.InteropServices.Marshal.Copy(argb_data, 0, ptr, YuvData.Width * YuvData.Height);
			YuvData.UnlockBits(bmpData);

			// Reached only when the lock and copy succeed; an exception above leaves the flag
			// false.
			EndSetDataToBitmap = true;
		}
	}
}
