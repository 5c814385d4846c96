/*
 * Shows a table, for the month of dtParent, of when one of eight planets is up, and hands a
 * clicked date and time back to the form that opened it. Main fills the public fields first. Load
 * then sets the PLANET mode and the month label and fills the drop-down; selecting entry 0 fires
 * SelectedIndexChanged, which picks cPlanet and repaints. Every paint and every click go to the
 * inherited DispPaint and MSClick with the same year and month, so the table drawn and the date a
 * click yields belong to one month.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ixtevik
{
    /// <summary>
    /// Month table of when the planet chosen in the drop-down is up. A click on the table puts
    /// that date and time in the nSelected fields, sets bSelected and closes.
    /// </summary>
    public class CPlanetExp : CSyutuBotu
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboPlanet;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Panel panChart;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Main sets these before the dialog is shown and reads bSelected afterwards.
        /// </summary>
        public DateTime dtParent;
        /// <summary>
        /// Passed unchanged to DispPaint on every paint; nothing else in this form reads them.
        /// </summary>
        public string sKei;
        public string sI;
        /// <summary>
        /// Set to true only when MSClick accepts a click; closing the dialog any other way leaves
        /// it as it was before.
        /// </summary>
        public bool bSelected;
        /// <summary>
        /// Read in the drop-down's index order, Mercury at 0 through Pluto at 7. They must be set
        /// before the dialog loads, because selecting entry 0 in Load already copies cMercury into
        /// cPlanet.
        /// </summary>
        public CPlanet cMercury;
        public CPlanet cVenus;
        public CPlanet cMars;
        public CPlanet cJupiter;
        public CPlanet cSaturn;
        public CPlanet cUranus;
        public CPlanet cNeptune;
        public CPlanet cPluto;

        public CPlanetExp()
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
            this.cboPlanet = new System.Windows.Forms.ComboBox();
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
            this.label1.Text = "惑星名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPlanet
            // 
            this.cboPlanet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPlanet.FormattingEnabled = true;
            this.cboPlanet.Location = new System.Drawing.Point(119, 10);
            this.cboPlanet.Name = "cboPlanet";
            this.cboPlanet.Size = new System.Drawing.Size(162, 20);
            this.cboPlanet.TabIndex = 1;
            this.cboPlanet.SelectedIndexChanged += new System.EventHandler(this.cboPlanet_SelectedIndexChanged);
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(528, 9);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(100, 20);
            this.lblMonth.TabIndex = 2;
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // CPlanetExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 467);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panChart);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.cboPlanet);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPlanetExp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "惑星出没時間表";
            this.Load += new System.EventHandler(this.CPlanetExp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CPlanetExp_Load(object sender, EventArgs e)
        {
            nMode = Mode.PLANET;
            lblMonth.Text = dtParent.Year.ToString("0000") + "年" + dtParent.Month.ToString("00") + "月";

            cboPlanet.Items.Clear();
            cboPlanet.Items.Add("水星");
            cboPlanet.Items.Add("金星");
            cboPlanet.Items.Add("火星");
            cboPlanet.Items.Add("木星");
            cboPlanet.Items.Add("土星");
            cboPlanet.Items.Add("天王星");
            cboPlanet.Items.Add("海王星");
            cboPlanet.Items.Add("冥王星");
            // Going from no selection to entry 0 raises SelectedIndexChanged, so cPlanet is set
            // before the first paint.
            cboPlanet.SelectedIndex = 0;
        }

        private void cboPlanet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There is no default case, so an index outside 0 to 7 leaves cPlanet unchanged.
            switch (cboPlanet.SelectedIndex)
            {
                case 0: cPlanet = cMercury; break;
                case 1: cPlanet = cVenus; break;
                case 2: cPlanet = cMars; break;
                case 3: cPlanet = cJupiter; break;
                case 4: cPlanet = cSaturn; break;
                case 5: cPlanet = cUranus; break;
                case 6: cPlanet = cNeptune; break;
                case 7: cPlanet = cPluto; break;
            }
            panChart.Invalidate();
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
            bSelected = true;
            this.Close();
        }
    }
}
