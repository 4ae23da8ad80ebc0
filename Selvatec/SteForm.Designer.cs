namespace Selvatec
{
    partial class SteForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.master_dgv = new RennoVel.DataGridViewEx();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.master_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(1106, 496);
            this.panel1.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.master_dgv);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1104, 494);
            this.panel2.TabIndex = 0;
            // 
            // master_dgv
            // 
            this.master_dgv.AllowUserToAddRows = false;
            this.master_dgv.AllowUserToDeleteRows = false;
            this.master_dgv.AllowUserToOrderColumns = true;
            this.master_dgv.AllowUserToResizeRows = false;
            this.master_dgv.BackgroundColor = System.Drawing.Color.White;
            this.master_dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.master_dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.master_dgv.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.master_dgv.ColumnHeadersHeight = 25;
            this.master_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.master_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.master_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.master_dgv.EnableHeadersVisualStyles = false;
            this.master_dgv.GridColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.master_dgv.HeadersColor = System.Drawing.Color.Empty;
            this.master_dgv.Location = new System.Drawing.Point(0, 0);
            this.master_dgv.Name = "master_dgv";
            this.master_dgv.ReadOnly = true;
            this.master_dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Window;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.master_dgv.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.master_dgv.RowHeadersVisible = false;
            this.master_dgv.RowHeadersWidth = 60;
            this.master_dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.master_dgv.RowTemplate.Height = 23;
            this.master_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.master_dgv.Size = new System.Drawing.Size(1104, 494);
            this.master_dgv.TabIndex = 9;
            this.master_dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.master_dgv_MouseDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // SteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1110, 500);
            this.Controls.Add(this.panel1);
            this.Name = "SteForm";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.master_dgv)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private RennoVel.DataGridViewEx master_dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
