namespace CommonComponents
{
    partial class WarehouseSelectEx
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
            this.warehouseId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRegion = new CommonComponents.TextBoxSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.warehouseSelect1 = new CommonComponents.WarehouseSelect();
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
            this.splitContainer1.Panel1.Controls.Add(this.warehouseId);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtRegion);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.warehouseSelect1);
            this.splitContainer1.Size = new System.Drawing.Size(603, 400);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 0;
            // 
            // warehouseId
            // 
            this.warehouseId.Location = new System.Drawing.Point(66, 57);
            this.warehouseId.Name = "warehouseId";
            this.warehouseId.Size = new System.Drawing.Size(100, 21);
            this.warehouseId.TabIndex = 1;
            this.warehouseId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.warehouseId_KeyPress);
            this.warehouseId.Validated += new System.EventHandler(this.txt_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "仓库编号";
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
            // warehouseSelect1
            // 
            this.warehouseSelect1.ConnectionString = null;
            this.warehouseSelect1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseSelect1.Location = new System.Drawing.Point(0, 0);
            this.warehouseSelect1.Name = "warehouseSelect1";
            this.warehouseSelect1.ObjectWhere = null;
            this.warehouseSelect1.Size = new System.Drawing.Size(424, 400);
            this.warehouseSelect1.TabIndex = 0;
            // 
            // WarehouseSelectEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "WarehouseSelectEx";
            this.Size = new System.Drawing.Size(603, 400);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private TextBoxSelect txtRegion;
        private System.Windows.Forms.TextBox warehouseId;
        private System.Windows.Forms.Label label2;
        private WarehouseSelect warehouseSelect1;
    }
}
