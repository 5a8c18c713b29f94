/*
 * Lets the user fill a rectangle of the parent picture box's bitmap with one RGBA colour, or
 * change only its alpha, and save the image to a file. The constructor seeds the range and colour
 * fields from a position array and a colour, and keeps the picture box. Apply and OK read the
 * fields back into an array with the same index layout and pass it to SetImageData, which edits
 * the bitmap in place and repaints it. Save writes whatever image the picture box holds at that
 * moment.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ShowImagYUV
{
    public partial class EditForm : Form
    {
        private enum EDataViewItems {
            eDataViewItemsX = 0,
            eDataViewItemsY ,
            eDataViewItemsBadState,
        };
        /// <summary>
        /// Index layout of the position arrays. In the constructor, slots 0 and 1 hold the image
        /// size; in SetImageData they hold the size of the range to fill.
        /// </summary>
        public enum EEditPositionInfor
        {
            eEditPositionInforImageWidth = 0,
            eEditPositionInforImageHeight,
            eEditPositionInforX,
            eEditPositionInforY,
            eEditPositionInforEnd
        };
        
        public EditForm(uint[] EditPosition, Color FillData, PictureBox ParentPictureBox)
        {
            InitializeComponent();
            // Start positions are limited to the last pixel column and row, while the range size
            // may reach the full image size. SetImageData reuses these maxima as its clamp.
            m_LeftNumericUpDown.Maximum = EditPosition[(int)EEditPositionInfor.eEditPositionInforImageWidth] - 1;
            m_LeftNumericUpDown.Value = EditPosition[(int)EEditPositionInfor.eEditPositionInforX];
            m_UpNumericUpDown.Maximum = EditPosition[(int)EEditPositionInfor.eEditPositionInforImageHeight] - 1;
            m_UpNumericUpDown.Value = EditPosition[(int)EEditPositionInfor.eEditPositionInforY];
            m_WidthnumericUpDown.Maximum = EditPosition[(int)EEditPositionInfor.eEditPositionInforImageWidth];
            m_HeightNumericUpDown.Maximum = EditPosition[(int)EEditPositionInfor.eEditPositionInforImageHeight];
            m_RnumericUpDown.Value = FillData.R;
            m_GnumericUpDown.Value = FillData.G;
            m_BnumericUpDown.Value = FillData.B;
            m_AnumericUpDown.Value = FillData.A;
            m_ParentFormImage = ParentPictureBox;
        }
        private void  ApplyButton_Click(object sender, EventArgs e){
            // Order must follow EEditPositionInfor: range width, range height, X, Y.
            int[] pos = { (int)m_WidthnumericUpDown.Value , (int) m_HeightNumericUpDown.Value , (int) m_LeftNumericUpDown.Value , (int) m_UpNumericUpDown.Value };
            // FromArgb takes alpha first, and every field is limited to 0-255.
            Color fill = Color.FromArgb((int)m_AnumericUpDown.Value, (int) m_RnumericUpDown.Value, (int) m_GnumericUpDown.Value, (int) m_BnumericUpDown.Value);
            SetImageData(pos, fill,m_EditAOnlycheckBox.Checked,m_ParentFormImage );
        }

        private void Colcrbutton1_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Only RGB are copied; the alpha field keeps its value.
                m_RnumericUpDown.Value = colorDialog.Color.R;
                m_GnumericUpDown.Value = colorDialog.Color.G;
                m_BnumericUpDown.Value = colorDialog.Color.B;
            }
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            // Applies the current fields before closing, so OK with no changes still fills the
            // range once.
            ApplyButton_Click(sender, e);
            this.Close();
        }
        private void SetImageData(int[] EditPosition, Color FillData,bool OnlyA, PictureBox ThisImage)
        {
            for (int j = 0; j < EditPosition[(int)EEditPositionInfor.eEditPositionInforImageHeight]; j++)
            {
                for (int i = 0; i < EditPosition[(int)EEditPositionInfor.eEditPositionInforImageWidth]; i++)
                {
                    // Coordinates past the right or bottom edge are clamped to the last column or
                    // row. With image width 100, X 95 and range width 10, i from 5 to 9 all write
                    // column 99.
                    int x = Math.Min((int) m_LeftNumericUpDown.Maximum,  i + EditPosition[(int)EEditPositionInfor.eEditPositionInforX]);
                    int y = Math.Min((int) m_UpNumericUpDown.Maximum,  j + EditPosition[(int)EEditPositionInfor.eEditPositionInforY]);
                    Color pixelColor;
                    if (OnlyA)
                    {
                        // Requires the picture box image to be a Bitmap; keeps the existing RGB
                        // and replaces only alpha.
                        Color inColor = ((Bitmap)ThisImage.Image).GetPixel(x, y);
                        pixelColor = Color.FromArgb(FillData.A, inColor.R, inColor.G, inColor.B);
                    }
                    else
                    {
                        pixelColor = FillData;
                    }
                    ((Bitmap)ThisImage.Image).SetPixel(x, y, pixelColor);
                }

            }
            // Pixels are changed in the bitmap object itself, so the control is repainted to show
            // them.
            ThisImage.Update();
            ThisImage.Refresh();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFiledialog = new SaveFileDialog();
            Image imagedata = m_ParentFormImage.Image;

            // FilterIndex is 1-based and is matched against ShowYUV.eFileType, so this filter
            // order must agree with that enum's values.
            saveFiledialog.Filter = "Png File|*.png|Jpeg File|*.jpg;*.jpeg|Bitmap File|*.bmp|Gif File|*.gif|Tiff File|*.tiff";
            saveFiledialog.FilterIndex = 1;
            if (saveFiledialog.ShowDialog() == DialogResult.OK)
            {

                switch (saveFiledialog.FilterIndex)
                {
                    case (int)ShowYUV.eFileType.eJpegFile:
                        {
                            imagedata.Save(saveFiledialog.FileName, ImageFormat.Jpeg);
                            break;
                        }
                    case (int)ShowYUV.eFileType.eBitmapFile:
                        {
                            imagedata.Save(saveFiledialog.FileName, ImageFormat.Bmp);
                            break;
                        }
                    case (int)ShowYUV.eFileType.eGifFile:
                        {
                            imagedata.Save(saveFiledialog.FileName, ImageFormat.Gif);
                            break;
                        }
                    case (int)ShowYUV.eFileType.ePngFile:
                        {
                            imagedata.Save(saveFiledialog.FileName, ImageFormat.Png);
                            break;
                        }
                    case (int)ShowYUV.eFileType.eTiffFile:
                        {
                            imagedata.Save(saveFiledialog.FileName, ImageFormat.Tiff);
                            break;
                        }
                    // An index matching no case writes no file.
                    default:
                        break;
                }
            }
            saveFiledialog.Dispose();
        }

        private void EditAOnlycheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // RGB fields are disabled in alpha-only mode because SetImageData then takes RGB from
            // each existing pixel.
            m_RnumericUpDown.Enabled = m_GnumericUpDown.Enabled = m_BnumericUpDown.Enabled = !m_EditAOnlycheckBox.Checked;
        }
    }
}
