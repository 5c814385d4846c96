/*
 * Draws the solar system for the date typed in txtDate, in a fixed dialog. Two square panels show
 * inner and outer orbits with each planet's position, and a wide strip shows every planet's sky
 * position as seen from cEarth. The caller sets dtParent and the CPlanet fields before the form
 * shows. Load copies dtParent into the text box, and OK parses the text back into dtParent. Each
 * Paint handler converts txtDate with GetMJD, recomputes angles on the shared CPlanet objects from
 * dMJD, then draws, so no panel relies on values left by another panel's paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixtevik
{
    /// <summary>
    /// cEarth, GetMJD and dMJD come from the CCommon base, not from this class; every Paint handler
    /// depends on all three.
    /// </summary>
    public class PlanetsView : CCommon
    {
        /// <summary>
        /// Date passed in and out. Load reads it once to fill txtDate, and btnOK writes it back
        /// only when txtDate parses. The step buttons change txtDate alone, so this keeps its old
        /// value until OK.
        /// </summary>
        public System.DateTime dtParent;

        /// <summary>
        /// None of the planet fields is created here, so the caller must assign each one before the
        /// first paint, or the Paint handlers throw NullReferenceException.
        /// </summary>
        public CPlanet cMercury;
        public CPlanet cVenus;
        public CPlanet cMars;
        public CPlanet cJupiter;
        public CPlanet cSaturn;
        public CPlanet cNeptune;
        public CPlanet cUranus;
        public CPlanet cPluto;


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panInPlanet;
        private System.Windows.Forms.Panel panOutPlanet;
        /// <summary>
        /// The one source of the shown date: every Paint handler and step button reads its text.
        /// The mask 0000年90月90日 lets month and day have one or two digits.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btn1YPrev;
        private System.Windows.Forms.Button btn1MPrev;
        private System.Windows.Forms.Button btn1WPrev;
        private System.Windows.Forms.Button btn1DPrev;
        private System.Windows.Forms.Button btn1DNext;
        private System.Windows.Forms.Button btn1WNext;
        private System.Windows.Forms.Button btn1MNext;
        private System.Windows.Forms.Button btn1YNext;
        private System.Windows.Forms.Panel panView;

        public PlanetsView()
        {
            InitializeComponent();
        }

        #region イベント処理

        // フォームロード
        private void PlanetsView_Load(object sender, EventArgs e)
        {
            // Pads to a four-digit year and two-digit month and day so the text fills the mask,
            // e.g. 5 March 2024 becomes 2024年03月05日.
            txtDate.Text = dtParent.Year.ToString("0000") + "年" + dtParent.Month.ToString("00") + "月" + dtParent.Day.ToString("00") + "日";
        }

        // 内惑星描画
        private void panInPlanet_Paint(object sender, PaintEventArgs e)
        {
            // Clears the panel and draws the Sun and orbits before the date is checked. Orbits
            // therefore appear even for an invalid date, but planet dots and labels appear only
            // after GetMJD succeeds.
            Graphics g;
            Rectangle rect = new Rectangle(0, 0, panInPlanet.Width, panInPlanet.Height);
            Font font = new Font("ＭＳ ゴシック", 8, FontStyle.Regular, GraphicsUnit.Point);
            // One constant feeds both ProtOrbit and PlanetiView, so orbits and planet points stay
            // on the same scale; changing it moves both together.
            const double dScale = 0.5;
            PointF pPos;

            // 表示領域取得
            g = e.Graphics;
            g.FillRectangle(Brushes.Black, rect);
            // Painted before the yellow disc, which covers its middle. The 11 px disc starting at
            // centre−5 and the 7 px disc starting at centre−3 share the same midpoint, e.g. 150.5
            // on a 300 px panel.
            g.FillEllipse(Brushes.OrangeRed, rect.Width / 2 - 5, rect.Height / 2 - 5, 11, 11);
            g.FillEllipse(Brushes.Yellow, rect.Width / 2 - 3, rect.Height / 2 - 3, 7, 7);

            // 軌道描画
            cMercury.ProtOrbit(g, rect, dScale);
            cVenus.ProtOrbit(g, rect, dScale);
            cEarth.ProtOrbit(g, rect, dScale);
            cMars.ProtOrbit(g, rect, dScale);

            // 日付取得
            if (!GetMJD("2000/01/01 09:00:00", txtDate.Text, "00:00:00"))
            {
                // The font is disposed on this early exit as well as at the end, since each paint
                // creates a new one.
                font.Dispose();
                return;
            }

            // 公転角度計算
            cMercury.CalcRevolutionAngle2(dMJD);
            // dMJD is read only after GetMJD has returned true, so these calls must stay below the
            // date check. Angles are recomputed on every paint because other panels also change
            // these objects.
            cVenus.CalcRevolutionAngle2(dMJD);
            cEarth.CalcRevolutionAngle2(dMJD);
            cMars.CalcRevolutionAngle2(dMJD);

            // 惑星位置描画
            pPos = cMercury.PlanetiView(g, rect, dScale);
            // The label starts 8 px left of and 8 px below the point that PlanetiView returns. The
            // 5 px dot starting at X−2 is centred on that point.
            g.DrawString("水星", font, Brushes.DarkOrange, pPos.X - 8, pPos.Y + 8);
            g.FillEllipse(Brushes.Cyan, pPos.X - 2, pPos.Y - 2, 5, 5);
            pPos = cVenus.PlanetiView(g, rect, dScale);
            g.DrawString("金星", font, Brushes.DarkOrange, pPos.X - 8, pPos.Y + 8);
            g.FillEllipse(Brushes.Gold, pPos.X - 2, pPos.Y - 2, 5, 5);
            pPos = cEarth.PlanetiView(g, rect, dScale);
            g.DrawString("地球", font, Brushes.DarkOrange, pPos.X - 8, pPos.Y + 8);
            g.FillEllipse(Brushes.SkyBlue, pPos.X - 2, pPos.Y - 2, 5, 5);
            pPos = cMars.PlanetiView(g, rect, dScale);
            g.DrawString("火星", font, Brushes.DarkOrange, pPos.X - 8, pPos.Y + 8);
            g.FillEllipse(Brushes.Red, pPos.X - 2, pPos.Y - 2, 5, 5);
            font.Dispose();
        }

        // 外惑星描画
        private void panOutPlanet_Paint(object sender, PaintEventArgs e)
        {
            Graphics g;
            Rectangle rect = new Rectangle(0, 0, panOutPlanet.Width, panOutPlanet.Height);
            Font font = new Font("ＭＳ ゴシック", 8, FontStyle.Regular, GraphicsUnit.Point);
            // Equals 1/55, which is 27.5 times smaller than the inner panel's 0.5. Like there, the
            // same value goes to ProtOrbit and PlanetiView.
            const double dScale = 0.0181818181818181818;
            PointF pPos;

            // 表示領域取得
            g = e.Graphics;
            g.FillRectangle(Brushes.Black, rect);
            // The Sun is drawn smaller here (5 px and 3 px discs) but keeps the same centring as
            // in the inner panel.
            g.FillEllipse(Brushes.OrangeRed, rect.Width / 2 - 2, rect.Height / 2 - 2, 5, 5);
            g.FillEllipse(Brushes.Yellow, rect.Width / 2 - 1, rect.Height / 2 - 1, 3, 3);

            // 軌道描画
            cJupiter.ProtOrbit(g, rect, dScale);
            cSaturn.ProtOrbit(g, rect, dScale);
            cUranus.ProtOrbit(g, rect, dScale);
            cNeptune.ProtOrbit(g, rect, dScale);
            cPluto.ProtOrbit(g, rect, dScale);

            // 日付取得
            if (!GetMJD("2000/01/01 09:00:00", txtDate.Text, "00:00:00"))
            {
                font.Dispose();
                return;
            }

            // 公転角度計算
            cJupiter.CalcRevolutionAngle2(dMJD);
            cSaturn.CalcRevolutionAngle2(dMJD);
            cUranus.CalcRevolutionAngle2(dMJD);
            cNeptune.CalcRevolutionAngle2(dMJD);
            cPluto.CalcRevolutionAngle2(dMJD);

            // 惑星位置描画
            pPos = cJupiter.PlanetiView(g, rect, dScale);
            g.DrawString("木星", font, Brushes.DarkOrange, pPos.X - 8, pPos.Y + 8);
            g.FillEllipse(Brushes.BurlyWood, pPos.X - 4, pPos.Y - 4, 9, 9);
            pPos = cSaturn.PlanetiView(g, rect, dScale);
            g.DrawString("土星", font, Brushes.DarkOrange, pPos.X - 8, pPos.Y + 8);
            g.FillEllipse(Brushes.BurlyWood, pPos.X - 3, pPos.Y - 3, 7, 7);
            // A flat 15×4 ellipse drawn across Saturn's 7×7 disc; both centre near the returned
            // point.
            g.FillEllipse(Brushes.BurlyWood, pPos.X - 7, pPos.Y - 2, 15, 4);
            pPos = cUranus.PlanetiView(g, rect, dScale);
            // Three-character labels are shifted 12 px left instead of 8, since they are one
            // character wider.
            g.DrawString("天王星", font, Brushes.DarkOrange, pPos.X - 12, pPos.Y + 8);
            g.FillEllipse(Brushes.LawnGreen, pPos.X - 3, pPos.Y - 3, 7, 7);
            pPos = cNeptune.PlanetiView(g, rect, dScale);
            g.DrawString("海王星", font, Brushes.DarkOrange, pPos.X - 12, pPos.Y + 8);
            g.FillEllipse(Brushes.LightBlue, pPos.X - 3, pPos.Y - 3, 7, 7);
            pPos = cPluto.PlanetiView(g, rect, dScale);
            g.DrawString("冥王星", font, Brushes.DarkOrange, pPos.X - 12, pPos.Y + 8);
            g.FillEllipse(Brushes.Gray, pPos.X - 2, pPos.Y - 2, 5, 5);
            font.Dispose();
        }

        // 描画更新
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Typed edits in txtDate cause no repaint by themselves, so this button is how they
            // reach the panels; the step buttons call RefreshView directly.
            RefreshView();
        }

        // 描画更新
        private void RefreshView()
        {
            // Invalidate only queues a repaint. Each Paint handler re-reads txtDate when it runs,
            // so all three panels show the current text after this call.
            panInPlanet.Invalidate();
            panOutPlanet.Invalidate();
            panView.Invalidate();
        }

        // 前の年を表示
        private void btn1YPrev_Click(object sender, EventArgs e)
        {
            DateTime dt;
            // If the text does not parse under the current culture, the click does nothing.
            // AddYears clamps invalid days, e.g. 2024年02月29日 becomes 2023年02月28日.
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            dt = dt.AddYears(-1);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 前の月を表示
        private void btn1MPrev_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            // AddMonths clamps to the month's last day, e.g. 2024年03月31日 becomes 2024年02月29日.
            dt = dt.AddMonths(-1);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 前の週を表示
        private void btn1WPrev_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            // A week is a plain 7-day step, so months and years roll over, e.g. 2024年01月03日
            // becomes 2023年12月27日.
            dt = dt.AddDays(-7);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 前の日を表示
        private void btn1DPrev_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            // At 0001年01月01日, AddDays(-1) goes below DateTime.MinValue and throws
            // ArgumentOutOfRangeException.
            dt = dt.AddDays(-1);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 次の日を表示
        private void btn1DNext_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            dt = dt.AddDays(1);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 次の週を表示
        private void btn1WNext_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            dt = dt.AddDays(7);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 次の月を表示
        private void btn1MNext_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            // Clamps like the backward step, e.g. 2024年01月31日 becomes 2024年02月29日.
            dt = dt.AddMonths(1);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // 次の年を表示
        private void btn1YNext_Click(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(txtDate.Text, out dt)) return;
            // In year 9999, AddYears(1) passes DateTime.MaxValue and throws
            // ArgumentOutOfRangeException.
            dt = dt.AddYears(1);
            txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            RefreshView();
        }

        // OK
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 日付取得
            if (!System.DateTime.TryParse(txtDate.Text, out this.dtParent))
            {
                // btnOK's DialogResult is OK, and WinForms copies it to the form before Click
                // runs. Resetting it to None keeps the form open when the text does not parse. A
                // successful parse leaves OK in place, so the form can close with dtParent
                // updated.
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        #endregion
        // 地球から見た惑星位置描画
        private void panView_Paint(object sender, PaintEventArgs e)
        {
            // The strip's horizontal axis is longitude in hours relative to a reference taken from
            // cEarth, and its vertical axis is latitude in degrees. The Sun is drawn at the
            // centre.
            Graphics g;
            Rectangle rect = new Rectangle(0, 0, panView.Width, panView.Height);
            Font font = new Font("ＭＳ ゴシック", 8, FontStyle.Regular, GraphicsUnit.Point);
            PointF pPos = new PointF();
            double dAngle; // 地球経度
            double dAngleL; // 天体経度
            double dAngleB; // 天体緯度
            double dAngle1;

            // 表示領域取得
            g = e.Graphics;
            g.FillRectangle(Brushes.Black, rect);
            g.FillEllipse(Brushes.OrangeRed, rect.Width / 2 - 6, rect.Height / 2 - 6, 12, 12);
            g.FillEllipse(Brushes.Yellow, rect.Width / 2 - 4, rect.Height / 2 - 4, 8, 8);

            // 日付取得
            if (!GetMJD("2000/01/01 09:00:00", txtDate.Text, "00:00:00"))
            {
                font.Dispose();
                return;
            }

            // 公転角度計算
            cMercury.CalcRevolutionAngle2(dMJD);
            cVenus.CalcRevolutionAngle2(dMJD);
            cEarth.CalcRevolutionAngle2(dMJD);
            cMars.CalcRevolutionAngle2(dMJD);
            cJupiter.CalcRevolutionAngle2(dMJD);
            cSaturn.CalcRevolutionAngle2(dMJD);
            cUranus.CalcRevolutionAngle2(dMJD);
            cNeptune.CalcRevolutionAngle2(dMJD);
            cPluto.CalcRevolutionAngle2(dMJD);
            // Runs after every CalcRevolutionAngle2 so that cEarth, which each call receives,
            // already holds its angle for this dMJD. Earth itself gets no CalcAngle and is not
            // plotted.
            cMercury.CalcAngle(cEarth);
            cVenus.CalcAngle(cEarth);
            cMars.CalcAngle(cEarth);
            cJupiter.CalcAngle(cEarth);
            cSaturn.CalcAngle(cEarth);
            cUranus.CalcAngle(cEarth);
            cNeptune.CalcAngle(cEarth);
            cPluto.CalcAngle(cEarth);

            // Turns Earth's revolution angle by π, then converts it to hours at 12/π per radian,
            // so 2π maps to 24. A planet whose longitude equals this value lands in the strip's
            // horizontal centre.
            dAngle1 = (cEarth.dRevolutionAngle - Math.PI) * 12.0 / Math.PI;

            // 惑星位置描画
            dAngleL = cMercury.dViewAngleLong * 12.0 / Math.PI;
            // Longitude goes to hours with 12/π and latitude to degrees with 180/π; the same steps
            // repeat for every planet below.
            dAngleB = cMercury.dViewAngleLati * 180.0 / Math.PI;
            // Wraps the difference into −12..12 hours by adding or subtracting 24 once. With
            // dAngleL 23 and dAngle1 1, the raw 22 exceeds 12 and becomes 23−24−1 = −2. One wrap
            // is enough while the raw difference stays between −36 and 36.
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            // Hours map linearly across the width, with larger values to the left: 0 is the centre
            // (303 on the 606 px panel), +12 the left edge and −12 the right. For example, −2
            // lands at 303+2×303/12 = 353.5.
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            // Latitude ±20 degrees spans the height, north up. The 65 px panel gives an integer
            // half of 32, so 5 degrees sits at 32−5×32/20 = 24.
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            cMercury.Draw(g, pPos.X, pPos.Y, 0.72, Color.Cyan, 5.0f);
            g.DrawString("水", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 8);
            dAngleL = cVenus.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cVenus.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            cVenus.Draw(g, pPos.X, pPos.Y, 0.28, Color.Gold, 10.0f);
            g.DrawString("金", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 12);
            dAngleL = cMars.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cMars.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            cMars.Draw(g, pPos.X, pPos.Y, 0.52, Color.Red, 8.0f);
            g.DrawString("火", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 10);
            dAngleL = cJupiter.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cJupiter.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            // Jupiter through Pluto are drawn with FillEllipse directly rather than Draw, using
            // the same sizes and colours as the outer panel.
            g.DrawString("木", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 8);
            g.FillEllipse(Brushes.BurlyWood, pPos.X - 4, pPos.Y - 4, 9, 9);
            dAngleL = cSaturn.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cSaturn.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            g.DrawString("土", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 8);
            g.FillEllipse(Brushes.BurlyWood, pPos.X - 3, pPos.Y - 3, 7, 7);
            g.FillEllipse(Brushes.BurlyWood, pPos.X - 7, pPos.Y - 2, 15, 4);
            dAngleL = cUranus.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cUranus.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            g.DrawString("天", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 8);
            g.FillEllipse(Brushes.LawnGreen, pPos.X - 3, pPos.Y - 3, 7, 7);
            dAngleL = cNeptune.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cNeptune.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            g.DrawString("海", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 8);
            g.FillEllipse(Brushes.LightBlue, pPos.X - 3, pPos.Y - 3, 7, 7);
            dAngleL = cPluto.dViewAngleLong * 12.0 / Math.PI;
            dAngleB = cPluto.dViewAngleLati * 180.0 / Math.PI;
            dAngle = dAngleL - dAngle1;
            if (dAngle < -12.0)
                dAngle = dAngleL - (dAngle1 - 24.0);
            if (dAngle > 12.0)
                dAngle = dAngleL - 24.0 - dAngle1;
            pPos.X = rect.Width / 2 - (float)dAngle * (rect.Width / 2) / 12f;
            pPos.Y = rect.Height / 2 - (float)dAngleB * (rect.Height / 2) / 20f;
            g.DrawString("冥", font, Brushes.DarkOrange, pPos.X - 4, pPos.Y + 8);
            g.FillEllipse(Brushes.Gray, pPos.X - 2, pPos.Y - 2, 5, 5);
            font.Dispose();
        }

        #region 自動生成部

        // 破棄
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call. base.Dispose runs in both
            // cases so the form's own resources are still released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // フィールド初期化
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanetsView));
            this.panInPlanet = new System.Windows.Forms.Panel();
            this.panOutPlanet = new System.Windows.Forms.Panel();
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btn1YPrev = new System.Windows.Forms.Button();
            this.btn1MPrev = new System.Windows.Forms.Button();
            this.btn1WPrev = new System.Windows.Forms.Button();
            this.btn1DPrev = new System.Windows.Forms.Button();
            this.btn1DNext = new System.Windows.Forms.Button();
            this.btn1WNext = new System.Windows.Forms.Button();
            this.btn1MNext = new System.Windows.Forms.Button();
            this.btn1YNext = new System.Windows.Forms.Button();
            this.panView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panInPlanet
            // 
            this.panInPlanet.Location = new System.Drawing.Point(12, 106);
            this.panInPlanet.Name = "panInPlanet";
            this.panInPlanet.Size = new System.Drawing.Size(300, 300);
            this.panInPlanet.TabIndex = 0;
            this.panInPlanet.Paint += new System.Windows.Forms.PaintEventHandler(this.panInPlanet_Paint);
            // 
            // panOutPlanet
            // 
            this.panOutPlanet.Location = new System.Drawing.Point(318, 106);
            this.panOutPlanet.Name = "panOutPlanet";
            this.panOutPlanet.Size = new System.Drawing.Size(300, 300);
            this.panOutPlanet.TabIndex = 1;
            this.panOutPlanet.Paint += new System.Windows.Forms.PaintEventHandler(this.panOutPlanet_Paint);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(117, 10);
            this.txtDate.Mask = "0000年90月90日";
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(121, 19);
            this.txtDate.TabIndex = 10;
            this.txtDate.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "日付";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(278, 444);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(244, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "描画更新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btn1YPrev
            // 
            this.btn1YPrev.Location = new System.Drawing.Point(46, 412);
            this.btn1YPrev.Name = "btn1YPrev";
            this.btn1YPrev.Size = new System.Drawing.Size(62, 23);
            this.btn1YPrev.TabIndex = 12;
            this.btn1YPrev.Text = "<<<< 1Y";
            this.btn1YPrev.UseVisualStyleBackColor = true;
            this.btn1YPrev.Click += new System.EventHandler(this.btn1YPrev_Click);
            // 
            // btn1MPrev
            // 
            this.btn1MPrev.Location = new System.Drawing.Point(114, 412);
            this.btn1MPrev.Name = "btn1MPrev";
            this.btn1MPrev.Size = new System.Drawing.Size(62, 23);
            this.btn1MPrev.TabIndex = 13;
            this.btn1MPrev.Text = "<<< 1M";
            this.btn1MPrev.UseVisualStyleBackColor = true;
            this.btn1MPrev.Click += new System.EventHandler(this.btn1MPrev_Click);
            // 
            // btn1WPrev
            // 
            this.btn1WPrev.Location = new System.Drawing.Point(182, 412);
            this.btn1WPrev.Name = "btn1WPrev";
            this.btn1WPrev.Size = new System.Drawing.Size(62, 23);
            this.btn1WPrev.TabIndex = 14;
            this.btn1WPrev.Text = "<< 1W";
            this.btn1WPrev.UseVisualStyleBackColor = true;
            this.btn1WPrev.Click += new System.EventHandler(this.btn1WPrev_Click);
            // 
            // btn1DPrev
            // 
            this.btn1DPrev.Location = new System.Drawing.Point(250, 412);
            this.btn1DPrev.Name = "btn1DPrev";
            this.btn1DPrev.Size = new System.Drawing.Size(62, 23);
            this.btn1DPrev.TabIndex = 15;
            this.btn1DPrev.Text = "< 1D";
            this.btn1DPrev.UseVisualStyleBackColor = true;
            this.btn1DPrev.Click += new System.EventHandler(this.btn1DPrev_Click);
            // 
            // btn1DNext
            // 
            this.btn1DNext.Location = new System.Drawing.Point(318, 412);
            this.btn1DNext.Name = "btn1DNext";
            this.btn1DNext.Size = new System.Drawing.Size(62, 23);
            this.btn1DNext.TabIndex = 16;
            this.btn1DNext.Text = "1D >";
            this.btn1DNext.UseVisualStyleBackColor = true;
            this.btn1DNext.Click += new System.EventHandler(this.btn1DNext_Click);
            // 
            // btn1WNext
            // 
            this.btn1WNext.Location = new System.Drawing.Point(386, 412);
            this.btn1WNext.Name = "btn1WNext";
            this.btn1WNext.Size = new System.Drawing.Size(62, 23);
            this.btn1WNext.TabIndex = 17;
            this.btn1WNext.Text = "1W >>";
            this.btn1WNext.UseVisualStyleBackColor = true;
            this.btn1WNext.Click += new System.EventHandler(this.btn1WNext_Click);
            // 
            // btn1MNext
            // 
            this.btn1MNext.Location = new System.Drawing.Point(454, 412);
            this.btn1MNext.Name = "btn1MNext";
            this.btn1MNext.Size = new System.Drawing.Size(62, 23);
            this.btn1MNext.TabIndex = 18;
            this.btn1MNext.Text = "1M >>>";
            this.btn1MNext.UseVisualStyleBackColor = true;
            this.btn1MNext.Click += new System.EventHandler(this.btn1MNext_Click);
            // 
            // btn1YNext
            // 
            this.btn1YNext.Location = new System.Drawing.Point(522, 412);
            this.btn1YNext.Name = "btn1YNext";
            this.btn1YNext.Size = new System.Drawing.Size(62, 23);
            this.btn1YNext.TabIndex = 19;
            this.btn1YNext.Text = "1Y >>>>";
            this.btn1YNext.UseVisualStyleBackColor = true;
            this.btn1YNext.Click += new System.EventHandler(this.btn1YNext_Click);
            // 
            // panView
            // 
            this.panView.Location = new System.Drawing.Point(12, 35);
            this.panView.Name = "panView";
            this.panView.Size = new System.Drawing.Size(606, 65);
            this.panView.TabIndex = 21;
            this.panView.Paint += new System.Windows.Forms.PaintEventHandler(this.panView_Paint);
            // 
            // PlanetsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 475);
            this.Controls.Add(this.panView);
            this.Controls.Add(this.btn1YNext);
            this.Controls.Add(this.btn1MNext);
            this.Controls.Add(this.btn1WNext);
            this.Controls.Add(this.btn1DNext);
            this.Controls.Add(this.btn1DPrev);
            this.Controls.Add(this.btn1WPrev);
            this.Controls.Add(this.btn1MPrev);
            this.Controls.Add(this.btn1YPrev);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panOutPlanet);
            this.Controls.Add(this.panInPlanet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlanetsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "太陽系ビュー";
            this.Load += new System.EventHandler(this.PlanetsView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
