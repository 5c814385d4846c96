/*
 * Shows a table, for the month of dtParent, of when the Moon is up, and hands a clicked date and
 * time back to the form that opened it. There is no chooser, so Load only sets the MOON mode and
 * the month label. Each paint and click goes to the inherited DispPaint and MSClick with the same
 * year and month.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ixtevik
{
    /// <summary>
    /// Month table of when the Moon is up. A click on the table puts that date
    /// and time in the nSelected fields, sets bSelected and closes.
    /// </summary>
    public class MoonExp : CSyutuBotu
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Panel panChart;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Main sets these before the dialog is shown and reads bSelected afterwards.
        /// </summary>
        public DateTime dtParent;
        /// <summary>
        /// Both are passed unchanged to DispPaint on every paint.
        /// </summary>
        public string sKei;
        public string sI;
        public bool bSelected;

        public MoonExp()
        {
            InitializeComponent();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.panChart = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "観測月";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(119, 9);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(100, 20);
            this.lblMonth.TabIndex = 2;
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panChart
            // 
            this.panChart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panChart.Location = new System.Drawing.Point(12, 36);
            this.panChart.Name = "panChart";
            this.panChart.Size = new System.Drawing.Size(616, 400);
            this.panChart.TabIndex = 3;
            this.panChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panChart_MouseDown);
            this.panChart.Paint += new System.Windows.Forms.PaintEventHandler(this.panChart_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 446);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "日時をクリックすると、その時刻の星空を表示します。";
            // 
            // MoonExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 467);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panChart);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoonExp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "月出没時間表";
            this.Load += new System.EventHandler(this.MoonExp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MoonExp_Load(object sender, EventArgs e)
        {
            // Load runs before the form is first shown, so the mode is in place for the first
            // paint.
            nMode = Mode.MOON;
            lblMonth.Text = dtParent.Year.ToString("0000") + "年" + dtParent.Month.ToString("00") + "月";
        }

        private void panChart_Paint(object sender, PaintEventArgs e)
        {
            DispPaint(e.Graphics, new Rectangle(0, 0, panChart.Width, panChart.Height), dtParent.Year, dtParent.Month, sKei, sI);
        }

        private void panChart_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on the day column or the hour row select nothing and leave the dialog open.
            if (MSClick(e.X, e.Y, panChart.Width, panChart.Height, dtParent.Year, dtParent.Month) == false)
            {
                return;
            }
            // Main reads this after the dialog closes; if the dialog is closed without a valid
            // click, it keeps its earlier value.
            bSelected = true;
            this.Close();
        }
    }
}
