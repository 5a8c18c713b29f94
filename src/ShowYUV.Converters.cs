/*
 * Turns a picture file into raw YUV or RGB sample files, and rearranges a raw 420 file stored in
 * 64x16 tiles into planar 420. Most writers first ask a GetYUV*FromImag helper to turn the bitmap
 * into byte arrays indexed [column, row], holding luma, reduced chroma or packed chroma. They then
 * stream those arrays through a BinaryWriter and move m_ProgressBar by a running count over a
 * precomputed total. The CovertImage* and ConvertImage_Ribery420 writers catch exceptions, show
 * them in a message box and return false, and they report the written array or picture size
 * through Data_Size[0] and Data_Size[1]. ConvertRibery420_YUV420 reads in the opposite direction:
 * it takes the raw tiled file named in m_FileNameextBox and untiles it into planar Y, U and V.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace ShowImagYUV
{
	public partial class ShowYUV : System.Windows.Forms.Form
	{

		/// <summary>
		/// Writes one picture as a luma block followed by one interleaved chroma block, at 12 or 16
		/// bits per sample. Data_Size receives the luma array's byte width and row count, not the
		/// picture's pixel size. Returns false on an error.
		/// </summary>
		private bool CovertImageYCbCrPlanePacket12_16(eYUVFomat	FormatType,
			string	OrgFileName,
			string	DesFileName,
			int[]	Data_Size)
		{
			// Res becomes true only after both blocks and any byte-order rewrite have finished. An
			// exception jumps to the catch, which shows the message and leaves Res false.
			bool Res = false;
			try
			{
				byte[,]	Y_Data;
				byte[,]	UV_Data;
				eEndiaFormat EndiaFormat;
				// The 16-bit formats store each sample as a zero byte followed by the 8-bit value.
				// The others use the 12-bit packing, where two samples share three bytes.
				// EndiaFormat records which of the two layouts ConvertFormat has to rewrite.
				if ( FormatType == eYUVFomat.eYCbCr422Plane16bit || FormatType == eYUVFomat.eYCbCr422PlanePacket16bit )
				{
					GetYUV16FromImag(OrgFileName, out Y_Data, out UV_Data, FormatType);
					EndiaFormat = eEndiaFormat.eEndiaFormatUshort;
				}
				else
				{
					GetYUV12FromImag(OrgFileName, out Y_Data, out UV_Data, FormatType);
					EndiaFormat = eEndiaFormat.eEndiaFormat12Bit;
				}
				// These are byte columns, so a 640-pixel-wide picture reports 1280 for 16 bits and
				// 960 for 12 bits.
				int		DataWidth			= Data_Size[0] = Y_Data.GetLength(0);
				int		DataHeight			= Data_Size[1] = Y_Data.GetLength(1);
				
				string	DesTempFileName	= DesFileName;
				// For little endian, the bytes are first written to a temporary file in the order
				// the helpers build them. ConvertFormat then produces DesFileName from that file.
				if ( m_ConvertEdianFormatdropDownComboBox.SelectedIndex == (int)eEdian.eEdianLittle )	//	Little
				{
					DesTempFileName	= System.IO.Path.GetTempFileName();
				}

				System.IO.FileStream	ResFile			= new System.IO.FileStream(DesTempFileName,System.IO.FileMode.Create);
				System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

				int	ProgressIndex	= 0;
				// The total covers luma bytes plus chroma bytes, so the bar reaches 100 only at
				// the end of the chroma block. The long cast keeps ProgressIndex * 100 from
				// overflowing int on large pictures.
				int	CountMax		= (DataHeight * DataWidth) + (UV_Data.GetLength(1) * UV_Data.GetLength(0));

				for ( int y = 0; y < DataHeight; y ++ )
				{
					for ( int x = 0; x < DataWidth; x ++ )
					{
						ResWriteFile.Write(Y_Data[x, y]);
						ProgressIndex ++;
						m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
					}
				}

				// The chroma block takes UV_Data's own size, which has (height + 1) / 2 rows for
				// the non-422 formats.
				DataWidth		= UV_Data.GetLength(0);
				DataHeight		= UV_Data.GetLength(1);
				for ( int y = 0; y < DataHeight; y ++ )
				{
					for ( int x = 0; x < DataWidth; x ++ )
					{
						ResWriteFile.Write(UV_Data[x, y]);
						m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						ProgressIndex ++;
					}
				}
				// Both must be closed before ConvertFormat opens the temporary file.
				ResWriteFile.Close();
				ResFile.Close();

				if ( m_ConvertEdianFormatdropDownComboBox.SelectedIndex == (int)eEdian.eEdianLittle )	//	Little
				{
					ConvertFormat(DesTempFileName, DesFileName, EndiaFormat, false);
				}
				Res = true;

				MessageBox.Show(ShowImagYUV.Properties.Resources.TheEnd, ShowImagYUV.Properties.Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return Res;
		}




		/// <summary>
		/// Writes the luma plane followed by U_Data alone. For eYCbCr422PlanePixel and
		/// eYCbCr420PlanePixel, GetYUVFromImag stores U and V as alternating bytes in U_Data, so
		/// that one array carries both chroma channels. The method returns the GetYUVFromImag
		/// result, or false after an exception.
		/// </summary>
		private bool CovertImageYCbCrPlanePacket(eYUVFomat	FormatType,
			string	OrgFileName,
			string	DesFileName,
			int[]	Data_Size)
		{
			bool Res = false;
			try
			{
				byte[,]	Y_Data;
				byte[,]	U_Data;
				byte[,]	V_Data;

				// An odd picture width makes this false, and no output file is created.
				Res	= GetYUVFromImag(OrgFileName, out Y_Data, out U_Data, out V_Data, FormatType);
				if ( Res )
				{
					int		Data_Width	= Data_Size[0] = Y_Data.GetLength(0);
					int		Data_Height	= Data_Size[1] = Y_Data.GetLength(1);

					System.IO.FileStream	ResFile			= new System.IO.FileStream(DesFileName,System.IO.FileMode.Create);
					System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

					int	ProgressIndex	= 0;
					int	Div;
					// For the 422 layout U_Data is full width and full height, so the chroma count
					// equals the luma count. For the other layouts the rows are halved and rounded
					// up.
					if ( FormatType == eYUVFomat.eYCbCr422PlanePixel )
					{
						Div	= 1;
					}
					else
					{
						Div	= 2;
					}
					// Example for 640x480 in 420: 307200 luma bytes plus 640 * 240 = 153600 chroma
					// bytes gives 460800.
					int	CountMax		= (Data_Height * Data_Width) + (Data_Width * ((Data_Height + Div - 1) / Div));

					for ( int y = 0; y < Data_Height; y ++ )
					{
						for ( int x = 0; x < Data_Width; x ++ )
						{
							ResWriteFile.Write(Y_Data[x, y]);
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}

					Data_Width	= U_Data.GetLength(0);
					Data_Height	= U_Data.GetLength(1);
					for ( int y = 0; y < Data_Height; y ++ )
					{
						for ( int x = 0; x < Data_Width; x ++ )
						{
							ResWriteFile.Write(U_Data[x, y]);
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}

					ResWriteFile.Close();
					ResFile.Close();
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return Res;
		}

		/// <summary>
		/// Writes RGB pixels row by row in one of four packings. The channel order comes from the
		/// RGBA order combo box, and its index is cast directly to e_RGBA_IPO. Returns false on an
		/// error.
		/// </summary>
		private bool CovertImageRGB(eYUVFomat	FormatType,
			string	OrgFileName,
			string	DesFileName,
			int[]	Data_Size)
		{
			bool Res = false;
			try
			{
				System.Drawing.Bitmap Image = new Bitmap(OrgFileName);
				if (Image != null)
				{
					int		Data_Width	= Data_Size[0] = Image.Width;
					int		Data_Height	= Data_Size[1] = Image.Height;

					System.IO.FileStream	ResFile			= new System.IO.FileStream(DesFileName,System.IO.FileMode.Create);
					System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

					int	ProgressIndex	= 0;
					// One step per pixel, whatever the number of bytes written for it.
					int	CountMax		= (Data_Height * Data_Width);
					for (int y = 0 ; y < Data_Height; y ++)
					{
						for (int x = 0 ; x < Data_Width; x ++)
						{
							System.Drawing.Color PixelColor = Image.GetPixel(x, y);
							// Four bytes per pixel, in the order RGBA, ABGR or, for any other
							// index, ARGB.
							if ( FormatType == eYUVFomat.eRGB8888 )
							{
								switch ( (e_RGBA_IPO)m_CovertRGBA_IPOdropDownComboBox.SelectedIndex )
								{
									case e_RGBA_IPO.e_RGBA:
										ResWriteFile.Write(PixelColor.R);
										ResWriteFile.Write(PixelColor.G);
										ResWriteFile.Write(PixelColor.B);
										ResWriteFile.Write(PixelColor.A);
										break;
									case e_RGBA_IPO.e_ABGR:
										ResWriteFile.Write(PixelColor.A);
										ResWriteFile.Write(PixelColor.B);
										ResWriteFile.Write(PixelColor.G);
										ResWriteFile.Write(PixelColor.R);
										break;
									default:
										ResWriteFile.Write(PixelColor.A);
										ResWriteFile.Write(PixelColor.R);
										ResWriteFile.Write(PixelColor.G);
										ResWriteFile.Write(PixelColor.B);
										break;
								}
							}
							else if ( FormatType == eYUVFomat.eRGB4444 )
							{
								// Keeps the top four bits of each channel and packs two channels
								// per byte, high nibble first. R = 0xAB and G = 0xCD give 0xAC.
								switch ( (e_RGBA_IPO)m_CovertRGBA_IPOdropDownComboBox.SelectedIndex )
								{
									case e_RGBA_IPO.e_RGBA:
										{
											byte	RGData = (byte)(PixelColor.R & 0xf0);
											RGData |= (byte)(PixelColor.G >> 4);
											ResWriteFile.Write(RGData);
											RGData = (byte)(PixelColor.B & 0xf0);
											RGData |= (byte)(PixelColor.A >> 4);
											ResWriteFile.Write(RGData);
										}
										break;
									// The same two bytes as the RGBA case, with the B/A byte
									// written before the R/G byte.
									case e_RGBA_IPO.e_ABGR:
										{
											byte	RGData = (byte)(PixelColor.R & 0xf0);
											RGData |= (byte)(PixelColor.G >> 4);
											byte	BAData = (byte)(PixelColor.B & 0xf0);
											BAData |= (byte)(PixelColor.A >> 4);
											ResWriteFile.Write(BAData);
											ResWriteFile.Write(RGData);
										}
										break;
									default:
										{
											byte	ARData = (byte)(PixelColor.A & 0xf0);
											ARData	|= (byte)(PixelColor.R >> 4);
											ResWriteFile.Write(ARData);

											byte	GBData = (byte)(PixelColor.G & 0xf0);
											GBData	|= (byte)(PixelColor.B >> 4);
											ResWriteFile.Write(GBData);
										}
										break;
								}
							}
							else if ( FormatType == eYUVFomat.eRGB565 )
							{
								// First byte: the top 5 bits of R, then the top 3 bits of G.
								// Second byte: the next 3 bits of G (bits 4..2 shifted to 7..5),
								// then the top 5 bits of B.
								byte	Data	= 0;
								Data	= (byte)((PixelColor.R & 0xf8) | (PixelColor.G >> 5));
								ResWriteFile.Write(Data);
								Data	= (byte)(((PixelColor.G & 0x1c) << 3) | (PixelColor.B >> 3));
								ResWriteFile.Write(Data);
							}
							else
							{
								// Five bits per channel. The first byte holds R's top 5 bits and
								// G's top 3 bits. The second byte holds G bits 4..3 in bits 7..6
								// and B's top 5 bits in bits 5..1, and bit 0 is set to 1.
								byte	Data	= 0;
								Data	= (byte)((PixelColor.R & 0xf8) | (PixelColor.G >> 5));
								ResWriteFile.Write(Data);
								Data	= (byte)(((PixelColor.G & 0x18) << 3) | ((PixelColor.B & 0xf8) >> 2) | 0x01);
								ResWriteFile.Write(Data);
							}
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}
					ResWriteFile.Close();
					ResFile.Close();
					Res = true;
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return Res;
		}

		/// <summary>
		/// Writes one interleaved stream with a chroma byte before each luma byte. An even x takes
		/// U and an odd x takes V from column x / 2, so pixels 0 and 1 come out as U0 Y0 V0 Y1.
		/// Chroma is read at full row y, which matches the half-width, full-height arrays
		/// GetYUVFromImag makes for the 422 plane and pixel formats.
		/// </summary>
		private bool CovertImageYuvPacket(eYUVFomat	FormatType,
			string	OrgFileName,
			string	DesFileName,
			int[]	Data_Size)
		{
			bool Res = false;
			try
			{
				byte[,]	Y_Data;
				byte[,]	U_Data;
				byte[,]	V_Data;

				Res	= GetYUVFromImag(OrgFileName, out Y_Data, out U_Data, out V_Data, FormatType);
				if ( Res )
				{
					int		Data_Width	= Data_Size[0] = Y_Data.GetLength(0);
					int		Data_Height	= Data_Size[1] = Y_Data.GetLength(1);

					System.IO.FileStream	ResFile			= new System.IO.FileStream(DesFileName,System.IO.FileMode.Create);
					System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

					int	ProgressIndex	= 0;
					// One step per pixel, even though each pixel writes two bytes.
					int	CountMax		= (Data_Height * Data_Width);

					for ( int y = 0; y < Data_Height; y ++ )
					{
						for ( int x = 0; x < Data_Width; x++ )
						{
							if ( (x % 2 ) == 0 )
							{
								ResWriteFile.Write(U_Data[x / 2, y]);
							}
							else
							{
								ResWriteFile.Write(V_Data[x / 2, y]);
							}

							ResWriteFile.Write(Y_Data[x, y]);
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}

					ResWriteFile.Close();
					ResFile.Close();
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return Res;
		}

		/// <summary>
		/// Writes three planes in order: all of Y, then all of U, then all of V, each row by row.
		/// The chroma size is taken from U_Data, which GetYUVFromImag sizes by format. The result
		/// is false for odd widths or after an exception.
		/// </summary>
		private bool CovertImageYuv(eYUVFomat	FormatType,
			string	OrgFileName,
			string	DesFileName,
			int[]	Data_Size)
		{
			bool Res = false;
			try
			{
				byte[,]	Y_Data;
				byte[,]	U_Data;
				byte[,]	V_Data;

				Res	= GetYUVFromImag(OrgFileName, out Y_Data, out U_Data, out V_Data, FormatType);
				if ( Res )
				{
					int		Data_Width	= Data_Size[0] = Y_Data.GetLength(0);
					int		Data_Height	= Data_Size[1] = Y_Data.GetLength(1);

					System.IO.FileStream	ResFile			= new System.IO.FileStream(DesFileName,System.IO.FileMode.Create);
					System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

					int	ProgressIndex	= 0;
					int	Div;
					// 422 planes are half width and full height, so chroma totals equal luma. 420
					// and other formats count half, with an odd last row rounded up as its planes
					// are.
					if ( FormatType == eYUVFomat.eYUVFomat422Plane )
					{
						Div	= 1;
					}
					else
					{
						Div	= 2;
					}
					// Example for 640x481 in 420: 307840 + 640 * 241 = 462080. This equals the
					// luma bytes plus two planes of 320 x 241.
					int	CountMax		= (Data_Height * Data_Width) + (Data_Width * ((Data_Height + Div - 1) / Div));

					for ( int y = 0; y < Data_Height; y ++ )
					{
						for ( int x = 0; x < Data_Width; x ++ )
						{
							ResWriteFile.Write(Y_Data[x, y]);
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}

					// V is written with U_Data's dimensions. In the 422 and default branches of
					// GetYUVFromImag, V_Data is allocated with the same size as U_Data.
					Data_Width	= U_Data.GetLength(0);
					Data_Height	= U_Data.GetLength(1);
					for ( int y = 0; y < Data_Height; y ++ )
					{
						for ( int x = 0; x < Data_Width; x ++ )
						{
							ResWriteFile.Write(U_Data[x, y]);
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}
					for ( int y = 0; y < Data_Height; y ++ )
					{
						for ( int x = 0; x < Data_Width; x ++ )
						{
							ResWriteFile.Write(V_Data[x, y]);
							ProgressIndex ++;
							m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
						}
					}

					ResWriteFile.Close();
					ResFile.Close();
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return Res;
		}

		/// <summary>
		/// Saves the current picture as planar 420. The chroma loops use half the luma width and
		/// height, the size of the chroma arrays GetYUVFromImag gives for this format.
		/// </summary>
		private void CovertImageYuv420()
		{
			try
			{
				// The source is the path in m_FileNameextBox. Cancelling the dialog writes nothing
				// and shows nothing.
				SaveFileDialog SaveDialog = new SaveFileDialog();
				byte[,]	Y_Data;
				byte[,]	U_Data;
				byte[,]	V_Data;

				if ( SaveDialog.ShowDialog() == DialogResult.OK )
				{
					if ( GetYUVFromImag(m_FileNameextBox.Text, out Y_Data, out U_Data, out V_Data, eYUVFomat.eYUVFomat420Plane) )
					{
						int		Data_Width	= Y_Data.GetLength(0);
						int		Data_Height	= Y_Data.GetLength(1);

						System.IO.FileStream	ResFile			= new System.IO.FileStream(SaveDialog.FileName,System.IO.FileMode.Create);
						System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

						int	ProgressIndex	= 0;
						// Luma plus two quarter-size planes. The width is even here because
						// GetYUVFromImag rejects odd widths, so halving the width is exact.
						int	CountMax		= Data_Height * Data_Width * 3 / 2;

						for ( int y = 0; y < Data_Height; y ++ )
						{
							for ( int x = 0; x < Data_Width; x ++ )
							{
								ResWriteFile.Write(Y_Data[x, y]);
								ProgressIndex ++;
								m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
							}
						}

						Data_Height	/= 2;
						Data_Width	/= 2;
						for ( int y = 0; y < Data_Height; y ++ )
						{
							for ( int x = 0; x < Data_Width; x ++ )
							{
								ResWriteFile.Write(U_Data[x, y]);
								ProgressIndex ++;
								m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
							}
						}
						for ( int y = 0; y < Data_Height; y ++ )
						{
							for ( int x = 0; x < Data_Width; x ++ )
							{
								ResWriteFile.Write(V_Data[x, y]);
								ProgressIndex ++;
								m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
							}
						}

						ResWriteFile.Close();
						ResFile.Close();

						MessageBox.Show(ShowImagYUV.Properties.Resources.TheEnd, ShowImagYUV.Properties.Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Reads a raw file of 64x16 luma tiles followed by interleaved UV tiles, and writes it as
		/// planar Y, U and V. The width is padded up to a multiple of 64 and the height to a
		/// multiple of 16 (100 x 30 becomes 128 x 32). Those padded sizes are the ones written.
		/// Unlike the CovertImage methods, this method catches no exceptions, so they reach the
		/// caller.
		/// </summary>
		private void  ConvertRibery420_YUV420()
		{
			string	SrcFileName	= m_FileNameextBox.Text;

			int DataWidth;
			if ( (int)m_WidthNumericUpDown.Value % 64 > 0 )
			{
				DataWidth = (((int)m_WidthNumericUpDown.Value / 64 +1) * 64);
			}
			else
			{
				DataWidth = (int)m_WidthNumericUpDown.Value;
			}
			int DataHeight;
			if ( (int)m_HeightNumericUpDown.Value % 16 > 0 )
			{
				DataHeight = (((int)m_HeightNumericUpDown.Value / 16 +1) * 16);
			}
			else
			{
				DataHeight = (int)m_HeightNumericUpDown.Value;
			}


			if (System.IO.File.Exists(m_FileNameextBox.Text))
			{

				FileInfo	MyFileInfo = new FileInfo(SrcFileName);
				// Padded luma byte count. Every byte of the file after it is treated as chroma.
				int	FrameSize = (DataWidth * DataHeight);

				SaveFileDialog SaveDialog = new SaveFileDialog();
				if ( SaveDialog.ShowDialog() == DialogResult.OK )
				{

					//open the file and transfers its contents into an array .. readbytes reads n characters from the file
					byte[] Y_Data;
					byte[] UV_Data = new Byte[MyFileInfo.Length - FrameSize];

					using (System.IO.FileStream SrcFile = new System.IO.FileStream(SrcFileName, System.IO.FileMode.Open))
					using (System.IO.BinaryReader SrcBinFile = new System.IO.BinaryReader(SrcFile))
					{
						Y_Data = SrcBinFile.ReadBytes(FrameSize);
						UV_Data = SrcBinFile.ReadBytes((int)MyFileInfo.Length - FrameSize);
					}

					using (System.IO.FileStream ResFile = new System.IO.FileStream(SaveDialog.FileName, System.IO.FileMode.Create))
					using (System.IO.BinaryWriter ResWriteFile = new System.IO.BinaryWriter(ResFile))
					{
						int num=0,numuv=0;
						byte[,] Y	= new byte[DataWidth, DataHeight];
						byte[,] U = new byte[DataWidth / 2, DataHeight / 2];
						byte[,] V = new byte[DataWidth / 2, DataHeight / 2];

						// The loops fill the output in tile order. num advances once per luma
						// byte, so Y_Data is consumed exactly in file order, one 1024-byte tile
						// after another.
						for (int j = 0; j < DataHeight / 16; j++)
						{
							for (int i = 0; i < DataWidth / 64; i++)
							{
								// num/1024 is the index of the luma tile being read. igx is its column
								// and igy its tile row. With width 128 there are 2 tiles per row, so
								// num=2048 gives igx=0 and igy=1.
								int igx = ((num/1024) % (DataWidth / 64));
								int igy = ((num/1024) / (DataWidth / 64));
								// One UV tile is 64 bytes by 16 rows (1024 bytes) and covers two
								// luma tile rows. Luma tile row igy uses chroma tile row igy / 2,
								// and an odd igy starts 512 bytes (8 rows) into that tile. With
								// width 128, igx = 1 and igy = 3, numuv is 1024 + 1 * 128 * 16 +
								// 512 = 3584.
								int igxx = igx;
								int igyy = igy / 2;
								numuv = igxx * 1024 + igyy * DataWidth * 16;
								if ((igy % 2) == 1)
									numuv = numuv + 512;
								for (int jj = 0; jj < 16; jj++)
								{
									// Each luma row of 64 bytes pairs with 64 chroma bytes, which
									// hold 32 U/V pairs. ii masked to even selects the pair, with
									// U at the even byte and V at the odd byte.
									for (int ii = 0; ii < 64; ii++)
									{
										try
										{
											Y[i * 64 +ii, j*16+jj] = Y_Data[num];
											// Every chroma cell is assigned four times, by ii 2k
											// and 2k+1 and by two consecutive jj. All four read
											// the same bytes, because numuv moves only after odd
											// jj.
											U[(i * 64 + ii)/2, (j * 16 + jj)/2] = UV_Data[numuv + (ii & (0xfffffffe))];
											V[(i * 64 + ii) / 2, (j * 16 + jj) / 2] = UV_Data[numuv + (ii & (0xfffffffe)) + 1];
										}

										catch (Exception e)
										{
											throw e;
										}
										num++;
									}
									// Two luma rows share one chroma row, so the chroma offset
									// moves by 64 only after every second row.
									if ((jj % 2) == 1)
										numuv = numuv + 64;
								}
							}
						}


						byte[]	ADD_Temp;
						int	num_2 = 0;
						// Each plane is flattened row by row into one buffer and written with a
						// single call. The U and V planes reuse the quarter-size buffer.
						ADD_Temp = new Byte[DataHeight * DataWidth];

						for (int j = 0; j < DataHeight; j++)
						{
							for (int i = 0; i < DataWidth; i++)
							{
								ADD_Temp[num_2] = Y[i, j];
								num_2++;
							}
						}

						ResWriteFile.Write(ADD_Temp, 0, ADD_Temp.Length);
						ADD_Temp = new Byte[DataHeight * DataWidth / 4];
						num_2 = 0;
						for (int j = 0; j < DataHeight / 2; j++)
						{
							for (int i = 0; i < DataWidth / 2; i++)
							{
								ADD_Temp[num_2] = U[i, j];
								num_2++;
							}
						}
						ResWriteFile.Write(ADD_Temp, 0, ADD_Temp.Length);

						num_2 = 0;
						for (int j = 0; j < DataHeight / 2; j++)
						{
							for (int i = 0; i < DataWidth / 2; i++)
							{
								ADD_Temp[num_2] = V[i, j];
								num_2++;
							}
						}
						ResWriteFile.Write(ADD_Temp, 0, ADD_Temp.Length);
					}
				}
			}
			else
			{
				MessageBox.Show(ShowImagYUV.Properties.Resources.ErrorSetPicture, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}


		/// <summary>
		/// Reverses the tiled layout read by ConvertRibery420_YUV420. It writes 420 luma in 64x16
		/// tiles, then chroma in tiles of 32 U/V pairs by 16 rows (1024 bytes). Tiles go left to
		/// right, then top to bottom, and each tile is written row by row. Positions outside the
		/// picture are filled with zeros, so each tile keeps its full size.
		/// </summary>
		private bool ConvertImage_Ribery420(			string	OrgFileName,
			string	DesFileName,
			int[]	Data_Size)
		{
			bool Res = false;
			try
			{
				byte[,]	Y_Data;
				byte[,]	U_Data;
				byte[,]	V_Data;

				Res	= GetYUVFromImag(OrgFileName, out Y_Data, out U_Data, out V_Data, eYUVFomat.eYUVFomat420Plane);

				if ( Res )
				{
					int		Data_Width	= Data_Size[0] = Y_Data.GetLength(0);
					int		Data_Height	= Data_Size[1] = Y_Data.GetLength(1);

					System.IO.FileStream	ResFile			= new System.IO.FileStream(DesFileName,System.IO.FileMode.Create);
					System.IO.BinaryWriter	ResWriteFile	= new System.IO.BinaryWriter(ResFile);

					// Tile counts round up: a width of 100 gives 2 luma tiles, and its chroma
					// width of 50 gives 2 chroma tiles of 32.
					int	ResWidth	= (Data_Width + 63) / 64;
					int	ResHeight	= (Data_Height + 15) / 16;
					int	ResWidthUV	= (Data_Width / 2 + 31) / 32;
					int	ResHeightUV	= (Data_Height / 2 + 15) / 16;

					int	ProgressIndex	= 0;
					// Luma is counted per byte and chroma per U/V pair, which matches one
					// ProgressIndex step in each inner loop.
					int	CountMax		= (ResWidth * 64 * ResHeight * 16) + (ResWidthUV * 32 * ResHeightUV * 16);

					for ( int y = 0; y < Data_Height; y += 16 )
					{
						for ( int x = 0; x < Data_Width; x += 64 )
						{
							for ( int yy = 0; yy < 16; yy ++ )
							{
								for ( int xx = 0; xx < 64; xx ++ )
								{
									if ( ((x + xx) < Data_Width) && ((y + yy) < Data_Height) )
									{
										ResWriteFile.Write(Y_Data[x + xx, y + yy]);
									}
									else
									{
										ResWriteFile.Write((byte)0);
									}
									ProgressIndex ++;
									m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
								}
							}
						}
					}

					Data_Height	/= 2;
					Data_Width	/= 2;
					for ( int y = 0; y < Data_Height; y += 16 )
					{
						for ( int x = 0; x < Data_Width; x += 32 )
						{
							for ( int yy = 0; yy < 16; yy ++ )
							{
								for ( int xx = 0; xx < 32; xx ++ )
								{
									if ( ((x + xx) < Data_Width) && ((y + yy) < Data_Height) )
									{
										ResWriteFile.Write(U_Data[x + xx, y + yy]);
										ResWriteFile.Write(V_Data[x + xx, y + yy]);
									}
									else
									{
										// A two-byte zero keeps a padded chroma position the same
										// size as a U/V pair.
										ResWriteFile.Write((short)0);
									}
									ProgressIndex ++;
									m_ProgressBar.Value = (int)((long)ProgressIndex * 100 / CountMax);
								}
							}
						}
					}

					ResWriteFile.Close();
					ResFile.Close();
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, ShowImagYUV.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return Res;
		}

		/// <summary>
		/// Converts a bitmap file into Y, U and V byte arrays indexed [x, y], using RGB2Y, RGB2U
		/// and RGB2V on single pixels. Chroma comes from the even (or even-row, even-column) pixel
		/// alone, without averaging. For eYCbCr422PlanePixel and eYCbCr420PlanePixel, U_Data holds
		/// U and V as alternating bytes and V_Data is only allocated. The method returns false with
		/// all three arrays null when the width is odd.
		/// </summary>
		private bool GetYUVFromImag(		 string											FileName,
				out byte[,]		Y_Data,
				out byte[,]		U_Data,
				out byte[,]		V_Data,						eYUVFomat											FormatType)
		{
			bool	Res	= true;
			System.Drawing.Bitmap Tmp;

			//	Read Image
			Tmp	= new System.Drawing.Bitmap(FileName);

			// Chroma is stored per pixel pair, and the pixel formats write U_Data[x + 1] for each
			// even x. An even width keeps that index inside the row.
			if ( (Tmp.Width & 1) != 0 )
			{
				Res	= false;
				Y_Data	= U_Data	= V_Data	= null;

				return	Res;
			}

			//	Init
			Y_Data	= new byte[Tmp.Width,      Tmp.Height];
			// The 422 plane and pixel formats both get half-width, full-height chroma; 420 takes the
			// default below.
			if ( (FormatType == eYUVFomat.eYUVFomat422Plane) || (FormatType == eYUVFomat.eYUVFomat422Pixel) )
			{
				U_Data	= new byte[Tmp.Width / 2, Tmp.Height];
				V_Data	= new byte[Tmp.Width / 2, Tmp.Height];
			}
			else
			{
				switch ( FormatType )
				{
					case	eYUVFomat.eYCbCr422PlanePixel:
						U_Data	= new byte[Tmp.Width,     Tmp.Height];
						V_Data	= new byte[Tmp.Width / 2, Tmp.Height / 2];
						break;
					case	eYUVFomat.eYCbCr420PlanePixel:
						U_Data	= new byte[Tmp.Width,     (Tmp.Height + 1) / 2];
						V_Data	= new byte[Tmp.Width / 2, Tmp.Height / 2];
						break;
					default:
						// An odd last row still takes a chroma row of its own.
						U_Data	= new byte[Tmp.Width / 2, (Tmp.Height + 1) / 2];
						V_Data	= new byte[Tmp.Width / 2, (Tmp.Height + 1) / 2];
						break;
				}
			}

			for ( int y = 0; y < Tmp.Height; y ++ )
			{
				for ( int x = 0; x < Tmp.Width; x ++ )
				{
					System.Drawing.Color Color;
					Color	= Tmp.GetPixel(x, y);

					Y_Data[x, y] = RGB2Y(Color.R, Color.G, Color.B);

					if ( (FormatType == eYUVFomat.eYUVFomat422Plane) || (FormatType == eYUVFomat.eYUVFomat422Pixel) )
					{
						if ( (x % 2) != 0 )
						{
							continue;
						}
						U_Data[x/2, y] = RGB2U(Color.R, Color.G, Color.B);
						V_Data[x/2, y] = RGB2V(Color.R, Color.G, Color.B);
						continue;
					}

					switch ( FormatType )
					{
						case	eYUVFomat.eYCbCr422PlanePixel:
							if ( (x % 2) != 0 )
							{
								continue;
							}
							// The row becomes U0 V0 U1 V1 and so on: pixel 4 puts its U at column
							// 4 and its V at column 5.
							U_Data[x, y]     = RGB2U(Color.R, Color.G, Color.B);
							U_Data[x + 1, y] = RGB2V(Color.R, Color.G, Color.B);
							break;
						case	eYUVFomat.eYCbCr420PlanePixel:
							if ( ((x % 2) != 0)	|| ((y % 2) != 0) )
							{
								continue;
							}
							U_Data[x, y/2]     = RGB2U(Color.R, Color.G, Color.B);
							U_Data[x + 1, y/2] = RGB2V(Color.R, Color.G, Color.B);
							break;
						default:
							// Only the top-left pixel of each 2x2 block is sampled: pixel (6, 4)
							// fills chroma cell (3, 2).
							if ( ((x % 2) == 0) && ((y % 2) == 0) )
							{
								U_Data[x / 2, y / 2] = RGB2U(Color.R, Color.G, Color.B);
								V_Data[x / 2, y / 2] = RGB2V(Color.R, Color.G, Color.B);
							}
							break;
					}
				}
			}

			return	Res;
		}

		/// <summary>
		/// Places each 8-bit sample in a 12-bit field, so two samples fill three bytes. An even
		/// pixel's value 0xAB becomes bytes 0x0A and 0xB0, and the following odd pixel's value 0xCD
		/// becomes 0xCD. The three bytes 0x0A 0xB0 0xCD read as the 12-bit fields 0x0AB and 0x0CD.
		/// Chroma uses the same packing, with U in the split slot and V in the whole byte.
		/// </summary>
		private void GetYUV12FromImag(		 string											FileName,
			out byte[,]		Y_Data,
			out byte[,]		UV_Data,									eYUVFomat											FormatType)
		{
			System.Drawing.Bitmap Tmp = new Bitmap(FileName);
			// Three bytes per pixel pair, with an odd last pixel still taking two: a width of 5
			// gives 7 + 1 = 8 bytes.
			int	Width	= Tmp.Width * 3 / 2;
			if ( (Tmp.Width % 2) == 1 )	Width ++;

			//	Init
			Y_Data	= new byte[Width, Tmp.Height];
			// A UV row holds 3 bytes for every pixel pair, an odd last pixel's pair included.
			if ( FormatType == eYUVFomat.eYCbCr422PlanePacket12bit )
			{
				UV_Data	= new byte[(Tmp.Width + 1) / 2 * 3, Tmp.Height];
			}
			else
			{
				UV_Data	= new byte[(Tmp.Width + 1) / 2 * 3, (Tmp.Height + 1) / 2];
			}

			for ( int y = 0; y < Tmp.Height; y ++ )
			{
				// XX and XUV are byte positions within the current row and restart at zero on each
				// row.
				int	XX = 0;
				int	XUV	= 0;

				for ( int x = 0; x < Tmp.Width; x ++ )
				{
					System.Drawing.Color Color;
					Color	= Tmp.GetPixel(x, y);

					byte	Data = RGB2Y(Color.R, Color.G, Color.B);
					if ( (x % 2) == 0 )
					{
						Y_Data[XX + 1, y]	= (byte)((Data & 0x0f) << 4);
						Y_Data[XX, y]		= (byte)((Data & 0xf0) >> 4);
						XX	+= 2;
					}
					else
					{
						Y_Data[XX, y]	= Data;
						XX	++;
					}

					if ( FormatType == eYUVFomat.eYCbCr422PlanePacket12bit )
					{
						if ( (x % 2) == 0 )
						{
							Data = RGB2U(Color.R, Color.G, Color.B);
							UV_Data[XUV + 1, y]	= (byte)((Data & 0x0f) << 4);
							UV_Data[XUV, y]		= (byte)((Data & 0xf0) >> 4);
							XUV	+= 2;

							Data = RGB2V(Color.R, Color.G, Color.B);
							UV_Data[XUV, y]	= Data;
							XUV	++;
						}
					}
					else if ( ((x % 2) == 0) && ((y % 2) == 0) )
					{
						Data = RGB2U(Color.R, Color.G, Color.B);
						UV_Data[XUV + 1, y/2]	= (byte)((Data & 0x0f) << 4);
						UV_Data[XUV, y/2]		= (byte)((Data & 0xf0) >> 4);
						XUV	+= 2;

						Data = RGB2V(Color.R, Color.G, Color.B);
						UV_Data[XUV, y/2]	= Data;
						XUV	++;
					}
				}
			}

		}

		/// <summary>
		/// Packs three luma samples into four bytes, treating each RGB2Y_short result as a 10-bit
		/// value. A holds the top 8 bits of the first sample, B holds its low 2 bits plus the top 6
		/// bits of the second, C holds the second's low 4 bits plus the third's top 4, and D holds
		/// the third's low 6 bits followed by two zero bits. The reads at x + 1 and x + 2 need the
		/// picture width to be a multiple of 3.
		/// </summary>
		private void GetYUV10FromImag(		 string											FileName,
			out byte[,]		Y_Data,
			out byte[,]		UV_Data,									eYUVFomat											FormatType)
		{
			System.Drawing.Bitmap Tmp = new Bitmap(FileName);
			int	Width	= Tmp.Width * 4 / 3;

			//	Init
			Y_Data	= new byte[Width, Tmp.Height];
			if ( FormatType == eYUVFomat.eYCbCr422PlanePacket10Bit )
			{
				UV_Data	= new byte[Width, Tmp.Height];
			}
			else
			{
				UV_Data	= new byte[Width, Tmp.Height / 2];
			}

			for ( int y = 0; y < Tmp.Height; y ++ )
			{
				int	XX = 0;
				int	XUV	= 0;

				for ( int x = 0; x < Tmp.Width; x += 3 )
				{
					System.Drawing.Color ColorA;
					System.Drawing.Color ColorB;
					System.Drawing.Color ColorC;

					ColorA	= Tmp.GetPixel(x, y);
					ColorB	= Tmp.GetPixel(x + 1, y);
					ColorC	= Tmp.GetPixel(x + 2, y);

					short	DataA = RGB2Y_short(ColorA.R, ColorA.G, ColorA.B);
					short	DataB = RGB2Y_short(ColorB.R, ColorB.G, ColorB.B);
					short	DataC = RGB2Y_short(ColorC.R, ColorC.G, ColorC.B);

					byte	A = (byte)(((DataA & 0x300) >> 2) | ((DataA & 0xff) >> 2));
					byte	B = (byte)(((DataA & 0x3) << 6) | (DataB >> 4));
					byte	C = (byte)(((DataB & 0xf) << 4) | (DataC >> 6));
					byte	D = (byte)(((DataC & 0x3f) << 2));
					Y_Data[XX, y]	= A;
					XX	++;
					Y_Data[XX, y]	= B;
					XX	++;
					Y_Data[XX, y]	= C;
					XX	++;
					Y_Data[XX, y]	= D;
					XX	++;

					if ( FormatType == eYUVFomat.eYCbCr422PlanePacket10Bit )
					{
						// x advances by 3, so this test is true only on every second triple (x =
						// 0, 6, 12 and so on). Each selected triple writes 8 chroma bytes in the
						// order U V U, then V U V, using the same 10-bit packing as luma.
						if ( (x % 2) == 0 )
						{
							short	UA = RGB2U_short(ColorA.R, ColorA.G, ColorA.B);
							short	UB = RGB2U_short(ColorB.R, ColorB.G, ColorB.B);
							short	UC = RGB2U_short(ColorC.R, ColorC.G, ColorC.B);
							short	VA = RGB2V_short(ColorA.R, ColorA.G, ColorA.B);
							short	VB = RGB2V_short(ColorB.R, ColorB.G, ColorB.B);
							short	VC = RGB2V_short(ColorC.R, ColorC.G, ColorC.B);

							A = (byte)(((UA & 0x300) >> 2) | ((UA & 0xff) >> 2));
							B = (byte)(((UA & 0x3) << 6) | (VA >> 4));
							C = (byte)(((VA & 0xf) << 4) | (UB >> 6));
							D = (byte)(((UB & 0x3f) << 2));
							UV_Data[XUV, y]	= A;
							XUV	++;
							UV_Data[XUV, y]	= B;
							XUV	++;
							UV_Data[XUV, y]	= C;
							XUV	++;
							UV_Data[XUV, y]	= D;
							XUV	++;

							A = (byte)(((VB & 0x300) >> 2) | ((VB & 0xff) >> 2));
							B = (byte)(((VB & 0x3) << 6) | (UC >> 4));
							C = (byte)(((UC & 0xf) << 4) | (VC >> 6));
							D = (byte)(((VC & 0x3f) << 2));
							UV_Data[XUV, y]	= A;
							XUV	++;
							UV_Data[XUV, y]	= B;
							XUV	++;
							UV_Data[XUV, y]	= C;
							XUV	++;
							UV_Data[XUV, y]	= D;
							XUV	++;
						}
					}
					else if ( ((x % 2) == 0) && ((y % 2) == 0) )
					{
						short	UA = RGB2U_short(ColorA.R, ColorA.G, ColorA.B);
						short	UB = RGB2U_short(ColorB.R, ColorB.G, ColorB.B);
						short	UC = RGB2U_short(ColorC.R, ColorC.G, ColorC.B);
						short	VA = RGB2V_short(ColorA.R, ColorA.G, ColorA.B);
						short	VB = RGB2V_short(ColorB.R, ColorB.G, ColorB.B);
						short	VC = RGB2V_short(ColorC.R, ColorC.G, ColorC.B);

						A = (byte)(((UA & 0x300) >> 2) | ((UA & 0xff) >> 2));
						B = (byte)(((UA & 0x3) << 6) | (VA >> 4));
						C = (byte)(((VA & 0xf) << 4) | (UB >> 6));
						D = (byte)(((UB & 0x3f) << 2));
						UV_Data[XUV, y/2]	= A;
						XUV	++;
						UV_Data[XUV, y/2]	= B;
						XUV	++;
						UV_Data[XUV, y/2]	= C;
						XUV	++;
						UV_Data[XUV, y/2]	= D;
						XUV	++;

						A = (byte)(((VB & 0x300) >> 2) | ((VB & 0xff) >> 2));
						B = (byte)(((VB & 0x3) << 6) | (UC >> 4));
						C = (byte)(((UC & 0xf) << 4) | (VC >> 6));
						D = (byte)(((VC & 0x3f) << 2));
						UV_Data[XUV, y/2]	= A;
						XUV	++;
						UV_Data[XUV, y/2]	= B;
						XUV	++;
						UV_Data[XUV, y/2]	= C;
						XUV	++;
						UV_Data[XUV, y/2]	= D;
						XUV	++;
					}
				}
			}
		}


		/// <summary>
		/// Stores every sample in two bytes, a zero byte followed by the 8-bit value, so luma rows
		/// are twice the pixel width. Chroma is taken from even pixels as 0, U, 0, V (four bytes
		/// per pair), on every row for the 422 format and on even rows only, at row y / 2,
		/// otherwise.
		/// </summary>
		private void GetYUV16FromImag(		 string											FileName,
			out byte[,]		Y_Data,
			out byte[,]		UV_Data,									eYUVFomat											FormatType)
		{
			System.Drawing.Bitmap Tmp = new Bitmap(FileName);
			int	Width	= Tmp.Width * 2;

			//	Init
			Y_Data	= new byte[Width, Tmp.Height];
			// A UV row holds 4 bytes for every pixel pair, an odd last pixel's pair included.
			if ( FormatType == eYUVFomat.eYCbCr422PlanePacket16bit )
			{
				// A width of 5 gives 3 pairs and 12 chroma bytes per row, because the odd last
				// pixel still writes its own U and V.
				UV_Data	= new byte[(Tmp.Width + 1) / 2 * 4, Tmp.Height];
			}
			else
			{
				UV_Data	= new byte[(Tmp.Width + 1) / 2 * 4, (Tmp.Height + 1) / 2];
			}

			for ( int y = 0; y < Tmp.Height; y ++ )
			{
				int	XX = 0;
				int	XUV	= 0;

				for ( int x = 0; x < Tmp.Width; x ++ )
				{
					System.Drawing.Color Color;
					Color	= Tmp.GetPixel(x, y);

					byte	Data = RGB2Y(Color.R, Color.G, Color.B);

					Y_Data[XX, y]	= 0;
					XX	++;
					Y_Data[XX, y]	= Data;
					XX	++;

					if ( FormatType == eYUVFomat.eYCbCr422PlanePacket16bit )
					{
						if ( (x % 2) == 0 )
						{
							Data = RGB2U(Color.R, Color.G, Color.B);
							UV_Data[XUV, y]	= 0;
							XUV	++;
							UV_Data[XUV, y]	= Data;
							XUV	++;

							Data = RGB2V(Color.R, Color.G, Color.B);
							UV_Data[XUV, y]	= 0;
							XUV	++;
							UV_Data[XUV, y]	= Data;
							XUV	++;
						}
					}
					else if ( ((x % 2) == 0) && ((y % 2) == 0) )
					{
						Data = RGB2U(Color.R, Color.G, Color.B);
						UV_Data[XUV, y/2]	= 0;
						XUV	++;
						UV_Data[XUV, y/2]	= Data;
						XUV	++;

						Data = RGB2V(Color.R, Color.G, Color.B);
						UV_Data[XUV, y/2]	= 0;
						XUV	++;
						UV_Data[XUV, y/2]	= Data;
						XUV	++;
					}
				}
			}

		}


	}
}
