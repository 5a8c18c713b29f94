using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace ShowImagYUV
{
    public partial class ShowYUV : System.Windows.Forms.Form
        {
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowYUV));
                this.m_TopPanel = new System.Windows.Forms.Panel();
                this.m_ProgresPanel = new System.Windows.Forms.Panel();
                this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
                this.m_EndianPanel = new System.Windows.Forms.Panel();
                this.m_ShowEndianDropDownComboBox = new DropDownComboBox();
                this.m_RGBAdropDownComboBox = new DropDownComboBox();
                this.m_EndianLabel = new System.Windows.Forms.Label();
                this.m_SetPanel = new System.Windows.Forms.Panel();


                this.m_StopShowMovie = new System.Windows.Forms.Button();
                this.m_BrightTrackBar = new SettingTrackBar();
                this.m_BrightnessLabel = new System.Windows.Forms.Label();
                this.m_ShowHisButton = new System.Windows.Forms.Button();
                this.m_SizeGroupBox = new System.Windows.Forms.GroupBox();
                this.m_HeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
                this.m_HeightLabel = new System.Windows.Forms.Label();
                this.m_WidthLabel = new System.Windows.Forms.Label();
                this.m_WidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
                this.m_ConvertGroupBox = new System.Windows.Forms.GroupBox();
                this.m_FolderConvertCheckBox = new System.Windows.Forms.CheckBox();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.m_FormatConvertEdianPanel = new System.Windows.Forms.Panel();
                this.m_ConvertEdianFormatdropDownComboBox = new DropDownComboBox();
                this.m_CovertRGBA_IPOdropDownComboBox = new DropDownComboBox();
                this.label3 = new System.Windows.Forms.Label();
                this.m_ConvertButton = new System.Windows.Forms.Button();
                this.m_ConvertComboBox = new DropDownComboBox();
                this.m_FileGroupBox = new System.Windows.Forms.GroupBox();
                this.Linkbutton = new System.Windows.Forms.Button();
                this.m_YUVFormatComboBox = new DropDownComboBox();
                this.m_FileNameButton = new System.Windows.Forms.Button();
                this.m_FileNameextBox = new Drop_DragTextBox();
                this.m_ShowGroupBox = new System.Windows.Forms.GroupBox();
                this.m_ShowMovie = new System.Windows.Forms.Button();
                this.m_ShowTypeComboBox = new System.Windows.Forms.ComboBox();
                this.m_ShowButton = new System.Windows.Forms.Button();
                this.m_DisplayGroupBox = new System.Windows.Forms.GroupBox();
                this.m_BackColorComboBox = new System.Windows.Forms.ComboBox();
                this.m_SaveButton = new System.Windows.Forms.Button();
                this.m_ZoomGroupBox = new System.Windows.Forms.GroupBox();
                this.m_MinusButton = new System.Windows.Forms.Button();
                this.m_PlusButton = new System.Windows.Forms.Button();
                this.m_ZoomButton = new System.Windows.Forms.Button();
                this.m_ZoomHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
                this.label1 = new System.Windows.Forms.Label();
                this.label2 = new System.Windows.Forms.Label();
                this.m_ZoomWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
                this.m_PicturePanel = new System.Windows.Forms.Panel();
                this.m_PictureBox = new PictureBoxWheel();
                this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.changeTransparentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.saveCurrentImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.MiniIconFileDividToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.m_BackpictureBox = new PictureBoxWheel();
                this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
                this.m_ColorDialog = new System.Windows.Forms.ColorDialog();
                this.m_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
                this.m_SrcFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                this.m_DesFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                this.m_TopPanel.SuspendLayout();
                this.m_ProgresPanel.SuspendLayout();
                this.m_EndianPanel.SuspendLayout();
                this.m_SetPanel.SuspendLayout();
                this.m_SizeGroupBox.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_HeightNumericUpDown)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.m_WidthNumericUpDown)).BeginInit();
                this.m_ConvertGroupBox.SuspendLayout();
                this.m_FormatConvertEdianPanel.SuspendLayout();
                this.m_FileGroupBox.SuspendLayout();
            this.m_ShowGroupBox.SuspendLayout();
                this.m_DisplayGroupBox.SuspendLayout();
                this.m_ZoomGroupBox.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_ZoomHeightNumericUpDown)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.m_ZoomWidthNumericUpDown)).BeginInit();
                this.m_PicturePanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).BeginInit();
                this.m_ContextMenuStrip.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_BackpictureBox)).BeginInit();
                this.SuspendLayout();
                // 
                // m_TopPanel
                // 
                this.m_TopPanel.Controls.Add(this.m_ProgresPanel);
                this.m_TopPanel.Controls.Add(this.m_SetPanel);
                this.m_TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.m_TopPanel.Location = new System.Drawing.Point(0, 0);
                this.m_TopPanel.Name = "m_TopPanel";
                this.m_TopPanel.Size = new System.Drawing.Size(1060, 108);
                this.m_TopPanel.TabIndex = 0;
                // 
                // m_ProgresPanel
                // 
                this.m_ProgresPanel.Controls.Add(this.m_ProgressBar);
                this.m_ProgresPanel.Controls.Add(this.m_EndianPanel);
                this.m_ProgresPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_ProgresPanel.Location = new System.Drawing.Point(0, 85);
                this.m_ProgresPanel.Name = "m_ProgresPanel";
                this.m_ProgresPanel.Size = new System.Drawing.Size(1060, 23);
                this.m_ProgresPanel.TabIndex = 14;
                // 
                // m_ProgressBar
                // 
                this.m_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_ProgressBar.Location = new System.Drawing.Point(288, 0);
                this.m_ProgressBar.Name = "m_ProgressBar";
                this.m_ProgressBar.Size = new System.Drawing.Size(772, 23);
                this.m_ProgressBar.TabIndex = 11;
                // 
                // m_EndianPanel
                // 
                this.m_EndianPanel.Controls.Add(this.m_ShowEndianDropDownComboBox);
                this.m_EndianPanel.Controls.Add(this.m_RGBAdropDownComboBox);
                this.m_EndianPanel.Controls.Add(this.m_EndianLabel);
                this.m_EndianPanel.Dock = System.Windows.Forms.DockStyle.Left;
                this.m_EndianPanel.Location = new System.Drawing.Point(0, 0);
                this.m_EndianPanel.Name = "m_EndianPanel";
                this.m_EndianPanel.Size = new System.Drawing.Size(288, 23);
                this.m_EndianPanel.TabIndex = 12;
                // 
                // m_ShowEndianDropDownComboBox
                // 
                this.m_ShowEndianDropDownComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_ShowEndianDropDownComboBox.FormattingEnabled = true;
                this.m_ShowEndianDropDownComboBox.Items.AddRange(new object[] {
            "Little",
            "Big"});
                this.m_ShowEndianDropDownComboBox.Location = new System.Drawing.Point(97, 3);
                this.m_ShowEndianDropDownComboBox.Name = "m_ShowEndianDropDownComboBox";
                this.m_ShowEndianDropDownComboBox.Size = new System.Drawing.Size(78, 20);
                this.m_ShowEndianDropDownComboBox.TabIndex = 4;
            // 
            // m_RGBAdropDownComboBox
            // 
            this.m_RGBAdropDownComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_RGBAdropDownComboBox.FormattingEnabled = true;
            this.m_RGBAdropDownComboBox.Items.AddRange(new object[] {
            "RGBA",
            "ABGR",
            "ARGB"});
            this.m_RGBAdropDownComboBox.Location = new System.Drawing.Point(191, 3);
            this.m_RGBAdropDownComboBox.Name = "m_RGBAdropDownComboBox";
            this.m_RGBAdropDownComboBox.Size = new System.Drawing.Size(89, 20);
            this.m_RGBAdropDownComboBox.TabIndex = 3;
                this.m_RGBAdropDownComboBox.Visible = false;
            // 
            // m_EndianLabel
            // 
            this.m_EndianLabel.AutoSize = true;
            this.m_EndianLabel.Location = new System.Drawing.Point(6, 6);
            this.m_EndianLabel.Name = "m_EndianLabel";
            this.m_EndianLabel.Size = new System.Drawing.Size(78, 12);
            this.m_EndianLabel.TabIndex = 1;
            this.m_EndianLabel.Text = "Endian format:";

                // 
                // m_SetPanel
                // 
                this.m_SetPanel.Controls.Add(this.m_StopShowMovie);
                this.m_SetPanel.Controls.Add(this.m_BrightTrackBar);
                this.m_SetPanel.Controls.Add(this.m_BrightnessLabel);
                this.m_SetPanel.Controls.Add(this.m_ShowHisButton);
                this.m_SetPanel.Controls.Add(this.m_SizeGroupBox);
                this.m_SetPanel.Controls.Add(this.m_ConvertGroupBox);
                this.m_SetPanel.Controls.Add(this.m_FileGroupBox);
                this.m_SetPanel.Controls.Add(this.m_ShowGroupBox);
                this.m_SetPanel.Controls.Add(this.m_DisplayGroupBox);
                this.m_SetPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.m_SetPanel.Location = new System.Drawing.Point(0, 0);
                this.m_SetPanel.Name = "m_SetPanel";
                this.m_SetPanel.Size = new System.Drawing.Size(1060, 85);
                this.m_SetPanel.TabIndex = 13;

                // 
                // m_StopShowMovie
                // 
                this.m_StopShowMovie.Location = new System.Drawing.Point(367, 66);
                this.m_StopShowMovie.Name = "m_StopShowMovie";
                this.m_StopShowMovie.Size = new System.Drawing.Size(84, 19);
                this.m_StopShowMovie.TabIndex = 5;
                this.m_StopShowMovie.Text = "Sto&p Movie";
                this.m_StopShowMovie.UseVisualStyleBackColor = true;
                this.m_StopShowMovie.Visible = false;
                this.m_StopShowMovie.Click += new System.EventHandler(this.StopShowMovie_Click);
                // 
                // m_BrightTrackBar
                // 
                this.m_BrightTrackBar.DecimalPlaces = 0;
                this.m_BrightTrackBar.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_BrightTrackBar.Location = new System.Drawing.Point(186, 63);
                this.m_BrightTrackBar.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
                this.m_BrightTrackBar.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_BrightTrackBar.Name = "m_BrightTrackBar";
                this.m_BrightTrackBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.m_BrightTrackBar.Size = new System.Drawing.Size(175, 22);
                this.m_BrightTrackBar.TabIndex = 16;
                this.m_BrightTrackBar.TrackBarScale = 1;
                this.m_BrightTrackBar.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
                this.m_BrightTrackBar.Visible = false;
                // 
                // m_BrightnessLabel
                // 
                this.m_BrightnessLabel.AutoSize = true;
                this.m_BrightnessLabel.Location = new System.Drawing.Point(115, 67);
                this.m_BrightnessLabel.Name = "m_BrightnessLabel";
                this.m_BrightnessLabel.Size = new System.Drawing.Size(60, 12);
                this.m_BrightnessLabel.TabIndex = 15;
                this.m_BrightnessLabel.Text = "Brightness";
                this.m_BrightnessLabel.Visible = false;
                // 
                // m_ShowHisButton
                // 
                this.m_ShowHisButton.Location = new System.Drawing.Point(12, 60);
                this.m_ShowHisButton.Name = "m_ShowHisButton";
                this.m_ShowHisButton.Size = new System.Drawing.Size(79, 25);
                this.m_ShowHisButton.TabIndex = 13;
                this.m_ShowHisButton.Text = "Histo&gram";
                this.m_ShowHisButton.UseVisualStyleBackColor = true;
                this.m_ShowHisButton.Click += new System.EventHandler(this.ShowHisButton_Click);
                // 
                // m_SizeGroupBox
                // 
                this.m_SizeGroupBox.Controls.Add(this.m_HeightNumericUpDown);
                this.m_SizeGroupBox.Controls.Add(this.m_HeightLabel);
                this.m_SizeGroupBox.Controls.Add(this.m_WidthLabel);
                this.m_SizeGroupBox.Controls.Add(this.m_WidthNumericUpDown);
                this.m_SizeGroupBox.Location = new System.Drawing.Point(3, 0);
                this.m_SizeGroupBox.Name = "m_SizeGroupBox";
                this.m_SizeGroupBox.Size = new System.Drawing.Size(104, 66);
                this.m_SizeGroupBox.TabIndex = 2;
                this.m_SizeGroupBox.TabStop = false;
                this.m_SizeGroupBox.Text = "Size";
                // 
                // m_HeightNumericUpDown
                // 
                this.m_HeightNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
                this.m_HeightNumericUpDown.Location = new System.Drawing.Point(45, 41);
                this.m_HeightNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
                this.m_HeightNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_HeightNumericUpDown.Name = "m_HeightNumericUpDown";
                this.m_HeightNumericUpDown.Size = new System.Drawing.Size(53, 19);
                this.m_HeightNumericUpDown.TabIndex = 4;
                this.m_HeightNumericUpDown.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
                this.m_HeightNumericUpDown.Enter += new System.EventHandler(this.NumericUpDown_Enter);
                // 
                // m_HeightLabel
                // 
                this.m_HeightLabel.AutoSize = true;
                this.m_HeightLabel.Location = new System.Drawing.Point(6, 45);
                this.m_HeightLabel.Name = "m_HeightLabel";
                this.m_HeightLabel.Size = new System.Drawing.Size(38, 12);
                this.m_HeightLabel.TabIndex = 3;
                this.m_HeightLabel.Text = "Height";
                // 
                // m_WidthLabel
                // 
                this.m_WidthLabel.AutoSize = true;
                this.m_WidthLabel.Location = new System.Drawing.Point(6, 22);
                this.m_WidthLabel.Name = "m_WidthLabel";
                this.m_WidthLabel.Size = new System.Drawing.Size(33, 12);
                this.m_WidthLabel.TabIndex = 2;
                this.m_WidthLabel.Text = "Width";

                // 
                // m_WidthNumericUpDown
                // 
                this.m_WidthNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
                this.m_WidthNumericUpDown.Location = new System.Drawing.Point(46, 18);
                this.m_WidthNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
                this.m_WidthNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_WidthNumericUpDown.Name = "m_WidthNumericUpDown";
                this.m_WidthNumericUpDown.Size = new System.Drawing.Size(53, 19);
                this.m_WidthNumericUpDown.TabIndex = 1;
                this.m_WidthNumericUpDown.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
                this.m_WidthNumericUpDown.Enter += new System.EventHandler(this.NumericUpDown_Enter);
                // 
                // m_ConvertGroupBox
                // 
                this.m_ConvertGroupBox.Controls.Add(this.m_FolderConvertCheckBox);
                this.m_ConvertGroupBox.Controls.Add(this.groupBox1);
                this.m_ConvertGroupBox.Controls.Add(this.m_FormatConvertEdianPanel);
                this.m_ConvertGroupBox.Controls.Add(this.m_ConvertButton);
                this.m_ConvertGroupBox.Controls.Add(this.m_ConvertComboBox);
                this.m_ConvertGroupBox.Location = new System.Drawing.Point(777, 1);
                this.m_ConvertGroupBox.Name = "m_ConvertGroupBox";
                this.m_ConvertGroupBox.Size = new System.Drawing.Size(363, 78);
                this.m_ConvertGroupBox.TabIndex = 7;
                this.m_ConvertGroupBox.TabStop = false;
                this.m_ConvertGroupBox.Text = "Convert";
                // 
                // m_FolderConvertCheckBox
                // 
                this.m_FolderConvertCheckBox.AutoSize = true;
                this.m_FolderConvertCheckBox.Location = new System.Drawing.Point(160, 52);
            this.m_FolderConvertCheckBox.Name = "m_FolderConvertCheckBox";
            this.m_FolderConvertCheckBox.Size = new System.Drawing.Size(119, 16);
            this.m_FolderConvertCheckBox.TabIndex = 3;
            this.m_FolderConvertCheckBox.Text = "Folder(&Image only)";
            this.m_FolderConvertCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(226, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(115, 27);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // m_FormatConvertEdianPanel
            // 
            this.m_FormatConvertEdianPanel.Controls.Add(this.m_ConvertEdianFormatdropDownComboBox);
            this.m_FormatConvertEdianPanel.Controls.Add(this.m_CovertRGBA_IPOdropDownComboBox);
            this.m_FormatConvertEdianPanel.Controls.Add(this.label3);
            this.m_FormatConvertEdianPanel.Location = new System.Drawing.Point(4, 45);
            this.m_FormatConvertEdianPanel.Name = "m_FormatConvertEdianPanel";
            this.m_FormatConvertEdianPanel.Size = new System.Drawing.Size(150, 23);
            this.m_FormatConvertEdianPanel.TabIndex = 13;
            // 
            // m_ConvertEdianFormatdropDownComboBox
            //
            this.m_ConvertEdianFormatdropDownComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ConvertEdianFormatdropDownComboBox.FormattingEnabled = true;
            this.m_ConvertEdianFormatdropDownComboBox.Items.AddRange(new object[] {
            "Little",
            "Big"});
            this.m_ConvertEdianFormatdropDownComboBox.Location = new System.Drawing.Point(57, 1);
            this.m_ConvertEdianFormatdropDownComboBox.Name = "m_ConvertEdianFormatdropDownComboBox";
            this.m_ConvertEdianFormatdropDownComboBox.Size = new System.Drawing.Size(70, 20);
            this.m_ConvertEdianFormatdropDownComboBox.TabIndex = 5;
                // 
                // m_CovertRGBA_IPOdropDownComboBox
                // 
                this.m_CovertRGBA_IPOdropDownComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_CovertRGBA_IPOdropDownComboBox.FormattingEnabled = true;
                this.m_CovertRGBA_IPOdropDownComboBox.Items.AddRange(new object[] {
            "RGBA",
            "ABGR",
            "ARGB"});
                this.m_CovertRGBA_IPOdropDownComboBox.Location = new System.Drawing.Point(57, 3);
                this.m_CovertRGBA_IPOdropDownComboBox.Name = "m_CovertRGBA_IPOdropDownComboBox";
                this.m_CovertRGBA_IPOdropDownComboBox.Size = new System.Drawing.Size(83, 20);
                this.m_CovertRGBA_IPOdropDownComboBox.TabIndex = 4;
                this.m_CovertRGBA_IPOdropDownComboBox.Visible = false;
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Dock = System.Windows.Forms.DockStyle.Left;
                this.label3.Location = new System.Drawing.Point(0, 0);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(41, 12);
                this.label3.TabIndex = 1;
                this.label3.Text = "Endian:";
                // 
                // m_ConvertButton
                // 
                this.m_ConvertButton.Location = new System.Drawing.Point(177, 15);
                this.m_ConvertButton.Name = "m_ConvertButton";
                this.m_ConvertButton.Size = new System.Drawing.Size(67, 23);
                this.m_ConvertButton.TabIndex = 2;
                this.m_ConvertButton.Text = "&Convert";
                this.m_ConvertButton.UseVisualStyleBackColor = true;
            this.m_ConvertButton.Click += new System.EventHandler(this.ConvertButton_Click);
            // 
            // m_ConvertComboBox
            // 
            this.m_ConvertComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ConvertComboBox.FormattingEnabled = true;
            this.m_ConvertComboBox.Items.AddRange(new object[] {
            "YUV420(Planar)",
            "YUV422(Planar)",
            "YUV422(Pixel.CCYY)",
            "YUV422(Pixel.YCYC)",
            "Jpeg/PNG/Bitmap..",
            "YCbCr444(Planar)",
            "YCbCr422(Planar 16bit)",
            "YCbCr422(Planar 12bit)",
            "YCbCr420(Planar 12bit)",
            "YCbCr422(Semi-Planar)",
            "YCbCr420(Semi-Planar)",
            "YUV420(Tile 64x16)",
            "RAW 8bit",
            "RAW 12bit",
            "RAW 16bit",
            "RGB8888",
            "RGB4444",
            "RGB565",
            "RGB5551",
            "YCbCr422(Semi-Planar 12bit)",
            "YCbCr420(Semi-Planar 12bit)",
            "YCbCr422(Semi-Planar 16bit)",
            "YCbCr420(Semi-Planar 16bit)",
            "YCbCr422(Planar, 32 byte fillers)",
            "YCbCr422(Planar 10bit)",
            "YCbCr420(Planar 10bit)",
            "YCbCr422(Planar 10bit Pack)",
            "YCbCr420(Planar 10bit Pack)",
            "RAW 10bit Pack"});
            this.m_ConvertComboBox.Location = new System.Drawing.Point(5, 17);
            this.m_ConvertComboBox.Name = "m_ConvertComboBox";
            this.m_ConvertComboBox.Size = new System.Drawing.Size(166, 20);
            this.m_ConvertComboBox.TabIndex = 1;
            this.m_ConvertComboBox.SelectedIndexChanged += new System.EventHandler(this.ConvertComboBox_SelectedIndexChanged);
            // 
            // m_FileGroupBox
            // 
            this.m_FileGroupBox.Controls.Add(this.Linkbutton);
            this.m_FileGroupBox.Controls.Add(this.m_YUVFormatComboBox);
                this.m_FileGroupBox.Controls.Add(this.m_FileNameButton);
                this.m_FileGroupBox.Controls.Add(this.m_FileNameextBox);
                this.m_FileGroupBox.Location = new System.Drawing.Point(111, 1);
                this.m_FileGroupBox.Name = "m_FileGroupBox";
                this.m_FileGroupBox.Size = new System.Drawing.Size(257, 63);
            this.m_FileGroupBox.TabIndex = 3;
            this.m_FileGroupBox.TabStop = false;
            this.m_FileGroupBox.Text = "File";
            // 
            // Linkbutton
            // 
            this.Linkbutton.Location = new System.Drawing.Point(185, 36);
            this.Linkbutton.Name = "Linkbutton";
            this.Linkbutton.Size = new System.Drawing.Size(65, 23);
            this.Linkbutton.TabIndex = 4;
            this.Linkbutton.Text = "&Link";
            this.Linkbutton.UseVisualStyleBackColor = true;
            this.Linkbutton.Visible = false;
            this.Linkbutton.Click += new System.EventHandler(this.button_Click_LinkFileTo1File);

            // 
            // m_YUVFormatComboBox
            // 
            this.m_YUVFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_YUVFormatComboBox.FormattingEnabled = true;
            this.m_YUVFormatComboBox.Items.AddRange(new object[] {
            "YUV420(Planar)",
            "YUV422(Planar)",
            "YUV422(Pixel.CCYY)",
            "YUV422(Pixel.YCYC)",
            "Jpeg/PNG/Bitmap..",
            "YCbCr444(Planar)",
            "YCbCr422(Planar 16bit)",
            "YCbCr422(Planar 12bit)",
            "YCbCr420(Planar 12bit)",
            "YCbCr422(Semi-Planar)",
            "YCbCr420(Semi-Planar)",
            "YUV420(Tile 64x16)",
            "RAW 8bit",
            "RAW 12bit",
            "RAW 16bit",
            "RGB8888",
            "RGB4444",
            "RGB565",
            "RGB5551",
            "YCbCr422(Semi-Planar 12bit)",
            "YCbCr420(Semi-Planar 12bit)",
            "YCbCr422(Semi-Planar 16bit)",
            "YCbCr420(Semi-Planar 16bit)",
            "YCbCr422(Planar, 32 byte fillers)",
            "YCbCr422(Planar 10bit)",
            "YCbCr420(Planar 10bit)",
            "YCbCr422(Planar 10bit Pack)",
            "YCbCr420(Planar 10bit Pack)",
            "RAW 10bit Pack"});
            this.m_YUVFormatComboBox.Location = new System.Drawing.Point(6, 16);
            this.m_YUVFormatComboBox.Name = "m_YUVFormatComboBox";
            this.m_YUVFormatComboBox.Size = new System.Drawing.Size(171, 20);
            this.m_YUVFormatComboBox.TabIndex = 0;
            this.m_YUVFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.YUVFormatComboBox_SelectedIndexChanged);
            // 
            // m_FileNameButton
            // 
            this.m_FileNameButton.Location = new System.Drawing.Point(185, 14);
            this.m_FileNameButton.Name = "m_FileNameButton";
            this.m_FileNameButton.Size = new System.Drawing.Size(65, 23);
            this.m_FileNameButton.TabIndex = 2;
            this.m_FileNameButton.Text = "&File";
            this.m_FileNameButton.UseVisualStyleBackColor = true;
            this.m_FileNameButton.Click += new System.EventHandler(this.m_FileNameButton_Click);
            // 
            // m_FileNameextBox
            // 
            this.m_FileNameextBox.AllowDrop = true;
            this.m_FileNameextBox.Location = new System.Drawing.Point(6, 40);
            this.m_FileNameextBox.Name = "m_FileNameextBox";
            this.m_FileNameextBox.Size = new System.Drawing.Size(171, 19);
            this.m_FileNameextBox.TabIndex = 3;
            // 
            // m_ShowGroupBox
            // 
            this.m_ShowGroupBox.Controls.Add(this.m_ShowMovie);
            this.m_ShowGroupBox.Controls.Add(this.m_ShowTypeComboBox);
                this.m_ShowGroupBox.Controls.Add(this.m_ShowButton);
                this.m_ShowGroupBox.Location = new System.Drawing.Point(374, 3);
                this.m_ShowGroupBox.Name = "m_ShowGroupBox";
                this.m_ShowGroupBox.Size = new System.Drawing.Size(140, 63);
            this.m_ShowGroupBox.TabIndex = 4;
            this.m_ShowGroupBox.TabStop = false;
            this.m_ShowGroupBox.Text = "Show";
            // 
            // m_ShowMovie
            // 
            this.m_ShowMovie.Location = new System.Drawing.Point(47, 37);
            this.m_ShowMovie.Name = "m_ShowMovie";
            this.m_ShowMovie.Size = new System.Drawing.Size(77, 22);
            this.m_ShowMovie.TabIndex = 4;
            this.m_ShowMovie.Text = "Show &Movie";
            this.m_ShowMovie.UseVisualStyleBackColor = true;
                this.m_ShowMovie.Click += new System.EventHandler(this.ShowMovie_Click);
                // 
                // m_ShowTypeComboBox
                // 
                this.m_ShowTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_ShowTypeComboBox.FormattingEnabled = true;
                this.m_ShowTypeComboBox.Items.AddRange(new object[] {
            "YCbCr",
            "Y only",
            "Cb only",
            "Cr only"});
                this.m_ShowTypeComboBox.Location = new System.Drawing.Point(5, 12);
                this.m_ShowTypeComboBox.Name = "m_ShowTypeComboBox";
                this.m_ShowTypeComboBox.Size = new System.Drawing.Size(79, 20);
                this.m_ShowTypeComboBox.TabIndex = 1;
                // 
                // m_ShowButton
                // 
                this.m_ShowButton.Location = new System.Drawing.Point(84, 11);
                this.m_ShowButton.Name = "m_ShowButton";
                this.m_ShowButton.Size = new System.Drawing.Size(51, 22);
                this.m_ShowButton.TabIndex = 3;
                this.m_ShowButton.Text = "&Show";
                this.m_ShowButton.UseVisualStyleBackColor = true;
                this.m_ShowButton.Click += new System.EventHandler(this.m_ShowButton_Click);
                // 
                // m_DisplayGroupBox
                // 
                this.m_DisplayGroupBox.Controls.Add(this.m_BackColorComboBox);
                this.m_DisplayGroupBox.Controls.Add(this.m_SaveButton);
                this.m_DisplayGroupBox.Controls.Add(this.m_ZoomGroupBox);

                this.m_DisplayGroupBox.Location = new System.Drawing.Point(515, 2);
                this.m_DisplayGroupBox.Name = "m_DisplayGroupBox";
                this.m_DisplayGroupBox.Size = new System.Drawing.Size(256, 77);
                this.m_DisplayGroupBox.TabIndex = 6;
            this.m_DisplayGroupBox.TabStop = false;
            this.m_DisplayGroupBox.Text = "Display area";
            // 
            // m_BackColorComboBox
            // 
            this.m_BackColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_BackColorComboBox.FormattingEnabled = true;
            this.m_BackColorComboBox.Items.AddRange(new object[] {
            "BackImage",
            "Back Color"});
                this.m_BackColorComboBox.Location = new System.Drawing.Point(6, 19);
                this.m_BackColorComboBox.Name = "m_BackColorComboBox";
                this.m_BackColorComboBox.Size = new System.Drawing.Size(83, 20);
                this.m_BackColorComboBox.TabIndex = 0;
                this.m_BackColorComboBox.SelectedIndexChanged += new System.EventHandler(this.BackColorComboBox_SelectedIndexChanged);
                // 
                // m_SaveButton
                // 
                this.m_SaveButton.Location = new System.Drawing.Point(6, 43);
                this.m_SaveButton.Name = "m_SaveButton";
                this.m_SaveButton.Size = new System.Drawing.Size(83, 22);
                this.m_SaveButton.TabIndex = 2;
                this.m_SaveButton.Text = "S&ave";
                this.m_SaveButton.UseVisualStyleBackColor = true;
                this.m_SaveButton.Click += new System.EventHandler(this.m_SaveButton_Click);
                // 
                // m_ZoomGroupBox
                // 
                this.m_ZoomGroupBox.Controls.Add(this.m_MinusButton);
                this.m_ZoomGroupBox.Controls.Add(this.m_PlusButton);
                this.m_ZoomGroupBox.Controls.Add(this.m_ZoomButton);
                this.m_ZoomGroupBox.Controls.Add(this.m_ZoomHeightNumericUpDown);
                this.m_ZoomGroupBox.Controls.Add(this.label1);
                this.m_ZoomGroupBox.Controls.Add(this.label2);
                this.m_ZoomGroupBox.Controls.Add(this.m_ZoomWidthNumericUpDown);
                this.m_ZoomGroupBox.Location = new System.Drawing.Point(95, 9);
                this.m_ZoomGroupBox.Name = "m_ZoomGroupBox";
                this.m_ZoomGroupBox.Size = new System.Drawing.Size(155, 61);
                this.m_ZoomGroupBox.TabIndex = 1;
                this.m_ZoomGroupBox.TabStop = false;
                this.m_ZoomGroupBox.Text = "Zoom";
                // 
                // m_MinusButton
                // 
                this.m_MinusButton.Location = new System.Drawing.Point(127, 36);
                this.m_MinusButton.Name = "m_MinusButton";
                this.m_MinusButton.Size = new System.Drawing.Size(22, 22);
                this.m_MinusButton.TabIndex = 11;
                this.m_MinusButton.Text = "-";
                this.m_MinusButton.UseVisualStyleBackColor = true;
                this.m_MinusButton.Click += new System.EventHandler(this.m_PlusMinusButton_Click);
                // 
                // m_PlusButton
                // 
                this.m_PlusButton.Location = new System.Drawing.Point(102, 36);
                this.m_PlusButton.Name = "m_PlusButton";
                this.m_PlusButton.Size = new System.Drawing.Size(22, 22);
                this.m_PlusButton.TabIndex = 10;
                this.m_PlusButton.Text = "+";
                this.m_PlusButton.UseVisualStyleBackColor = true;
                this.m_PlusButton.Click += new System.EventHandler(this.m_PlusMinusButton_Click);
                // 
                // m_ZoomButton
                // 
                this.m_ZoomButton.Location = new System.Drawing.Point(102, 9);
                this.m_ZoomButton.Name = "m_ZoomButton";
                this.m_ZoomButton.Size = new System.Drawing.Size(47, 23);
                this.m_ZoomButton.TabIndex = 9;
                this.m_ZoomButton.Text = "&Zoom";
                this.m_ZoomButton.UseVisualStyleBackColor = true;
                this.m_ZoomButton.Click += new System.EventHandler(this.m_ZoomButton_Click);
                // 
                // m_ZoomHeightNumericUpDown
                // 
                this.m_ZoomHeightNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
                this.m_ZoomHeightNumericUpDown.Location = new System.Drawing.Point(45, 37);
                this.m_ZoomHeightNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
                this.m_ZoomHeightNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_ZoomHeightNumericUpDown.Name = "m_ZoomHeightNumericUpDown";
                this.m_ZoomHeightNumericUpDown.Size = new System.Drawing.Size(53, 19);
                this.m_ZoomHeightNumericUpDown.TabIndex = 8;
                this.m_ZoomHeightNumericUpDown.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
                this.m_ZoomHeightNumericUpDown.Enter += new System.EventHandler(this.NumericUpDown_Enter);
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(4, 41);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(38, 12);
                this.label1.TabIndex = 7;
                this.label1.Text = "Height";
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(4, 18);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(33, 12);
                this.label2.TabIndex = 6;
                this.label2.Text = "Width";
                // 
                // m_ZoomWidthNumericUpDown
                // 
                this.m_ZoomWidthNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
                this.m_ZoomWidthNumericUpDown.Location = new System.Drawing.Point(45, 12);
                this.m_ZoomWidthNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
                this.m_ZoomWidthNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.m_ZoomWidthNumericUpDown.Name = "m_ZoomWidthNumericUpDown";
                this.m_ZoomWidthNumericUpDown.Size = new System.Drawing.Size(53, 19);
                this.m_ZoomWidthNumericUpDown.TabIndex = 5;
                this.m_ZoomWidthNumericUpDown.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
                this.m_ZoomWidthNumericUpDown.Enter += new System.EventHandler(this.NumericUpDown_Enter);

                // 
                // m_PicturePanel
                // 
                this.m_PicturePanel.AutoScroll = true;
                this.m_PicturePanel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                this.m_PicturePanel.Controls.Add(this.m_PictureBox);
                this.m_PicturePanel.Controls.Add(this.m_BackpictureBox);
                this.m_PicturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_PicturePanel.Location = new System.Drawing.Point(0, 108);
                this.m_PicturePanel.Name = "m_PicturePanel";
                this.m_PicturePanel.Size = new System.Drawing.Size(1060, 377);
                this.m_PicturePanel.TabIndex = 1;
                // 
                // m_PictureBox
                // 
                this.m_PictureBox.BackColor = System.Drawing.Color.White;
                this.m_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.m_PictureBox.ContextMenuStrip = this.m_ContextMenuStrip;
                this.m_PictureBox.Location = new System.Drawing.Point(0, 0);
                this.m_PictureBox.Name = "m_PictureBox";
                this.m_PictureBox.Padding = new System.Windows.Forms.Padding(10);
                this.m_PictureBox.Size = new System.Drawing.Size(1157, 377);
                this.m_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                this.m_PictureBox.TabIndex = 0;
                this.m_PictureBox.TabStop = false;
                this.m_PictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
                this.Resize += new System.EventHandler(this.ShowYUV_Resize);
                // 
                // m_ContextMenuStrip
                // 
                this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.changeTransparentToolStripMenuItem,
            this.saveCurrentImageToolStripMenuItem,
            this.MiniIconFileDividToolStripMenuItem});
                this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
                this.m_ContextMenuStrip.Size = new System.Drawing.Size(178, 92);
                // 
                // editToolStripMenuItem
                // 
                this.editToolStripMenuItem.Name = "editToolStripMenuItem";
                this.editToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
                this.editToolStripMenuItem.Text = "Edit";
                this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
                // 
                // changeTransparentToolStripMenuItem
                // 
                this.changeTransparentToolStripMenuItem.Name = "changeTransparentToolStripMenuItem";
                this.changeTransparentToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
                this.changeTransparentToolStripMenuItem.Text = "Change transparent";
                this.changeTransparentToolStripMenuItem.Click += new System.EventHandler(this.changeTransparentToolStripMenuItem_Click);
                // 
                // saveCurrentImageToolStripMenuItem
                // 
                this.saveCurrentImageToolStripMenuItem.Name = "saveCurrentImageToolStripMenuItem";
                this.saveCurrentImageToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
                this.saveCurrentImageToolStripMenuItem.Text = "Save current image";
                this.saveCurrentImageToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentImageToolStripMenuItem_Click);
                // 
                // MiniIconFileDividToolStripMenuItem
                // 
                this.MiniIconFileDividToolStripMenuItem.Name = "MiniIconFileDividToolStripMenuItem";
                this.MiniIconFileDividToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
                this.MiniIconFileDividToolStripMenuItem.Text = "ちびIconFile分割";
                this.MiniIconFileDividToolStripMenuItem.Visible = false;
                this.MiniIconFileDividToolStripMenuItem.Click += new System.EventHandler(this.DivideDrawIconAreaFileToolStripMenuItem_Click);
                // 
                // m_BackpictureBox
                // 
                this.m_BackpictureBox.BackColor = System.Drawing.Color.White;
                this.m_BackpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.m_BackpictureBox.Location = new System.Drawing.Point(3, 2);
                this.m_BackpictureBox.Name = "m_BackpictureBox";
                this.m_BackpictureBox.Padding = new System.Windows.Forms.Padding(10);
                this.m_BackpictureBox.Size = new System.Drawing.Size(910, 331);
                this.m_BackpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                this.m_BackpictureBox.TabIndex = 1;
                this.m_BackpictureBox.TabStop = false;
                // 
                // m_OpenFileDialog
                // 
                this.m_OpenFileDialog.FileName = "*.*";
                this.m_OpenFileDialog.Filter = "YUV File|*.*";
            // 
            // m_SaveFileDialog
            // 
            this.m_SaveFileDialog.Filter = "Png File|*.png"
            + "|Jpeg File|*.jpg;*.jpeg"
            +"|Bitmap File|*.bmp"
            +"|Gif File|*.gif"
            +"|Tiff File|*.tiff";
            // 
            // ShowYUV
            // 
            this.AllowDrop = true;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.AutoScrollMargin = new System.Drawing.Size(10, 0);
                this.ClientSize = new System.Drawing.Size(1060, 485);
                this.Controls.Add(this.m_PicturePanel);
                this.Controls.Add(this.m_TopPanel);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShowYUV";
            this.Text = "Show YCbCr Image";
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowYUV_FormClosing);
                this.Load += new System.EventHandler(this.ShowYUV_Load);
                this.m_TopPanel.ResumeLayout(false);
                this.m_ProgresPanel.ResumeLayout(false);
                this.m_EndianPanel.ResumeLayout(false);
                this.m_EndianPanel.PerformLayout();
                this.m_SetPanel.ResumeLayout(false);
                this.m_SetPanel.PerformLayout();
                this.m_SizeGroupBox.ResumeLayout(false);
                this.m_SizeGroupBox.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_HeightNumericUpDown)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.m_WidthNumericUpDown)).EndInit();
                this.m_ConvertGroupBox.ResumeLayout(false);
                this.m_ConvertGroupBox.PerformLayout();
                this.m_FormatConvertEdianPanel.ResumeLayout(false);
                this.m_FormatConvertEdianPanel.PerformLayout();
                this.m_FileGroupBox.ResumeLayout(false);
                this.m_FileGroupBox.PerformLayout();
                this.m_ShowGroupBox.ResumeLayout(false);
                this.m_DisplayGroupBox.ResumeLayout(false);
                this.m_ZoomGroupBox.ResumeLayout(false);
                this.m_ZoomGroupBox.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_ZoomHeightNumericUpDown)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.m_ZoomWidthNumericUpDown)).EndInit();
                this.m_PicturePanel.ResumeLayout(false);
                this.m_PicturePanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).EndInit();
                this.m_ContextMenuStrip.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.m_BackpictureBox)).EndInit();
                this.ResumeLayout(false);

            }

        }
}
