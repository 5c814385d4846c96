/*
 * Shows a fixed-size dialog where a constellation is chosen from a drop-down list, drawn by the
 * caller-supplied cStars and cLines, and a star is then picked by clicking on that drawing.
 * Changing the selection invalidates the panel, whose paint handler passes the chosen name to
 * OneStarsView. Mouse moves put the name from GetHoverStarName into lblStarName, and a click
 * copies that label into sSelectedStar and closes the form. cStars and cLines must be set before
 * the pointer moves over the panel or a constellation is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ixtevik
{
    public class SeizaExp : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboStars;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panSeiza;
        private System.Windows.Forms.Label lblStarName;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Set by the caller before the form is shown; it draws the chosen constellation and
        /// resolves the star name under the pointer.
        /// </summary>
        public CStars cStars;
        public CLines cLines;
        /// <summary>
        /// Result of the dialog: the trimmed hover name at the moment of the click, or empty if no
        /// star was clicked.
        /// </summary>
        public string sSelectedStar;

        public SeizaExp()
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

        /// <summary>
        /// Besides layout, this wires the combo, the panel's paint and mouse events, and the Load
        /// handler; the combo is a DropDownList, so its Text is either empty or one of the listed
        /// names.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeizaExp));
            this.cboStars = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panSeiza = new System.Windows.Forms.Panel();
            this.lblStarName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboStars
            // 
            this.cboStars.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStars.FormattingEnabled = true;
            this.cboStars.Location = new System.Drawing.Point(119, 10);
            this.cboStars.Name = "cboStars";
            this.cboStars.Size = new System.Drawing.Size(162, 20);
            this.cboStars.TabIndex = 0;
            this.cboStars.SelectedIndexChanged += new System.EventHandler(this.cboStars_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "星座名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panSeiza
            // 
            this.panSeiza.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panSeiza.Location = new System.Drawing.Point(12, 36);
            this.panSeiza.Name = "panSeiza";
            this.panSeiza.Size = new System.Drawing.Size(472, 408);
            this.panSeiza.TabIndex = 3;
            this.panSeiza.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panSeiza_MouseDown);
            this.panSeiza.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panSeiza_MouseMove);
            this.panSeiza.Paint += new System.Windows.Forms.PaintEventHandler(this.panSeiza_Paint);
            // 
            // lblStarName
            // 
            this.lblStarName.Location = new System.Drawing.Point(306, 10);
            this.lblStarName.Name = "lblStarName";
            this.lblStarName.Size = new System.Drawing.Size(178, 20);
            this.lblStarName.TabIndex = 4;
            this.lblStarName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 456);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "出没時間を表示したい恒星を選んでください。";
            // 
            // SeizaExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 477);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblStarName);
            this.Controls.Add(this.panSeiza);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboStars);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeizaExp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "恒星選択";
            this.Load += new System.EventHandler(this.SeizaExp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The list is cleared before the 88 names are added, so reloading does not duplicate
        /// entries; each item's text is exactly what the paint handler passes to OneStarsView.
        /// </summary>
        private void SeizaExp_Load(object sender, EventArgs e)
        {
            cboStars.Items.Clear();

            cboStars.Items.Add("アンドロメダ");
            cboStars.Items.Add("いっかくじゅう");
            cboStars.Items.Add("いて");
            cboStars.Items.Add("いるか");
            cboStars.Items.Add("インディアン");
            cboStars.Items.Add("うお");
            cboStars.Items.Add("うさぎ");
            cboStars.Items.Add("うしかい");
            cboStars.Items.Add("うみへび");
            cboStars.Items.Add("エリダヌス");
            cboStars.Items.Add("おうし");
            cboStars.Items.Add("おおいぬ");
            cboStars.Items.Add("おおかみ");
            cboStars.Items.Add("おおぐま");
            cboStars.Items.Add("おとめ");
            cboStars.Items.Add("おひつじ");
            cboStars.Items.Add("オリオン");
            cboStars.Items.Add("カシオペア");
            cboStars.Items.Add("かじき");
            cboStars.Items.Add("かに");
            cboStars.Items.Add("かみのけ");
            cboStars.Items.Add("カメレオン");
            cboStars.Items.Add("からす");
            cboStars.Items.Add("かんむり");
            cboStars.Items.Add("がか");
            cboStars.Items.Add("きょしちょう");
            cboStars.Items.Add("きりん");
            cboStars.Items.Add("ぎょしゃ");
            cboStars.Items.Add("くじゃく");
            cboStars.Items.Add("くじら");
            cboStars.Items.Add("ケフェウス");
            cboStars.Items.Add("ケンタウルス");
            cboStars.Items.Add("けんびきょう");
            cboStars.Items.Add("こいぬ");
            cboStars.Items.Add("こうま");
            cboStars.Items.Add("こぎつね");
            cboStars.Items.Add("こぐま");
            cboStars.Items.Add("こじし");
            cboStars.Items.Add("コップ");
            cboStars.Items.Add("こと");
            cboStars.Items.Add("コンパス");
            cboStars.Items.Add("さいだん");
            cboStars.Items.Add("さそり");
            cboStars.Items.Add("さんかく");
            cboStars.Items.Add("しし");
            cboStars.Items.Add("じょうぎ");
            cboStars.Items.Add("たて");
            cboStars.Items.Add("ちょうこくぐ");
            cboStars.Items.Add("ちょうこくしつ");
            cboStars.Items.Add("つる");
            cboStars.Items.Add("テーブルさん");
            cboStars.Items.Add("てんびん");
            cboStars.Items.Add("とかげ");
            cboStars.Items.Add("とけい");
            cboStars.Items.Add("とびうお");
            cboStars.Items.Add("とも");
            cboStars.Items.Add("はえ");
            cboStars.Items.Add("はくちょう");
            cboStars.Items.Add("はちぶんぎ");
            cboStars.Items.Add("はと");
            cboStars.Items.Add("ふうちょう");
            cboStars.Items.Add("ふたご");
            cboStars.Items.Add("ペガスス");
            cboStars.Items.Add("へび");
            cboStars.Items.Add("へびつかい");
            cboStars.Items.Add("ヘルクレス");
            cboStars.Items.Add("ペルセウス");
            cboStars.Items.Add("ほ");
            cboStars.Items.Add("ほうおう");
            cboStars.Items.Add("ぼうえんきょう");
            cboStars.Items.Add("ポンプ");
            cboStars.Items.Add("みずかめ");
            cboStars.Items.Add("みずへび");
            cboStars.Items.Add("みなみじゅうじ");
            cboStars.Items.Add("みなみのうお");
            cboStars.Items.Add("みなみのかんむり");
            cboStars.Items.Add("みなみのさんかく");
            cboStars.Items.Add("や");
            cboStars.Items.Add("やぎ");
            cboStars.Items.Add("やまねこ");
            cboStars.Items.Add("らしんばん");
            cboStars.Items.Add("りゅう");
            cboStars.Items.Add("りゅうこつ");
            cboStars.Items.Add("りょうけん");
            cboStars.Items.Add("レチクル");
            cboStars.Items.Add("ろ");
            cboStars.Items.Add("ろくぶんぎ");
            cboStars.Items.Add("わし");

            // Starts empty, and this is what the caller sees if the dialog closes without a star
            // click.
            sSelectedStar = "";
        }

        private void panSeiza_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rc;
            Graphics gr;

            rc = panSeiza.ClientRectangle;
            gr = e.Graphics;

            // The whole panel is cleared and passed on, so a partial repaint keeps the same layout.
            gr.FillRectangle(Brushes.Black, rc);

            // Before any selection the combo Text is empty, so the panel stays plain black.
            if (cboStars.Text == "")
            {
                return;
            }

            cStars.OneStarsView(gr, rc, cboStars.Text, cLines);
        }

        /// <summary>
        /// Only invalidates; the actual drawing happens in panSeiza_Paint, which reads the new
        /// Text.
        /// </summary>
        private void cboStars_SelectedIndexChanged(object sender, EventArgs e)
        {
            panSeiza.Invalidate();
        }

        private void panSeiza_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move replaces the label text, and the click handler reads it from there.
            lblStarName.Text = cStars.GetHoverStarName(e.X, e.Y);
        }

        private void panSeiza_MouseDown(object sender, MouseEventArgs e)
        {
            // The click uses the label set by the last MouseMove rather than looking up the click
            // point; Trim makes a blank name count as empty, which keeps the dialog open.
            sSelectedStar = lblStarName.Text.Trim();

            if (sSelectedStar == "")
            {
                return;
            }
            this.Close();
        }
    }
}
