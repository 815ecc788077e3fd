namespace PurchaseOrderCreater
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labelCadFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonBrowseFile = new System.Windows.Forms.Button();
            this.checkBoxSizeRef = new System.Windows.Forms.CheckBox();
            this.textBoxSizeRef = new System.Windows.Forms.TextBox();
            this.buttonSizeRefence = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxPagePrefix = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPageNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxTanto = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxJobNo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxJobName = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxJobDetail = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxShortName = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxMgrNo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxKoku = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxTatekata = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxShipto = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPaintName = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxCate = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxGroup = new System.Windows.Forms.TextBox();
            this.reoGridControl1 = new unvell.ReoGrid.ReoGridControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxCategory = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup = new System.Windows.Forms.CheckBox();
            this.checkBoxShipTo = new System.Windows.Forms.CheckBox();
            this.checkBoxTatekata = new System.Windows.Forms.CheckBox();
            this.checkBoxPaint = new System.Windows.Forms.CheckBox();
            this.checkBoxGongQu = new System.Windows.Forms.CheckBox();
            this.buttonCheckAllPage = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxPoCategory = new System.Windows.Forms.CheckBox();
            this.checkBoxPoGroup = new System.Windows.Forms.CheckBox();
            this.checkboxPoShipto = new System.Windows.Forms.CheckBox();
            this.checkBoxPoTatekata = new System.Windows.Forms.CheckBox();
            this.checkBoxPoPaint = new System.Windows.Forms.CheckBox();
            this.checkBoxPoKoku = new System.Windows.Forms.CheckBox();
            this.checkBoxPoSizeino = new System.Windows.Forms.CheckBox();
            this.checkBoxPomateral = new System.Windows.Forms.CheckBox();
            this.checkBoxPoJoint = new System.Windows.Forms.CheckBox();
            this.checkBoxPoCount = new System.Windows.Forms.CheckBox();
            this.checkBoxPoLength = new System.Windows.Forms.CheckBox();
            this.checkBoxPoPartName = new System.Windows.Forms.CheckBox();
            this.buttonAllCompare = new System.Windows.Forms.Button();
            this.checkBoxPageOrder = new System.Windows.Forms.CheckBox();
            this.textBoxPartNamePageOrder = new System.Windows.Forms.TextBox();
            this.buttonAddPartNameToPageOrder = new System.Windows.Forms.Button();
            this.listBoxPartNameOfPageOrder = new System.Windows.Forms.ListBox();
            this.buttonDeletePageOrder = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonSavePageOrder = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonAddPage = new System.Windows.Forms.Button();
            this.buttonAllClear = new System.Windows.Forms.Button();
            this.buttonSaveResult = new System.Windows.Forms.Button();
            this.buttonDividOutput = new System.Windows.Forms.Button();
            this.labelAcadFolder = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonSaveMatrial = new System.Windows.Forms.Button();
            this.dataGridViewMatrial = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSaveSteel = new System.Windows.Forms.Button();
            this.dataGridViewSteel = new System.Windows.Forms.DataGridView();
            this.size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Actiton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSaveParts = new System.Windows.Forms.Button();
            this.dataGridViewParts = new System.Windows.Forms.DataGridView();
            this.Mark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Matrial = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSave = new System.Windows.Forms.Button();
            this.dataGridViewPartsName = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnPageLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPageMerge = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewMateralType = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPageMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPagePartsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SelectPdfMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteThisPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteThisPageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMatrial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSteel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartsName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMateralType)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1536, 912);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.labelAcadFolder);
            this.tabPage1.Controls.Add(this.buttonDividOutput);
            this.tabPage1.Controls.Add(this.buttonSaveResult);
            this.tabPage1.Controls.Add(this.buttonAllClear);
            this.tabPage1.Controls.Add(this.buttonAddPage);
            this.tabPage1.Controls.Add(this.buttonUpdate);
            this.tabPage1.Controls.Add(this.buttonSavePageOrder);
            this.tabPage1.Controls.Add(this.buttonMoveDown);
            this.tabPage1.Controls.Add(this.buttonMoveUp);
            this.tabPage1.Controls.Add(this.buttonDeletePageOrder);
            this.tabPage1.Controls.Add(this.listBoxPartNameOfPageOrder);
            this.tabPage1.Controls.Add(this.buttonAddPartNameToPageOrder);
            this.tabPage1.Controls.Add(this.textBoxPartNamePageOrder);
            this.tabPage1.Controls.Add(this.checkBoxPageOrder);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.reoGridControl1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.buttonSizeRefence);
            this.tabPage1.Controls.Add(this.textBoxSizeRef);
            this.tabPage1.Controls.Add(this.checkBoxSizeRef);
            this.tabPage1.Controls.Add(this.buttonBrowseFile);
            this.tabPage1.Controls.Add(this.textBoxFile);
            this.tabPage1.Controls.Add(this.labelCadFile);
            this.tabPage1.ContextMenuStrip = this.contextMenuStrip3;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1528, 886);
            this.tabPage1.Text = "購買指図書";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridViewMatrial);
            this.tabPage2.Controls.Add(this.buttonSaveMatrial);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1528, 886);
            this.tabPage2.Text = "材質";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridViewSteel);
            this.tabPage3.Controls.Add(this.buttonSaveSteel);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1528, 886);
            this.tabPage3.Text = "鋼材";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridViewParts);
            this.tabPage4.Controls.Add(this.buttonSaveParts);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1528, 886);
            this.tabPage4.Text = "部品";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridViewMateralType);
            this.tabPage5.Controls.Add(this.dataGridViewPartsName);
            this.tabPage5.Controls.Add(this.buttonSave);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1528, 886);
            this.tabPage5.Text = "同ページ";
            // 
            // labelCadFile
            // 
            this.labelCadFile.AutoSize = true;
            this.labelCadFile.Location = new System.Drawing.Point(8, 12);
            this.labelCadFile.Name = "labelCadFile";
            this.labelCadFile.Size = new System.Drawing.Size(72, 12);
            this.labelCadFile.Text = "CADファイル";
            // 
            // textBoxFile
            // 
            this.textBoxFile.AllowDrop = true;
            this.textBoxFile.Location = new System.Drawing.Point(88, 8);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new System.Drawing.Size(540, 19);
            this.textBoxFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxFile_DragDrop);
            this.textBoxFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxFile_DragEnter);
            // 
            // buttonBrowseFile
            // 
            this.buttonBrowseFile.Location = new System.Drawing.Point(634, 5);
            this.buttonBrowseFile.Name = "buttonBrowseFile";
            this.buttonBrowseFile.Size = new System.Drawing.Size(60, 26);
            this.buttonBrowseFile.Text = "参照";
            this.buttonBrowseFile.Click += new System.EventHandler(this.buttonBrowseFile_Click);
            // 
            // checkBoxSizeRef
            // 
            this.checkBoxSizeRef.AutoSize = true;
            this.checkBoxSizeRef.Location = new System.Drawing.Point(712, 10);
            this.checkBoxSizeRef.Name = "checkBoxSizeRef";
            this.checkBoxSizeRef.Size = new System.Drawing.Size(80, 16);
            this.checkBoxSizeRef.Text = "サイズ参照";
            this.checkBoxSizeRef.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // textBoxSizeRef
            // 
            this.textBoxSizeRef.AllowDrop = true;
            this.textBoxSizeRef.Location = new System.Drawing.Point(800, 8);
            this.textBoxSizeRef.Name = "textBoxSizeRef";
            this.textBoxSizeRef.Size = new System.Drawing.Size(420, 19);
            this.textBoxSizeRef.TextChanged += new System.EventHandler(this.textBoxSizeRef_TextChanged);
            this.textBoxSizeRef.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxSizeRef_DragDrop);
            this.textBoxSizeRef.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBoxSizeRef_DragEnter);
            // 
            // buttonSizeRefence
            // 
            this.buttonSizeRefence.Location = new System.Drawing.Point(1226, 5);
            this.buttonSizeRefence.Name = "buttonSizeRefence";
            this.buttonSizeRefence.Size = new System.Drawing.Size(60, 26);
            this.buttonSizeRefence.Text = "参照";
            this.buttonSizeRefence.Click += new System.EventHandler(this.buttonSizeRefence_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBoxShortName);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.comboBoxJobDetail);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.comboBoxJobName);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.comboBoxJobNo);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.textBoxTanto);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBoxPageNo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBoxPagePrefix);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Location = new System.Drawing.Point(4, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1520, 30);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxGroup);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.comboBoxCate);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.comboBoxPaintName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.comboBoxShipto);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.comboBoxTatekata);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.comboBoxKoku);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.comboBoxMgrNo);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Location = new System.Drawing.Point(4, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1520, 30);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(2, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 20);
            this.label16.Text = "ページ番号";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPagePrefix
            // 
            this.comboBoxPagePrefix.FormattingEnabled = true;
            this.comboBoxPagePrefix.Location = new System.Drawing.Point(76, 4);
            this.comboBoxPagePrefix.Name = "comboBoxPagePrefix";
            this.comboBoxPagePrefix.Size = new System.Drawing.Size(134, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(219, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 20);
            this.label3.Text = "開始ページ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPageNo
            // 
            this.textBoxPageNo.Location = new System.Drawing.Point(293, 4);
            this.textBoxPageNo.Name = "textBoxPageNo";
            this.textBoxPageNo.Size = new System.Drawing.Size(134, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(436, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 20);
            this.label4.Text = "担当";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTanto
            // 
            this.textBoxTanto.Location = new System.Drawing.Point(510, 4);
            this.textBoxTanto.Name = "textBoxTanto";
            this.textBoxTanto.Size = new System.Drawing.Size(134, 20);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(653, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 20);
            this.label8.Text = "工事番号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxJobNo
            // 
            this.comboBoxJobNo.FormattingEnabled = true;
            this.comboBoxJobNo.Location = new System.Drawing.Point(727, 4);
            this.comboBoxJobNo.Name = "comboBoxJobNo";
            this.comboBoxJobNo.Size = new System.Drawing.Size(134, 20);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(870, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 20);
            this.label7.Text = "工事名";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxJobName
            // 
            this.comboBoxJobName.FormattingEnabled = true;
            this.comboBoxJobName.Location = new System.Drawing.Point(944, 4);
            this.comboBoxJobName.Name = "comboBoxJobName";
            this.comboBoxJobName.Size = new System.Drawing.Size(134, 20);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(1087, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 20);
            this.label9.Text = "工事内容";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxJobDetail
            // 
            this.comboBoxJobDetail.FormattingEnabled = true;
            this.comboBoxJobDetail.Location = new System.Drawing.Point(1161, 4);
            this.comboBoxJobDetail.Name = "comboBoxJobDetail";
            this.comboBoxJobDetail.Size = new System.Drawing.Size(134, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(1304, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 20);
            this.label6.Text = "略称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxShortName
            // 
            this.comboBoxShortName.FormattingEnabled = true;
            this.comboBoxShortName.Location = new System.Drawing.Point(1378, 4);
            this.comboBoxShortName.Name = "comboBoxShortName";
            this.comboBoxShortName.Size = new System.Drawing.Size(134, 20);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(2, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 20);
            this.label14.Text = "整理番号";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxMgrNo
            // 
            this.comboBoxMgrNo.FormattingEnabled = true;
            this.comboBoxMgrNo.Location = new System.Drawing.Point(76, 4);
            this.comboBoxMgrNo.Name = "comboBoxMgrNo";
            this.comboBoxMgrNo.Size = new System.Drawing.Size(134, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(219, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 20);
            this.label2.Text = "工区";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxKoku
            // 
            this.comboBoxKoku.FormattingEnabled = true;
            this.comboBoxKoku.Location = new System.Drawing.Point(293, 4);
            this.comboBoxKoku.Name = "comboBoxKoku";
            this.comboBoxKoku.Size = new System.Drawing.Size(134, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(436, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 20);
            this.label5.Text = "建方";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxTatekata
            // 
            this.comboBoxTatekata.FormattingEnabled = true;
            this.comboBoxTatekata.Location = new System.Drawing.Point(510, 4);
            this.comboBoxTatekata.Name = "comboBoxTatekata";
            this.comboBoxTatekata.Size = new System.Drawing.Size(134, 20);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(653, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 20);
            this.label11.Text = "出荷先";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxShipto
            // 
            this.comboBoxShipto.FormattingEnabled = true;
            this.comboBoxShipto.Location = new System.Drawing.Point(727, 4);
            this.comboBoxShipto.Name = "comboBoxShipto";
            this.comboBoxShipto.Size = new System.Drawing.Size(134, 20);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(870, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 20);
            this.label1.Text = "塗装名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPaintName
            // 
            this.comboBoxPaintName.FormattingEnabled = true;
            this.comboBoxPaintName.Location = new System.Drawing.Point(944, 4);
            this.comboBoxPaintName.Name = "comboBoxPaintName";
            this.comboBoxPaintName.Size = new System.Drawing.Size(134, 20);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(1087, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 20);
            this.label10.Text = "分類";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxCate
            // 
            this.comboBoxCate.FormattingEnabled = true;
            this.comboBoxCate.Location = new System.Drawing.Point(1161, 4);
            this.comboBoxCate.Name = "comboBoxCate";
            this.comboBoxCate.Size = new System.Drawing.Size(134, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(1304, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 20);
            this.label15.Text = "グループ";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxGroup
            // 
            this.textBoxGroup.Location = new System.Drawing.Point(1378, 4);
            this.textBoxGroup.Name = "textBoxGroup";
            this.textBoxGroup.Size = new System.Drawing.Size(134, 20);
            // 
            // reoGridControl1
            // 
            this.reoGridControl1.AllowDrop = true;
            this.reoGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.reoGridControl1.Location = new System.Drawing.Point(8, 102);
            this.reoGridControl1.Name = "reoGridControl1";
            this.reoGridControl1.Size = new System.Drawing.Size(1160, 776);
            this.reoGridControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.reoGridControl1_DragDrop);
            this.reoGridControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.reoGridControl1_DragEnter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonCheckAllPage);
            this.groupBox2.Controls.Add(this.checkBoxGongQu);
            this.groupBox2.Controls.Add(this.checkBoxPaint);
            this.groupBox2.Controls.Add(this.checkBoxTatekata);
            this.groupBox2.Controls.Add(this.checkBoxShipTo);
            this.groupBox2.Controls.Add(this.checkBoxGroup);
            this.groupBox2.Controls.Add(this.checkBoxCategory);
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(1176, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 96);
            this.groupBox2.Text = "改ページ";
            // 
            // checkBoxCategory
            // 
            this.checkBoxCategory.AutoSize = true;
            this.checkBoxCategory.Location = new System.Drawing.Point(12, 20);
            this.checkBoxCategory.Name = "checkBoxCategory";
            this.checkBoxCategory.Size = new System.Drawing.Size(44, 16);
            this.checkBoxCategory.Text = "分類";
            this.checkBoxCategory.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // checkBoxGroup
            // 
            this.checkBoxGroup.AutoSize = true;
            this.checkBoxGroup.Location = new System.Drawing.Point(12, 44);
            this.checkBoxGroup.Name = "checkBoxGroup";
            this.checkBoxGroup.Size = new System.Drawing.Size(68, 16);
            this.checkBoxGroup.Text = "グループ";
            this.checkBoxGroup.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // checkBoxShipTo
            // 
            this.checkBoxShipTo.AutoSize = true;
            this.checkBoxShipTo.Location = new System.Drawing.Point(12, 68);
            this.checkBoxShipTo.Name = "checkBoxShipTo";
            this.checkBoxShipTo.Size = new System.Drawing.Size(56, 16);
            this.checkBoxShipTo.Text = "出荷先";
            this.checkBoxShipTo.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // checkBoxTatekata
            // 
            this.checkBoxTatekata.AutoSize = true;
            this.checkBoxTatekata.Location = new System.Drawing.Point(112, 20);
            this.checkBoxTatekata.Name = "checkBoxTatekata";
            this.checkBoxTatekata.Size = new System.Drawing.Size(44, 16);
            this.checkBoxTatekata.Text = "建方";
            this.checkBoxTatekata.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // checkBoxPaint
            // 
            this.checkBoxPaint.AutoSize = true;
            this.checkBoxPaint.Location = new System.Drawing.Point(112, 44);
            this.checkBoxPaint.Name = "checkBoxPaint";
            this.checkBoxPaint.Size = new System.Drawing.Size(56, 16);
            this.checkBoxPaint.Text = "塗装名";
            this.checkBoxPaint.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // checkBoxGongQu
            // 
            this.checkBoxGongQu.AutoSize = true;
            this.checkBoxGongQu.Location = new System.Drawing.Point(112, 68);
            this.checkBoxGongQu.Name = "checkBoxGongQu";
            this.checkBoxGongQu.Size = new System.Drawing.Size(44, 16);
            this.checkBoxGongQu.Text = "工区";
            this.checkBoxGongQu.CheckedChanged += new System.EventHandler(this.PageCheckbox_CheckedChanged);
            // 
            // buttonCheckAllPage
            // 
            this.buttonCheckAllPage.Location = new System.Drawing.Point(224, 40);
            this.buttonCheckAllPage.Name = "buttonCheckAllPage";
            this.buttonCheckAllPage.Size = new System.Drawing.Size(108, 28);
            this.buttonCheckAllPage.Text = "CheckAll";
            this.buttonCheckAllPage.Click += new System.EventHandler(this.buttonCheckAllPage_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonAllCompare);
            this.groupBox3.Controls.Add(this.checkBoxPoPartName);
            this.groupBox3.Controls.Add(this.checkBoxPoLength);
            this.groupBox3.Controls.Add(this.checkBoxPoCount);
            this.groupBox3.Controls.Add(this.checkBoxPoJoint);
            this.groupBox3.Controls.Add(this.checkBoxPomateral);
            this.groupBox3.Controls.Add(this.checkBoxPoSizeino);
            this.groupBox3.Controls.Add(this.checkBoxPoKoku);
            this.groupBox3.Controls.Add(this.checkBoxPoPaint);
            this.groupBox3.Controls.Add(this.checkBoxPoTatekata);
            this.groupBox3.Controls.Add(this.checkboxPoShipto);
            this.groupBox3.Controls.Add(this.checkBoxPoGroup);
            this.groupBox3.Controls.Add(this.checkBoxPoCategory);
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(1176, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 150);
            this.groupBox3.Text = "比較";
            // 
            // checkBoxPoCategory
            // 
            this.checkBoxPoCategory.AutoSize = true;
            this.checkBoxPoCategory.Location = new System.Drawing.Point(12, 20);
            this.checkBoxPoCategory.Name = "checkBoxPoCategory";
            this.checkBoxPoCategory.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoCategory.Text = "分類";
            this.checkBoxPoCategory.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoGroup
            // 
            this.checkBoxPoGroup.AutoSize = true;
            this.checkBoxPoGroup.Location = new System.Drawing.Point(112, 20);
            this.checkBoxPoGroup.Name = "checkBoxPoGroup";
            this.checkBoxPoGroup.Size = new System.Drawing.Size(68, 16);
            this.checkBoxPoGroup.Text = "グループ";
            this.checkBoxPoGroup.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkboxPoShipto
            // 
            this.checkboxPoShipto.AutoSize = true;
            this.checkboxPoShipto.Location = new System.Drawing.Point(212, 20);
            this.checkboxPoShipto.Name = "checkboxPoShipto";
            this.checkboxPoShipto.Size = new System.Drawing.Size(56, 16);
            this.checkboxPoShipto.Text = "出荷先";
            this.checkboxPoShipto.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoTatekata
            // 
            this.checkBoxPoTatekata.AutoSize = true;
            this.checkBoxPoTatekata.Location = new System.Drawing.Point(12, 44);
            this.checkBoxPoTatekata.Name = "checkBoxPoTatekata";
            this.checkBoxPoTatekata.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoTatekata.Text = "建方";
            this.checkBoxPoTatekata.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoPaint
            // 
            this.checkBoxPoPaint.AutoSize = true;
            this.checkBoxPoPaint.Location = new System.Drawing.Point(112, 44);
            this.checkBoxPoPaint.Name = "checkBoxPoPaint";
            this.checkBoxPoPaint.Size = new System.Drawing.Size(56, 16);
            this.checkBoxPoPaint.Text = "塗装名";
            this.checkBoxPoPaint.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoKoku
            // 
            this.checkBoxPoKoku.AutoSize = true;
            this.checkBoxPoKoku.Location = new System.Drawing.Point(212, 44);
            this.checkBoxPoKoku.Name = "checkBoxPoKoku";
            this.checkBoxPoKoku.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoKoku.Text = "工区";
            this.checkBoxPoKoku.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoSizeino
            // 
            this.checkBoxPoSizeino.AutoSize = true;
            this.checkBoxPoSizeino.Location = new System.Drawing.Point(12, 68);
            this.checkBoxPoSizeino.Name = "checkBoxPoSizeino";
            this.checkBoxPoSizeino.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoSizeino.Text = "寸法";
            this.checkBoxPoSizeino.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPomateral
            // 
            this.checkBoxPomateral.AutoSize = true;
            this.checkBoxPomateral.Location = new System.Drawing.Point(112, 68);
            this.checkBoxPomateral.Name = "checkBoxPomateral";
            this.checkBoxPomateral.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPomateral.Text = "材質";
            this.checkBoxPomateral.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoJoint
            // 
            this.checkBoxPoJoint.AutoSize = true;
            this.checkBoxPoJoint.Location = new System.Drawing.Point(212, 68);
            this.checkBoxPoJoint.Name = "checkBoxPoJoint";
            this.checkBoxPoJoint.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoJoint.Text = "継手";
            this.checkBoxPoJoint.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoCount
            // 
            this.checkBoxPoCount.AutoSize = true;
            this.checkBoxPoCount.Location = new System.Drawing.Point(12, 92);
            this.checkBoxPoCount.Name = "checkBoxPoCount";
            this.checkBoxPoCount.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoCount.Text = "本数";
            this.checkBoxPoCount.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoLength
            // 
            this.checkBoxPoLength.AutoSize = true;
            this.checkBoxPoLength.Location = new System.Drawing.Point(112, 92);
            this.checkBoxPoLength.Name = "checkBoxPoLength";
            this.checkBoxPoLength.Size = new System.Drawing.Size(44, 16);
            this.checkBoxPoLength.Text = "長さ";
            this.checkBoxPoLength.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // checkBoxPoPartName
            // 
            this.checkBoxPoPartName.AutoSize = true;
            this.checkBoxPoPartName.Location = new System.Drawing.Point(212, 92);
            this.checkBoxPoPartName.Name = "checkBoxPoPartName";
            this.checkBoxPoPartName.Size = new System.Drawing.Size(56, 16);
            this.checkBoxPoPartName.Text = "部位名";
            this.checkBoxPoPartName.CheckedChanged += new System.EventHandler(this.PoCheckbox_CheckedChanged);
            // 
            // buttonAllCompare
            // 
            this.buttonAllCompare.Location = new System.Drawing.Point(224, 114);
            this.buttonAllCompare.Name = "buttonAllCompare";
            this.buttonAllCompare.Size = new System.Drawing.Size(108, 28);
            this.buttonAllCompare.Text = "CheckAll";
            this.buttonAllCompare.Click += new System.EventHandler(this.buttonAllCompare_Click);
            // 
            // checkBoxPageOrder
            // 
            this.checkBoxPageOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPageOrder.AutoSize = true;
            this.checkBoxPageOrder.Location = new System.Drawing.Point(1176, 358);
            this.checkBoxPageOrder.Name = "checkBoxPageOrder";
            this.checkBoxPageOrder.Size = new System.Drawing.Size(92, 16);
            this.checkBoxPageOrder.Text = "ページ順番";
            this.checkBoxPageOrder.CheckedChanged += new System.EventHandler(this.checkBoxPageOrder_CheckedChanged);
            // 
            // textBoxPartNamePageOrder
            // 
            this.textBoxPartNamePageOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPartNamePageOrder.Location = new System.Drawing.Point(1176, 382);
            this.textBoxPartNamePageOrder.Name = "textBoxPartNamePageOrder";
            this.textBoxPartNamePageOrder.Size = new System.Drawing.Size(240, 19);
            // 
            // buttonAddPartNameToPageOrder
            // 
            this.buttonAddPartNameToPageOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPartNameToPageOrder.Location = new System.Drawing.Point(1422, 378);
            this.buttonAddPartNameToPageOrder.Name = "buttonAddPartNameToPageOrder";
            this.buttonAddPartNameToPageOrder.Size = new System.Drawing.Size(98, 26);
            this.buttonAddPartNameToPageOrder.Text = "追加";
            this.buttonAddPartNameToPageOrder.Click += new System.EventHandler(this.buttonAddPartNameToPageOrder_Click);
            // 
            // listBoxPartNameOfPageOrder
            // 
            this.listBoxPartNameOfPageOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPartNameOfPageOrder.FormattingEnabled = true;
            this.listBoxPartNameOfPageOrder.ItemHeight = 12;
            this.listBoxPartNameOfPageOrder.Location = new System.Drawing.Point(1176, 410);
            this.listBoxPartNameOfPageOrder.Name = "listBoxPartNameOfPageOrder";
            this.listBoxPartNameOfPageOrder.Size = new System.Drawing.Size(240, 160);
            // 
            // buttonDeletePageOrder
            // 
            this.buttonDeletePageOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeletePageOrder.Location = new System.Drawing.Point(1422, 410);
            this.buttonDeletePageOrder.Name = "buttonDeletePageOrder";
            this.buttonDeletePageOrder.Size = new System.Drawing.Size(98, 26);
            this.buttonDeletePageOrder.Text = "削除";
            this.buttonDeletePageOrder.Click += new System.EventHandler(this.buttonDeletePageOrder_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveUp.Location = new System.Drawing.Point(1422, 442);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(98, 26);
            this.buttonMoveUp.Text = "↑";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveDown.Location = new System.Drawing.Point(1422, 474);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(98, 26);
            this.buttonMoveDown.Text = "↓";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonSavePageOrder
            // 
            this.buttonSavePageOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSavePageOrder.Location = new System.Drawing.Point(1422, 506);
            this.buttonSavePageOrder.Name = "buttonSavePageOrder";
            this.buttonSavePageOrder.Size = new System.Drawing.Size(98, 26);
            this.buttonSavePageOrder.Text = "順番保存";
            this.buttonSavePageOrder.Click += new System.EventHandler(this.buttonSavePageOrder_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.Location = new System.Drawing.Point(1176, 584);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(110, 32);
            this.buttonUpdate.Text = "更新";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonAddPage
            // 
            this.buttonAddPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPage.Location = new System.Drawing.Point(1293, 584);
            this.buttonAddPage.Name = "buttonAddPage";
            this.buttonAddPage.Size = new System.Drawing.Size(110, 32);
            this.buttonAddPage.Text = "ページ追加";
            this.buttonAddPage.Click += new System.EventHandler(this.buttonAddPage_Click);
            // 
            // buttonAllClear
            // 
            this.buttonAllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAllClear.Location = new System.Drawing.Point(1410, 584);
            this.buttonAllClear.Name = "buttonAllClear";
            this.buttonAllClear.Size = new System.Drawing.Size(110, 32);
            this.buttonAllClear.Text = "全クリア";
            this.buttonAllClear.Click += new System.EventHandler(this.buttonAllClear_Click);
            // 
            // buttonSaveResult
            // 
            this.buttonSaveResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveResult.Location = new System.Drawing.Point(1176, 622);
            this.buttonSaveResult.Name = "buttonSaveResult";
            this.buttonSaveResult.Size = new System.Drawing.Size(110, 32);
            this.buttonSaveResult.Text = "保存";
            this.buttonSaveResult.Click += new System.EventHandler(this.buttonSaveResult_Click);
            // 
            // buttonDividOutput
            // 
            this.buttonDividOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDividOutput.Location = new System.Drawing.Point(1293, 622);
            this.buttonDividOutput.Name = "buttonDividOutput";
            this.buttonDividOutput.Size = new System.Drawing.Size(110, 32);
            this.buttonDividOutput.Text = "分割出力";
            this.buttonDividOutput.Click += new System.EventHandler(this.buttonDividOutput_Click);
            // 
            // labelAcadFolder
            // 
            this.labelAcadFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAcadFolder.AutoSize = true;
            this.labelAcadFolder.Location = new System.Drawing.Point(1176, 672);
            this.labelAcadFolder.Name = "labelAcadFolder";
            this.labelAcadFolder.Size = new System.Drawing.Size(168, 12);
            this.labelAcadFolder.Text = "AutoCADコンソールフォルダ";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.Location = new System.Drawing.Point(1176, 690);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(270, 19);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(1452, 687);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(68, 26);
            this.button2.Text = "参照";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonSaveMatrial
            // 
            this.buttonSaveMatrial.Location = new System.Drawing.Point(8, 8);
            this.buttonSaveMatrial.Name = "buttonSaveMatrial";
            this.buttonSaveMatrial.Size = new System.Drawing.Size(100, 28);
            this.buttonSaveMatrial.Text = "保存";
            this.buttonSaveMatrial.Click += new System.EventHandler(this.buttonSaveMatrial_Click);
            // 
            // dataGridViewMatrial
            // 
            this.dataGridViewMatrial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dataGridViewMatrial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMatrial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMatrial.Location = new System.Drawing.Point(8, 42);
            this.dataGridViewMatrial.Name = "dataGridViewMatrial";
            this.dataGridViewMatrial.RowTemplate.Height = 21;
            this.dataGridViewMatrial.Size = new System.Drawing.Size(1512, 836);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "materal";
            this.dataGridViewTextBoxColumn1.HeaderText = "材質";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // buttonSaveSteel
            // 
            this.buttonSaveSteel.Location = new System.Drawing.Point(8, 8);
            this.buttonSaveSteel.Name = "buttonSaveSteel";
            this.buttonSaveSteel.Size = new System.Drawing.Size(100, 28);
            this.buttonSaveSteel.Text = "保存";
            this.buttonSaveSteel.Click += new System.EventHandler(this.buttonSaveSteel_Click);
            // 
            // dataGridViewSteel
            // 
            this.dataGridViewSteel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.size,
            this.Weight,
            this.Actiton,
            this.PDF});
            this.dataGridViewSteel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSteel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSteel.Location = new System.Drawing.Point(8, 42);
            this.dataGridViewSteel.Name = "dataGridViewSteel";
            this.dataGridViewSteel.RowTemplate.Height = 21;
            this.dataGridViewSteel.Size = new System.Drawing.Size(1512, 836);
            this.dataGridViewSteel.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSteel_CellContentClick);
            // 
            // size
            // 
            this.size.DataPropertyName = "size";
            this.size.HeaderText = "サイズ";
            this.size.Name = "size";
            this.size.Width = 200;
            // 
            // Weight
            // 
            this.Weight.DataPropertyName = "weight";
            this.Weight.HeaderText = "単重";
            this.Weight.Name = "Weight";
            // 
            // Actiton
            // 
            this.Actiton.HeaderText = "選択";
            this.Actiton.Name = "Actiton";
            this.Actiton.Text = "PDF";
            this.Actiton.UseColumnTextForButtonValue = true;
            this.Actiton.Width = 60;
            // 
            // PDF
            // 
            this.PDF.DataPropertyName = "Pdf";
            this.PDF.HeaderText = "PDF";
            this.PDF.Name = "PDF";
            this.PDF.Width = 600;
            // 
            // buttonSaveParts
            // 
            this.buttonSaveParts.Location = new System.Drawing.Point(8, 8);
            this.buttonSaveParts.Name = "buttonSaveParts";
            this.buttonSaveParts.Size = new System.Drawing.Size(100, 28);
            this.buttonSaveParts.Text = "保存";
            this.buttonSaveParts.Click += new System.EventHandler(this.buttonSaveParts_Click);
            // 
            // dataGridViewParts
            // 
            this.dataGridViewParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mark,
            this.Matrial,
            this.dataGridViewTextBoxColumn5,
            this.Length,
            this.PartName,
            this.dataGridViewTextBoxColumn6,
            this.Remarks,
            this.ColumnMemo,
            this.dataGridViewButtonColumn1,
            this.dataGridViewTextBoxColumn7});
            this.dataGridViewParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewParts.Location = new System.Drawing.Point(8, 42);
            this.dataGridViewParts.Name = "dataGridViewParts";
            this.dataGridViewParts.RowTemplate.Height = 21;
            this.dataGridViewParts.Size = new System.Drawing.Size(1512, 836);
            this.dataGridViewParts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParts_CellContentClick);
            // 
            // Mark
            // 
            this.Mark.DataPropertyName = "Mark";
            this.Mark.HeaderText = "注文マーク";
            this.Mark.Name = "Mark";
            // 
            // Matrial
            // 
            this.Matrial.DataPropertyName = "materal";
            this.Matrial.DisplayMember = "materal";
            this.Matrial.HeaderText = "材質";
            this.Matrial.Name = "Matrial";
            this.Matrial.ValueMember = "materal";
            this.Matrial.Width = 120;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "size";
            this.dataGridViewTextBoxColumn5.HeaderText = "サイズ";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 140;
            // 
            // Length
            // 
            this.Length.DataPropertyName = "length";
            this.Length.HeaderText = "長さ";
            this.Length.Name = "Length";
            // 
            // PartName
            // 
            this.PartName.DataPropertyName = "PartsName";
            this.PartName.HeaderText = "部位名";
            this.PartName.Name = "PartName";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "weight";
            this.dataGridViewTextBoxColumn6.HeaderText = "単重";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // Remarks
            // 
            this.Remarks.DataPropertyName = "Remark";
            this.Remarks.HeaderText = "備考";
            this.Remarks.Name = "Remarks";
            this.Remarks.Width = 140;
            // 
            // ColumnMemo
            // 
            this.ColumnMemo.DataPropertyName = "Memo";
            this.ColumnMemo.HeaderText = "メモ";
            this.ColumnMemo.Name = "ColumnMemo";
            this.ColumnMemo.Width = 140;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "選択";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "PDF";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Pdf";
            this.dataGridViewTextBoxColumn7.HeaderText = "PDF";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 400;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(8, 8);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 28);
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // dataGridViewPartsName
            // 
            this.dataGridViewPartsName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.Selected,
            this.columnPageLength,
            this.columnPageMerge});
            this.dataGridViewPartsName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewPartsName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPartsName.Location = new System.Drawing.Point(8, 42);
            this.dataGridViewPartsName.Name = "dataGridViewPartsName";
            this.dataGridViewPartsName.RowTemplate.Height = 21;
            this.dataGridViewPartsName.Size = new System.Drawing.Size(600, 836);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PartsName";
            this.dataGridViewTextBoxColumn3.HeaderText = "部位名";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "サイズ分";
            this.Selected.Name = "Selected";
            this.Selected.Width = 80;
            // 
            // columnPageLength
            // 
            this.columnPageLength.DataPropertyName = "Length";
            this.columnPageLength.HeaderText = "長さ";
            this.columnPageLength.Name = "columnPageLength";
            this.columnPageLength.Width = 100;
            // 
            // columnPageMerge
            // 
            this.columnPageMerge.DataPropertyName = "Merge";
            this.columnPageMerge.HeaderText = "まとめ";
            this.columnPageMerge.Name = "columnPageMerge";
            this.columnPageMerge.Width = 80;
            // 
            // dataGridViewMateralType
            // 
            this.dataGridViewMateralType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.columnPageMaterial,
            this.columnPagePartsName});
            this.dataGridViewMateralType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMateralType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMateralType.Location = new System.Drawing.Point(616, 42);
            this.dataGridViewMateralType.Name = "dataGridViewMateralType";
            this.dataGridViewMateralType.RowTemplate.Height = 21;
            this.dataGridViewMateralType.Size = new System.Drawing.Size(904, 836);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "MateralType";
            this.dataGridViewTextBoxColumn2.HeaderText = "材種";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // columnPageMaterial
            // 
            this.columnPageMaterial.DataPropertyName = "Material";
            this.columnPageMaterial.HeaderText = "材質";
            this.columnPageMaterial.Name = "columnPageMaterial";
            this.columnPageMaterial.Width = 150;
            // 
            // columnPagePartsName
            // 
            this.columnPagePartsName.DataPropertyName = "PartsName";
            this.columnPagePartsName.HeaderText = "部位名";
            this.columnPagePartsName.Name = "columnPagePartsName";
            this.columnPagePartsName.Width = 200;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectPdfMenuItem,
            this.DeleteImageMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 70);
            // 
            // SelectPdfMenuItem
            // 
            this.SelectPdfMenuItem.Name = "SelectPdfMenuItem";
            this.SelectPdfMenuItem.Size = new System.Drawing.Size(180, 22);
            this.SelectPdfMenuItem.Text = "PDF/DXF選択";
            this.SelectPdfMenuItem.Click += new System.EventHandler(this.SelectPdfMenuItem_Click);
            // 
            // DeleteImageMenuItem
            // 
            this.DeleteImageMenuItem.Name = "DeleteImageMenuItem";
            this.DeleteImageMenuItem.Size = new System.Drawing.Size(180, 22);
            this.DeleteImageMenuItem.Text = "図面削除";
            this.DeleteImageMenuItem.Click += new System.EventHandler(this.DeleteImageMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteThisPageToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(181, 48);
            // 
            // deleteThisPageToolStripMenuItem
            // 
            this.deleteThisPageToolStripMenuItem.Name = "deleteThisPageToolStripMenuItem";
            this.deleteThisPageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteThisPageToolStripMenuItem.Text = "このページを削除";
            this.deleteThisPageToolStripMenuItem.Click += new System.EventHandler(this.deleteThisPageToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteThisPageToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(181, 48);
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // deleteThisPageToolStripMenuItem1
            // 
            this.deleteThisPageToolStripMenuItem1.Name = "deleteThisPageToolStripMenuItem1";
            this.deleteThisPageToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.deleteThisPageToolStripMenuItem1.Text = "このページを削除";
            this.deleteThisPageToolStripMenuItem1.Click += new System.EventHandler(this.deleteThisPageToolStripMenuItem1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1536, 912);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "購買指図書作成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMatrial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSteel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartsName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMateralType)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelCadFile;
        private System.Windows.Forms.Label labelAcadFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPageLength;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnPageMerge;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPageMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPagePartsName;
    }
}
