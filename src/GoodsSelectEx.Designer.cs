namespace CommonComponents
{
    partial class GoodsSelectEx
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.goodsId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNewold = new CommonComponents.TextBoxSelect();
            this.txtAuthorisation = new CommonComponents.TextBoxSelect();
            this.txtMaterial = new CommonComponents.TextBoxSelect();
            this.txtPattern = new CommonComponents.TextBoxSelect();
            this.txtSex = new CommonComponents.TextBoxSelect();
            this.txtSeason = new CommonComponents.TextBoxSelect();
            this.txtyear = new CommonComponents.TextBoxSelect();
            this.txtrange = new CommonComponents.TextBoxSelect();
            this.txtCategory = new CommonComponents.TextBoxSelect();
            this.txtBrand = new CommonComponents.TextBoxSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.goodsSelect1 = new CommonComponents.GoodsSelect();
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
            this.splitContainer1.Panel1.Controls.Add(this.goodsId);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtNewold);
            this.splitContainer1.Panel1.Controls.Add(this.txtAuthorisation);
            this.splitContainer1.Panel1.Controls.Add(this.txtMaterial);
            this.splitContainer1.Panel1.Controls.Add(this.txtPattern);
            this.splitContainer1.Panel1.Controls.Add(this.txtSex);
            this.splitContainer1.Panel1.Controls.Add(this.txtSeason);
            this.splitContainer1.Panel1.Controls.Add(this.txtyear);
            this.splitContainer1.Panel1.Controls.Add(this.txtrange);
            this.splitContainer1.Panel1.Controls.Add(this.txtCategory);
            this.splitContainer1.Panel1.Controls.Add(this.txtBrand);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.goodsSelect1);
            this.splitContainer1.Size = new System.Drawing.Size(569, 400);
            this.splitContainer1.SplitterDistance = 168;
            this.splitContainer1.TabIndex = 0;
            // 
            // goodsId
            // 
            this.goodsId.Location = new System.Drawing.Point(65, 354);
            this.goodsId.Name = "goodsId";
            this.goodsId.Size = new System.Drawing.Size(97, 21);
            this.goodsId.TabIndex = 12;
            this.goodsId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.goodsId_KeyPress);
            this.goodsId.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 358);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "货号";
            // 
            // txtNewold
            // 
            this.txtNewold.AutoSize = true;
            this.txtNewold.Caption = "上货日期";
            this.txtNewold.ConnectionString = null;
            this.txtNewold.DataSource = "newold 上货日期 from (select newold from goods group by newold) g";
            this.txtNewold.IsChanged = false;
            this.txtNewold.KeyId = "newold";
            this.txtNewold.Location = new System.Drawing.Point(5, 321);
            this.txtNewold.Name = "txtNewold";
            this.txtNewold.Size = new System.Drawing.Size(162, 27);
            this.txtNewold.TabIndex = 10;
            this.txtNewold.Value = null;
            this.txtNewold.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtAuthorisation
            // 
            this.txtAuthorisation.AutoSize = true;
            this.txtAuthorisation.Caption = "授权";
            this.txtAuthorisation.ConnectionString = null;
            this.txtAuthorisation.DataSource = "authorisation 授权 from dictauthorisation";
            this.txtAuthorisation.IsChanged = false;
            this.txtAuthorisation.KeyId = "authorisation";
            this.txtAuthorisation.Location = new System.Drawing.Point(5, 288);
            this.txtAuthorisation.Name = "txtAuthorisation";
            this.txtAuthorisation.Size = new System.Drawing.Size(162, 27);
            this.txtAuthorisation.TabIndex = 9;
            this.txtAuthorisation.Value = null;
            this.txtAuthorisation.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtMaterial
            // 
            this.txtMaterial.AutoSize = true;
            this.txtMaterial.Caption = "面料";
            this.txtMaterial.ConnectionString = null;
            this.txtMaterial.DataSource = "material 面料 from dictmaterial";
            this.txtMaterial.IsChanged = false;
            this.txtMaterial.KeyId = "material";
            this.txtMaterial.Location = new System.Drawing.Point(5, 255);
            this.txtMaterial.Name = "txtMaterial";
            this.txtMaterial.Size = new System.Drawing.Size(162, 27);
            this.txtMaterial.TabIndex = 8;
            this.txtMaterial.Value = null;
            this.txtMaterial.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtPattern
            // 
            this.txtPattern.AutoSize = true;
            this.txtPattern.Caption = "款型";
            this.txtPattern.ConnectionString = null;
            this.txtPattern.DataSource = "pattern 款型 from dictpattern";
            this.txtPattern.IsChanged = false;
            this.txtPattern.KeyId = "pattern";
            this.txtPattern.Location = new System.Drawing.Point(5, 222);
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.Size = new System.Drawing.Size(162, 27);
            this.txtPattern.TabIndex = 7;
            this.txtPattern.Value = null;
            this.txtPattern.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtSex
            // 
            this.txtSex.AutoSize = true;
            this.txtSex.Caption = "性别";
            this.txtSex.ConnectionString = null;
            this.txtSex.DataSource = "sex 性别 from dictsex";
            this.txtSex.IsChanged = false;
            this.txtSex.KeyId = "sex";
            this.txtSex.Location = new System.Drawing.Point(5, 189);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(162, 27);
            this.txtSex.TabIndex = 6;
            this.txtSex.Value = null;
            this.txtSex.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtSeason
            // 
            this.txtSeason.AutoSize = true;
            this.txtSeason.Caption = "季节";
            this.txtSeason.ConnectionString = null;
            this.txtSeason.DataSource = "season 季节 from dictseason";
            this.txtSeason.IsChanged = false;
            this.txtSeason.KeyId = "season";
            this.txtSeason.Location = new System.Drawing.Point(5, 156);
            this.txtSeason.Name = "txtSeason";
            this.txtSeason.Size = new System.Drawing.Size(162, 27);
            this.txtSeason.TabIndex = 5;
            this.txtSeason.Value = null;
            this.txtSeason.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtyear
            // 
            this.txtyear.AutoSize = true;
            this.txtyear.Caption = "年份";
            this.txtyear.ConnectionString = null;
            this.txtyear.DataSource = "[year] 年份 from dictyear";
            this.txtyear.IsChanged = false;
            this.txtyear.KeyId = "[year]";
            this.txtyear.Location = new System.Drawing.Point(5, 123);
            this.txtyear.Name = "txtyear";
            this.txtyear.Size = new System.Drawing.Size(162, 27);
            this.txtyear.TabIndex = 4;
            this.txtyear.Value = null;
            this.txtyear.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtrange
            // 
            this.txtrange.AutoSize = true;
            this.txtrange.Caption = "系列";
            this.txtrange.ConnectionString = null;
            this.txtrange.DataSource = "range 系列 from dictrange";
            this.txtrange.IsChanged = false;
            this.txtrange.KeyId = "range";
            this.txtrange.Location = new System.Drawing.Point(5, 90);
            this.txtrange.Name = "txtrange";
            this.txtrange.Size = new System.Drawing.Size(162, 27);
            this.txtrange.TabIndex = 3;
            this.txtrange.Value = null;
            this.txtrange.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtCategory
            // 
            this.txtCategory.AutoSize = true;
            this.txtCategory.Caption = "类别";
            this.txtCategory.ConnectionString = null;
            this.txtCategory.DataSource = "category 类别 from dictcategory";
            this.txtCategory.IsChanged = false;
            this.txtCategory.KeyId = "category";
            this.txtCategory.Location = new System.Drawing.Point(5, 57);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(162, 27);
            this.txtCategory.TabIndex = 2;
            this.txtCategory.Value = null;
            this.txtCategory.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // txtBrand
            // 
            this.txtBrand.AutoSize = true;
            this.txtBrand.Caption = "品牌";
            this.txtBrand.ConnectionString = null;
            this.txtBrand.DataSource = "brand 品牌 from dictbrand";
            this.txtBrand.IsChanged = false;
            this.txtBrand.KeyId = "brand";
            this.txtBrand.Location = new System.Drawing.Point(5, 24);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.Size = new System.Drawing.Size(162, 27);
            this.txtBrand.TabIndex = 1;
            this.txtBrand.Value = null;
            this.txtBrand.Validated += new System.EventHandler(this.txt_Validated);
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
            // goodsSelect1
            // 
            this.goodsSelect1.ConnectionString = null;
            this.goodsSelect1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goodsSelect1.Location = new System.Drawing.Point(0, 0);
            this.goodsSelect1.Name = "goodsSelect1";
            this.goodsSelect1.ObjectWhere = null;
            this.goodsSelect1.Size = new System.Drawing.Size(397, 400);
            this.goodsSelect1.TabIndex = 0;
            // 
            // GoodsSelectEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "GoodsSelectEx";
            this.Size = new System.Drawing.Size(569, 400);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private GoodsSelect goodsSelect1;
        private System.Windows.Forms.Label label1;
        private TextBoxSelect txtBrand;
        private TextBoxSelect txtCategory;
        private TextBoxSelect txtrange;
        private TextBoxSelect txtSex;
        private TextBoxSelect txtSeason;
        private TextBoxSelect txtyear;
        private TextBoxSelect txtNewold;
        private TextBoxSelect txtAuthorisation;
        private TextBoxSelect txtMaterial;
        private TextBoxSelect txtPattern;
        private System.Windows.Forms.TextBox goodsId;
        private System.Windows.Forms.Label label2;
    }
}
