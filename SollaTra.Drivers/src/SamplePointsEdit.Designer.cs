namespace SollaTra.Drivers
{
    partial class SamplePointsEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbAmount;
        internal System.Windows.Forms.NumericUpDown nudAmount;
        private System.Windows.Forms.Label lbDegree;
        internal System.Windows.Forms.NumericUpDown nudDegree;
        private System.Windows.Forms.Label lbOffset;
        internal System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.Label lbVariability;
        internal System.Windows.Forms.NumericUpDown nudVariability;
        private System.Windows.Forms.Label lbRound;
        internal System.Windows.Forms.NumericUpDown nudRound;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;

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
            this.lbAmount = new System.Windows.Forms.Label();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.lbDegree = new System.Windows.Forms.Label();
            this.nudDegree = new System.Windows.Forms.NumericUpDown();
            this.lbOffset = new System.Windows.Forms.Label();
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.lbVariability = new System.Windows.Forms.Label();
            this.nudVariability = new System.Windows.Forms.NumericUpDown();
            this.lbRound = new System.Windows.Forms.Label();
            this.nudRound = new System.Windows.Forms.NumericUpDown();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVariability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRound)).BeginInit();
            this.SuspendLayout();
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.Location = new System.Drawing.Point(16, 19);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(80, 15);
            this.lbAmount.TabIndex = 0;
            this.lbAmount.Text = "Amount(ml)";
            // 
            // nudAmount
            // 
            this.nudAmount.DecimalPlaces = 0;
            this.nudAmount.Location = new System.Drawing.Point(110, 16);
            this.nudAmount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudAmount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(100, 21);
            this.nudAmount.TabIndex = 1;
            this.nudAmount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbDegree
            // 
            this.lbDegree.AutoSize = true;
            this.lbDegree.Location = new System.Drawing.Point(16, 49);
            this.lbDegree.Name = "lbDegree";
            this.lbDegree.Size = new System.Drawing.Size(80, 15);
            this.lbDegree.TabIndex = 2;
            this.lbDegree.Text = "Repeat Times";
            // 
            // nudDegree
            // 
            this.nudDegree.DecimalPlaces = 0;
            this.nudDegree.Location = new System.Drawing.Point(110, 46);
            this.nudDegree.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudDegree.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDegree.Name = "nudDegree";
            this.nudDegree.Size = new System.Drawing.Size(100, 21);
            this.nudDegree.TabIndex = 3;
            this.nudDegree.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // lbOffset
            // 
            this.lbOffset.AutoSize = true;
            this.lbOffset.Location = new System.Drawing.Point(16, 79);
            this.lbOffset.Name = "lbOffset";
            this.lbOffset.Size = new System.Drawing.Size(80, 15);
            this.lbOffset.TabIndex = 4;
            this.lbOffset.Text = "Offset";
            // 
            // nudOffset
            // 
            this.nudOffset.DecimalPlaces = 2;
            this.nudOffset.Location = new System.Drawing.Point(110, 76);
            this.nudOffset.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudOffset.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.Size = new System.Drawing.Size(100, 21);
            this.nudOffset.TabIndex = 5;
            this.nudOffset.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lbVariability
            // 
            this.lbVariability.AutoSize = true;
            this.lbVariability.Location = new System.Drawing.Point(16, 109);
            this.lbVariability.Name = "lbVariability";
            this.lbVariability.Size = new System.Drawing.Size(80, 15);
            this.lbVariability.TabIndex = 6;
            this.lbVariability.Text = "Variability";
            // 
            // nudVariability
            // 
            this.nudVariability.DecimalPlaces = 2;
            this.nudVariability.Location = new System.Drawing.Point(110, 106);
            this.nudVariability.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudVariability.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudVariability.Name = "nudVariability";
            this.nudVariability.Size = new System.Drawing.Size(100, 21);
            this.nudVariability.TabIndex = 7;
            this.nudVariability.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lbRound
            // 
            this.lbRound.AutoSize = true;
            this.lbRound.Location = new System.Drawing.Point(16, 139);
            this.lbRound.Name = "lbRound";
            this.lbRound.Size = new System.Drawing.Size(80, 15);
            this.lbRound.TabIndex = 8;
            this.lbRound.Text = "Turn Times";
            // 
            // nudRound
            // 
            this.nudRound.DecimalPlaces = 0;
            this.nudRound.Location = new System.Drawing.Point(110, 136);
            this.nudRound.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudRound.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRound.Name = "nudRound";
            this.nudRound.Size = new System.Drawing.Size(100, 21);
            this.nudRound.TabIndex = 9;
            this.nudRound.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(54, 174);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 27);
            this.btOk.TabIndex = 10;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(135, 174);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 27);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // SamplePointsEdit
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(232, 214);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.nudAmount);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.nudDegree);
            this.Controls.Add(this.lbDegree);
            this.Controls.Add(this.nudOffset);
            this.Controls.Add(this.lbOffset);
            this.Controls.Add(this.nudVariability);
            this.Controls.Add(this.lbVariability);
            this.Controls.Add(this.nudRound);
            this.Controls.Add(this.lbRound);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SamplePointsEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SamplePointsEdit";
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVariability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRound)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
