namespace geplus5 {
	public partial class ConfigForm : System.Windows.Forms.Form {
		private void InitializeComponent( ) {
			this.components = new System.ComponentModel.Container( );
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConfigForm ) );
			this.panelInfo = new System.Windows.Forms.Panel( );
			this.buttonAboutForm = new System.Windows.Forms.Button( );
			this.label34 = new System.Windows.Forms.Label( );
			this.textBoxConfigComments = new System.Windows.Forms.TextBox( );
			this.textBoxConfigDisplayName = new System.Windows.Forms.TextBox( );
			this.label6 = new System.Windows.Forms.Label( );
			this.buttonBrowseDatafile = new System.Windows.Forms.Button( );
			this.buttonBrowseMetafile = new System.Windows.Forms.Button( );
			this.textBoxConfigFileName = new System.Windows.Forms.TextBox( );
			this.textBoxDataFileName = new System.Windows.Forms.TextBox( );
			this.textBoxEditSets = new System.Windows.Forms.TextBox( );
			this.comboBoxRecordLayout = new System.Windows.Forms.ComboBox( );
			this.textBoxMetafileName = new System.Windows.Forms.TextBox( );
			this.label5 = new System.Windows.Forms.Label( );
			this.label4 = new System.Windows.Forms.Label( );
			this.label3 = new System.Windows.Forms.Label( );
			this.label2 = new System.Windows.Forms.Label( );
			this.label1 = new System.Windows.Forms.Label( );
			this.tabControl = new System.Windows.Forms.TabControl( );
			this.tabPageRunEdits = new System.Windows.Forms.TabPage( );
			this.panelUserOptions = new System.Windows.Forms.Panel( );
			this.groupBoxEDITSProgress = new System.Windows.Forms.GroupBox( );
			this.progressBarRunEDITS = new System.Windows.Forms.ProgressBar( );
			this.buttonRunEdits = new System.Windows.Forms.Button( );
			this.textBoxTimeRemaining = new System.Windows.Forms.TextBox( );
			this.textBoxRecordsProcessed = new System.Windows.Forms.TextBox( );
			this.textBoxErrorsReported = new System.Windows.Forms.TextBox( );
			this.label11 = new System.Windows.Forms.Label( );
			this.label30 = new System.Windows.Forms.Label( );
			this.label15 = new System.Windows.Forms.Label( );
			this.label18 = new System.Windows.Forms.Label( );
			this.textBoxRecordsWithErrors = new System.Windows.Forms.TextBox( );
			this.groupBoxEditSetOptions = new System.Windows.Forms.GroupBox( );
			this.checkBoxSkipEmpty = new System.Windows.Forms.CheckBox( );
			this.checkBoxSkipFailed = new System.Windows.Forms.CheckBox( );
			this.checkBoxSuppressWarnings = new System.Windows.Forms.CheckBox( );
			this.labelDetailedErrorLimit = new System.Windows.Forms.Label( );
			this.textBoxDetailedErrorLimit = new System.Windows.Forms.TextBox( );
			this.checkBoxReportCountsOnly = new System.Windows.Forms.CheckBox( );
			this.label13 = new System.Windows.Forms.Label( );
			this.label12 = new System.Windows.Forms.Label( );
			this.textBoxEndRecord = new System.Windows.Forms.TextBox( );
			this.textBoxStartRecord = new System.Windows.Forms.TextBox( );
			this.listViewEditSets = new System.Windows.Forms.ListView( );
			this.columnHeaderEditSets = new System.Windows.Forms.ColumnHeader( );
			this.textBoxRecordCount = new System.Windows.Forms.TextBox( );
			this.textBoxNAACCRVersion = new System.Windows.Forms.TextBox( );
			this.textBoxRecordType = new System.Windows.Forms.TextBox( );
			this.label9 = new System.Windows.Forms.Label( );
			this.label8 = new System.Windows.Forms.Label( );
			this.label7 = new System.Windows.Forms.Label( );
			this.tabPageReportIdentifiers = new System.Windows.Forms.TabPage( );
			this.labelSearchTermReportIdentifiers = new System.Windows.Forms.Label( );
			this.textBoxReportIdentifiersSearchTerm = new System.Windows.Forms.TextBox( );
			this.label25 = new System.Windows.Forms.Label( );
			this.label24 = new System.Windows.Forms.Label( );
			this.label23 = new System.Windows.Forms.Label( );
			this.buttonMoveSortedFieldDown = new System.Windows.Forms.Button( );
			this.buttonMoveSortedFieldUp = new System.Windows.Forms.Button( );
			this.buttonMoveSelectedFieldDown = new System.Windows.Forms.Button( );
			this.buttonMoveSelectedFieldUp = new System.Windows.Forms.Button( );
			this.buttonRemoveSortedField = new System.Windows.Forms.Button( );
			this.buttonAddSortedField = new System.Windows.Forms.Button( );
			this.buttonRemoveSelectedField = new System.Windows.Forms.Button( );
			this.buttonAddSelectedField = new System.Windows.Forms.Button( );
			this.listBoxSortedIdentifiers = new System.Windows.Forms.ListBox( );
			this.listBoxSelectedIdentifiers = new System.Windows.Forms.ListBox( );
			this.listBoxReportIdentifiers = new System.Windows.Forms.ListBox( );
			this.tabPageReportSetup = new System.Windows.Forms.TabPage( );
			this.chkSkipErrorReport = new System.Windows.Forms.CheckBox( );
			this.textBoxSummaryFileName = new System.Windows.Forms.TextBox( );
			this.label35 = new System.Windows.Forms.Label( );
			this.groupBoxReportStyles = new System.Windows.Forms.GroupBox( );
			this.checkBoxSummaryReport = new System.Windows.Forms.CheckBox( );
			this.checkBoxDetailedReport = new System.Windows.Forms.CheckBox( );
			this.textBoxEndErrorRecord = new System.Windows.Forms.TextBox( );
			this.textBoxStartErrorRecord = new System.Windows.Forms.TextBox( );
			this.label33 = new System.Windows.Forms.Label( );
			this.label32 = new System.Windows.Forms.Label( );
			this.checkBoxOmitZeroCounts = new System.Windows.Forms.CheckBox( );
			this.label31 = new System.Windows.Forms.Label( );
			this.numericUpDownLinesPerPage = new System.Windows.Forms.NumericUpDown( );
			this.comboBoxReportFormat = new System.Windows.Forms.ComboBox( );
			this.label29 = new System.Windows.Forms.Label( );
			this.buttonBrowseReportFileName = new System.Windows.Forms.Button( );
			this.textBoxReportSubtitle = new System.Windows.Forms.TextBox( );
			this.textBoxReportTitle = new System.Windows.Forms.TextBox( );
			this.textBoxReportFileName = new System.Windows.Forms.TextBox( );
			this.label28 = new System.Windows.Forms.Label( );
			this.label27 = new System.Windows.Forms.Label( );
			this.label26 = new System.Windows.Forms.Label( );
			this.tabPageEditOptions = new System.Windows.Forms.TabPage( );
			this.labelEditOptionsSearchTerm = new System.Windows.Forms.Label( );
			this.textBoxEditOptionsSearchTerm = new System.Windows.Forms.TextBox( );
			this.checkBoxEditOptionNoSkipsAll = new System.Windows.Forms.CheckBox( );
			this.checkBoxEditOptionSkipFailedAll = new System.Windows.Forms.CheckBox( );
			this.checkBoxEditOptionSkipEmptyAll = new System.Windows.Forms.CheckBox( );
			this.checkBoxEditOptionSuppressEditAll = new System.Windows.Forms.CheckBox( );
			this.checkBoxEditOptionUseEditSetOptions = new System.Windows.Forms.CheckBox( );
			this.dataGridViewEditOptions = new System.Windows.Forms.DataGridView( );
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn( );
			this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn( );
			this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn( );
			this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn( );
			this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn( );
			this.contextMenuStripEdits = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.checkSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.uncheckSelectedToolStripMenuIte = new System.Windows.Forms.ToolStripMenuItem( );
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator( );
			this.showEditReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.debugEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.buttonTestEdit = new System.Windows.Forms.Button( );
			this.buttonShowEditReport = new System.Windows.Forms.Button( );
			this.tabPageDataDisplay = new System.Windows.Forms.TabPage( );
			this.trackBar = new System.Windows.Forms.TrackBar( );
			this.groupBoxDataFileNavigation = new System.Windows.Forms.GroupBox( );
			this.buttonMinus1000 = new System.Windows.Forms.Button( );
			this.buttonPlus1000 = new System.Windows.Forms.Button( );
			this.buttonMinus1 = new System.Windows.Forms.Button( );
			this.buttonPlus100 = new System.Windows.Forms.Button( );
			this.buttonPlus1 = new System.Windows.Forms.Button( );
			this.buttonPlus10 = new System.Windows.Forms.Button( );
			this.textBoxDataDisplayRecordNumber = new System.Windows.Forms.TextBox( );
			this.buttonMinus10 = new System.Windows.Forms.Button( );
			this.buttonMinus100 = new System.Windows.Forms.Button( );
			this.dataGridViewDataDisplay = new System.Windows.Forms.DataGridView( );
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn( );
			this.panelDataDisplay = new System.Windows.Forms.Panel( );
			this.labelDataDisplaySearchTerm = new System.Windows.Forms.Label( );
			this.textBoxDataDisplayAutoComplete = new System.Windows.Forms.TextBox( );
			this.textBoxDataDisplayRecordCount = new System.Windows.Forms.TextBox( );
			this.textBoxDataDisplayRecordLength = new System.Windows.Forms.TextBox( );
			this.textBoxDataDisplayFileSize = new System.Windows.Forms.TextBox( );
			this.textBoxDataDisplayDate = new System.Windows.Forms.TextBox( );
			this.textBoxDataDisplayNAACCRVersion = new System.Windows.Forms.TextBox( );
			this.textBoxDataDisplayRecordType = new System.Windows.Forms.TextBox( );
			this.label22 = new System.Windows.Forms.Label( );
			this.label21 = new System.Windows.Forms.Label( );
			this.label20 = new System.Windows.Forms.Label( );
			this.label19 = new System.Windows.Forms.Label( );
			this.label17 = new System.Windows.Forms.Label( );
			this.label16 = new System.Windows.Forms.Label( );
			this.tabPage1 = new System.Windows.Forms.TabPage( );
			this.txtUserDefinedDataDictionary = new System.Windows.Forms.TextBox( );
			this.lblUserDefined = new System.Windows.Forms.Label( );
			this.txtBaseDataDictionary = new System.Windows.Forms.TextBox( );
			this.lblBase = new System.Windows.Forms.Label( );
			this.menuStripConfigForm = new System.Windows.Forms.MenuStrip( );
			this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem( );
			this.toolStripMenuItemSaveConfig = new System.Windows.Forms.ToolStripMenuItem( );
			this.saveConfigAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.exportConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.printPreviousEDITSRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.dataDictionarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.baseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.userDefinedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker( );
			this.panelInfo.SuspendLayout( );
			this.tabControl.SuspendLayout( );
			this.tabPageRunEdits.SuspendLayout( );
			this.panelUserOptions.SuspendLayout( );
			this.groupBoxEDITSProgress.SuspendLayout( );
			this.groupBoxEditSetOptions.SuspendLayout( );
			this.tabPageReportIdentifiers.SuspendLayout( );
			this.tabPageReportSetup.SuspendLayout( );
			this.groupBoxReportStyles.SuspendLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.numericUpDownLinesPerPage ) ).BeginInit( );
			this.tabPageEditOptions.SuspendLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewEditOptions ) ).BeginInit( );
			this.contextMenuStripEdits.SuspendLayout( );
			this.tabPageDataDisplay.SuspendLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.trackBar ) ).BeginInit( );
			this.groupBoxDataFileNavigation.SuspendLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewDataDisplay ) ).BeginInit( );
			this.panelDataDisplay.SuspendLayout( );
			this.tabPage1.SuspendLayout( );
			this.menuStripConfigForm.SuspendLayout( );
			this.SuspendLayout( );
			// 
			// panelInfo
			// 
			this.panelInfo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelInfo.Controls.Add( this.buttonAboutForm );
			this.panelInfo.Controls.Add( this.label34 );
			this.panelInfo.Controls.Add( this.textBoxConfigComments );
			this.panelInfo.Controls.Add( this.textBoxConfigDisplayName );
			this.panelInfo.Controls.Add( this.label6 );
			this.panelInfo.Controls.Add( this.buttonBrowseDatafile );
			this.panelInfo.Controls.Add( this.buttonBrowseMetafile );
			this.panelInfo.Controls.Add( this.textBoxConfigFileName );
			this.panelInfo.Controls.Add( this.textBoxDataFileName );
			this.panelInfo.Controls.Add( this.textBoxEditSets );
			this.panelInfo.Controls.Add( this.comboBoxRecordLayout );
			this.panelInfo.Controls.Add( this.textBoxMetafileName );
			this.panelInfo.Controls.Add( this.label5 );
			this.panelInfo.Controls.Add( this.label4 );
			this.panelInfo.Controls.Add( this.label3 );
			this.panelInfo.Controls.Add( this.label2 );
			this.panelInfo.Controls.Add( this.label1 );
			this.panelInfo.Location = new System.Drawing.Point( 12, 23 );
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Size = new System.Drawing.Size( 964, 232 );
			this.panelInfo.TabIndex = 0;
			// 
			// buttonAboutForm
			// 
			this.buttonAboutForm.Image = global::geplus5.Properties.Resources.geplus;
			this.buttonAboutForm.Location = new System.Drawing.Point( 892, 38 );
			this.buttonAboutForm.Name = "buttonAboutForm";
			this.buttonAboutForm.Size = new System.Drawing.Size( 44, 44 );
			this.buttonAboutForm.TabIndex = 17;
			this.buttonAboutForm.UseVisualStyleBackColor = true;
			this.buttonAboutForm.Click += new System.EventHandler( this.buttonAboutForm_Click );
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point( 537, 118 );
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size( 72, 16 );
			this.label34.TabIndex = 16;
			this.label34.Text = "Comments";
			// 
			// textBoxConfigComments
			// 
			this.textBoxConfigComments.Location = new System.Drawing.Point( 540, 136 );
			this.textBoxConfigComments.Multiline = true;
			this.textBoxConfigComments.Name = "textBoxConfigComments";
			this.textBoxConfigComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxConfigComments.Size = new System.Drawing.Size( 412, 82 );
			this.textBoxConfigComments.TabIndex = 15;
			this.textBoxConfigComments.TextChanged += new System.EventHandler( this.textBoxConfigComments_TextChanged );
			// 
			// textBoxConfigDisplayName
			// 
			this.textBoxConfigDisplayName.Location = new System.Drawing.Point( 8, 195 );
			this.textBoxConfigDisplayName.Name = "textBoxConfigDisplayName";
			this.textBoxConfigDisplayName.Size = new System.Drawing.Size( 373, 22 );
			this.textBoxConfigDisplayName.TabIndex = 14;
			this.textBoxConfigDisplayName.TextChanged += new System.EventHandler( this.textBoxConfigDisplayName_TextChanged );
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 5, 176 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 126, 16 );
			this.label6.TabIndex = 13;
			this.label6.Text = "Configuration Name";
			// 
			// buttonBrowseDatafile
			// 
			this.buttonBrowseDatafile.Location = new System.Drawing.Point( 877, 93 );
			this.buttonBrowseDatafile.Name = "buttonBrowseDatafile";
			this.buttonBrowseDatafile.Size = new System.Drawing.Size( 75, 23 );
			this.buttonBrowseDatafile.TabIndex = 11;
			this.buttonBrowseDatafile.Text = "Browse";
			this.buttonBrowseDatafile.UseVisualStyleBackColor = true;
			this.buttonBrowseDatafile.Click += new System.EventHandler( this.buttonBrowseDatafile_Click );
			// 
			// buttonBrowseMetafile
			// 
			this.buttonBrowseMetafile.Location = new System.Drawing.Point( 877, 6 );
			this.buttonBrowseMetafile.Name = "buttonBrowseMetafile";
			this.buttonBrowseMetafile.Size = new System.Drawing.Size( 75, 23 );
			this.buttonBrowseMetafile.TabIndex = 10;
			this.buttonBrowseMetafile.Text = "Browse";
			this.buttonBrowseMetafile.UseVisualStyleBackColor = true;
			this.buttonBrowseMetafile.Click += new System.EventHandler( this.buttonBrowseMetafile_Click );
			// 
			// textBoxConfigFileName
			// 
			this.textBoxConfigFileName.Location = new System.Drawing.Point( 8, 149 );
			this.textBoxConfigFileName.Name = "textBoxConfigFileName";
			this.textBoxConfigFileName.ReadOnly = true;
			this.textBoxConfigFileName.Size = new System.Drawing.Size( 512, 22 );
			this.textBoxConfigFileName.TabIndex = 9;
			// 
			// textBoxDataFileName
			// 
			this.textBoxDataFileName.Location = new System.Drawing.Point( 104, 93 );
			this.textBoxDataFileName.Name = "textBoxDataFileName";
			this.textBoxDataFileName.ReadOnly = true;
			this.textBoxDataFileName.Size = new System.Drawing.Size( 750, 22 );
			this.textBoxDataFileName.TabIndex = 8;
			// 
			// textBoxEditSets
			// 
			this.textBoxEditSets.Location = new System.Drawing.Point( 104, 65 );
			this.textBoxEditSets.Name = "textBoxEditSets";
			this.textBoxEditSets.ReadOnly = true;
			this.textBoxEditSets.Size = new System.Drawing.Size( 750, 22 );
			this.textBoxEditSets.TabIndex = 7;
			// 
			// comboBoxRecordLayout
			// 
			this.comboBoxRecordLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecordLayout.FormattingEnabled = true;
			this.comboBoxRecordLayout.Location = new System.Drawing.Point( 104, 35 );
			this.comboBoxRecordLayout.Name = "comboBoxRecordLayout";
			this.comboBoxRecordLayout.Size = new System.Drawing.Size( 750, 24 );
			this.comboBoxRecordLayout.TabIndex = 6;
			this.comboBoxRecordLayout.SelectedIndexChanged += new System.EventHandler( this.comboBoxRecordLayout_SelectedIndexChanged );
			// 
			// textBoxMetafileName
			// 
			this.textBoxMetafileName.Location = new System.Drawing.Point( 104, 7 );
			this.textBoxMetafileName.Name = "textBoxMetafileName";
			this.textBoxMetafileName.ReadOnly = true;
			this.textBoxMetafileName.Size = new System.Drawing.Size( 750, 22 );
			this.textBoxMetafileName.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 3, 129 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 151, 16 );
			this.label5.TabIndex = 4;
			this.label5.Text = "Configuration File Name";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 3, 96 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 94, 16 );
			this.label4.TabIndex = 3;
			this.label4.Text = "Datafile Name";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 3, 68 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 61, 16 );
			this.label3.TabIndex = 2;
			this.label3.Text = "Edit Sets";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 3, 38 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 96, 16 );
			this.label2.TabIndex = 1;
			this.label2.Text = "Record Layout";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 3, 10 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 95, 16 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Metafile Name";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tabControl.Controls.Add( this.tabPageRunEdits );
			this.tabControl.Controls.Add( this.tabPageReportIdentifiers );
			this.tabControl.Controls.Add( this.tabPageReportSetup );
			this.tabControl.Controls.Add( this.tabPageEditOptions );
			this.tabControl.Controls.Add( this.tabPageDataDisplay );
			this.tabControl.Controls.Add( this.tabPage1 );
			this.tabControl.Location = new System.Drawing.Point( 6, 261 );
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size( 970, 359 );
			this.tabControl.TabIndex = 1;
			this.tabControl.SelectedIndexChanged += new System.EventHandler( this.tabControl_SelectedIndexChanged );
			// 
			// tabPageRunEdits
			// 
			this.tabPageRunEdits.Controls.Add( this.panelUserOptions );
			this.tabPageRunEdits.Location = new System.Drawing.Point( 4, 25 );
			this.tabPageRunEdits.Name = "tabPageRunEdits";
			this.tabPageRunEdits.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPageRunEdits.Size = new System.Drawing.Size( 962, 330 );
			this.tabPageRunEdits.TabIndex = 0;
			this.tabPageRunEdits.Text = "Run Edits";
			this.tabPageRunEdits.UseVisualStyleBackColor = true;
			// 
			// panelUserOptions
			// 
			this.panelUserOptions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelUserOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelUserOptions.Controls.Add( this.groupBoxEDITSProgress );
			this.panelUserOptions.Controls.Add( this.groupBoxEditSetOptions );
			this.panelUserOptions.Controls.Add( this.labelDetailedErrorLimit );
			this.panelUserOptions.Controls.Add( this.textBoxDetailedErrorLimit );
			this.panelUserOptions.Controls.Add( this.checkBoxReportCountsOnly );
			this.panelUserOptions.Controls.Add( this.label13 );
			this.panelUserOptions.Controls.Add( this.label12 );
			this.panelUserOptions.Controls.Add( this.textBoxEndRecord );
			this.panelUserOptions.Controls.Add( this.textBoxStartRecord );
			this.panelUserOptions.Controls.Add( this.listViewEditSets );
			this.panelUserOptions.Controls.Add( this.textBoxRecordCount );
			this.panelUserOptions.Controls.Add( this.textBoxNAACCRVersion );
			this.panelUserOptions.Controls.Add( this.textBoxRecordType );
			this.panelUserOptions.Controls.Add( this.label9 );
			this.panelUserOptions.Controls.Add( this.label8 );
			this.panelUserOptions.Controls.Add( this.label7 );
			this.panelUserOptions.Location = new System.Drawing.Point( 3, 6 );
			this.panelUserOptions.Name = "panelUserOptions";
			this.panelUserOptions.Size = new System.Drawing.Size( 963, 321 );
			this.panelUserOptions.TabIndex = 0;
			// 
			// groupBoxEDITSProgress
			// 
			this.groupBoxEDITSProgress.Controls.Add( this.progressBarRunEDITS );
			this.groupBoxEDITSProgress.Controls.Add( this.buttonRunEdits );
			this.groupBoxEDITSProgress.Controls.Add( this.textBoxTimeRemaining );
			this.groupBoxEDITSProgress.Controls.Add( this.textBoxRecordsProcessed );
			this.groupBoxEDITSProgress.Controls.Add( this.textBoxErrorsReported );
			this.groupBoxEDITSProgress.Controls.Add( this.label11 );
			this.groupBoxEDITSProgress.Controls.Add( this.label30 );
			this.groupBoxEDITSProgress.Controls.Add( this.label15 );
			this.groupBoxEDITSProgress.Controls.Add( this.label18 );
			this.groupBoxEDITSProgress.Controls.Add( this.textBoxRecordsWithErrors );
			this.groupBoxEDITSProgress.Location = new System.Drawing.Point( 3, 210 );
			this.groupBoxEDITSProgress.Name = "groupBoxEDITSProgress";
			this.groupBoxEDITSProgress.Size = new System.Drawing.Size( 530, 113 );
			this.groupBoxEDITSProgress.TabIndex = 30;
			this.groupBoxEDITSProgress.TabStop = false;
			this.groupBoxEDITSProgress.Text = "Progress";
			// 
			// progressBarRunEDITS
			// 
			this.progressBarRunEDITS.Location = new System.Drawing.Point( 5, 19 );
			this.progressBarRunEDITS.Name = "progressBarRunEDITS";
			this.progressBarRunEDITS.Size = new System.Drawing.Size( 402, 23 );
			this.progressBarRunEDITS.TabIndex = 29;
			// 
			// buttonRunEdits
			// 
			this.buttonRunEdits.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.buttonRunEdits.FlatAppearance.BorderSize = 2;
			this.buttonRunEdits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonRunEdits.Image = global::geplus5.Properties.Resources.running_man_16x16;
			this.buttonRunEdits.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRunEdits.Location = new System.Drawing.Point( 413, 14 );
			this.buttonRunEdits.Name = "buttonRunEdits";
			this.buttonRunEdits.Size = new System.Drawing.Size( 117, 32 );
			this.buttonRunEdits.TabIndex = 20;
			this.buttonRunEdits.Text = "Run Edits";
			this.buttonRunEdits.UseVisualStyleBackColor = true;
			this.buttonRunEdits.Click += new System.EventHandler( this.buttonRunEdits_Click );
			// 
			// textBoxTimeRemaining
			// 
			this.textBoxTimeRemaining.Location = new System.Drawing.Point( 369, 77 );
			this.textBoxTimeRemaining.Name = "textBoxTimeRemaining";
			this.textBoxTimeRemaining.ReadOnly = true;
			this.textBoxTimeRemaining.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxTimeRemaining.TabIndex = 28;
			// 
			// textBoxRecordsProcessed
			// 
			this.textBoxRecordsProcessed.Location = new System.Drawing.Point( 137, 51 );
			this.textBoxRecordsProcessed.Name = "textBoxRecordsProcessed";
			this.textBoxRecordsProcessed.ReadOnly = true;
			this.textBoxRecordsProcessed.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxRecordsProcessed.TabIndex = 21;
			// 
			// textBoxErrorsReported
			// 
			this.textBoxErrorsReported.Location = new System.Drawing.Point( 369, 51 );
			this.textBoxErrorsReported.Name = "textBoxErrorsReported";
			this.textBoxErrorsReported.ReadOnly = true;
			this.textBoxErrorsReported.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxErrorsReported.TabIndex = 27;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 2, 54 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 129, 16 );
			this.label11.TabIndex = 22;
			this.label11.Text = "Records Processed";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point( 259, 77 );
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size( 107, 16 );
			this.label30.TabIndex = 26;
			this.label30.Text = "Time Remaining";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point( 2, 80 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 128, 16 );
			this.label15.TabIndex = 23;
			this.label15.Text = "Records With Errors";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point( 259, 54 );
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size( 104, 16 );
			this.label18.TabIndex = 25;
			this.label18.Text = "Errors Reported";
			// 
			// textBoxRecordsWithErrors
			// 
			this.textBoxRecordsWithErrors.Location = new System.Drawing.Point( 137, 77 );
			this.textBoxRecordsWithErrors.Name = "textBoxRecordsWithErrors";
			this.textBoxRecordsWithErrors.ReadOnly = true;
			this.textBoxRecordsWithErrors.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxRecordsWithErrors.TabIndex = 24;
			// 
			// groupBoxEditSetOptions
			// 
			this.groupBoxEditSetOptions.Controls.Add( this.checkBoxSkipEmpty );
			this.groupBoxEditSetOptions.Controls.Add( this.checkBoxSkipFailed );
			this.groupBoxEditSetOptions.Controls.Add( this.checkBoxSuppressWarnings );
			this.groupBoxEditSetOptions.Location = new System.Drawing.Point( 7, 59 );
			this.groupBoxEditSetOptions.Name = "groupBoxEditSetOptions";
			this.groupBoxEditSetOptions.Size = new System.Drawing.Size( 512, 51 );
			this.groupBoxEditSetOptions.TabIndex = 19;
			this.groupBoxEditSetOptions.TabStop = false;
			this.groupBoxEditSetOptions.Text = "Edit Set Options";
			// 
			// checkBoxSkipEmpty
			// 
			this.checkBoxSkipEmpty.AutoSize = true;
			this.checkBoxSkipEmpty.Location = new System.Drawing.Point( 21, 21 );
			this.checkBoxSkipEmpty.Name = "checkBoxSkipEmpty";
			this.checkBoxSkipEmpty.Size = new System.Drawing.Size( 95, 20 );
			this.checkBoxSkipEmpty.TabIndex = 9;
			this.checkBoxSkipEmpty.Text = "Skip Empty";
			this.checkBoxSkipEmpty.UseVisualStyleBackColor = true;
			this.checkBoxSkipEmpty.CheckedChanged += new System.EventHandler( this.checkBoxSkipEmpty_CheckedChanged );
			// 
			// checkBoxSkipFailed
			// 
			this.checkBoxSkipFailed.AutoSize = true;
			this.checkBoxSkipFailed.Location = new System.Drawing.Point( 150, 21 );
			this.checkBoxSkipFailed.Name = "checkBoxSkipFailed";
			this.checkBoxSkipFailed.Size = new System.Drawing.Size( 95, 20 );
			this.checkBoxSkipFailed.TabIndex = 10;
			this.checkBoxSkipFailed.Text = "Skip Failed";
			this.checkBoxSkipFailed.UseVisualStyleBackColor = true;
			this.checkBoxSkipFailed.CheckedChanged += new System.EventHandler( this.checkBoxSkipFailed_CheckedChanged );
			// 
			// checkBoxSuppressWarnings
			// 
			this.checkBoxSuppressWarnings.AutoSize = true;
			this.checkBoxSuppressWarnings.Location = new System.Drawing.Point( 287, 21 );
			this.checkBoxSuppressWarnings.Name = "checkBoxSuppressWarnings";
			this.checkBoxSuppressWarnings.Size = new System.Drawing.Size( 145, 20 );
			this.checkBoxSuppressWarnings.TabIndex = 11;
			this.checkBoxSuppressWarnings.Text = "Suppress Warnings";
			this.checkBoxSuppressWarnings.UseVisualStyleBackColor = true;
			this.checkBoxSuppressWarnings.CheckedChanged += new System.EventHandler( this.checkBoxSuppressWarnings_CheckedChanged );
			// 
			// labelDetailedErrorLimit
			// 
			this.labelDetailedErrorLimit.AutoSize = true;
			this.labelDetailedErrorLimit.Location = new System.Drawing.Point( 208, 175 );
			this.labelDetailedErrorLimit.Name = "labelDetailedErrorLimit";
			this.labelDetailedErrorLimit.Size = new System.Drawing.Size( 121, 16 );
			this.labelDetailedErrorLimit.TabIndex = 18;
			this.labelDetailedErrorLimit.Text = "Detailed Error Limit";
			// 
			// textBoxDetailedErrorLimit
			// 
			this.textBoxDetailedErrorLimit.Location = new System.Drawing.Point( 350, 174 );
			this.textBoxDetailedErrorLimit.Name = "textBoxDetailedErrorLimit";
			this.textBoxDetailedErrorLimit.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxDetailedErrorLimit.TabIndex = 17;
			// 
			// checkBoxReportCountsOnly
			// 
			this.checkBoxReportCountsOnly.AutoSize = true;
			this.checkBoxReportCountsOnly.Location = new System.Drawing.Point( 4, 175 );
			this.checkBoxReportCountsOnly.Name = "checkBoxReportCountsOnly";
			this.checkBoxReportCountsOnly.Size = new System.Drawing.Size( 142, 20 );
			this.checkBoxReportCountsOnly.TabIndex = 16;
			this.checkBoxReportCountsOnly.Text = "Report Counts Only";
			this.checkBoxReportCountsOnly.UseVisualStyleBackColor = true;
			this.checkBoxReportCountsOnly.CheckedChanged += new System.EventHandler( this.checkBoxReportCountsOnly_CheckedChanged );
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point( 257, 126 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 87, 34 );
			this.label13.TabIndex = 15;
			this.label13.Text = "Stop editing after record";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point( 4, 126 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 95, 34 );
			this.label12.TabIndex = 14;
			this.label12.Text = "Start editing at record";
			// 
			// textBoxEndRecord
			// 
			this.textBoxEndRecord.Location = new System.Drawing.Point( 350, 132 );
			this.textBoxEndRecord.Name = "textBoxEndRecord";
			this.textBoxEndRecord.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxEndRecord.TabIndex = 13;
			// 
			// textBoxStartRecord
			// 
			this.textBoxStartRecord.Location = new System.Drawing.Point( 103, 132 );
			this.textBoxStartRecord.Name = "textBoxStartRecord";
			this.textBoxStartRecord.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxStartRecord.TabIndex = 12;
			// 
			// listViewEditSets
			// 
			this.listViewEditSets.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.listViewEditSets.CheckBoxes = true;
			this.listViewEditSets.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEditSets} );
			this.listViewEditSets.FullRowSelect = true;
			this.listViewEditSets.HideSelection = false;
			this.listViewEditSets.Location = new System.Drawing.Point( 539, 16 );
			this.listViewEditSets.Name = "listViewEditSets";
			this.listViewEditSets.Size = new System.Drawing.Size( 413, 300 );
			this.listViewEditSets.TabIndex = 6;
			this.listViewEditSets.UseCompatibleStateImageBehavior = false;
			this.listViewEditSets.View = System.Windows.Forms.View.Details;
			this.listViewEditSets.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler( this.listViewEditSets_ItemChecked );
			// 
			// columnHeaderEditSets
			// 
			this.columnHeaderEditSets.Text = "Edit Sets";
			this.columnHeaderEditSets.Width = 409;
			// 
			// textBoxRecordCount
			// 
			this.textBoxRecordCount.Location = new System.Drawing.Point( 425, 17 );
			this.textBoxRecordCount.Name = "textBoxRecordCount";
			this.textBoxRecordCount.ReadOnly = true;
			this.textBoxRecordCount.Size = new System.Drawing.Size( 94, 22 );
			this.textBoxRecordCount.TabIndex = 5;
			// 
			// textBoxNAACCRVersion
			// 
			this.textBoxNAACCRVersion.Location = new System.Drawing.Point( 264, 17 );
			this.textBoxNAACCRVersion.Name = "textBoxNAACCRVersion";
			this.textBoxNAACCRVersion.ReadOnly = true;
			this.textBoxNAACCRVersion.Size = new System.Drawing.Size( 42, 22 );
			this.textBoxNAACCRVersion.TabIndex = 4;
			// 
			// textBoxRecordType
			// 
			this.textBoxRecordType.Location = new System.Drawing.Point( 92, 17 );
			this.textBoxRecordType.Name = "textBoxRecordType";
			this.textBoxRecordType.ReadOnly = true;
			this.textBoxRecordType.Size = new System.Drawing.Size( 34, 22 );
			this.textBoxRecordType.TabIndex = 3;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 334, 20 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 90, 16 );
			this.label9.TabIndex = 2;
			this.label9.Text = "Record Count";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 148, 20 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 113, 16 );
			this.label8.TabIndex = 1;
			this.label8.Text = "NAACCR Version";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 4, 20 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 88, 16 );
			this.label7.TabIndex = 0;
			this.label7.Text = "Record Type";
			// 
			// tabPageReportIdentifiers
			// 
			this.tabPageReportIdentifiers.Controls.Add( this.labelSearchTermReportIdentifiers );
			this.tabPageReportIdentifiers.Controls.Add( this.textBoxReportIdentifiersSearchTerm );
			this.tabPageReportIdentifiers.Controls.Add( this.label25 );
			this.tabPageReportIdentifiers.Controls.Add( this.label24 );
			this.tabPageReportIdentifiers.Controls.Add( this.label23 );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonMoveSortedFieldDown );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonMoveSortedFieldUp );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonMoveSelectedFieldDown );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonMoveSelectedFieldUp );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonRemoveSortedField );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonAddSortedField );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonRemoveSelectedField );
			this.tabPageReportIdentifiers.Controls.Add( this.buttonAddSelectedField );
			this.tabPageReportIdentifiers.Controls.Add( this.listBoxSortedIdentifiers );
			this.tabPageReportIdentifiers.Controls.Add( this.listBoxSelectedIdentifiers );
			this.tabPageReportIdentifiers.Controls.Add( this.listBoxReportIdentifiers );
			this.tabPageReportIdentifiers.Location = new System.Drawing.Point( 4, 25 );
			this.tabPageReportIdentifiers.Name = "tabPageReportIdentifiers";
			this.tabPageReportIdentifiers.Size = new System.Drawing.Size( 962, 330 );
			this.tabPageReportIdentifiers.TabIndex = 5;
			this.tabPageReportIdentifiers.Text = "Report Identifiers";
			this.tabPageReportIdentifiers.UseVisualStyleBackColor = true;
			// 
			// labelSearchTermReportIdentifiers
			// 
			this.labelSearchTermReportIdentifiers.AutoSize = true;
			this.labelSearchTermReportIdentifiers.Location = new System.Drawing.Point( 162, 4 );
			this.labelSearchTermReportIdentifiers.Name = "labelSearchTermReportIdentifiers";
			this.labelSearchTermReportIdentifiers.Size = new System.Drawing.Size( 80, 16 );
			this.labelSearchTermReportIdentifiers.TabIndex = 14;
			this.labelSearchTermReportIdentifiers.Text = "Search term";
			// 
			// textBoxReportIdentifiersSearchTerm
			// 
			this.textBoxReportIdentifiersSearchTerm.Enabled = false;
			this.textBoxReportIdentifiersSearchTerm.Location = new System.Drawing.Point( 162, 23 );
			this.textBoxReportIdentifiersSearchTerm.Name = "textBoxReportIdentifiersSearchTerm";
			this.textBoxReportIdentifiersSearchTerm.ReadOnly = true;
			this.textBoxReportIdentifiersSearchTerm.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxReportIdentifiersSearchTerm.TabIndex = 13;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point( 693, 12 );
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size( 182, 32 );
			this.label25.TabIndex = 5;
			this.label25.Text = "Fields Selected for Sorting Records";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point( 350, 12 );
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size( 174, 32 );
			this.label24.TabIndex = 4;
			this.label24.Text = "Fields Selected for Record Identification";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point( 9, 12 );
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size( 131, 32 );
			this.label23.TabIndex = 3;
			this.label23.Text = "Fields Available for Record Identification";
			// 
			// buttonMoveSortedFieldDown
			// 
			this.buttonMoveSortedFieldDown.Image = global::geplus5.Properties.Resources.DownArrow;
			this.buttonMoveSortedFieldDown.Location = new System.Drawing.Point( 634, 221 );
			this.buttonMoveSortedFieldDown.Name = "buttonMoveSortedFieldDown";
			this.buttonMoveSortedFieldDown.Size = new System.Drawing.Size( 30, 30 );
			this.buttonMoveSortedFieldDown.TabIndex = 12;
			this.toolTip.SetToolTip( this.buttonMoveSortedFieldDown, "Move sorted field down" );
			this.buttonMoveSortedFieldDown.UseVisualStyleBackColor = true;
			this.buttonMoveSortedFieldDown.Click += new System.EventHandler( this.buttonMoveSortedFieldDown_Click );
			// 
			// buttonMoveSortedFieldUp
			// 
			this.buttonMoveSortedFieldUp.Image = global::geplus5.Properties.Resources.UpArrow;
			this.buttonMoveSortedFieldUp.Location = new System.Drawing.Point( 634, 181 );
			this.buttonMoveSortedFieldUp.Name = "buttonMoveSortedFieldUp";
			this.buttonMoveSortedFieldUp.Size = new System.Drawing.Size( 30, 30 );
			this.buttonMoveSortedFieldUp.TabIndex = 11;
			this.toolTip.SetToolTip( this.buttonMoveSortedFieldUp, "Move sorted field up" );
			this.buttonMoveSortedFieldUp.UseVisualStyleBackColor = true;
			this.buttonMoveSortedFieldUp.Click += new System.EventHandler( this.buttonMoveSortedFieldUp_Click );
			// 
			// buttonMoveSelectedFieldDown
			// 
			this.buttonMoveSelectedFieldDown.Image = global::geplus5.Properties.Resources.DownArrow;
			this.buttonMoveSelectedFieldDown.Location = new System.Drawing.Point( 291, 221 );
			this.buttonMoveSelectedFieldDown.Name = "buttonMoveSelectedFieldDown";
			this.buttonMoveSelectedFieldDown.Size = new System.Drawing.Size( 30, 30 );
			this.buttonMoveSelectedFieldDown.TabIndex = 10;
			this.toolTip.SetToolTip( this.buttonMoveSelectedFieldDown, "Move selected field down" );
			this.buttonMoveSelectedFieldDown.UseVisualStyleBackColor = true;
			this.buttonMoveSelectedFieldDown.Click += new System.EventHandler( this.buttonMoveSelectedFieldDown_Click );
			// 
			// buttonMoveSelectedFieldUp
			// 
			this.buttonMoveSelectedFieldUp.Image = global::geplus5.Properties.Resources.UpArrow;
			this.buttonMoveSelectedFieldUp.Location = new System.Drawing.Point( 291, 181 );
			this.buttonMoveSelectedFieldUp.Name = "buttonMoveSelectedFieldUp";
			this.buttonMoveSelectedFieldUp.Size = new System.Drawing.Size( 30, 30 );
			this.buttonMoveSelectedFieldUp.TabIndex = 7;
			this.toolTip.SetToolTip( this.buttonMoveSelectedFieldUp, "Move selected field up" );
			this.buttonMoveSelectedFieldUp.UseVisualStyleBackColor = true;
			this.buttonMoveSelectedFieldUp.Click += new System.EventHandler( this.buttonMoveSelectedFieldUp_Click );
			// 
			// buttonRemoveSortedField
			// 
			this.buttonRemoveSortedField.Image = global::geplus5.Properties.Resources.LeftArrow;
			this.buttonRemoveSortedField.Location = new System.Drawing.Point( 634, 111 );
			this.buttonRemoveSortedField.Name = "buttonRemoveSortedField";
			this.buttonRemoveSortedField.Size = new System.Drawing.Size( 30, 30 );
			this.buttonRemoveSortedField.TabIndex = 9;
			this.toolTip.SetToolTip( this.buttonRemoveSortedField, "Remove sorted field" );
			this.buttonRemoveSortedField.UseVisualStyleBackColor = true;
			this.buttonRemoveSortedField.Click += new System.EventHandler( this.buttonRemoveSortedField_Click );
			// 
			// buttonAddSortedField
			// 
			this.buttonAddSortedField.Image = global::geplus5.Properties.Resources.RightArrow;
			this.buttonAddSortedField.Location = new System.Drawing.Point( 634, 66 );
			this.buttonAddSortedField.Name = "buttonAddSortedField";
			this.buttonAddSortedField.Size = new System.Drawing.Size( 30, 30 );
			this.buttonAddSortedField.TabIndex = 8;
			this.toolTip.SetToolTip( this.buttonAddSortedField, "Add sorted field" );
			this.buttonAddSortedField.UseVisualStyleBackColor = true;
			this.buttonAddSortedField.Click += new System.EventHandler( this.buttonAddSortedField_Click );
			// 
			// buttonRemoveSelectedField
			// 
			this.buttonRemoveSelectedField.Image = global::geplus5.Properties.Resources.LeftArrow;
			this.buttonRemoveSelectedField.Location = new System.Drawing.Point( 291, 111 );
			this.buttonRemoveSelectedField.Name = "buttonRemoveSelectedField";
			this.buttonRemoveSelectedField.Size = new System.Drawing.Size( 30, 30 );
			this.buttonRemoveSelectedField.TabIndex = 7;
			this.toolTip.SetToolTip( this.buttonRemoveSelectedField, "Remove selected field" );
			this.buttonRemoveSelectedField.UseVisualStyleBackColor = true;
			this.buttonRemoveSelectedField.Click += new System.EventHandler( this.buttonRemoveSelectedField_Click );
			// 
			// buttonAddSelectedField
			// 
			this.buttonAddSelectedField.Image = global::geplus5.Properties.Resources.RightArrow;
			this.buttonAddSelectedField.Location = new System.Drawing.Point( 291, 66 );
			this.buttonAddSelectedField.Name = "buttonAddSelectedField";
			this.buttonAddSelectedField.Size = new System.Drawing.Size( 30, 30 );
			this.buttonAddSelectedField.TabIndex = 6;
			this.toolTip.SetToolTip( this.buttonAddSelectedField, "Add selected field" );
			this.buttonAddSelectedField.UseVisualStyleBackColor = true;
			this.buttonAddSelectedField.Click += new System.EventHandler( this.buttonAddSelectedField_Click );
			// 
			// listBoxSortedIdentifiers
			// 
			this.listBoxSortedIdentifiers.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.listBoxSortedIdentifiers.FormattingEnabled = true;
			this.listBoxSortedIdentifiers.ItemHeight = 16;
			this.listBoxSortedIdentifiers.Location = new System.Drawing.Point( 696, 47 );
			this.listBoxSortedIdentifiers.Name = "listBoxSortedIdentifiers";
			this.listBoxSortedIdentifiers.Size = new System.Drawing.Size( 250, 260 );
			this.listBoxSortedIdentifiers.TabIndex = 2;
			// 
			// listBoxSelectedIdentifiers
			// 
			this.listBoxSelectedIdentifiers.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.listBoxSelectedIdentifiers.FormattingEnabled = true;
			this.listBoxSelectedIdentifiers.ItemHeight = 16;
			this.listBoxSelectedIdentifiers.Location = new System.Drawing.Point( 353, 47 );
			this.listBoxSelectedIdentifiers.Name = "listBoxSelectedIdentifiers";
			this.listBoxSelectedIdentifiers.Size = new System.Drawing.Size( 250, 260 );
			this.listBoxSelectedIdentifiers.TabIndex = 1;
			// 
			// listBoxReportIdentifiers
			// 
			this.listBoxReportIdentifiers.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.listBoxReportIdentifiers.FormattingEnabled = true;
			this.listBoxReportIdentifiers.ItemHeight = 16;
			this.listBoxReportIdentifiers.Location = new System.Drawing.Point( 12, 47 );
			this.listBoxReportIdentifiers.Name = "listBoxReportIdentifiers";
			this.listBoxReportIdentifiers.Size = new System.Drawing.Size( 250, 260 );
			this.listBoxReportIdentifiers.Sorted = true;
			this.listBoxReportIdentifiers.TabIndex = 0;
			this.listBoxReportIdentifiers.SelectedIndexChanged += new System.EventHandler( this.listBoxReportIdentifiers_SelectedIndexChanged );
			this.listBoxReportIdentifiers.KeyDown += new System.Windows.Forms.KeyEventHandler( this.listBoxReportIdentifiers_KeyDown );
			this.listBoxReportIdentifiers.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.listBoxReportIdentifiers_KeyPress );
			// 
			// tabPageReportSetup
			// 
			this.tabPageReportSetup.Controls.Add( this.chkSkipErrorReport );
			this.tabPageReportSetup.Controls.Add( this.textBoxSummaryFileName );
			this.tabPageReportSetup.Controls.Add( this.label35 );
			this.tabPageReportSetup.Controls.Add( this.groupBoxReportStyles );
			this.tabPageReportSetup.Controls.Add( this.textBoxEndErrorRecord );
			this.tabPageReportSetup.Controls.Add( this.textBoxStartErrorRecord );
			this.tabPageReportSetup.Controls.Add( this.label33 );
			this.tabPageReportSetup.Controls.Add( this.label32 );
			this.tabPageReportSetup.Controls.Add( this.checkBoxOmitZeroCounts );
			this.tabPageReportSetup.Controls.Add( this.label31 );
			this.tabPageReportSetup.Controls.Add( this.numericUpDownLinesPerPage );
			this.tabPageReportSetup.Controls.Add( this.comboBoxReportFormat );
			this.tabPageReportSetup.Controls.Add( this.label29 );
			this.tabPageReportSetup.Controls.Add( this.buttonBrowseReportFileName );
			this.tabPageReportSetup.Controls.Add( this.textBoxReportSubtitle );
			this.tabPageReportSetup.Controls.Add( this.textBoxReportTitle );
			this.tabPageReportSetup.Controls.Add( this.textBoxReportFileName );
			this.tabPageReportSetup.Controls.Add( this.label28 );
			this.tabPageReportSetup.Controls.Add( this.label27 );
			this.tabPageReportSetup.Controls.Add( this.label26 );
			this.tabPageReportSetup.Location = new System.Drawing.Point( 4, 25 );
			this.tabPageReportSetup.Name = "tabPageReportSetup";
			this.tabPageReportSetup.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPageReportSetup.Size = new System.Drawing.Size( 962, 330 );
			this.tabPageReportSetup.TabIndex = 1;
			this.tabPageReportSetup.Text = "Report Setup";
			this.tabPageReportSetup.UseVisualStyleBackColor = true;
			// 
			// chkSkipErrorReport
			// 
			this.chkSkipErrorReport.AutoSize = true;
			this.chkSkipErrorReport.Location = new System.Drawing.Point( 396, 271 );
			this.chkSkipErrorReport.Name = "chkSkipErrorReport";
			this.chkSkipErrorReport.Size = new System.Drawing.Size( 199, 20 );
			this.chkSkipErrorReport.TabIndex = 22;
			this.chkSkipErrorReport.Text = "Skip Error Report If No Errors";
			this.chkSkipErrorReport.UseVisualStyleBackColor = true;
			this.chkSkipErrorReport.CheckedChanged += new System.EventHandler( this.chkSkipErrorReport_CheckedChanged );
			// 
			// textBoxSummaryFileName
			// 
			this.textBoxSummaryFileName.Location = new System.Drawing.Point( 9, 80 );
			this.textBoxSummaryFileName.Name = "textBoxSummaryFileName";
			this.textBoxSummaryFileName.Size = new System.Drawing.Size( 744, 22 );
			this.textBoxSummaryFileName.TabIndex = 21;
			this.textBoxSummaryFileName.TextChanged += new System.EventHandler( this.textBoxSummaryFileName_TextChanged );
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point( 6, 61 );
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size( 174, 16 );
			this.label35.TabIndex = 20;
			this.label35.Text = "Summary Report File Name";
			// 
			// groupBoxReportStyles
			// 
			this.groupBoxReportStyles.Controls.Add( this.checkBoxSummaryReport );
			this.groupBoxReportStyles.Controls.Add( this.checkBoxDetailedReport );
			this.groupBoxReportStyles.Location = new System.Drawing.Point( 182, 186 );
			this.groupBoxReportStyles.Name = "groupBoxReportStyles";
			this.groupBoxReportStyles.Size = new System.Drawing.Size( 184, 46 );
			this.groupBoxReportStyles.TabIndex = 19;
			this.groupBoxReportStyles.TabStop = false;
			this.groupBoxReportStyles.Text = "Report Styles";
			// 
			// checkBoxSummaryReport
			// 
			this.checkBoxSummaryReport.AutoSize = true;
			this.checkBoxSummaryReport.Location = new System.Drawing.Point( 6, 21 );
			this.checkBoxSummaryReport.Name = "checkBoxSummaryReport";
			this.checkBoxSummaryReport.Size = new System.Drawing.Size( 84, 20 );
			this.checkBoxSummaryReport.TabIndex = 10;
			this.checkBoxSummaryReport.Text = "Summary";
			this.checkBoxSummaryReport.UseVisualStyleBackColor = true;
			this.checkBoxSummaryReport.CheckedChanged += new System.EventHandler( this.checkBoxSummaryReport_CheckedChanged );
			// 
			// checkBoxDetailedReport
			// 
			this.checkBoxDetailedReport.AutoSize = true;
			this.checkBoxDetailedReport.Location = new System.Drawing.Point( 96, 21 );
			this.checkBoxDetailedReport.Name = "checkBoxDetailedReport";
			this.checkBoxDetailedReport.Size = new System.Drawing.Size( 78, 20 );
			this.checkBoxDetailedReport.TabIndex = 11;
			this.checkBoxDetailedReport.Text = "Detailed";
			this.checkBoxDetailedReport.UseVisualStyleBackColor = true;
			this.checkBoxDetailedReport.CheckedChanged += new System.EventHandler( this.checkBoxDetailedReport_CheckedChanged );
			// 
			// textBoxEndErrorRecord
			// 
			this.textBoxEndErrorRecord.Location = new System.Drawing.Point( 189, 271 );
			this.textBoxEndErrorRecord.Name = "textBoxEndErrorRecord";
			this.textBoxEndErrorRecord.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxEndErrorRecord.TabIndex = 18;
			// 
			// textBoxStartErrorRecord
			// 
			this.textBoxStartErrorRecord.Location = new System.Drawing.Point( 12, 272 );
			this.textBoxStartErrorRecord.Name = "textBoxStartErrorRecord";
			this.textBoxStartErrorRecord.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxStartErrorRecord.TabIndex = 17;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point( 186, 252 );
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size( 145, 16 );
			this.label33.TabIndex = 16;
			this.label33.Text = "Stop after Error Record";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point( 9, 252 );
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size( 129, 16 );
			this.label32.TabIndex = 15;
			this.label32.Text = "Start at Error Record";
			// 
			// checkBoxOmitZeroCounts
			// 
			this.checkBoxOmitZeroCounts.AutoSize = true;
			this.checkBoxOmitZeroCounts.Location = new System.Drawing.Point( 535, 209 );
			this.checkBoxOmitZeroCounts.Name = "checkBoxOmitZeroCounts";
			this.checkBoxOmitZeroCounts.Size = new System.Drawing.Size( 218, 20 );
			this.checkBoxOmitZeroCounts.TabIndex = 14;
			this.checkBoxOmitZeroCounts.Text = "Omit Zero Counts from Summary";
			this.checkBoxOmitZeroCounts.UseVisualStyleBackColor = true;
			this.checkBoxOmitZeroCounts.CheckedChanged += new System.EventHandler( this.checkBoxOmitZeroCounts_CheckedChanged );
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point( 393, 186 );
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size( 100, 16 );
			this.label31.TabIndex = 13;
			this.label31.Text = "Lines Per Page";
			// 
			// numericUpDownLinesPerPage
			// 
			this.numericUpDownLinesPerPage.Location = new System.Drawing.Point( 396, 205 );
			this.numericUpDownLinesPerPage.Name = "numericUpDownLinesPerPage";
			this.numericUpDownLinesPerPage.Size = new System.Drawing.Size( 56, 22 );
			this.numericUpDownLinesPerPage.TabIndex = 12;
			this.numericUpDownLinesPerPage.ValueChanged += new System.EventHandler( this.numericUpDownLinesPerPage_ValueChanged );
			// 
			// comboBoxReportFormat
			// 
			this.comboBoxReportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReportFormat.FormattingEnabled = true;
			this.comboBoxReportFormat.Items.AddRange( new object[] {
            "Text (.txt)",
            "CSV (.csv)",
            "Word (.docx)"} );
			this.comboBoxReportFormat.Location = new System.Drawing.Point( 9, 205 );
			this.comboBoxReportFormat.Name = "comboBoxReportFormat";
			this.comboBoxReportFormat.Size = new System.Drawing.Size( 121, 24 );
			this.comboBoxReportFormat.TabIndex = 9;
			this.comboBoxReportFormat.SelectedIndexChanged += new System.EventHandler( this.comboBoxReportFormat_SelectedIndexChanged );
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point( 6, 185 );
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size( 94, 16 );
			this.label29.TabIndex = 7;
			this.label29.Text = "Report Format";
			// 
			// buttonBrowseReportFileName
			// 
			this.buttonBrowseReportFileName.Location = new System.Drawing.Point( 767, 30 );
			this.buttonBrowseReportFileName.Name = "buttonBrowseReportFileName";
			this.buttonBrowseReportFileName.Size = new System.Drawing.Size( 75, 23 );
			this.buttonBrowseReportFileName.TabIndex = 6;
			this.buttonBrowseReportFileName.Text = "Browse";
			this.buttonBrowseReportFileName.UseVisualStyleBackColor = true;
			this.buttonBrowseReportFileName.Click += new System.EventHandler( this.buttonBrowseReportFileName_Click );
			// 
			// textBoxReportSubtitle
			// 
			this.textBoxReportSubtitle.Location = new System.Drawing.Point( 396, 138 );
			this.textBoxReportSubtitle.Name = "textBoxReportSubtitle";
			this.textBoxReportSubtitle.Size = new System.Drawing.Size( 357, 22 );
			this.textBoxReportSubtitle.TabIndex = 5;
			this.textBoxReportSubtitle.TextChanged += new System.EventHandler( this.textBoxReportSubtitle_TextChanged );
			// 
			// textBoxReportTitle
			// 
			this.textBoxReportTitle.Location = new System.Drawing.Point( 9, 138 );
			this.textBoxReportTitle.Name = "textBoxReportTitle";
			this.textBoxReportTitle.Size = new System.Drawing.Size( 357, 22 );
			this.textBoxReportTitle.TabIndex = 4;
			this.textBoxReportTitle.TextChanged += new System.EventHandler( this.textBoxReportTitle_TextChanged );
			// 
			// textBoxReportFileName
			// 
			this.textBoxReportFileName.Location = new System.Drawing.Point( 9, 31 );
			this.textBoxReportFileName.Name = "textBoxReportFileName";
			this.textBoxReportFileName.Size = new System.Drawing.Size( 744, 22 );
			this.textBoxReportFileName.TabIndex = 3;
			this.textBoxReportFileName.TextChanged += new System.EventHandler( this.textBoxReportFileName_TextChanged );
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point( 393, 119 );
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size( 96, 16 );
			this.label28.TabIndex = 2;
			this.label28.Text = "Report Subtitle";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point( 6, 118 );
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size( 78, 16 );
			this.label27.TabIndex = 1;
			this.label27.Text = "Report Title";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point( 6, 12 );
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size( 114, 16 );
			this.label26.TabIndex = 0;
			this.label26.Text = "Report File Name";
			// 
			// tabPageEditOptions
			// 
			this.tabPageEditOptions.Controls.Add( this.labelEditOptionsSearchTerm );
			this.tabPageEditOptions.Controls.Add( this.textBoxEditOptionsSearchTerm );
			this.tabPageEditOptions.Controls.Add( this.checkBoxEditOptionNoSkipsAll );
			this.tabPageEditOptions.Controls.Add( this.checkBoxEditOptionSkipFailedAll );
			this.tabPageEditOptions.Controls.Add( this.checkBoxEditOptionSkipEmptyAll );
			this.tabPageEditOptions.Controls.Add( this.checkBoxEditOptionSuppressEditAll );
			this.tabPageEditOptions.Controls.Add( this.checkBoxEditOptionUseEditSetOptions );
			this.tabPageEditOptions.Controls.Add( this.dataGridViewEditOptions );
			this.tabPageEditOptions.Controls.Add( this.buttonTestEdit );
			this.tabPageEditOptions.Controls.Add( this.buttonShowEditReport );
			this.tabPageEditOptions.Location = new System.Drawing.Point( 4, 25 );
			this.tabPageEditOptions.Name = "tabPageEditOptions";
			this.tabPageEditOptions.Size = new System.Drawing.Size( 962, 330 );
			this.tabPageEditOptions.TabIndex = 3;
			this.tabPageEditOptions.Text = "Edit Options";
			this.tabPageEditOptions.UseVisualStyleBackColor = true;
			// 
			// labelEditOptionsSearchTerm
			// 
			this.labelEditOptionsSearchTerm.AutoSize = true;
			this.labelEditOptionsSearchTerm.Location = new System.Drawing.Point( 312, 41 );
			this.labelEditOptionsSearchTerm.Name = "labelEditOptionsSearchTerm";
			this.labelEditOptionsSearchTerm.Size = new System.Drawing.Size( 80, 16 );
			this.labelEditOptionsSearchTerm.TabIndex = 9;
			this.labelEditOptionsSearchTerm.Text = "Search term";
			// 
			// textBoxEditOptionsSearchTerm
			// 
			this.textBoxEditOptionsSearchTerm.Enabled = false;
			this.textBoxEditOptionsSearchTerm.Location = new System.Drawing.Point( 312, 60 );
			this.textBoxEditOptionsSearchTerm.Name = "textBoxEditOptionsSearchTerm";
			this.textBoxEditOptionsSearchTerm.ReadOnly = true;
			this.textBoxEditOptionsSearchTerm.Size = new System.Drawing.Size( 191, 22 );
			this.textBoxEditOptionsSearchTerm.TabIndex = 8;
			// 
			// checkBoxEditOptionNoSkipsAll
			// 
			this.checkBoxEditOptionNoSkipsAll.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.checkBoxEditOptionNoSkipsAll.AutoSize = true;
			this.checkBoxEditOptionNoSkipsAll.Location = new System.Drawing.Point( 880, 62 );
			this.checkBoxEditOptionNoSkipsAll.Name = "checkBoxEditOptionNoSkipsAll";
			this.checkBoxEditOptionNoSkipsAll.Size = new System.Drawing.Size( 80, 20 );
			this.checkBoxEditOptionNoSkipsAll.TabIndex = 5;
			this.checkBoxEditOptionNoSkipsAll.Text = "Apply All";
			this.checkBoxEditOptionNoSkipsAll.UseVisualStyleBackColor = true;
			this.checkBoxEditOptionNoSkipsAll.CheckedChanged += new System.EventHandler( this.checkBoxEditOptionNoSkipsAl_CheckedChanged );
			// 
			// checkBoxEditOptionSkipFailedAll
			// 
			this.checkBoxEditOptionSkipFailedAll.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.checkBoxEditOptionSkipFailedAll.AutoSize = true;
			this.checkBoxEditOptionSkipFailedAll.Location = new System.Drawing.Point( 794, 62 );
			this.checkBoxEditOptionSkipFailedAll.Name = "checkBoxEditOptionSkipFailedAll";
			this.checkBoxEditOptionSkipFailedAll.Size = new System.Drawing.Size( 80, 20 );
			this.checkBoxEditOptionSkipFailedAll.TabIndex = 4;
			this.checkBoxEditOptionSkipFailedAll.Text = "Apply All";
			this.checkBoxEditOptionSkipFailedAll.UseVisualStyleBackColor = true;
			this.checkBoxEditOptionSkipFailedAll.CheckedChanged += new System.EventHandler( this.checkBoxEditOptionSkipFailedAll_CheckedChanged );
			// 
			// checkBoxEditOptionSkipEmptyAll
			// 
			this.checkBoxEditOptionSkipEmptyAll.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.checkBoxEditOptionSkipEmptyAll.AutoSize = true;
			this.checkBoxEditOptionSkipEmptyAll.Location = new System.Drawing.Point( 708, 62 );
			this.checkBoxEditOptionSkipEmptyAll.Name = "checkBoxEditOptionSkipEmptyAll";
			this.checkBoxEditOptionSkipEmptyAll.Size = new System.Drawing.Size( 80, 20 );
			this.checkBoxEditOptionSkipEmptyAll.TabIndex = 3;
			this.checkBoxEditOptionSkipEmptyAll.Text = "Apply All";
			this.checkBoxEditOptionSkipEmptyAll.UseVisualStyleBackColor = true;
			this.checkBoxEditOptionSkipEmptyAll.CheckedChanged += new System.EventHandler( this.checkBoxEditOptionSkipEmptyAll_CheckedChanged );
			// 
			// checkBoxEditOptionSuppressEditAll
			// 
			this.checkBoxEditOptionSuppressEditAll.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.checkBoxEditOptionSuppressEditAll.AutoSize = true;
			this.checkBoxEditOptionSuppressEditAll.Location = new System.Drawing.Point( 622, 62 );
			this.checkBoxEditOptionSuppressEditAll.Name = "checkBoxEditOptionSuppressEditAll";
			this.checkBoxEditOptionSuppressEditAll.Size = new System.Drawing.Size( 80, 20 );
			this.checkBoxEditOptionSuppressEditAll.TabIndex = 2;
			this.checkBoxEditOptionSuppressEditAll.Text = "Apply All";
			this.checkBoxEditOptionSuppressEditAll.UseVisualStyleBackColor = true;
			this.checkBoxEditOptionSuppressEditAll.CheckedChanged += new System.EventHandler( this.checkBoxEditOptionSuppressEditAll_CheckedChanged );
			// 
			// checkBoxEditOptionUseEditSetOptions
			// 
			this.checkBoxEditOptionUseEditSetOptions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.checkBoxEditOptionUseEditSetOptions.AutoCheck = false;
			this.checkBoxEditOptionUseEditSetOptions.AutoSize = true;
			this.checkBoxEditOptionUseEditSetOptions.Location = new System.Drawing.Point( 536, 62 );
			this.checkBoxEditOptionUseEditSetOptions.Name = "checkBoxEditOptionUseEditSetOptions";
			this.checkBoxEditOptionUseEditSetOptions.Size = new System.Drawing.Size( 80, 20 );
			this.checkBoxEditOptionUseEditSetOptions.TabIndex = 1;
			this.checkBoxEditOptionUseEditSetOptions.Text = "Apply All";
			this.checkBoxEditOptionUseEditSetOptions.UseVisualStyleBackColor = true;
			this.checkBoxEditOptionUseEditSetOptions.CheckedChanged += new System.EventHandler( this.checkBoxEditOptionUseEditSetOptions_CheckedChanged );
			this.checkBoxEditOptionUseEditSetOptions.Click += new System.EventHandler( this.checkBoxEditOptionUseEditSetOptions_Click );
			// 
			// dataGridViewEditOptions
			// 
			this.dataGridViewEditOptions.AllowUserToAddRows = false;
			this.dataGridViewEditOptions.AllowUserToDeleteRows = false;
			this.dataGridViewEditOptions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dataGridViewEditOptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewEditOptions.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column7,
            this.Column8,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6} );
			this.dataGridViewEditOptions.ContextMenuStrip = this.contextMenuStripEdits;
			this.dataGridViewEditOptions.Location = new System.Drawing.Point( 6, 88 );
			this.dataGridViewEditOptions.Name = "dataGridViewEditOptions";
			this.dataGridViewEditOptions.RowHeadersWidth = 30;
			this.dataGridViewEditOptions.Size = new System.Drawing.Size( 956, 235 );
			this.dataGridViewEditOptions.TabIndex = 0;
			this.dataGridViewEditOptions.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridViewEditOptions_CellEndEdit );
			this.dataGridViewEditOptions.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler( this.dataGridViewEditOptions_ColumnHeaderMouseClick );
			this.dataGridViewEditOptions.CurrentCellDirtyStateChanged += new System.EventHandler( this.dataGridViewEditOptions_CurrentCellDirtyStateChanged );
			this.dataGridViewEditOptions.Sorted += new System.EventHandler( this.dataGridViewEditOptions_Sorted );
			this.dataGridViewEditOptions.KeyDown += new System.Windows.Forms.KeyEventHandler( this.dataGridViewEditOptions_KeyDown );
			this.dataGridViewEditOptions.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.dataGridViewEditOptions_KeyPress );
			this.dataGridViewEditOptions.MouseDown += new System.Windows.Forms.MouseEventHandler( this.dataGridViewEditOptions_MouseDown );
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column1.HeaderText = "Edit Name";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column7
			// 
			this.Column7.HeaderText = "Edit Tag";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			this.Column7.Width = 60;
			// 
			// Column8
			// 
			this.Column8.HeaderText = "Agency";
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Use Edit Set Options";
			this.Column2.Name = "Column2";
			this.Column2.Width = 90;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "Suppress Edit";
			this.Column3.Name = "Column3";
			this.Column3.Width = 80;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "Skip Empty";
			this.Column4.Name = "Column4";
			this.Column4.Width = 80;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "Skip Failed";
			this.Column5.Name = "Column5";
			this.Column5.Width = 80;
			// 
			// Column6
			// 
			this.Column6.HeaderText = "No Skips";
			this.Column6.Name = "Column6";
			this.Column6.Width = 80;
			// 
			// contextMenuStripEdits
			// 
			this.contextMenuStripEdits.ImageScalingSize = new System.Drawing.Size( 20, 20 );
			this.contextMenuStripEdits.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.checkSelectedToolStripMenuItem,
            this.uncheckSelectedToolStripMenuIte,
            this.toolStripSeparator1,
            this.showEditReportToolStripMenuItem,
            this.debugEditToolStripMenuItem} );
			this.contextMenuStripEdits.Name = "contextMenuStripEdits";
			this.contextMenuStripEdits.Size = new System.Drawing.Size( 172, 114 );
			this.contextMenuStripEdits.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStripEdits_Opening );
			// 
			// checkSelectedToolStripMenuItem
			// 
			this.checkSelectedToolStripMenuItem.Name = "checkSelectedToolStripMenuItem";
			this.checkSelectedToolStripMenuItem.Size = new System.Drawing.Size( 171, 26 );
			this.checkSelectedToolStripMenuItem.Text = "Check Selected";
			this.checkSelectedToolStripMenuItem.Click += new System.EventHandler( this.checkSelectedToolStripMenuItem_Click );
			// 
			// uncheckSelectedToolStripMenuIte
			// 
			this.uncheckSelectedToolStripMenuIte.Name = "uncheckSelectedToolStripMenuIte";
			this.uncheckSelectedToolStripMenuIte.Size = new System.Drawing.Size( 171, 26 );
			this.uncheckSelectedToolStripMenuIte.Text = "Uncheck Selected";
			this.uncheckSelectedToolStripMenuIte.Click += new System.EventHandler( this.uncheckSelectedToolStripMenuIte_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 168, 6 );
			// 
			// showEditReportToolStripMenuItem
			// 
			this.showEditReportToolStripMenuItem.Image = global::geplus5.Properties.Resources.GetData;
			this.showEditReportToolStripMenuItem.Name = "showEditReportToolStripMenuItem";
			this.showEditReportToolStripMenuItem.Size = new System.Drawing.Size( 171, 26 );
			this.showEditReportToolStripMenuItem.Text = "Edit Details";
			this.showEditReportToolStripMenuItem.Click += new System.EventHandler( this.showEditReportToolStripMenuItem_Click );
			// 
			// debugEditToolStripMenuItem
			// 
			this.debugEditToolStripMenuItem.Image = global::geplus5.Properties.Resources.TestInDebugger;
			this.debugEditToolStripMenuItem.Name = "debugEditToolStripMenuItem";
			this.debugEditToolStripMenuItem.Size = new System.Drawing.Size( 171, 26 );
			this.debugEditToolStripMenuItem.Text = "Test Edit";
			this.debugEditToolStripMenuItem.Click += new System.EventHandler( this.debugEditToolStripMenuItem_Click );
			// 
			// buttonTestEdit
			// 
			this.buttonTestEdit.Image = global::geplus5.Properties.Resources.TestInDebugger;
			this.buttonTestEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonTestEdit.Location = new System.Drawing.Point( 160, 50 );
			this.buttonTestEdit.Name = "buttonTestEdit";
			this.buttonTestEdit.Size = new System.Drawing.Size( 110, 32 );
			this.buttonTestEdit.TabIndex = 7;
			this.buttonTestEdit.Text = "Test Edit";
			this.toolTip.SetToolTip( this.buttonTestEdit, "Test an edit" );
			this.buttonTestEdit.UseVisualStyleBackColor = true;
			this.buttonTestEdit.Click += new System.EventHandler( this.buttonTestEdit_Click );
			// 
			// buttonShowEditReport
			// 
			this.buttonShowEditReport.Image = global::geplus5.Properties.Resources.GetData;
			this.buttonShowEditReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonShowEditReport.Location = new System.Drawing.Point( 35, 50 );
			this.buttonShowEditReport.Name = "buttonShowEditReport";
			this.buttonShowEditReport.Size = new System.Drawing.Size( 119, 32 );
			this.buttonShowEditReport.TabIndex = 6;
			this.buttonShowEditReport.Text = "Edit Details";
			this.toolTip.SetToolTip( this.buttonShowEditReport, "Display an edit report" );
			this.buttonShowEditReport.UseVisualStyleBackColor = true;
			this.buttonShowEditReport.Click += new System.EventHandler( this.buttonShowEditReport_Click );
			// 
			// tabPageDataDisplay
			// 
			this.tabPageDataDisplay.Controls.Add( this.trackBar );
			this.tabPageDataDisplay.Controls.Add( this.groupBoxDataFileNavigation );
			this.tabPageDataDisplay.Controls.Add( this.dataGridViewDataDisplay );
			this.tabPageDataDisplay.Controls.Add( this.panelDataDisplay );
			this.tabPageDataDisplay.Location = new System.Drawing.Point( 4, 25 );
			this.tabPageDataDisplay.Name = "tabPageDataDisplay";
			this.tabPageDataDisplay.Size = new System.Drawing.Size( 962, 330 );
			this.tabPageDataDisplay.TabIndex = 4;
			this.tabPageDataDisplay.Text = "Data Display";
			this.tabPageDataDisplay.UseVisualStyleBackColor = true;
			// 
			// trackBar
			// 
			this.trackBar.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.trackBar.Location = new System.Drawing.Point( 11, 280 );
			this.trackBar.Minimum = 1;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size( 427, 45 );
			this.trackBar.TabIndex = 12;
			this.trackBar.Value = 1;
			this.trackBar.Scroll += new System.EventHandler( this.trackBar_Scroll );
			// 
			// groupBoxDataFileNavigation
			// 
			this.groupBoxDataFileNavigation.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonMinus1000 );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonPlus1000 );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonMinus1 );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonPlus100 );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonPlus1 );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonPlus10 );
			this.groupBoxDataFileNavigation.Controls.Add( this.textBoxDataDisplayRecordNumber );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonMinus10 );
			this.groupBoxDataFileNavigation.Controls.Add( this.buttonMinus100 );
			this.groupBoxDataFileNavigation.Location = new System.Drawing.Point( 466, 277 );
			this.groupBoxDataFileNavigation.Name = "groupBoxDataFileNavigation";
			this.groupBoxDataFileNavigation.Size = new System.Drawing.Size( 493, 48 );
			this.groupBoxDataFileNavigation.TabIndex = 11;
			this.groupBoxDataFileNavigation.TabStop = false;
			this.groupBoxDataFileNavigation.Text = "Navigate File";
			// 
			// buttonMinus1000
			// 
			this.buttonMinus1000.Location = new System.Drawing.Point( 6, 21 );
			this.buttonMinus1000.Name = "buttonMinus1000";
			this.buttonMinus1000.Size = new System.Drawing.Size( 44, 23 );
			this.buttonMinus1000.TabIndex = 7;
			this.buttonMinus1000.Text = "1000";
			this.buttonMinus1000.UseVisualStyleBackColor = true;
			this.buttonMinus1000.Click += new System.EventHandler( this.buttonMinus1000_Click );
			// 
			// buttonPlus1000
			// 
			this.buttonPlus1000.Location = new System.Drawing.Point( 444, 21 );
			this.buttonPlus1000.Name = "buttonPlus1000";
			this.buttonPlus1000.Size = new System.Drawing.Size( 44, 23 );
			this.buttonPlus1000.TabIndex = 10;
			this.buttonPlus1000.Text = "1000";
			this.buttonPlus1000.UseVisualStyleBackColor = true;
			this.buttonPlus1000.Click += new System.EventHandler( this.buttonPlus1000_Click );
			// 
			// buttonMinus1
			// 
			this.buttonMinus1.Location = new System.Drawing.Point( 157, 21 );
			this.buttonMinus1.Name = "buttonMinus1";
			this.buttonMinus1.Size = new System.Drawing.Size( 44, 23 );
			this.buttonMinus1.TabIndex = 2;
			this.buttonMinus1.Text = "<";
			this.buttonMinus1.UseVisualStyleBackColor = true;
			this.buttonMinus1.Click += new System.EventHandler( this.buttonMinus1_Click );
			// 
			// buttonPlus100
			// 
			this.buttonPlus100.Location = new System.Drawing.Point( 394, 21 );
			this.buttonPlus100.Name = "buttonPlus100";
			this.buttonPlus100.Size = new System.Drawing.Size( 44, 23 );
			this.buttonPlus100.TabIndex = 9;
			this.buttonPlus100.Text = "100";
			this.buttonPlus100.UseVisualStyleBackColor = true;
			this.buttonPlus100.Click += new System.EventHandler( this.buttonPlus100_Click );
			// 
			// buttonPlus1
			// 
			this.buttonPlus1.Location = new System.Drawing.Point( 313, 21 );
			this.buttonPlus1.Name = "buttonPlus1";
			this.buttonPlus1.Size = new System.Drawing.Size( 23, 23 );
			this.buttonPlus1.TabIndex = 3;
			this.buttonPlus1.Text = ">";
			this.buttonPlus1.UseVisualStyleBackColor = true;
			this.buttonPlus1.Click += new System.EventHandler( this.buttonPlus1_Click );
			// 
			// buttonPlus10
			// 
			this.buttonPlus10.Location = new System.Drawing.Point( 343, 21 );
			this.buttonPlus10.Name = "buttonPlus10";
			this.buttonPlus10.Size = new System.Drawing.Size( 44, 23 );
			this.buttonPlus10.TabIndex = 8;
			this.buttonPlus10.Text = "10";
			this.buttonPlus10.UseVisualStyleBackColor = true;
			this.buttonPlus10.Click += new System.EventHandler( this.buttonPlus10_Click );
			// 
			// textBoxDataDisplayRecordNumber
			// 
			this.textBoxDataDisplayRecordNumber.Location = new System.Drawing.Point( 207, 22 );
			this.textBoxDataDisplayRecordNumber.Name = "textBoxDataDisplayRecordNumber";
			this.textBoxDataDisplayRecordNumber.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxDataDisplayRecordNumber.TabIndex = 4;
			this.textBoxDataDisplayRecordNumber.TextChanged += new System.EventHandler( this.textBoxDataDisplayRecordNumber_TextChanged );
			// 
			// buttonMinus10
			// 
			this.buttonMinus10.Location = new System.Drawing.Point( 106, 21 );
			this.buttonMinus10.Name = "buttonMinus10";
			this.buttonMinus10.Size = new System.Drawing.Size( 44, 23 );
			this.buttonMinus10.TabIndex = 5;
			this.buttonMinus10.Text = "10";
			this.buttonMinus10.UseVisualStyleBackColor = true;
			this.buttonMinus10.Click += new System.EventHandler( this.buttonMinus10_Click );
			// 
			// buttonMinus100
			// 
			this.buttonMinus100.Location = new System.Drawing.Point( 56, 21 );
			this.buttonMinus100.Name = "buttonMinus100";
			this.buttonMinus100.Size = new System.Drawing.Size( 44, 23 );
			this.buttonMinus100.TabIndex = 6;
			this.buttonMinus100.Text = "100";
			this.buttonMinus100.UseVisualStyleBackColor = true;
			this.buttonMinus100.Click += new System.EventHandler( this.buttonMinus100_Click );
			// 
			// dataGridViewDataDisplay
			// 
			this.dataGridViewDataDisplay.AllowUserToAddRows = false;
			this.dataGridViewDataDisplay.AllowUserToDeleteRows = false;
			this.dataGridViewDataDisplay.AllowUserToResizeRows = false;
			this.dataGridViewDataDisplay.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dataGridViewDataDisplay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDataDisplay.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13} );
			this.dataGridViewDataDisplay.Location = new System.Drawing.Point( 3, 3 );
			this.dataGridViewDataDisplay.Name = "dataGridViewDataDisplay";
			this.dataGridViewDataDisplay.ReadOnly = true;
			this.dataGridViewDataDisplay.RowHeadersVisible = false;
			this.dataGridViewDataDisplay.Size = new System.Drawing.Size( 697, 268 );
			this.dataGridViewDataDisplay.TabIndex = 1;
			this.dataGridViewDataDisplay.Sorted += new System.EventHandler( this.dataGridViewDataDisplay_Sorted );
			this.dataGridViewDataDisplay.KeyDown += new System.Windows.Forms.KeyEventHandler( this.dataGridViewDataDisplay_KeyDown );
			this.dataGridViewDataDisplay.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.dataGridViewDataDisplay_KeyPress );
			this.dataGridViewDataDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler( this.dataGridViewDataDisplay_MouseDown );
			// 
			// Column9
			// 
			this.Column9.HeaderText = "Field Name";
			this.Column9.Name = "Column9";
			this.Column9.ReadOnly = true;
			this.Column9.Width = 250;
			// 
			// Column10
			// 
			this.Column10.HeaderText = "Column";
			this.Column10.Name = "Column10";
			this.Column10.ReadOnly = true;
			this.Column10.Width = 80;
			// 
			// Column11
			// 
			this.Column11.HeaderText = "Length";
			this.Column11.Name = "Column11";
			this.Column11.ReadOnly = true;
			this.Column11.Width = 50;
			// 
			// Column12
			// 
			this.Column12.HeaderText = "Item #";
			this.Column12.Name = "Column12";
			this.Column12.ReadOnly = true;
			this.Column12.Width = 80;
			// 
			// Column13
			// 
			this.Column13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column13.HeaderText = "Field Value";
			this.Column13.Name = "Column13";
			this.Column13.ReadOnly = true;
			// 
			// panelDataDisplay
			// 
			this.panelDataDisplay.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelDataDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDataDisplay.Controls.Add( this.labelDataDisplaySearchTerm );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayAutoComplete );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayRecordCount );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayRecordLength );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayFileSize );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayDate );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayNAACCRVersion );
			this.panelDataDisplay.Controls.Add( this.textBoxDataDisplayRecordType );
			this.panelDataDisplay.Controls.Add( this.label22 );
			this.panelDataDisplay.Controls.Add( this.label21 );
			this.panelDataDisplay.Controls.Add( this.label20 );
			this.panelDataDisplay.Controls.Add( this.label19 );
			this.panelDataDisplay.Controls.Add( this.label17 );
			this.panelDataDisplay.Controls.Add( this.label16 );
			this.panelDataDisplay.Location = new System.Drawing.Point( 706, 3 );
			this.panelDataDisplay.Name = "panelDataDisplay";
			this.panelDataDisplay.Size = new System.Drawing.Size( 254, 268 );
			this.panelDataDisplay.TabIndex = 0;
			// 
			// labelDataDisplaySearchTerm
			// 
			this.labelDataDisplaySearchTerm.AutoSize = true;
			this.labelDataDisplaySearchTerm.Location = new System.Drawing.Point( 7, 0 );
			this.labelDataDisplaySearchTerm.Name = "labelDataDisplaySearchTerm";
			this.labelDataDisplaySearchTerm.Size = new System.Drawing.Size( 80, 16 );
			this.labelDataDisplaySearchTerm.TabIndex = 15;
			this.labelDataDisplaySearchTerm.Text = "Search term";
			// 
			// textBoxDataDisplayAutoComplete
			// 
			this.textBoxDataDisplayAutoComplete.Enabled = false;
			this.textBoxDataDisplayAutoComplete.Location = new System.Drawing.Point( 7, 21 );
			this.textBoxDataDisplayAutoComplete.Name = "textBoxDataDisplayAutoComplete";
			this.textBoxDataDisplayAutoComplete.ReadOnly = true;
			this.textBoxDataDisplayAutoComplete.Size = new System.Drawing.Size( 238, 22 );
			this.textBoxDataDisplayAutoComplete.TabIndex = 14;
			// 
			// textBoxDataDisplayRecordCount
			// 
			this.textBoxDataDisplayRecordCount.Location = new System.Drawing.Point( 145, 233 );
			this.textBoxDataDisplayRecordCount.Name = "textBoxDataDisplayRecordCount";
			this.textBoxDataDisplayRecordCount.ReadOnly = true;
			this.textBoxDataDisplayRecordCount.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxDataDisplayRecordCount.TabIndex = 13;
			// 
			// textBoxDataDisplayRecordLength
			// 
			this.textBoxDataDisplayRecordLength.Location = new System.Drawing.Point( 7, 233 );
			this.textBoxDataDisplayRecordLength.Name = "textBoxDataDisplayRecordLength";
			this.textBoxDataDisplayRecordLength.ReadOnly = true;
			this.textBoxDataDisplayRecordLength.Size = new System.Drawing.Size( 100, 22 );
			this.textBoxDataDisplayRecordLength.TabIndex = 12;
			// 
			// textBoxDataDisplayFileSize
			// 
			this.textBoxDataDisplayFileSize.Location = new System.Drawing.Point( 7, 179 );
			this.textBoxDataDisplayFileSize.Name = "textBoxDataDisplayFileSize";
			this.textBoxDataDisplayFileSize.ReadOnly = true;
			this.textBoxDataDisplayFileSize.Size = new System.Drawing.Size( 143, 22 );
			this.textBoxDataDisplayFileSize.TabIndex = 11;
			// 
			// textBoxDataDisplayDate
			// 
			this.textBoxDataDisplayDate.Location = new System.Drawing.Point( 7, 125 );
			this.textBoxDataDisplayDate.Name = "textBoxDataDisplayDate";
			this.textBoxDataDisplayDate.ReadOnly = true;
			this.textBoxDataDisplayDate.Size = new System.Drawing.Size( 143, 22 );
			this.textBoxDataDisplayDate.TabIndex = 10;
			// 
			// textBoxDataDisplayNAACCRVersion
			// 
			this.textBoxDataDisplayNAACCRVersion.Location = new System.Drawing.Point( 122, 75 );
			this.textBoxDataDisplayNAACCRVersion.Name = "textBoxDataDisplayNAACCRVersion";
			this.textBoxDataDisplayNAACCRVersion.ReadOnly = true;
			this.textBoxDataDisplayNAACCRVersion.Size = new System.Drawing.Size( 45, 22 );
			this.textBoxDataDisplayNAACCRVersion.TabIndex = 8;
			// 
			// textBoxDataDisplayRecordType
			// 
			this.textBoxDataDisplayRecordType.Location = new System.Drawing.Point( 7, 75 );
			this.textBoxDataDisplayRecordType.Name = "textBoxDataDisplayRecordType";
			this.textBoxDataDisplayRecordType.ReadOnly = true;
			this.textBoxDataDisplayRecordType.Size = new System.Drawing.Size( 45, 22 );
			this.textBoxDataDisplayRecordType.TabIndex = 7;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point( 142, 214 );
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size( 90, 16 );
			this.label22.TabIndex = 6;
			this.label22.Text = "Record Count";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point( 4, 214 );
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size( 96, 16 );
			this.label21.TabIndex = 5;
			this.label21.Text = "Record Length";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point( 4, 160 );
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size( 83, 16 );
			this.label20.TabIndex = 4;
			this.label20.Text = "Datafile Size";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point( 6, 106 );
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size( 86, 16 );
			this.label19.TabIndex = 3;
			this.label19.Text = "Datafile Date";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point( 119, 56 );
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size( 113, 16 );
			this.label17.TabIndex = 1;
			this.label17.Text = "NAACCR Version";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point( 4, 56 );
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size( 88, 16 );
			this.label16.TabIndex = 0;
			this.label16.Text = "Record Type";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add( this.txtUserDefinedDataDictionary );
			this.tabPage1.Controls.Add( this.lblUserDefined );
			this.tabPage1.Controls.Add( this.txtBaseDataDictionary );
			this.tabPage1.Controls.Add( this.lblBase );
			this.tabPage1.Location = new System.Drawing.Point( 4, 25 );
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size( 962, 330 );
			this.tabPage1.TabIndex = 6;
			this.tabPage1.Text = "Data Dictionaries";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtUserDefinedDataDictionary
			// 
			this.txtUserDefinedDataDictionary.Location = new System.Drawing.Point( 211, 55 );
			this.txtUserDefinedDataDictionary.Name = "txtUserDefinedDataDictionary";
			this.txtUserDefinedDataDictionary.Size = new System.Drawing.Size( 728, 22 );
			this.txtUserDefinedDataDictionary.TabIndex = 3;
			// 
			// lblUserDefined
			// 
			this.lblUserDefined.AutoSize = true;
			this.lblUserDefined.Location = new System.Drawing.Point( 8, 55 );
			this.lblUserDefined.Name = "lblUserDefined";
			this.lblUserDefined.Size = new System.Drawing.Size( 182, 16 );
			this.lblUserDefined.TabIndex = 2;
			this.lblUserDefined.Text = "User Data Defined Dictionary";
			// 
			// txtBaseDataDictionary
			// 
			this.txtBaseDataDictionary.Location = new System.Drawing.Point( 211, 19 );
			this.txtBaseDataDictionary.Name = "txtBaseDataDictionary";
			this.txtBaseDataDictionary.Size = new System.Drawing.Size( 728, 22 );
			this.txtBaseDataDictionary.TabIndex = 1;
			// 
			// lblBase
			// 
			this.lblBase.AutoSize = true;
			this.lblBase.Location = new System.Drawing.Point( 8, 25 );
			this.lblBase.Name = "lblBase";
			this.lblBase.Size = new System.Drawing.Size( 135, 16 );
			this.lblBase.TabIndex = 0;
			this.lblBase.Text = "Base Data Dictionary";
			// 
			// menuStripConfigForm
			// 
			this.menuStripConfigForm.AllowMerge = false;
			this.menuStripConfigForm.ImageScalingSize = new System.Drawing.Size( 20, 20 );
			this.menuStripConfigForm.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.reportsToolStripMenuItem,
            this.dataDictionarToolStripMenuItem} );
			this.menuStripConfigForm.Location = new System.Drawing.Point( 0, 0 );
			this.menuStripConfigForm.Name = "menuStripConfigForm";
			this.menuStripConfigForm.Size = new System.Drawing.Size( 988, 24 );
			this.menuStripConfigForm.TabIndex = 2;
			this.menuStripConfigForm.Text = "menuStrip1";
			// 
			// toolStripMenuItemFile
			// 
			this.toolStripMenuItemFile.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSaveConfig,
            this.saveConfigAsToolStripMenuItem,
            this.exportConfigToolStripMenuItem} );
			this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
			this.toolStripMenuItemFile.Size = new System.Drawing.Size( 37, 20 );
			this.toolStripMenuItemFile.Text = "File";
			// 
			// toolStripMenuItemSaveConfig
			// 
			this.toolStripMenuItemSaveConfig.Name = "toolStripMenuItemSaveConfig";
			this.toolStripMenuItemSaveConfig.Size = new System.Drawing.Size( 153, 22 );
			this.toolStripMenuItemSaveConfig.Text = "Save Config";
			this.toolStripMenuItemSaveConfig.Click += new System.EventHandler( this.toolStripMenuItemSaveConfig_Click );
			// 
			// saveConfigAsToolStripMenuItem
			// 
			this.saveConfigAsToolStripMenuItem.Name = "saveConfigAsToolStripMenuItem";
			this.saveConfigAsToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
			this.saveConfigAsToolStripMenuItem.Text = "Save Config As";
			this.saveConfigAsToolStripMenuItem.Click += new System.EventHandler( this.saveConfigAsToolStripMenuItem_Click );
			// 
			// exportConfigToolStripMenuItem
			// 
			this.exportConfigToolStripMenuItem.Name = "exportConfigToolStripMenuItem";
			this.exportConfigToolStripMenuItem.Size = new System.Drawing.Size( 153, 22 );
			this.exportConfigToolStripMenuItem.Text = "Export Config";
			this.exportConfigToolStripMenuItem.Click += new System.EventHandler( this.exportConfigToolStripMenuItem_Click );
			// 
			// reportsToolStripMenuItem
			// 
			this.reportsToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.printPreviousEDITSRunToolStripMenuItem} );
			this.reportsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.reportsToolStripMenuItem.MergeIndex = 0;
			this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
			this.reportsToolStripMenuItem.Size = new System.Drawing.Size( 59, 20 );
			this.reportsToolStripMenuItem.Text = "Reports";
			// 
			// printPreviousEDITSRunToolStripMenuItem
			// 
			this.printPreviousEDITSRunToolStripMenuItem.Name = "printPreviousEDITSRunToolStripMenuItem";
			this.printPreviousEDITSRunToolStripMenuItem.Size = new System.Drawing.Size( 204, 22 );
			this.printPreviousEDITSRunToolStripMenuItem.Text = "Print Previous EDITS Run";
			this.printPreviousEDITSRunToolStripMenuItem.Click += new System.EventHandler( this.printPreviousEDITSRunToolStripMenuItem_Click );
			// 
			// dataDictionarToolStripMenuItem
			// 
			this.dataDictionarToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.baseToolStripMenuItem,
            this.userDefinedToolStripMenuItem} );
			this.dataDictionarToolStripMenuItem.Name = "dataDictionarToolStripMenuItem";
			this.dataDictionarToolStripMenuItem.Size = new System.Drawing.Size( 153, 20 );
			this.dataDictionarToolStripMenuItem.Text = "Data Dictionaries for XML";
			// 
			// baseToolStripMenuItem
			// 
			this.baseToolStripMenuItem.Name = "baseToolStripMenuItem";
			this.baseToolStripMenuItem.Size = new System.Drawing.Size( 244, 22 );
			this.baseToolStripMenuItem.Text = "Set Base Data Dictionary";
			this.baseToolStripMenuItem.Click += new System.EventHandler( this.baseToolStripMenuItem_Click );
			// 
			// userDefinedToolStripMenuItem
			// 
			this.userDefinedToolStripMenuItem.Name = "userDefinedToolStripMenuItem";
			this.userDefinedToolStripMenuItem.Size = new System.Drawing.Size( 244, 22 );
			this.userDefinedToolStripMenuItem.Text = "Set User Defined Data Dictionary";
			this.userDefinedToolStripMenuItem.Click += new System.EventHandler( this.userDefinedToolStripMenuItem_Click );
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.backgroundWorkerRunEDITS_DoWork );
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.backgroundWorkerRunEDITS_ProgressChanged );
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.backgroundWorkerRunEDITS_RunWorkerCompleted );
			// 
			// ConfigForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 988, 621 );
			this.Controls.Add( this.tabControl );
			this.Controls.Add( this.panelInfo );
			this.Controls.Add( this.menuStripConfigForm );
			this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MainMenuStrip = this.menuStripConfigForm;
			this.Name = "ConfigForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ConfigForm_FormClosing );
			this.Shown += new System.EventHandler( this.ConfigForm_Shown );
			this.panelInfo.ResumeLayout( false );
			this.panelInfo.PerformLayout( );
			this.tabControl.ResumeLayout( false );
			this.tabPageRunEdits.ResumeLayout( false );
			this.panelUserOptions.ResumeLayout( false );
			this.panelUserOptions.PerformLayout( );
			this.groupBoxEDITSProgress.ResumeLayout( false );
			this.groupBoxEDITSProgress.PerformLayout( );
			this.groupBoxEditSetOptions.ResumeLayout( false );
			this.groupBoxEditSetOptions.PerformLayout( );
			this.tabPageReportIdentifiers.ResumeLayout( false );
			this.tabPageReportIdentifiers.PerformLayout( );
			this.tabPageReportSetup.ResumeLayout( false );
			this.tabPageReportSetup.PerformLayout( );
			this.groupBoxReportStyles.ResumeLayout( false );
			this.groupBoxReportStyles.PerformLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.numericUpDownLinesPerPage ) ).EndInit( );
			this.tabPageEditOptions.ResumeLayout( false );
			this.tabPageEditOptions.PerformLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewEditOptions ) ).EndInit( );
			this.contextMenuStripEdits.ResumeLayout( false );
			this.tabPageDataDisplay.ResumeLayout( false );
			this.tabPageDataDisplay.PerformLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.trackBar ) ).EndInit( );
			this.groupBoxDataFileNavigation.ResumeLayout( false );
			this.groupBoxDataFileNavigation.PerformLayout( );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewDataDisplay ) ).EndInit( );
			this.panelDataDisplay.ResumeLayout( false );
			this.panelDataDisplay.PerformLayout( );
			this.tabPage1.ResumeLayout( false );
			this.tabPage1.PerformLayout( );
			this.menuStripConfigForm.ResumeLayout( false );
			this.menuStripConfigForm.PerformLayout( );
			this.ResumeLayout( false );
			this.PerformLayout( );

		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.Button buttonAboutForm;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox textBoxConfigComments;
		private System.Windows.Forms.TextBox textBoxConfigDisplayName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button buttonBrowseDatafile;
		private System.Windows.Forms.Button buttonBrowseMetafile;
		private System.Windows.Forms.TextBox textBoxConfigFileName;
		private System.Windows.Forms.TextBox textBoxDataFileName;
		private System.Windows.Forms.TextBox textBoxEditSets;
		private System.Windows.Forms.ComboBox comboBoxRecordLayout;
		private System.Windows.Forms.TextBox textBoxMetafileName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageRunEdits;
		private System.Windows.Forms.Panel panelUserOptions;
		private System.Windows.Forms.GroupBox groupBoxEDITSProgress;
		private System.Windows.Forms.ProgressBar progressBarRunEDITS;
		private System.Windows.Forms.Button buttonRunEdits;
		private System.Windows.Forms.TextBox textBoxTimeRemaining;
		private System.Windows.Forms.TextBox textBoxRecordsProcessed;
		private System.Windows.Forms.TextBox textBoxErrorsReported;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox textBoxRecordsWithErrors;
		private System.Windows.Forms.GroupBox groupBoxEditSetOptions;
		private System.Windows.Forms.CheckBox checkBoxSkipEmpty;
		private System.Windows.Forms.CheckBox checkBoxSkipFailed;
		private System.Windows.Forms.CheckBox checkBoxSuppressWarnings;
		private System.Windows.Forms.Label labelDetailedErrorLimit;
		private System.Windows.Forms.TextBox textBoxDetailedErrorLimit;
		private System.Windows.Forms.CheckBox checkBoxReportCountsOnly;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBoxEndRecord;
		private System.Windows.Forms.TextBox textBoxStartRecord;
		private System.Windows.Forms.ListView listViewEditSets;
		private System.Windows.Forms.ColumnHeader columnHeaderEditSets;
		private System.Windows.Forms.TextBox textBoxRecordCount;
		private System.Windows.Forms.TextBox textBoxNAACCRVersion;
		private System.Windows.Forms.TextBox textBoxRecordType;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabPage tabPageReportIdentifiers;
		private System.Windows.Forms.Label labelSearchTermReportIdentifiers;
		private System.Windows.Forms.TextBox textBoxReportIdentifiersSearchTerm;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button buttonMoveSortedFieldDown;
		private System.Windows.Forms.Button buttonMoveSortedFieldUp;
		private System.Windows.Forms.Button buttonMoveSelectedFieldDown;
		private System.Windows.Forms.Button buttonMoveSelectedFieldUp;
		private System.Windows.Forms.Button buttonRemoveSortedField;
		private System.Windows.Forms.Button buttonAddSortedField;
		private System.Windows.Forms.Button buttonRemoveSelectedField;
		private System.Windows.Forms.Button buttonAddSelectedField;
		private System.Windows.Forms.ListBox listBoxSortedIdentifiers;
		private System.Windows.Forms.ListBox listBoxSelectedIdentifiers;
		private System.Windows.Forms.ListBox listBoxReportIdentifiers;
		private System.Windows.Forms.TabPage tabPageReportSetup;
		private System.Windows.Forms.CheckBox chkSkipErrorReport;
		private System.Windows.Forms.TextBox textBoxSummaryFileName;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.GroupBox groupBoxReportStyles;
		private System.Windows.Forms.CheckBox checkBoxSummaryReport;
		private System.Windows.Forms.CheckBox checkBoxDetailedReport;
		private System.Windows.Forms.TextBox textBoxEndErrorRecord;
		private System.Windows.Forms.TextBox textBoxStartErrorRecord;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.CheckBox checkBoxOmitZeroCounts;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.NumericUpDown numericUpDownLinesPerPage;
		private System.Windows.Forms.ComboBox comboBoxReportFormat;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Button buttonBrowseReportFileName;
		private System.Windows.Forms.TextBox textBoxReportSubtitle;
		private System.Windows.Forms.TextBox textBoxReportTitle;
		private System.Windows.Forms.TextBox textBoxReportFileName;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TabPage tabPageEditOptions;
		private System.Windows.Forms.Label labelEditOptionsSearchTerm;
		private System.Windows.Forms.TextBox textBoxEditOptionsSearchTerm;
		private System.Windows.Forms.CheckBox checkBoxEditOptionNoSkipsAll;
		private System.Windows.Forms.CheckBox checkBoxEditOptionSkipFailedAll;
		private System.Windows.Forms.CheckBox checkBoxEditOptionSkipEmptyAll;
		private System.Windows.Forms.CheckBox checkBoxEditOptionSuppressEditAll;
		private System.Windows.Forms.CheckBox checkBoxEditOptionUseEditSetOptions;
		private System.Windows.Forms.DataGridView dataGridViewEditOptions;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column5;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column6;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripEdits;
		private System.Windows.Forms.ToolStripMenuItem checkSelectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uncheckSelectedToolStripMenuIte;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem showEditReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem debugEditToolStripMenuItem;
		private System.Windows.Forms.Button buttonTestEdit;
		private System.Windows.Forms.Button buttonShowEditReport;
		private System.Windows.Forms.TabPage tabPageDataDisplay;
		private System.Windows.Forms.TrackBar trackBar;
		private System.Windows.Forms.GroupBox groupBoxDataFileNavigation;
		private System.Windows.Forms.Button buttonMinus1000;
		private System.Windows.Forms.Button buttonPlus1000;
		private System.Windows.Forms.Button buttonMinus1;
		private System.Windows.Forms.Button buttonPlus100;
		private System.Windows.Forms.Button buttonPlus1;
		private System.Windows.Forms.Button buttonPlus10;
		private System.Windows.Forms.TextBox textBoxDataDisplayRecordNumber;
		private System.Windows.Forms.Button buttonMinus10;
		private System.Windows.Forms.Button buttonMinus100;
		private System.Windows.Forms.DataGridView dataGridViewDataDisplay;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
		private System.Windows.Forms.Panel panelDataDisplay;
		private System.Windows.Forms.Label labelDataDisplaySearchTerm;
		private System.Windows.Forms.TextBox textBoxDataDisplayAutoComplete;
		private System.Windows.Forms.TextBox textBoxDataDisplayRecordCount;
		private System.Windows.Forms.TextBox textBoxDataDisplayRecordLength;
		private System.Windows.Forms.TextBox textBoxDataDisplayFileSize;
		private System.Windows.Forms.TextBox textBoxDataDisplayDate;
		private System.Windows.Forms.TextBox textBoxDataDisplayNAACCRVersion;
		private System.Windows.Forms.TextBox textBoxDataDisplayRecordType;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox txtUserDefinedDataDictionary;
		private System.Windows.Forms.Label lblUserDefined;
		private System.Windows.Forms.TextBox txtBaseDataDictionary;
		private System.Windows.Forms.Label lblBase;
		private System.Windows.Forms.MenuStrip menuStripConfigForm;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveConfig;
		private System.Windows.Forms.ToolStripMenuItem saveConfigAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportConfigToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printPreviousEDITSRunToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dataDictionarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem baseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userDefinedToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
	}
}
