/*
 * Draws a sky chart in panView: a grid of 24 hour columns and 10-degree rows, the 23.44-degree
 * ecliptic curve, the stored constellation lines, names and stars, and, once a date range has been
 * accepted, the day-by-day track of each checked planet. btnRefresh_Click parses the period and
 * marker interval into fields and sets bDrawOK. panView_Paint reads those fields and calls
 * PlanetProcessCommon for each checked planet, and that method computes and plots one position per
 * day. Zoom and scrolling share nScale, nScrPos and nScrYPos. Every drawn point is (unscaled
 * coordinate − scroll offset) × nScale, so the combo box and the scroll bar only change these
 * fields and invalidate the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ixtevik
{
    /// <summary>
    /// 惑星の位置の姿見を表示するフォーム
    /// </summary>
    public class PlanetMove : CCommon
    {
        /// <summary>
        /// 表示する水星の属性を指定
        /// </summary>
        public CPlanet cMercury;
        /// <summary>
        /// 表示する金星の属性を指定
        /// </summary>
        public CPlanet cVenus;
        /// <summary>
        /// 表示する火星の属性を指定
        /// </summary>
        public CPlanet cMars;
        /// <summary>
        /// 表示する木星の属性を指定
        /// </summary>
        public CPlanet cJupiter;
        /// <summary>
        /// 表示する土星の属性を指定
        /// </summary>
        public CPlanet cSaturn;
        /// <summary>
        /// 表示する天王星の属性を指定
        /// </summary>
        public CPlanet cUranus;
        /// <summary>
        /// 表示する海王星の属性を指定
        /// </summary>
        public CPlanet cNeptune;
        /// <summary>
        /// 表示する冥王星の属性を指定
        /// </summary>
        public CPlanet cPluto;

        /// <summary>
        /// Only btnRefresh_Click sets this, and only when both dates and the interval parse.
        /// panView_Paint returns before the planet tracks while it is false, so the grid, ecliptic
        /// and stars still appear.
        /// </summary>
        private bool bDrawOK = false;                               // 描画してよいかどうか

        private DateTime dtStart;                                   // 開始日付
        private DateTime dtEnd;                                     // 終了日付
        private int nInterval;                                      // 表示間隔

        /// <summary>
        /// Horizontal offset in unscaled panel pixels, copied from hscBar. It is subtracted before
        /// multiplying by nScale, so zooming keeps the same sky column at the left edge.
        /// </summary>
        private int nScrPos = 0;                                    // スクロールボータのスクロール位置
        /// <summary>
        /// Vertical offset in unscaled pixels. SetScrYPos derives it from the zoom level and the
        /// scroll position and never takes it from user input.
        /// </summary>
        private int nScrYPos = 0;                                   // スクロールボータのスクロール位置
        /// <summary>
        /// Holds 0 until PlanetMove_Load selects the first zoom entry. Any paint before that
        /// multiplies every coordinate by zero.
        /// </summary>
        private int nScale;                                         // 画面の拡大倍率

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtSDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtEDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panView;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkMercury;
        private System.Windows.Forms.CheckBox chkVenus;
        private System.Windows.Forms.CheckBox chkMars;
        private System.Windows.Forms.CheckBox chkJupiter;
        private System.Windows.Forms.CheckBox chkSaturn;
        private System.Windows.Forms.CheckBox chkUranus;
        private System.Windows.Forms.CheckBox chkNeptune;
        private System.Windows.Forms.CheckBox chkPluto;
        private System.Windows.Forms.HScrollBar hscBar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboZoom;

        public PlanetMove()
        {
            // Creates and wires the controls. The zoom list and nScale are only set later, in
            // PlanetMove_Load.
            InitializeComponent();
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ペイントイベント</param>
        private void panView_Paint(object sender, PaintEventArgs e)
        {
            // 長方形を指定
            Rectangle rc = new Rectangle(0, 0, panView.Width, panView.Height);

            Graphics g = e.Graphics;

            // 長方形を描画して背景を黒にする
            g.FillRectangle(Brushes.Black, rc);

            // 横の長さを分割
            double dScaleX = rc.Width / 24.0;
            // Pixels per hour and pixels per degree. For a 729×384 panel these are 30.375 px/hour
            // and about 2.133 px/degree, with 180 degrees spanning the full height.
            double dScaleY = rc.Height / 180.0;

            // 経度方向の描画をする
            for (int i = 0; i < 24; i++)
            {
                // The x position falls as i rises, so hour 0 sits on the right edge and hours
                // increase leftward. The same right-to-left mapping is used for the ecliptic and
                // the planets.
                g.DrawLine(Pens.DarkBlue, (rc.Width - (int)(i * dScaleX) - nScrPos) * nScale, 0, (rc.Width - (int)(i * dScaleX) - nScrPos) * nScale, rc.Height);
            }

            // 緯度方向の描画をする
            for (int i = -90; i < 90; i += 10)
            {
                // The loop covers -90 to 80 in 10-degree steps, giving 18 rows. Only the zero row
                // is drawn in dark red.
                if (i == 0)
                {
                    g.DrawLine(Pens.DarkRed, 0, (rc.Height / 2 - (int)(i * dScaleY) - nScrYPos) * nScale, rc.Width, (rc.Height / 2 - (int)(i * dScaleY) - nScrYPos) * nScale);
                }
                else
                {
                    g.DrawLine(Pens.DarkBlue, 0, (rc.Height / 2 - (int)(i * dScaleY) - nScrYPos) * nScale, rc.Width, (rc.Height / 2 - (int)(i * dScaleY) - nScrYPos) * nScale);
                }
            }

            int nPrevX = 0;
            int nPrevY = 0;

            int nX;
            int nY;

            // 黄道を描画する
            for (double dRad = 0.0; dRad < 24.0; dRad += 0.1)
            {
                nX = (int)((rc.Width - dRad * dScaleX - nScrPos) * nScale);
                // The ecliptic is one sine period across 24 hours with a 23.44-degree amplitude.
                // It sits above the centre line for hours 0–12 and below it for hours 12–24. The
                // 0.1-hour step gives 240 short segments.
                nY = (int)((rc.Height / 2.0 - Math.Sin(dRad * Math.PI * 2.0 / 24.0) * 23.44 * dScaleY - nScrYPos) * nScale);

                // This is true only on the first pass. The first segment then has zero length
                // instead of running from (0,0).
                if (dRad == 0.0)
                {
                    nPrevX = nX;
                    nPrevY = nY;
                }

                g.DrawLine(Pens.DarkOliveGreen, nPrevX, nPrevY, nX, nY);

                nPrevX = nX;
                nPrevY = nY;
            }

            // カスタム星座線、カスタム星座名を描画する
            cLines.ProtLines2(g, rc, nScrPos, nScrYPos, nScale);
            // These overlays get the same offsets and scale as the grid, so they stay aligned when
            // zoomed or scrolled.
            cNames.ProtNames2(g, rc, nScrPos, nScrYPos, nScale);

            // カスタム星を描画する
            cStars.ProtStars2(g, rc, nScrPos, nScrYPos, nScale);

            // Everything above is drawn even before a valid refresh. Only the planet tracks depend
            // on the parsed dates.
            if (bDrawOK == false)
            {
                return;
            }

            // A single font is shared by all planet labels in this paint and disposed at the end.
            Font font = new Font("ＭＳ ゴシック", 10.0f);

            // 水星の描画
            if (chkMercury.Checked == true)
            {
                // A nonzero last argument makes markers go through cPlanet.Draw. Zero, as used for
                // the outer five planets, gives a plain filled dot.
                PlanetProcessCommon(cMercury, "水星", Pens.Cyan, font, g, rc, dScaleX, dScaleY, 0.72);
            }
            // 金星の描画
            if (chkVenus.Checked == true)
            {
                PlanetProcessCommon(cVenus, "金星", Pens.Gold, font, g, rc, dScaleX, dScaleY, 0.28);
            }
            // 火星の描画
            if (chkMars.Checked == true)
            {
                PlanetProcessCommon(cMars, "火星", Pens.Red, font, g, rc, dScaleX, dScaleY, 0.52);
            }
            // 木星の描画
            if (chkJupiter.Checked == true)
            {
                PlanetProcessCommon(cJupiter, "木星", Pens.BurlyWood, font, g, rc, dScaleX, dScaleY, 0.0);
            }
            // 土星の描画
            if (chkSaturn.Checked == true)
            {
                PlanetProcessCommon(cSaturn, "土星", Pens.BurlyWood, font, g, rc, dScaleX, dScaleY, 0.0);
            }
            // 天王星の描画
            if (chkUranus.Checked == true)
            {
                PlanetProcessCommon(cUranus, "天王星", Pens.LawnGreen, font, g, rc, dScaleX, dScaleY, 0.0);
            }
            // 海王星の描画
            if (chkNeptune.Checked == true)
            {
                PlanetProcessCommon(cNeptune, "海王星", Pens.LightBlue, font, g, rc, dScaleX, dScaleY, 0.0);
            }
            // 冥王星の描画
            if (chkPluto.Checked == true)
            {
                PlanetProcessCommon(cPluto, "冥王星", Pens.Gray, font, g, rc, dScaleX, dScaleY, 0.0);
            }
            font.Dispose();
        }
        /// <summary>
        /// 惑星の描画共通処理
        /// </summary>
        /// <param name="cPlanet">惑星の属性</param>
        /// <param name="sName">惑星の名前</param>
        /// <param name="pn">惑星のペン</param>
        /// <param name="f">文字のフォント</param>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="rc">描画の長方形</param>
        /// <param name="dScaleX">X方向の倍率</param>
        /// <param name="dScaleY">Y方向の倍率</param>
        /// <param name="dRatio">軌道楕円の面積比</param>
        private void PlanetProcessCommon(CPlanet cPlanet, string sName, Pen pn, Font f, Graphics g,
                                         Rectangle rc, double dScaleX, double dScaleY, double dRatio)
        {
            double dRad;
            double dDec;

            int nPrevX = 0;
            int nPrevY = 0;

            int nX;
            int nY;

            // The counter starts one below the interval, so the first day already reaches it. For
            // example, with nInterval 7, day 1 counts 6→7 and is marked, then day 8 counts 0→7 and
            // is marked again.
            int nCount = nInterval - 1;

            int nPrevYear = 0;

            bool bFirst = true;

            // One step per calendar day, with both end dates included. If dtEnd is before dtStart,
            // nothing is plotted and the name label is not drawn.
            for (DateTime dtCopy = dtStart; dtCopy <= dtEnd; dtCopy = dtCopy.AddDays(1))
            {
                // The following lines read dMJD, so this call must come before the angle
                // calculations for each day.
                GetMJD("2000/01/01", dtCopy.ToString("yyyy/MM/dd"), "00:00:00");

                // Earth's position is updated first because CalcAngle takes cEarth to derive the
                // planet's view angles.
                cEarth.CalcRevolutionAngle2(dMJD);
                cPlanet.CalcRevolutionAngle2(dMJD);
                cPlanet.CalcAngle(cEarth);

                // Converts radians to hours, where π rad is 12 h, and to degrees.
                dRad = cPlanet.dViewAngleLong * 12 / Math.PI;
                dDec = cPlanet.dViewAngleLati * 180 / Math.PI;

                // Ｘ座標を算出する
                double dX = rc.Width - dRad / 24.0 * rc.Width;
                // Folds the column back into 0..width. For example, 25 hours gives width −
                // 25/24·width = −width/24, and adding the width yields 23/24 of it.
                if (dX < 0.0)
                {
                    dX += rc.Width;
                }
                if (dX > rc.Width)
                {
                    dX -= rc.Width;
                }

                nX = (int)((dX - nScrPos) * nScale);

                // The latitude is laid off from the ecliptic curve at the same hour, not from the
                // centre line. The same sine as the drawn ecliptic is subtracted.
                double dY = rc.Height / 2 - dDec / 180.0 * rc.Height;
                dY -= Math.Sin(dRad * Math.PI * 2.0 / 24.0) * 23.44 * dScaleY;
                dY -= nScrYPos;

                nY = (int)(dY * nScale);

                // A jump over half the panel width means the track wrapped past an edge.
                // Restarting the line here avoids a stroke across the whole chart.
                if (Math.Abs(nPrevX - nX) > rc.Width / 2)
                {
                    nPrevX = nX;
                    nPrevY = nY;
                }

                // On the first day the planet's name is written beside the start point, and the
                // line starts there instead of at (0,0).
                if (bFirst == true)
                {
                    g.DrawString(sName, f, Brushes.DarkOrange, nX - 8, nY + 8);
                    nPrevX = nX;
                    nPrevY = nY;
                }

                g.DrawLine(pn, nPrevX, nPrevY, nX, nY);

                nPrevX = nX;
                nPrevY = nY;

                nCount++;

                // An interval of 0, which label4 offers to hide dates, or a negative interval
                // never produces markers or date labels.
                if (nCount >= nInterval && nInterval > 0)
                {
                    nCount = 0;

                    if (dRatio == 0)
                    {
                        g.FillEllipse(pn.Brush, nX - 4, nY - 4, 8, 8);
                    }
                    else
                    {
                        cPlanet.Draw(g, nX, nY, dRatio, pn.Color, 10.0f);
                    }

                    // nPrevYear starts at 0, so the first marker always shows the year. Later
                    // markers show it only when the year changes.
                    if (nPrevYear != dtCopy.Year)
                    {
                        nPrevYear = dtCopy.Year;
                        g.DrawString(nPrevYear.ToString(), f, Brushes.DarkOrange, nX - 8, nY - 28);
                    }

                    g.DrawString(dtCopy.ToString("M/d"), f, Brushes.DarkOrange, nX - 8, nY - 18);
                }

                bFirst = false;
            }
        }

        /// <summary>
        /// 描画更新ボタンのクリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The flag is set first and cleared by either failed parse. Both message boxes can
            // appear on one click.
            bDrawOK = true;

            // Builds "yyyy/MM/dd" from fixed offsets in the masked text. This skips the literal
            // characters at indices 4 and 7 of the "0000年90月90日" mask.
            if (DateTime.TryParse(txtSDate.Text.Substring(0, 4) + "/" + txtSDate.Text.Substring(5, 2) + "/" + txtSDate.Text.Substring(8, 2), out dtStart) == false ||
                DateTime.TryParse(txtEDate.Text.Substring(0, 4) + "/" + txtEDate.Text.Substring(5, 2) + "/" + txtEDate.Text.Substring(8, 2), out dtEnd) == false)
            {
                bDrawOK = false;
                MessageBox.Show("期間が入力されていないか、ミスがあります。");
            }

            if (int.TryParse(txtInterval.Text, out nInterval) == false)
            {
                bDrawOK = false;
                MessageBox.Show("間隔が入力されていないか、ミスがあります。");
            }
            // The panel is repainted even after a failed parse, and then shows only the background
            // layers.
            panView.Invalidate();
        }

        /// <summary>
        /// フォームのロード処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void PlanetMove_Load(object sender, EventArgs e)
        {
            cboZoom.Items.Clear();
            cboZoom.Items.Add("100%");
            cboZoom.Items.Add("200%");
            cboZoom.Items.Add("400%");
            cboZoom.Items.Add("800%");
            cboZoom.Items.Add("1600%");

            // Moving from no selection to index 0 raises cboZoom_SelectedIndexChanged, which gives
            // nScale its first value of 1.
            cboZoom.SelectedIndex = 0;
        }
        /// <summary>
        /// ズーム倍率の選択変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // At zoom N the visible unscaled strip is width/N wide, so nScrPos may range up to
            // width − width/N. For example, a 729-pixel bar at 400% gets a Maximum of 729 − 182 =
            // 547.
            switch (cboZoom.SelectedIndex)
            {
                case 0:  // 100%

                    // スクロールバーを使用不可にし、倍率を戻す
                    hscBar.Enabled = false;
                    nScale = 1;
                    nScrPos = 0;
                    // Resetting the bar can raise hscBar_ValueChanged, which copies 0 back into
                    // nScrPos and repaints.
                    hscBar.Value = 0;
                    
                    SetScrYPos();

                    break;
                case 1:  // 200%

                    // スクロールバーを使用可にし、倍率を200%にする
                    hscBar.Enabled = true;
                    // At 200% half the unscaled width fits on screen, so the scroll limit is the
                    // other half.
                    hscBar.Maximum = hscBar.Width - (hscBar.Width / 2);
                    nScale = 2;
                    // Clamps an offset kept from a lower zoom so the visible strip does not run
                    // past the right edge.
                    if (nScrPos > hscBar.Width / 2)
                    {
                        nScrPos = hscBar.Width / 2;
                    }

                    SetScrYPos();
                    break;
                case 2:  // 400%

                    // スクロールバーを使用可にし、倍率を400%にする
                    hscBar.Enabled = true;
                    hscBar.Maximum = hscBar.Width - (hscBar.Width / 4);
                    nScale = 4;
                    if (nScrPos > hscBar.Width - (hscBar.Width / 4))
                    {
                        nScrPos = hscBar.Width - (hscBar.Width / 4);
                    }

                    SetScrYPos();
                    break;
                case 3:     // 800%

                    // スクロールバーを使用可にし、倍率を800%にする
                    hscBar.Enabled = true;
                    hscBar.Maximum = hscBar.Width - (hscBar.Width / 8);
                    nScale = 8;
                    if (nScrPos > hscBar.Width - (hscBar.Width / 8))
                    {
                        nScrPos = hscBar.Width - (hscBar.Width / 8);
                    }

                    SetScrYPos();
                    break;
                case 4:     // 1600%

                    // スクロールバーを使用可にし、倍率を1600%にする
                    hscBar.Enabled = true;
                    hscBar.Maximum = hscBar.Width - (hscBar.Width / 16);
                    nScale = 16;
                    if (nScrPos > hscBar.Width - (hscBar.Width / 16))
                    {
                        nScrPos = hscBar.Width - (hscBar.Width / 16);
                    }

                    SetScrYPos();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// スクロールバーのスクロール値変更イベント
        /// </summary>
        private void hscBar_ValueChanged(object sender, EventArgs e)
        {
            // The vertical offset depends on the horizontal position, so both offsets are
            // refreshed together.
            nScrPos = hscBar.Value;
            SetScrYPos();
        }
        /// <summary>
        /// YPosを正中線が均等になるように計算して、画面更新を行うメソッド
        /// </summary>
        private void SetScrYPos()
        {
            switch (cboZoom.SelectedIndex)
            {
                case 0:    // 100%

                    nScrYPos = 0;
                    break;
                case 1:    // 200%

                    // The term h/2 − h/(2N) centres the h/N-tall visible band on the equator. The
                    // sine term adds the ecliptic's displacement at the horizontal centre of the
                    // view, value + w/(2N), so the band follows the ecliptic. For example, with
                    // h=384, w=729 and value 0 at 200%: 192 − 96 = 96, the centre column 182 gives
                    // sin ≈ 1, and the result is about 96 + 50 = 146.
                    nScrYPos = (panView.Height / 2) - (panView.Height / 4) + (int)((23.44 * (panView.Height / 180.0)) * Math.Sin((hscBar.Value + hscBar.Width / 4) * Math.PI * 2 / hscBar.Width));
                    break;
                case 2:    // 400%

                    nScrYPos = (panView.Height / 2) - (panView.Height / 8) + (int)((23.44 * (panView.Height / 180.0)) * Math.Sin((hscBar.Value + hscBar.Width / 8) * Math.PI * 2 / hscBar.Width));
                    break;
                case 3:    // 800%

                    nScrYPos = (panView.Height / 2) - (panView.Height / 16) + (int)((23.44 * (panView.Height / 180.0)) * Math.Sin((hscBar.Value + hscBar.Width / 16) * Math.PI * 2 / hscBar.Width));
                    break;
                case 4:    // 1600%

                    nScrYPos = (panView.Height / 2) - (panView.Height / 32) + (int)((23.44 * (panView.Height / 180.0)) * Math.Sin((hscBar.Value + hscBar.Width / 32) * Math.PI * 2 / hscBar.Width));
                    break;
                default:
                    break;
            }
            // Every zoom and scroll change ends here, so this is the single place that triggers
            // the repaint.
            panView.Invalidate();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer added components to it. The
            // base form then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanetMove));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSDate = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEDate = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panView = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.chkMercury = new System.Windows.Forms.CheckBox();
            this.chkVenus = new System.Windows.Forms.CheckBox();
            this.chkMars = new System.Windows.Forms.CheckBox();
            this.chkJupiter = new System.Windows.Forms.CheckBox();
            this.chkSaturn = new System.Windows.Forms.CheckBox();
            this.chkUranus = new System.Windows.Forms.CheckBox();
            this.chkNeptune = new System.Windows.Forms.CheckBox();
            this.chkPluto = new System.Windows.Forms.CheckBox();
            this.hscBar = new System.Windows.Forms.HScrollBar();
            this.label6 = new System.Windows.Forms.Label();
            this.cboZoom = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "期間";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSDate
            // 
            this.txtSDate.Location = new System.Drawing.Point(98, 10);
            this.txtSDate.Mask = "0000年90月90日";
            this.txtSDate.Name = "txtSDate";
            this.txtSDate.Size = new System.Drawing.Size(100, 19);
            this.txtSDate.TabIndex = 3;
            this.txtSDate.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "～";
            // 
            // txtEDate
            // 
            this.txtEDate.Location = new System.Drawing.Point(227, 10);
            this.txtEDate.Mask = "0000年90月90日";
            this.txtEDate.Name = "txtEDate";
            this.txtEDate.Size = new System.Drawing.Size(100, 19);
            this.txtEDate.TabIndex = 5;
            this.txtEDate.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(348, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "日付表示";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(414, 10);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(54, 19);
            this.txtInterval.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(474, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(175, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "日毎  (表示しない場合は０を入力）";
            // 
            // panView
            // 
            this.panView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panView.Location = new System.Drawing.Point(12, 65);
            this.panView.Name = "panView";
            this.panView.Size = new System.Drawing.Size(729, 384);
            this.panView.TabIndex = 9;
            this.panView.Paint += new System.Windows.Forms.PaintEventHandler(this.panView_Paint);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ForeColor = System.Drawing.Color.Red;
            this.btnRefresh.Location = new System.Drawing.Point(510, 36);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "描画更新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(12, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "表示する惑星";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkMercury
            // 
            this.chkMercury.AutoSize = true;
            this.chkMercury.Location = new System.Drawing.Point(96, 40);
            this.chkMercury.Name = "chkMercury";
            this.chkMercury.Size = new System.Drawing.Size(48, 16);
            this.chkMercury.TabIndex = 12;
            this.chkMercury.Text = "水星";
            this.chkMercury.UseVisualStyleBackColor = true;
            // 
            // chkVenus
            // 
            this.chkVenus.AutoSize = true;
            this.chkVenus.Location = new System.Drawing.Point(141, 40);
            this.chkVenus.Name = "chkVenus";
            this.chkVenus.Size = new System.Drawing.Size(48, 16);
            this.chkVenus.TabIndex = 13;
            this.chkVenus.Text = "金星";
            this.chkVenus.UseVisualStyleBackColor = true;
            // 
            // chkMars
            // 
            this.chkMars.AutoSize = true;
            this.chkMars.Location = new System.Drawing.Point(188, 40);
            this.chkMars.Name = "chkMars";
            this.chkMars.Size = new System.Drawing.Size(48, 16);
            this.chkMars.TabIndex = 14;
            this.chkMars.Text = "火星";
            this.chkMars.UseVisualStyleBackColor = true;
            // 
            // chkJupiter
            // 
            this.chkJupiter.AutoSize = true;
            this.chkJupiter.Location = new System.Drawing.Point(236, 40);
            this.chkJupiter.Name = "chkJupiter";
            this.chkJupiter.Size = new System.Drawing.Size(48, 16);
            this.chkJupiter.TabIndex = 15;
            this.chkJupiter.Text = "木星";
            this.chkJupiter.UseVisualStyleBackColor = true;
            // 
            // chkSaturn
            // 
            this.chkSaturn.AutoSize = true;
            this.chkSaturn.Location = new System.Drawing.Point(282, 40);
            this.chkSaturn.Name = "chkSaturn";
            this.chkSaturn.Size = new System.Drawing.Size(48, 16);
            this.chkSaturn.TabIndex = 16;
            this.chkSaturn.Text = "土星";
            this.chkSaturn.UseVisualStyleBackColor = true;
            // 
            // chkUranus
            // 
            this.chkUranus.AutoSize = true;
            this.chkUranus.Location = new System.Drawing.Point(329, 40);
            this.chkUranus.Name = "chkUranus";
            this.chkUranus.Size = new System.Drawing.Size(60, 16);
            this.chkUranus.TabIndex = 17;
            this.chkUranus.Text = "天王星";
            this.chkUranus.UseVisualStyleBackColor = true;
            // 
            // chkNeptune
            // 
            this.chkNeptune.AutoSize = true;
            this.chkNeptune.Location = new System.Drawing.Point(388, 40);
            this.chkNeptune.Name = "chkNeptune";
            this.chkNeptune.Size = new System.Drawing.Size(60, 16);
            this.chkNeptune.TabIndex = 18;
            this.chkNeptune.Text = "海王星";
            this.chkNeptune.UseVisualStyleBackColor = true;
            // 
            // chkPluto
            // 
            this.chkPluto.AutoSize = true;
            this.chkPluto.Location = new System.Drawing.Point(447, 40);
            this.chkPluto.Name = "chkPluto";
            this.chkPluto.Size = new System.Drawing.Size(60, 16);
            this.chkPluto.TabIndex = 19;
            this.chkPluto.Text = "冥王星";
            this.chkPluto.UseVisualStyleBackColor = true;
            // 
            // hscBar
            // 
            this.hscBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hscBar.Location = new System.Drawing.Point(12, 449);
            this.hscBar.Name = "hscBar";
            this.hscBar.Size = new System.Drawing.Size(729, 15);
            this.hscBar.TabIndex = 20;
            this.hscBar.ValueChanged += new System.EventHandler(this.hscBar_ValueChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(601, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 20);
            this.label6.TabIndex = 21;
            this.label6.Text = "ズーム";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboZoom
            // 
            this.cboZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZoom.FormattingEnabled = true;
            this.cboZoom.Location = new System.Drawing.Point(659, 36);
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new System.Drawing.Size(82, 20);
            this.cboZoom.TabIndex = 22;
            this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
            // 
            // PlanetMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 476);
            this.Controls.Add(this.cboZoom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.hscBar);
            this.Controls.Add(this.chkPluto);
            this.Controls.Add(this.chkNeptune);
            this.Controls.Add(this.chkUranus);
            this.Controls.Add(this.chkSaturn);
            this.Controls.Add(this.chkJupiter);
            this.Controls.Add(this.chkMars);
            this.Controls.Add(this.chkVenus);
            this.Controls.Add(this.chkMercury);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.panView);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSDate);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PlanetMove";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "惑星の動き";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PlanetMove_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
