/*
 * Lets the user cut a bitmap into up to ten rectangles listed in an editable grid and write each
 * one as a raw pixel file. The grid is bound to a DataSet table with X, Y, Width, Height and
 * Address columns; Save and Load move that table to and from XML, and Clear empties it. On OK the
 * rows are checked for count, bounds and size steps, and each row's Address after the first is
 * derived from the row before it. The rectangles are then sorted and tested pairwise for overlap,
 * and only after that is a file name asked for and one file per rectangle written at 8 or 4 bits
 * per channel.
 */
using ShowYCbCrImage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ShowImagYUV
{
    public class DivideDrawIconAreaFileForm : Form
    {
        /// <summary>
        /// Source bitmap, set once by the constructor; OK_Click reads its size for the bounds check
        /// and its pixels for output.
        /// </summary>
        private Bitmap ImgaeData;
        private IContainer components;
        private GroupBox groupBox1;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private GroupBox groupBox2;
        private DataGridViewClass m_DrawIconAreaDataGridView;
        private System.Data.DataSet m_DrawIconAreaDataSet;
        private System.Data.DataTable m_DrawIconAreaTable;
        private System.Data.DataColumn m_ColumnX;
        private System.Data.DataColumn m_ColumnY;
        private System.Data.DataColumn m_ColumnWidth;
        private System.Data.DataColumn m_ColumnHeight;
        private DataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn yDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Address;
        private System.Data.DataColumn m_AddressDataColumn;
        private RadioButton radioButton;
        /// <summary>
        /// When checked, pixels are written as four bytes; otherwise as two packed bytes. Both
        /// radio buttons sit in groupBox1, so this one's state alone decides the format.
        /// </summary>
        private RadioButton m_FormatRadioButton;

        public DivideDrawIconAreaFileForm(Bitmap aImgaeData) 
        {
            this.ImgaeData = aImgaeData;
            InitializeComponent();
        }

        /// <summary>
        /// Edges are inclusive: the right edge is X + Width - 1. Rectangles overlap unless one lies
        /// wholly beyond another side. With X=0, Width=4 (right edge 3) and another at X=4, the
        /// test 3 &lt; 4 holds, so touching rectangles do not overlap.
        /// </summary>
        private bool IsOverlapRect(T_Rect rect1, T_Rect rect2)
        {
            bool bRet = true;
            int rt = rect1.X + rect1.Width - 1;
            int rt2 = rect2.X + rect2.Width - 1;
            int rb = rect1.Y + rect1.Height - 1;
            int rb2 = rect2.Y + rect2.Height - 1;

            if ((rect1.X > rt2) ||   // left1 > right2
                (rt < rect2.X) ||    // right1 < left2
                (rb < rect2.Y) ||    // bottom1 < top2
                (rect1.Y > rb2))     // top1 > bottom2
            {
                bRet = false;
            }
            return bRet;
        }
        private void OK_Click(object sender, EventArgs e) 
        {
            // Only 1 to 10 rows are accepted; an empty table stops here.
            if (m_DrawIconAreaTable.Rows.Count > 10 || m_DrawIconAreaTable.Rows.Count < 1)
            {
                MessageBox.Show("ちびIcon領域数が間違っています",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool bOK = true;

            T_Rect[] rect = new T_Rect[m_DrawIconAreaTable.Rows.Count];

            for (int iRectIndex = 0; iRectIndex < m_DrawIconAreaTable.Rows.Count; iRectIndex++)
            {
                // Each cell is unboxed to int; the columns are typed int with a default of 0.
                rect[iRectIndex] = new T_Rect(
                    (int)m_DrawIconAreaTable.Rows[iRectIndex][m_ColumnX],
                    (int)m_DrawIconAreaTable.Rows[iRectIndex][m_ColumnY],
                    (int)m_DrawIconAreaTable.Rows[iRectIndex][m_ColumnWidth],
                    (int)m_DrawIconAreaTable.Rows[iRectIndex][m_ColumnHeight]);

                // A rectangle must end inside the image, with a width that is a multiple of 4 and
                // an even height. For example, Width 30 fails, since 30 % 4 = 2. The first bad row
                // stops the loop, so addresses of the rows after it are left as they were.
                if (ImgaeData.Width < (rect[iRectIndex].X + rect[iRectIndex].Width) ||
                    ImgaeData.Height < (rect[iRectIndex].Y + rect[iRectIndex].Height) ||
                    (rect[iRectIndex].Width % 4) != 0 || (rect[iRectIndex].Height % 2) != 0)
                {
                    MessageBox.Show("ちびIcon領域サイズNG",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                    break;
                }
                
                if (iRectIndex > 0)
                {
                    // The previous row's Address holds a hex string, with or without the 0x
                    // prefix; an empty one counts as 0.
                    UInt32 exAddress = Convert.ToUInt32(m_DrawIconAreaTable.Rows[iRectIndex - 1][m_AddressDataColumn] as string, 16);
                    // Adds the previous rectangle's Width * Height * 4 bytes. For example,
                    // 0x00001000 plus a 16 x 8 rectangle (512 = 0x200) gives 0x00001200. The first
                    // row's address is never changed here, and each later row reads the value just
                    // written for the row before it.
                    exAddress = (UInt32)(exAddress + rect[iRectIndex - 1].Height * rect[iRectIndex - 1].Width * 4);
                    m_DrawIconAreaTable.Rows[iRectIndex][m_AddressDataColumn] = "0x" + exAddress.ToString("X08");
                }
            }

            if (bOK == true)
            {
                // Output files are numbered in this sorted order, which T_Rect's comparison
                // decides, not in table row order.
                Array.Sort(rect);
                for (int i = 0; i < rect.Length; i++)
                {
                    for (int j = 0; j < rect.Length; j++)
                    {
                        // Every ordered pair is tested, so each pair is checked twice; the first
                        // overlap ends both loops and nothing is written.
                        if ((i != j) && IsOverlapRect(rect[j], rect[i]))
                        {
                            MessageBox.Show("矩形が跨っていますよ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                            break;
                        }
                    }
                    if (bOK == false)
                        break;
                }
                if (bOK == true)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Title = "ちびIcon領域File名設定して下さい";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string pathName = Path.GetDirectoryName(saveFileDialog.FileName);
                        pathName += Path.DirectorySeparatorChar;
                        for (int index = 0; index < rect.Length; index++)
                        {
                            // The name is the chosen base name plus the index, width and height.
                            // For example, "icon.bin" with index 0 and a 32 x 16 rectangle gives
                            // "icon0_32_16.bin" in the chosen folder. FileMode.Create overwrites
                            // any existing file.
                            using (FileStream file = new FileStream(pathName + Path.GetFileNameWithoutExtension(saveFileDialog.FileName) + index.ToString() + "_" + rect[index].Width.ToString() + "_" + rect[index].Height.ToString() + Path.GetExtension(saveFileDialog.FileName), FileMode.Create))
                            using (BinaryWriter bw = new BinaryWriter(file))
                            {
                                for (int j = 0; j < rect[index].Height; j++)
                                {
                                    for (int i = 0; i < rect[index].Width; i++)
                                    {
                                        // Pixels go out row by row from the rectangle's top-left
                                        // corner.
                                        Color pixelColor = ImgaeData.GetPixel(i + rect[index].X, j  + rect[index].Y);

                                        if (m_FormatRadioButton.Checked)
                                        {
                                            bw.Write(pixelColor.A);
                                            bw.Write(pixelColor.B);
                                            bw.Write(pixelColor.G);
                                            bw.Write(pixelColor.R);
                                        }
                                        else
                                        {
                                            // Keeps the high nibble of each channel. With B=0x80
                                            // and A=0xFF, the first byte is 0x8F; with R=0x12 and
                                            // G=0x34, the second byte is 0x13.
                                            int WriteData1 = (pixelColor.B & 0xF0) | (pixelColor.A >> 4);
                                            int WriteData2 = (pixelColor.R & 0xF0) | (pixelColor.G >> 4);

                                            bw.Write((byte)WriteData1);
                                            bw.Write((byte)WriteData2);
                                        }

                                    }
                                }
                            }
                        }
                        // Shown only after every rectangle's file has been written.
                        MessageBox.Show("The end", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }

            }
        }

        private void Save_Click(object sender, EventArgs e) 
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "(*.xml)|*.xml";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // XMLファイルを出力
                m_DrawIconAreaDataSet.WriteXml(saveFileDialog.FileName);
            }
        }
        /// <summary>
        /// Clearing first makes the file's rows replace the current ones rather than join them
        /// under the X, Y key.
        /// </summary>
        private void Load_Click(object sender, EventArgs e) 
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "(*.xml)|*.xml";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Listクリアして
                m_DrawIconAreaTable.Clear();
                // XMLからDataSetに読み込む
                m_DrawIconAreaDataSet.ReadXml(openFileDialog.FileName);
            }
        }
        /// <summary>
        /// The grid is bound to this table, so it shows no rows afterwards.
        /// </summary>
        private void Clear_Click(object sender, EventArgs e) 
        {
            m_DrawIconAreaTable.Clear();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the four buttons to their handlers and binds the grid to DrawIconAreaTable. X and
        /// Y form a unique primary key, so no two rows may share an origin. The Address column has
        /// no DataType set and so holds strings. The RGBA8888 button starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DivideDrawIconAreaFileForm));
            this.groupBox1 = new GroupBox();
            this.button4 = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.groupBox2 = new GroupBox();
            this.m_DrawIconAreaDataGridView = new DataGridViewClass();
            this.xDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.yDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Address = new DataGridViewTextBoxColumn();
            this.m_DrawIconAreaDataSet = new System.Data.DataSet();
            this.m_DrawIconAreaTable = new System.Data.DataTable();
            this.m_ColumnX = new System.Data.DataColumn();
            this.m_ColumnY = new System.Data.DataColumn();
            this.m_ColumnWidth = new System.Data.DataColumn();
            this.m_ColumnHeight = new System.Data.DataColumn();
            this.m_AddressDataColumn = new System.Data.DataColumn();
            this.m_FormatRadioButton = new RadioButton();
            this.radioButton = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawIconAreaDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawIconAreaDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawIconAreaTable)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton);
            this.groupBox1.Controls.Add(this.m_FormatRadioButton);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(383, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 3;
            this.button4.Text = "Load";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.Load_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(302, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.Save_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(477, 16);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Clear";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.Clear_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(21, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.OK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_DrawIconAreaDataGridView);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(564, 207);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "分割設定";
            // 
            // m_DrawIconAreaDataGridView
            // 
            this.m_DrawIconAreaDataGridView.AutoGenerateColumns = false;
            this.m_DrawIconAreaDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DrawIconAreaDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.xDataGridViewTextBoxColumn,
            this.yDataGridViewTextBoxColumn,
            this.widthDataGridViewTextBoxColumn,
            this.heightDataGridViewTextBoxColumn,
            this.Address});
            this.m_DrawIconAreaDataGridView.DataMember = "DrawIconAreaTable";
            this.m_DrawIconAreaDataGridView.DataSource = this.m_DrawIconAreaDataSet;
            this.m_DrawIconAreaDataGridView.Dock = DockStyle.Fill;
            this.m_DrawIconAreaDataGridView.Location = new System.Drawing.Point(3, 15);
            this.m_DrawIconAreaDataGridView.Name = "m_DrawIconAreaDataGridView";
            this.m_DrawIconAreaDataGridView.RowTemplate.Height = 21;
            this.m_DrawIconAreaDataGridView.Size = new System.Drawing.Size(558, 189);
            this.m_DrawIconAreaDataGridView.TabIndex = 0;
            // 
            // xDataGridViewTextBoxColumn
            // 
            this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
            this.xDataGridViewTextBoxColumn.HeaderText = "X";
            this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
            // 
            // yDataGridViewTextBoxColumn
            // 
            this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
            this.yDataGridViewTextBoxColumn.HeaderText = "Y";
            this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.DataPropertyName = "Width";
            this.widthDataGridViewTextBoxColumn.HeaderText = "Width";
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn.HeaderText = "Height";
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            // 
            // m_DrawIconAreaDataSet
            // 
            this.m_DrawIconAreaDataSet.DataSetName = "DrawIconAreaDataSet";
            this.m_DrawIconAreaDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.m_DrawIconAreaTable});
            // 
            // m_DrawIconAreaTable
            // 
            this.m_DrawIconAreaTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.m_ColumnX,
            this.m_ColumnY,
            this.m_ColumnWidth,
            this.m_ColumnHeight,
            this.m_AddressDataColumn});
            this.m_DrawIconAreaTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {"X", "Y" }, true)});
            this.m_DrawIconAreaTable.PrimaryKey = new System.Data.DataColumn[] {
            this.m_ColumnX,
            this.m_ColumnY};
            this.m_DrawIconAreaTable.TableName = "DrawIconAreaTable";
            // 
            // m_ColumnX
            // 
            this.m_ColumnX.AllowDBNull = false;
            this.m_ColumnX.Caption = "X";
            this.m_ColumnX.ColumnName = "X";
            this.m_ColumnX.DataType = typeof(int);
            this.m_ColumnX.DefaultValue = 0;
            // 
            // m_ColumnY
            // 
            this.m_ColumnY.AllowDBNull = false;
            this.m_ColumnY.Caption = "Y";
            this.m_ColumnY.ColumnName = "Y";
            this.m_ColumnY.DataType = typeof(int);
            this.m_ColumnY.DefaultValue = 0;
            // 
            // m_ColumnWidth
            // 
            this.m_ColumnWidth.Caption = "Width";
            this.m_ColumnWidth.ColumnName = "Width";
            this.m_ColumnWidth.DataType = typeof(int);
            this.m_ColumnWidth.DefaultValue = 0;
            // 
            // m_ColumnHeight
            // 
            this.m_ColumnHeight.Caption = "Height";
            this.m_ColumnHeight.ColumnName = "Height";
            this.m_ColumnHeight.DataType = typeof(int);
            this.m_ColumnHeight.DefaultValue = 0;
            // 
            // m_AddressDataColumn
            // 
            this.m_AddressDataColumn.Caption = "Address";
            this.m_AddressDataColumn.ColumnName = "Address";
            // 
            // m_FormatRadioButton
            // 
            this.m_FormatRadioButton.AutoSize = true;
            this.m_FormatRadioButton.Checked = true;
            this.m_FormatRadioButton.Location = new System.Drawing.Point(113, 21);
            this.m_FormatRadioButton.Name = "m_FormatRadioButton";
            this.m_FormatRadioButton.Size = new System.Drawing.Size(79, 16);
            this.m_FormatRadioButton.TabIndex = 4;
            this.m_FormatRadioButton.Text = "RGBA8888";
            this.m_FormatRadioButton.UseVisualStyleBackColor = true;
            // 
            // radioButton
            // 
            this.radioButton.AutoSize = true;
            this.radioButton.Location = new System.Drawing.Point(207, 19);
            this.radioButton.Name = "radioButton";
            this.radioButton.Size = new System.Drawing.Size(79, 16);
            this.radioButton.TabIndex = 5;
            this.radioButton.Text = "RGBA4444";
            this.radioButton.UseVisualStyleBackColor = true;
            // 
            // DivideDrawIconAreaFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 262);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DivideDrawIconAreaFileForm";
            this.Text = "Divide DrawIcon Area File";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawIconAreaDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawIconAreaDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DrawIconAreaTable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
