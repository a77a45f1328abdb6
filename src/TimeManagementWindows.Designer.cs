namespace AdminControl
{
    partial class TimeManagementWindows
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbRule = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.RuleList = new System.Windows.Forms.ComboBox();
            this.rULEBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iCTLibrarythDataSetRule = new AdminControl.ICTLibrarythDataSetRule();
            this.viewRulePricinruleBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.iCTLibrarythDataSet = new AdminControl.ICTLibrarythDataSet();
            this.viewRulePricinruleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbHour = new System.Windows.Forms.Label();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbPriceResult = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbminute = new System.Windows.Forms.Label();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.viewRulePricinruleTableAdapter1 = new AdminControl.ICTLibrarythDataSetTableAdapters.ViewRulePricinruleTableAdapter();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.lbFirstName = new System.Windows.Forms.Label();
            this.lbLastName = new System.Windows.Forms.Label();
            this.lbMembergroup = new System.Windows.Forms.Label();
            this.lbExpDate = new System.Windows.Forms.Label();
            this.lbTimes = new System.Windows.Forms.Label();
            this.lbFirstNameResult = new System.Windows.Forms.Label();
            this.lbLastNameResult = new System.Windows.Forms.Label();
            this.lbMemberGroupResult = new System.Windows.Forms.Label();
            this.lbExpireResult = new System.Windows.Forms.Label();
            this.btn3 = new System.Windows.Forms.Button();
            this.AddTimesCheck = new System.Windows.Forms.CheckBox();
            this.rULETableAdapter = new AdminControl.ICTLibrarythDataSetRuleTableAdapters.RULETableAdapter();
            this.dataGridViewPromotion = new System.Windows.Forms.DataGridView();
            this.Rule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewtimeTransection = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbTimeTransection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.rULEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iCTLibrarythDataSetRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRulePricinruleBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iCTLibrarythDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRulePricinruleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPromotion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewtimeTransection)).BeginInit();
            this.SuspendLayout();
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbUserName.Location = new System.Drawing.Point(54, 53);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(94, 16);
            this.lbUserName.TabIndex = 1;
            this.lbUserName.Text = "User Name : ";
            // 
            // lbRule
            // 
            this.lbRule.AutoSize = true;
            this.lbRule.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRule.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbRule.Location = new System.Drawing.Point(90, 436);
            this.lbRule.Name = "lbRule";
            this.lbRule.Size = new System.Drawing.Size(56, 16);
            this.lbRule.TabIndex = 2;
            this.lbRule.Text = "เงื่อนไข : ";
            this.lbRule.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(145, 51);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(115, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // RuleList
            // 
            this.RuleList.DataSource = this.rULEBindingSource;
            this.RuleList.DisplayMember = "DESCRIPTION";
            this.RuleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RuleList.FormattingEnabled = true;
            this.RuleList.Location = new System.Drawing.Point(149, 436);
            this.RuleList.Name = "RuleList";
            this.RuleList.Size = new System.Drawing.Size(196, 21);
            this.RuleList.TabIndex = 4;
            this.RuleList.ValueMember = "RULEID";
            this.RuleList.Visible = false;
            this.RuleList.SelectedIndexChanged += new System.EventHandler(this.RuleList_SelectedIndexChanged);
            // 
            // rULEBindingSource
            // 
            this.rULEBindingSource.DataMember = "RULE";
            this.rULEBindingSource.DataSource = this.iCTLibrarythDataSetRule;
            // 
            // iCTLibrarythDataSetRule
            // 
            this.iCTLibrarythDataSetRule.DataSetName = "ICTLibrarythDataSetRule";
            this.iCTLibrarythDataSetRule.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // viewRulePricinruleBindingSource1
            // 
            this.viewRulePricinruleBindingSource1.DataMember = "ViewRulePricinrule";
            this.viewRulePricinruleBindingSource1.DataSource = this.iCTLibrarythDataSet;
            // 
            // iCTLibrarythDataSet
            // 
            this.iCTLibrarythDataSet.DataSetName = "ICTLibrarythDataSet";
            this.iCTLibrarythDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lbHour
            // 
            this.lbHour.AutoSize = true;
            this.lbHour.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHour.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbHour.Location = new System.Drawing.Point(93, 466);
            this.lbHour.Name = "lbHour";
            this.lbHour.Size = new System.Drawing.Size(53, 16);
            this.lbHour.TabIndex = 5;
            this.lbHour.Text = "ชั่วโมง : ";
            this.lbHour.Visible = false;
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(149, 466);
            this.txtHour.Name = "txtHour";
            this.txtHour.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHour.Size = new System.Drawing.Size(46, 20);
            this.txtHour.TabIndex = 5;
            this.txtHour.Visible = false;
            this.txtHour.TextChanged += new System.EventHandler(this.txtTimes_TextChanged);
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrice.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPrice.Location = new System.Drawing.Point(99, 494);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(45, 16);
            this.lbPrice.TabIndex = 7;
            this.lbPrice.Text = "ราคา : ";
            this.lbPrice.Visible = false;
            // 
            // lbPriceResult
            // 
            this.lbPriceResult.AutoSize = true;
            this.lbPriceResult.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPriceResult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbPriceResult.Location = new System.Drawing.Point(150, 494);
            this.lbPriceResult.Name = "lbPriceResult";
            this.lbPriceResult.Size = new System.Drawing.Size(21, 16);
            this.lbPriceResult.TabIndex = 8;
            this.lbPriceResult.Text = "0 ";
            this.lbPriceResult.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(334, 51);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(54, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "ปิด";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(250, 530);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "ตกลง";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Time Management.";
            // 
            // lbminute
            // 
            this.lbminute.AutoSize = true;
            this.lbminute.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbminute.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbminute.Location = new System.Drawing.Point(201, 469);
            this.lbminute.Name = "lbminute";
            this.lbminute.Size = new System.Drawing.Size(42, 16);
            this.lbminute.TabIndex = 12;
            this.lbminute.Text = "นาที : ";
            this.lbminute.Visible = false;
            // 
            // txtMinute
            // 
            this.txtMinute.Location = new System.Drawing.Point(245, 466);
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMinute.Size = new System.Drawing.Size(46, 20);
            this.txtMinute.TabIndex = 6;
            this.txtMinute.Visible = false;
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            // 
            // viewRulePricinruleTableAdapter1
            // 
            this.viewRulePricinruleTableAdapter1.ClearBeforeFill = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(266, 51);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(62, 23);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "ค้นหา";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClose2
            // 
            this.btnClose2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.Location = new System.Drawing.Point(334, 438);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(54, 23);
            this.btnClose2.TabIndex = 14;
            this.btnClose2.Text = "ปิด";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Visible = false;
            this.btnClose2.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbFirstName
            // 
            this.lbFirstName.AutoSize = true;
            this.lbFirstName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirstName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFirstName.Location = new System.Drawing.Point(113, 88);
            this.lbFirstName.Name = "lbFirstName";
            this.lbFirstName.Size = new System.Drawing.Size(35, 16);
            this.lbFirstName.TabIndex = 2;
            this.lbFirstName.Text = "ชื่อ : ";
            this.lbFirstName.Visible = false;
            // 
            // lbLastName
            // 
            this.lbLastName.AutoSize = true;
            this.lbLastName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbLastName.Location = new System.Drawing.Point(88, 114);
            this.lbLastName.Name = "lbLastName";
            this.lbLastName.Size = new System.Drawing.Size(60, 16);
            this.lbLastName.TabIndex = 2;
            this.lbLastName.Text = "นามสกุล : ";
            this.lbLastName.Visible = false;
            // 
            // lbMembergroup
            // 
            this.lbMembergroup.AutoSize = true;
            this.lbMembergroup.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMembergroup.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbMembergroup.Location = new System.Drawing.Point(38, 141);
            this.lbMembergroup.Name = "lbMembergroup";
            this.lbMembergroup.Size = new System.Drawing.Size(110, 16);
            this.lbMembergroup.TabIndex = 15;
            this.lbMembergroup.Text = "ประเภทของสมาชิก : ";
            this.lbMembergroup.Visible = false;
            // 
            // lbExpDate
            // 
            this.lbExpDate.AutoSize = true;
            this.lbExpDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExpDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbExpDate.Location = new System.Drawing.Point(74, 171);
            this.lbExpDate.Name = "lbExpDate";
            this.lbExpDate.Size = new System.Drawing.Size(74, 16);
            this.lbExpDate.TabIndex = 16;
            this.lbExpDate.Text = "วันหมดอายุ : ";
            this.lbExpDate.Visible = false;
            // 
            // lbTimes
            // 
            this.lbTimes.AutoSize = true;
            this.lbTimes.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTimes.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbTimes.Location = new System.Drawing.Point(70, 203);
            this.lbTimes.Name = "lbTimes";
            this.lbTimes.Size = new System.Drawing.Size(78, 16);
            this.lbTimes.TabIndex = 17;
            this.lbTimes.Text = "เวลาคงเหลือ : ";
            this.lbTimes.Visible = false;
            // 
            // lbFirstNameResult
            // 
            this.lbFirstNameResult.AutoSize = true;
            this.lbFirstNameResult.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirstNameResult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFirstNameResult.Location = new System.Drawing.Point(147, 88);
            this.lbFirstNameResult.Name = "lbFirstNameResult";
            this.lbFirstNameResult.Size = new System.Drawing.Size(15, 16);
            this.lbFirstNameResult.TabIndex = 18;
            this.lbFirstNameResult.Text = "-";
            this.lbFirstNameResult.Visible = false;
            // 
            // lbLastNameResult
            // 
            this.lbLastNameResult.AutoSize = true;
            this.lbLastNameResult.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastNameResult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbLastNameResult.Location = new System.Drawing.Point(147, 114);
            this.lbLastNameResult.Name = "lbLastNameResult";
            this.lbLastNameResult.Size = new System.Drawing.Size(15, 16);
            this.lbLastNameResult.TabIndex = 19;
            this.lbLastNameResult.Text = "-";
            this.lbLastNameResult.Visible = false;
            // 
            // lbMemberGroupResult
            // 
            this.lbMemberGroupResult.AutoSize = true;
            this.lbMemberGroupResult.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMemberGroupResult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbMemberGroupResult.Location = new System.Drawing.Point(147, 141);
            this.lbMemberGroupResult.Name = "lbMemberGroupResult";
            this.lbMemberGroupResult.Size = new System.Drawing.Size(15, 16);
            this.lbMemberGroupResult.TabIndex = 20;
            this.lbMemberGroupResult.Text = "-";
            this.lbMemberGroupResult.Visible = false;
            // 
            // lbExpireResult
            // 
            this.lbExpireResult.AutoSize = true;
            this.lbExpireResult.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExpireResult.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbExpireResult.Location = new System.Drawing.Point(147, 171);
            this.lbExpireResult.Name = "lbExpireResult";
            this.lbExpireResult.Size = new System.Drawing.Size(15, 16);
            this.lbExpireResult.TabIndex = 21;
            this.lbExpireResult.Text = "-";
            this.lbExpireResult.Visible = false;
            // 
            // btn3
            // 
            this.btn3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.Location = new System.Drawing.Point(331, 530);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(54, 23);
            this.btn3.TabIndex = 23;
            this.btn3.Text = "ปิด";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Visible = false;
            this.btn3.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddTimesCheck
            // 
            this.AddTimesCheck.AutoSize = true;
            this.AddTimesCheck.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddTimesCheck.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.AddTimesCheck.Location = new System.Drawing.Point(227, 438);
            this.AddTimesCheck.Name = "AddTimesCheck";
            this.AddTimesCheck.Size = new System.Drawing.Size(101, 20);
            this.AddTimesCheck.TabIndex = 24;
            this.AddTimesCheck.Text = "ต้องการเพิ่มเวลา";
            this.AddTimesCheck.UseVisualStyleBackColor = true;
            this.AddTimesCheck.Visible = false;
            this.AddTimesCheck.CheckedChanged += new System.EventHandler(this.AddTimesCheck_CheckedChanged);
            // 
            // rULETableAdapter
            // 
            this.rULETableAdapter.ClearBeforeFill = true;
            // 
            // dataGridViewPromotion
            // 
            this.dataGridViewPromotion.AllowUserToAddRows = false;
            this.dataGridViewPromotion.AllowUserToDeleteRows = false;
            this.dataGridViewPromotion.AllowUserToResizeColumns = false;
            this.dataGridViewPromotion.AllowUserToResizeRows = false;
            this.dataGridViewPromotion.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPromotion.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewPromotion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPromotion.ColumnHeadersVisible = false;
            this.dataGridViewPromotion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Rule,
            this.Value,
            this.Unit});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPromotion.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPromotion.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewPromotion.Location = new System.Drawing.Point(150, 203);
            this.dataGridViewPromotion.Name = "dataGridViewPromotion";
            this.dataGridViewPromotion.ReadOnly = true;
            this.dataGridViewPromotion.RowHeadersVisible = false;
            this.dataGridViewPromotion.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewPromotion.Size = new System.Drawing.Size(250, 150);
            this.dataGridViewPromotion.TabIndex = 25;
            this.dataGridViewPromotion.Visible = false;
            // 
            // Rule
            // 
            this.Rule.DataPropertyName = "Rule";
            this.Rule.HeaderText = "Rule";
            this.Rule.Name = "Rule";
            this.Rule.ReadOnly = true;
            this.Rule.Width = 150;
            // 
            // Value
            // 
            this.Value.DataPropertyName = "Value";
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.Width = 50;
            // 
            // Unit
            // 
            this.Unit.DataPropertyName = "Unit";
            this.Unit.HeaderText = "Unit";
            this.Unit.Name = "Unit";
            this.Unit.ReadOnly = true;
            this.Unit.Width = 50;
            // 
            // dataGridViewtimeTransection
            // 
            this.dataGridViewtimeTransection.AllowUserToAddRows = false;
            this.dataGridViewtimeTransection.AllowUserToDeleteRows = false;
            this.dataGridViewtimeTransection.AllowUserToResizeColumns = false;
            this.dataGridViewtimeTransection.AllowUserToResizeRows = false;
            this.dataGridViewtimeTransection.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewtimeTransection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewtimeTransection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewtimeTransection.ColumnHeadersVisible = false;
            this.dataGridViewtimeTransection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewtimeTransection.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewtimeTransection.GridColor = System.Drawing.Color.Silver;
            this.dataGridViewtimeTransection.Location = new System.Drawing.Point(149, 359);
            this.dataGridViewtimeTransection.Name = "dataGridViewtimeTransection";
            this.dataGridViewtimeTransection.ReadOnly = true;
            this.dataGridViewtimeTransection.RowHeadersVisible = false;
            this.dataGridViewtimeTransection.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewtimeTransection.Size = new System.Drawing.Size(250, 69);
            this.dataGridViewtimeTransection.TabIndex = 26;
            this.dataGridViewtimeTransection.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Transection";
            this.dataGridViewTextBoxColumn3.HeaderText = "Unit";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // lbTimeTransection
            // 
            this.lbTimeTransection.AutoSize = true;
            this.lbTimeTransection.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTimeTransection.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbTimeTransection.Location = new System.Drawing.Point(46, 359);
            this.lbTimeTransection.Name = "lbTimeTransection";
            this.lbTimeTransection.Size = new System.Drawing.Size(102, 16);
            this.lbTimeTransection.TabIndex = 27;
            this.lbTimeTransection.Text = "Transection : ";
            this.lbTimeTransection.Visible = false;
            // 
            // TimeManagementWindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 125);
            this.Controls.Add(this.lbTimeTransection);
            this.Controls.Add(this.dataGridViewtimeTransection);
            this.Controls.Add(this.dataGridViewPromotion);
            this.Controls.Add(this.AddTimesCheck);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.lbExpireResult);
            this.Controls.Add(this.lbMemberGroupResult);
            this.Controls.Add(this.lbLastNameResult);
            this.Controls.Add(this.lbFirstNameResult);
            this.Controls.Add(this.lbTimes);
            this.Controls.Add(this.lbExpDate);
            this.Controls.Add(this.lbMembergroup);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtMinute);
            this.Controls.Add(this.lbminute);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbPriceResult);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.lbHour);
            this.Controls.Add(this.RuleList);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lbFirstName);
            this.Controls.Add(this.lbLastName);
            this.Controls.Add(this.lbRule);
            this.Controls.Add(this.lbUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(250, 75);
            this.Name = "TimeManagementWindows";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TimeManagementWindows";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeManagementWindows_Paint);
            this.Load += new System.EventHandler(this.TimeManagementWindows_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rULEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iCTLibrarythDataSetRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRulePricinruleBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iCTLibrarythDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRulePricinruleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPromotion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewtimeTransection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Label lbRule;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.ComboBox RuleList;
        private System.Windows.Forms.BindingSource viewRulePricinruleBindingSource;
        private System.Windows.Forms.Label lbHour;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label lbPriceResult;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbminute;
        private System.Windows.Forms.TextBox txtMinute;
        private ICTLibrarythDataSet iCTLibrarythDataSet;
        private System.Windows.Forms.BindingSource viewRulePricinruleBindingSource1;
        private AdminControl.ICTLibrarythDataSetTableAdapters.ViewRulePricinruleTableAdapter viewRulePricinruleTableAdapter1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Label lbFirstName;
        private System.Windows.Forms.Label lbLastName;
        private System.Windows.Forms.Label lbMembergroup;
        private System.Windows.Forms.Label lbExpDate;
        private System.Windows.Forms.Label lbTimes;
        private System.Windows.Forms.Label lbFirstNameResult;
        private System.Windows.Forms.Label lbLastNameResult;
        private System.Windows.Forms.Label lbMemberGroupResult;
        private System.Windows.Forms.Label lbExpireResult;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.CheckBox AddTimesCheck;
        private ICTLibrarythDataSetRule iCTLibrarythDataSetRule;
        private System.Windows.Forms.BindingSource rULEBindingSource;
        private AdminControl.ICTLibrarythDataSetRuleTableAdapters.RULETableAdapter rULETableAdapter;
        private System.Windows.Forms.DataGridView dataGridViewPromotion;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rule;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridView dataGridViewtimeTransection;
        private System.Windows.Forms.Label lbTimeTransection;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
