namespace CommonComponents {
    partial class CustomerSelectEx {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerSelectEx));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtLevel = new CommonComponents.TextBoxSelect();
            this.custId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCity = new CommonComponents.TextBoxSelect();
            this.txtProvince = new CommonComponents.TextBoxSelect();
            this.txtMathod = new CommonComponents.TextBoxSelect();
            this.txtGroup = new CommonComponents.TextBoxSelect();
            this.txtRegion = new CommonComponents.TextBoxSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.customerSelect1 = new CommonComponents.CustomerSelect();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtLevel);
            this.splitContainer1.Panel1.Controls.Add(this.custId);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtCity);
            this.splitContainer1.Panel1.Controls.Add(this.txtProvince);
            this.splitContainer1.Panel1.Controls.Add(this.txtMathod);
            this.splitContainer1.Panel1.Controls.Add(this.txtGroup);
            this.splitContainer1.Panel1.Controls.Add(this.txtRegion);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.customerSelect1);
            this.splitContainer1.Size = new System.Drawing.Size(603, 400);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtLevel
            // 
            this.txtLevel.AutoSize = true;
            this.txtLevel.Caption = "等级";
            this.txtLevel.ConnectionString = null;
            this.txtLevel.DataSource = resources.GetString("txtLevel.DataSource");
            this.txtLevel.IsChanged = false;
            this.txtLevel.KeyId = "[level]";
            this.txtLevel.Location = new System.Drawing.Point(7, 187);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(161, 27);
            this.txtLevel.TabIndex = 7;
            this.txtLevel.Value = null;
            this.txtLevel.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // custId
            // 
            this.custId.Location = new System.Drawing.Point(65, 217);
            this.custId.Name = "custId";
            this.custId.Size = new System.Drawing.Size(100, 21);
            this.custId.TabIndex = 1;
            this.custId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.custId_KeyPress);
            this.custId.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "店铺编号";
            // 
            // txtCity
            // 
            this.txtCity.AutoSize = true;
            this.txtCity.Caption = "城市";
            this.txtCity.ConnectionString = null;
            this.txtCity.DataSource = "city 城市 from dictcity";
            this.txtCity.IsChanged = false;
            this.txtCity.KeyId = "city";
            this.txtCity.Location = new System.Drawing.Point(8, 156);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(161, 27);
            this.txtCity.TabIndex = 5;
            this.txtCity.Value = null;
            this.txtCity.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtProvince
            // 
            this.txtProvince.AutoSize = true;
            this.txtProvince.Caption = "省份";
            this.txtProvince.ConnectionString = null;
            this.txtProvince.DataSource = "province 省份 from dictprovince";
            this.txtProvince.IsChanged = false;
            this.txtProvince.KeyId = "province";
            this.txtProvince.Location = new System.Drawing.Point(8, 123);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new System.Drawing.Size(161, 27);
            this.txtProvince.TabIndex = 4;
            this.txtProvince.Value = null;
            this.txtProvince.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtMathod
            // 
            this.txtMathod.AutoSize = true;
            this.txtMathod.Caption = "经营方式";
            this.txtMathod.ConnectionString = null;
            this.txtMathod.DataSource = "mathod 经营方式 from dictmathod";
            this.txtMathod.IsChanged = false;
            this.txtMathod.KeyId = "mathod";
            this.txtMathod.Location = new System.Drawing.Point(8, 90);
            this.txtMathod.Name = "txtMathod";
            this.txtMathod.Size = new System.Drawing.Size(161, 27);
            this.txtMathod.TabIndex = 3;
            this.txtMathod.Value = null;
            this.txtMathod.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtGroup
            // 
            this.txtGroup.AutoSize = true;
            this.txtGroup.Caption = "组";
            this.txtGroup.ConnectionString = null;
            this.txtGroup.DataSource = "[group] 组 from dictgroup";
            this.txtGroup.IsChanged = false;
            this.txtGroup.KeyId = "[group]";
            this.txtGroup.Location = new System.Drawing.Point(8, 57);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(161, 27);
            this.txtGroup.TabIndex = 2;
            this.txtGroup.Value = null;
            this.txtGroup.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtRegion
            // 
            this.txtRegion.AutoSize = true;
            this.txtRegion.Caption = "区域";
            this.txtRegion.ConnectionString = null;
            this.txtRegion.DataSource = "region 区域 from dictregion";
            this.txtRegion.IsChanged = false;
            this.txtRegion.KeyId = "region";
            this.txtRegion.Location = new System.Drawing.Point(8, 24);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(161, 27);
            this.txtRegion.TabIndex = 1;
            this.txtRegion.Value = null;
            this.txtRegion.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "条件限定:";
            // 
            // customerSelect1
            // 
            this.customerSelect1.ConnectionString = null;
            this.customerSelect1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerSelect1.Location = new System.Drawing.Point(0, 0);
            this.customerSelect1.Name = "customerSelect1";
            this.customerSelect1.ObjectWhere = null;
            this.customerSelect1.Size = new System.Drawing.Size(424, 400);
            this.customerSelect1.TabIndex = 0;
            // 
            // CustomerSelectEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CustomerSelectEx";
            this.Size = new System.Drawing.Size(603, 400);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CustomerSelect customerSelect1;
        private System.Windows.Forms.Label label1;
        private TextBoxSelect txtRegion;
        private TextBoxSelect txtGroup;
        private TextBoxSelect txtMathod;
        private TextBoxSelect txtCity;
        private TextBoxSelect txtProvince;
        private System.Windows.Forms.TextBox custId;
        private System.Windows.Forms.Label label2;
        private TextBoxSelect txtLevel;
    }
}
