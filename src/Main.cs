/*
 * Shows a star chart of the sky over a chosen Japanese city at a chosen date and time, with the
 * Sun, Moon and planets drawn on it. At load the form reads or creates regist.dat to decide
 * whether the copy is activated. It takes its start date from a one-shot startdte.dat or the
 * clock, loads the star, line and name data, fills the city list and every planet's orbital
 * elements, then works out the time values and the Earth's angles. Every later date change takes
 * the same path: write txtDate/txtTime, call GetMJD twice, call GetSecondToday, update cEarth's
 * revolution and rotation, call SetViewPoint, then Invalidate so panelStars_Paint redraws. The
 * explorer dialogs get these same planet and star objects by reference, so they share their state
 * with the chart.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace ixtevik
{
	// フォーム

    public class Main : CCommon
    {
        /// <summary>
        /// Only builds the controls and wires their events; no data is loaded until Main_Load runs.
        /// </summary>
        public Main()
        {
            //
            // Windows フォーム デザイナ サポートに必須です。
            //
            InitializeComponent();
        }
        /// <summary>
        /// Set to true only when the activation check passes, in Main_Load or btnPay_Click. When
        /// true, btnPay is hidden and SoukinMessage shows nothing.
        /// </summary>
        public bool bRegisterd;
        /// <summary>
        /// Counts the shareware messages shown since the program started. It is never reset, and
        /// SoukinMessage closes the form when it reaches 5.
        /// </summary>
        public int nCount;
        /// <summary>
        /// First line of regist.dat. It is passed to the Soukin dialog and checked digit by digit
        /// against sActCode.
        /// </summary>
        public string sInstID;
        /// <summary>
        /// Second line of regist.dat. The copy counts as activated when its digits pair correctly
        /// with sInstID's digits.
        /// </summary>
        public string sActCode;

        // ここに惑星

        public CPlanet cMercury = new CPlanet();
        /// <summary>
        /// These planet objects are created once, get their orbital constants in Main_Load, and are
        /// handed to the dialogs as references, so any angles a dialog computes stay in the same
        /// objects used here. cEarth is not declared here; it comes from the base class.
        /// </summary>
        public CPlanet cVenus = new CPlanet();
        public CPlanet cMars = new CPlanet();
        public CPlanet cJupiter = new CPlanet();
        public CPlanet cSaturn = new CPlanet();
        public CPlanet cNeptune = new CPlanet();
        public CPlanet cUranus = new CPlanet();
        public CPlanet cPluto = new CPlanet();
        public CPlanet cMoon = new CPlanet();

        // クリーンアップ


        #region Windows フォーム デザイナで生成されたコード 
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases components. On the finalizer path (disposing false)
            // no managed objects are touched.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //
        // メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更してください。 
        // コード エディタは使用しないでください。
        //
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// panelStars is the drawing surface and only gets Paint and Resize handlers. panelParam
        /// holds the inputs and is anchored right, so only panelStars grows with the window.
        /// </summary>
        private System.Windows.Forms.Panel panelStars;
        private System.Windows.Forms.Panel panelParam;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the city names. Its handler writes latitude and longitude text into lblHokui and
        /// lblToukei, which all position calculations read.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTosi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblHokui;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblToukei;
        /// <summary>
        /// Its mask "90時90分" fixes the layout of Text: hour in characters 0–1 and minute in
        /// characters 3–4. The step buttons slice Text at those positions.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtTime;
        /// <summary>
        /// Its mask "0000年90月90日" puts the year at characters 0–3, the month at 5–6 and the day at
        /// 8–9. The step buttons depend on this exact layout.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The four check boxes and cboViewMode have no change handlers. A new setting shows only
        /// the next time panelStars is painted, for example after 描画の更新, a resize or a date step.
        /// </summary>
        private System.Windows.Forms.CheckBox chkLine;
        private System.Windows.Forms.CheckBox chkName;
        private System.Windows.Forms.CheckBox chkSekidou;
        private System.Windows.Forms.CheckBox chkKeii;
        private System.Windows.Forms.LinkLabel lblLink;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnMoonExp;
        private System.Windows.Forms.Button btnPlanetExp;
        private System.Windows.Forms.Button btnStarExp;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnPlanetsView;
        private System.Windows.Forms.Button btnNextMonth;
        private System.Windows.Forms.Button btnNextWeek;
        private System.Windows.Forms.Button btnNextDay;
        private System.Windows.Forms.Button btnNextHour;
        private System.Windows.Forms.Button btnPrevHour;
        private System.Windows.Forms.Button btnPrevDay;
        private System.Windows.Forms.Button btnPrevWeek;
        private System.Windows.Forms.Button btnPrevMonth;
        private System.Windows.Forms.Button btnPlanetMove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboViewMode;

        /// <summary>
        /// Creates and positions every control and wires the event handlers. The form starts
        /// maximised with a minimum size of 720×480.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.panelStars = new System.Windows.Forms.Panel();
            this.panelParam = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cboViewMode = new System.Windows.Forms.ComboBox();
            this.btnPlanetMove = new System.Windows.Forms.Button();
            this.btnPlanetsView = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnMoonExp = new System.Windows.Forms.Button();
            this.btnPlanetExp = new System.Windows.Forms.Button();
            this.btnStarExp = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblLink = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.chkLine = new System.Windows.Forms.CheckBox();
            this.chkName = new System.Windows.Forms.CheckBox();
            this.chkSekidou = new System.Windows.Forms.CheckBox();
            this.chkKeii = new System.Windows.Forms.CheckBox();
            this.txtTime = new System.Windows.Forms.MaskedTextBox();
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblToukei = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblHokui = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboTosi = new System.Windows.Forms.ComboBox();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.btnNextWeek = new System.Windows.Forms.Button();
            this.btnNextDay = new System.Windows.Forms.Button();
            this.btnNextHour = new System.Windows.Forms.Button();
            this.btnPrevHour = new System.Windows.Forms.Button();
            this.btnPrevDay = new System.Windows.Forms.Button();
            this.btnPrevWeek = new System.Windows.Forms.Button();
            this.btnPrevMonth = new System.Windows.Forms.Button();
            this.panelParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStars
            // 
            this.panelStars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStars.Location = new System.Drawing.Point(12, 12);
            this.panelStars.Name = "panelStars";
            this.panelStars.Size = new System.Drawing.Size(480, 517);
            this.panelStars.TabIndex = 0;
            this.panelStars.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStars_Paint);
            this.panelStars.Resize += new System.EventHandler(this.panelStars_Resize);
            // 
            // panelParam
            // 
            this.panelParam.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelParam.Controls.Add(this.label7);
            this.panelParam.Controls.Add(this.cboViewMode);
            this.panelParam.Controls.Add(this.btnPlanetMove);
            this.panelParam.Controls.Add(this.btnPlanetsView);
            this.panelParam.Controls.Add(this.btnPay);
            this.panelParam.Controls.Add(this.btnMoonExp);
            this.panelParam.Controls.Add(this.btnPlanetExp);
            this.panelParam.Controls.Add(this.btnStarExp);
            this.panelParam.Controls.Add(this.btnRefresh);
            this.panelParam.Controls.Add(this.lblLink);
            this.panelParam.Controls.Add(this.label6);
            this.panelParam.Controls.Add(this.chkLine);
            this.panelParam.Controls.Add(this.chkName);
            this.panelParam.Controls.Add(this.chkSekidou);
            this.panelParam.Controls.Add(this.chkKeii);
            this.panelParam.Controls.Add(this.txtTime);
            this.panelParam.Controls.Add(this.txtDate);
            this.panelParam.Controls.Add(this.label5);
            this.panelParam.Controls.Add(this.label3);
            this.panelParam.Controls.Add(this.lblToukei);
            this.panelParam.Controls.Add(this.label4);
            this.panelParam.Controls.Add(this.lblHokui);
            this.panelParam.Controls.Add(this.label2);
            this.panelParam.Controls.Add(this.label1);
            this.panelParam.Controls.Add(this.cboTosi);
            this.panelParam.Location = new System.Drawing.Point(498, 12);
            this.panelParam.Name = "panelParam";
            this.panelParam.Size = new System.Drawing.Size(275, 517);
            this.panelParam.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(4, 244);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 20);
            this.label7.TabIndex = 32;
            this.label7.Text = "表示";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboViewMode
            // 
            this.cboViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViewMode.FormattingEnabled = true;
            this.cboViewMode.Location = new System.Drawing.Point(126, 244);
            this.cboViewMode.Name = "cboViewMode";
            this.cboViewMode.Size = new System.Drawing.Size(117, 20);
            this.cboViewMode.TabIndex = 14;
            // 
            // btnPlanetMove
            // 
            this.btnPlanetMove.Location = new System.Drawing.Point(126, 337);
            this.btnPlanetMove.Name = "btnPlanetMove";
            this.btnPlanetMove.Size = new System.Drawing.Size(117, 23);
            this.btnPlanetMove.TabIndex = 20;
            this.btnPlanetMove.Text = "惑星の動き";
            this.btnPlanetMove.UseVisualStyleBackColor = true;
            this.btnPlanetMove.Click += new System.EventHandler(this.btnPlanetMove_Click);
            // 
            // btnPlanetsView
            // 
            this.btnPlanetsView.Location = new System.Drawing.Point(126, 310);
            this.btnPlanetsView.Name = "btnPlanetsView";
            this.btnPlanetsView.Size = new System.Drawing.Size(117, 23);
            this.btnPlanetsView.TabIndex = 19;
            this.btnPlanetsView.Text = "太陽系ビュー";
            this.btnPlanetsView.UseVisualStyleBackColor = true;
            this.btnPlanetsView.Click += new System.EventHandler(this.btnPlanetsView_Click);
            // 
            // btnPay
            // 
            this.btnPay.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnPay.ForeColor = System.Drawing.Color.Red;
            this.btnPay.Location = new System.Drawing.Point(3, 448);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(117, 23);
            this.btnPay.TabIndex = 21;
            this.btnPay.Text = "送金について";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnMoonExp
            // 
            this.btnMoonExp.Location = new System.Drawing.Point(3, 363);
            this.btnMoonExp.Name = "btnMoonExp";
            this.btnMoonExp.Size = new System.Drawing.Size(117, 23);
            this.btnMoonExp.TabIndex = 18;
            this.btnMoonExp.Text = "月出没時間表";
            this.btnMoonExp.UseVisualStyleBackColor = true;
            this.btnMoonExp.Click += new System.EventHandler(this.btnMoonExp_Click);
            // 
            // btnPlanetExp
            // 
            this.btnPlanetExp.Location = new System.Drawing.Point(3, 337);
            this.btnPlanetExp.Name = "btnPlanetExp";
            this.btnPlanetExp.Size = new System.Drawing.Size(117, 23);
            this.btnPlanetExp.TabIndex = 17;
            this.btnPlanetExp.Text = "惑星出没時間表";
            this.btnPlanetExp.UseVisualStyleBackColor = true;
            this.btnPlanetExp.Click += new System.EventHandler(this.btnPlanetExp_Click);
            // 
            // btnStarExp
            // 
            this.btnStarExp.Location = new System.Drawing.Point(3, 310);
            this.btnStarExp.Name = "btnStarExp";
            this.btnStarExp.Size = new System.Drawing.Size(117, 23);
            this.btnStarExp.TabIndex = 16;
            this.btnStarExp.Text = "星座出没時間表";
            this.btnStarExp.UseVisualStyleBackColor = true;
            this.btnStarExp.Click += new System.EventHandler(this.btnStarExp_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ForeColor = System.Drawing.Color.Red;
            this.btnRefresh.Location = new System.Drawing.Point(3, 271);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(114, 23);
            this.btnRefresh.TabIndex = 15;
            this.btnRefresh.Text = "描画の更新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLink
            // 
            this.lblLink.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new System.Drawing.Point(7, 498);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(161, 12);
            this.lblLink.TabIndex = 23;
            this.lblLink.TabStop = true;
            this.lblLink.Text = "http://www.starware.example/hosizora/";
            this.lblLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
            // 
            // label6
            // 
            this.label6.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 481);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "星空の軌跡 ホームページ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkLine
            // 
            this.chkLine.AutoSize = true;
            this.chkLine.Checked = true;
            this.chkLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLine.Location = new System.Drawing.Point(5, 216);
            this.chkLine.Name = "chkLine";
            this.chkLine.Size = new System.Drawing.Size(94, 16);
            this.chkLine.TabIndex = 13;
            this.chkLine.Text = "星座線の表示";
            this.chkLine.UseVisualStyleBackColor = true;
            // 
            // chkName
            // 
            this.chkName.AutoSize = true;
            this.chkName.Checked = true;
            this.chkName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkName.Location = new System.Drawing.Point(5, 193);
            this.chkName.Name = "chkName";
            this.chkName.Size = new System.Drawing.Size(94, 16);
            this.chkName.TabIndex = 12;
            this.chkName.Text = "星座名の表示";
            this.chkName.UseVisualStyleBackColor = true;
            // 
            // chkSekidou
            // 
            this.chkSekidou.AutoSize = true;
            this.chkSekidou.Checked = true;
            this.chkSekidou.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSekidou.Location = new System.Drawing.Point(5, 170);
            this.chkSekidou.Name = "chkSekidou";
            this.chkSekidou.Size = new System.Drawing.Size(112, 16);
            this.chkSekidou.TabIndex = 11;
            this.chkSekidou.Text = "赤道・黄道の表示";
            this.chkSekidou.UseVisualStyleBackColor = true;
            // 
            // chkKeii
            // 
            this.chkKeii.AutoSize = true;
            this.chkKeii.Checked = true;
            this.chkKeii.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeii.Location = new System.Drawing.Point(5, 148);
            this.chkKeii.Name = "chkKeii";
            this.chkKeii.Size = new System.Drawing.Size(112, 16);
            this.chkKeii.TabIndex = 10;
            this.chkKeii.Text = "経線・緯線の表示";
            this.chkKeii.UseVisualStyleBackColor = true;
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(110, 110);
            this.txtTime.Mask = "90時90分";
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(121, 19);
            this.txtTime.TabIndex = 9;
            this.txtTime.ValidatingType = typeof(System.DateTime);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(110, 86);
            this.txtDate.Mask = "0000年90月90日";
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(121, 19);
            this.txtDate.TabIndex = 8;
            this.txtDate.ValidatingType = typeof(System.DateTime);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(3, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "観測時刻";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(3, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "観測日";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToukei
            // 
            this.lblToukei.Location = new System.Drawing.Point(110, 50);
            this.lblToukei.Name = "lblToukei";
            this.lblToukei.Size = new System.Drawing.Size(121, 20);
            this.lblToukei.TabIndex = 5;
            this.lblToukei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Location = new System.Drawing.Point(3, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "観測地 東経";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHokui
            // 
            this.lblHokui.Location = new System.Drawing.Point(110, 25);
            this.lblHokui.Name = "lblHokui";
            this.lblHokui.Size = new System.Drawing.Size(121, 20);
            this.lblHokui.TabIndex = 3;
            this.lblHokui.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(3, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "観測地 北緯";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "観測地";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTosi
            // 
            this.cboTosi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTosi.FormattingEnabled = true;
            this.cboTosi.Location = new System.Drawing.Point(110, 0);
            this.cboTosi.Name = "cboTosi";
            this.cboTosi.Size = new System.Drawing.Size(121, 20);
            this.cboTosi.TabIndex = 0;
            this.cboTosi.SelectedIndexChanged += new System.EventHandler(this.cboTosi_SelectedIndexChanged);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnNextMonth.Location = new System.Drawing.Point(437, 535);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(55, 23);
            this.btnNextMonth.TabIndex = 31;
            this.btnNextMonth.Text = "1M>>>>";
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // btnNextWeek
            // 
            this.btnNextWeek.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnNextWeek.Location = new System.Drawing.Point(377, 535);
            this.btnNextWeek.Name = "btnNextWeek";
            this.btnNextWeek.Size = new System.Drawing.Size(55, 23);
            this.btnNextWeek.TabIndex = 30;
            this.btnNextWeek.Text = "1W>>>";
            this.btnNextWeek.UseVisualStyleBackColor = true;
            this.btnNextWeek.Click += new System.EventHandler(this.btnNextWeek_Click);
            // 
            // btnNextDay
            // 
            this.btnNextDay.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnNextDay.Location = new System.Drawing.Point(316, 535);
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(55, 23);
            this.btnNextDay.TabIndex = 29;
            this.btnNextDay.Text = "1D>>";
            this.btnNextDay.UseVisualStyleBackColor = true;
            this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // btnNextHour
            // 
            this.btnNextHour.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnNextHour.Location = new System.Drawing.Point(255, 535);
            this.btnNextHour.Name = "btnNextHour";
            this.btnNextHour.Size = new System.Drawing.Size(55, 23);
            this.btnNextHour.TabIndex = 28;
            this.btnNextHour.Text = "1H>";
            this.btnNextHour.UseVisualStyleBackColor = true;
            this.btnNextHour.Click += new System.EventHandler(this.btnNextHour_Click);
            // 
            // btnPrevHour
            // 
            this.btnPrevHour.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnPrevHour.Location = new System.Drawing.Point(194, 535);
            this.btnPrevHour.Name = "btnPrevHour";
            this.btnPrevHour.Size = new System.Drawing.Size(55, 23);
            this.btnPrevHour.TabIndex = 27;
            this.btnPrevHour.Text = "<1H";
            this.btnPrevHour.UseVisualStyleBackColor = true;
            this.btnPrevHour.Click += new System.EventHandler(this.btnPrevHour_Click);
            // 
            // btnPrevDay
            // 
            this.btnPrevDay.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnPrevDay.Location = new System.Drawing.Point(133, 535);
            this.btnPrevDay.Name = "btnPrevDay";
            this.btnPrevDay.Size = new System.Drawing.Size(55, 23);
            this.btnPrevDay.TabIndex = 26;
            this.btnPrevDay.Text = "<<1D";
            this.btnPrevDay.UseVisualStyleBackColor = true;
            this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // btnPrevWeek
            // 
            this.btnPrevWeek.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnPrevWeek.Location = new System.Drawing.Point(72, 535);
            this.btnPrevWeek.Name = "btnPrevWeek";
            this.btnPrevWeek.Size = new System.Drawing.Size(55, 23);
            this.btnPrevWeek.TabIndex = 25;
            this.btnPrevWeek.Text = "<<<1W";
            this.btnPrevWeek.UseVisualStyleBackColor = true;
            this.btnPrevWeek.Click += new System.EventHandler(this.btnPrevWeek_Click);
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom);
            this.btnPrevMonth.Location = new System.Drawing.Point(11, 535);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new System.Drawing.Size(55, 23);
            this.btnPrevMonth.TabIndex = 24;
            this.btnPrevMonth.Text = "<<<<1M";
            this.btnPrevMonth.UseVisualStyleBackColor = true;
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 571);
            this.Controls.Add(this.btnNextMonth);
            this.Controls.Add(this.btnNextWeek);
            this.Controls.Add(this.btnNextDay);
            this.Controls.Add(this.btnNextHour);
            this.Controls.Add(this.btnPrevHour);
            this.Controls.Add(this.btnPrevDay);
            this.Controls.Add(this.btnPrevWeek);
            this.Controls.Add(this.btnPrevMonth);
            this.Controls.Add(this.panelParam);
            this.Controls.Add(this.panelStars);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(720, 480);
            this.Name = "Main";
            this.Text = "星座早見盤ソフト 「星空の軌跡 Pro」 Ver1.61";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Main_Load);
            this.panelParam.ResumeLayout(false);
            this.panelParam.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region イベント 
        /// <summary>
        /// Runs once when the form opens. It sets up licensing state, the start date, the catalogue
        /// data, the city list, the orbital elements and the first set of time values, and the
        /// Paint handler needs all of them.
        /// </summary>
        private void Main_Load(object sender, System.EventArgs e)
        {

            //-----------------------------
            // 前の状態を簡易的に保存するファイルから読み取る
            //-----------------------------
            if (File.Exists(@".\regist.dat"))
            {
                // The file holds two lines: first the install ID, then the activation code.
                StreamReader sr = File.OpenText(@".\regist.dat");

                this.sInstID = sr.ReadLine();
                this.sActCode = sr.ReadLine();

                sr.Close();
            }
            else //なければ
            {
                // With no file, a new one is written: the install ID is the current time as
                // "hhmmss", which is six digits using the 12-hour clock. The activation code
                // starts as "000000". The file is then read back, so both branches fill the fields
                // in the same way.
                StreamWriter sw = File.CreateText(@".\regist.dat");
                sw.WriteLine(DateTime.Now.ToString("hhmmss"));
                sw.WriteLine("000000");
                sw.Close();

                StreamReader sr = File.OpenText(@".\regist.dat");

                this.sInstID = sr.ReadLine();
                this.sActCode = sr.ReadLine();

                sr.Close();
            }

            string line;
            DateTime dt;
            // startdte.dat passes a start date into this launch. It is deleted after reading, so
            // the next launch falls back to the current time.
            if (File.Exists(@".\startdte.dat"))
            {
                StreamReader sr = File.OpenText(@".\startdte.dat");

                line = sr.ReadLine();
                dt = DateTime.Parse(line);

                sr.Close();
                File.Delete(@".\startdte.dat");

                // Each value is zero-padded to fit the masks, so a month of 3 becomes "03" and a
                // minute of 7 becomes "07". This keeps the slicing positions used by the step
                // buttons valid.
                this.txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
                this.txtTime.Text = dt.Hour.ToString("00") + "時" + dt.Minute.ToString("00") + "分";
            }
            else
            {
                // DateTime.Now is read separately for each field, so a launch exactly at a minute
                // or day boundary could mix values from two moments.
                this.txtDate.Text = DateTime.Now.Year.ToString("0000") + "年" + DateTime.Now.Month.ToString("00") + "月" + DateTime.Now.Day.ToString("00") + "日";
                this.txtTime.Text = DateTime.Now.Hour.ToString("00") + "時" + DateTime.Now.Minute.ToString("00") + "分";

            }

            int i;
            // Walks both strings in step and stops at the first position whose two digits do not
            // add up to 9, or at the end of the shorter string. i ends either at the failing
            // position or at that length. With the default "000000", the first pair gives 0+0=0,
            // so the loop stops with i = 0.
            for (i = 0; i < this.sInstID.Length && i < this.sActCode.Length; ++i)
            {
                if (int.Parse(this.sInstID.Substring(i, 1)) + int.Parse(this.sActCode.Substring(i, 1)) != 9) break;
            }

            // i == 6 means the first six digit pairs each added up to 9 and the loop stopped
            // exactly there, either because one string is six characters long or because the
            // seventh pair failed.
            if (i == 6)
            {
                this.bRegisterd = true;
            }

            if (this.bRegisterd == true)
            {
                // An activated copy has no need for the payment button. SoukinMessage also checks
                // bRegisterd, so the shareware message stops as well.
                this.btnPay.Visible = false;
            }
            // (オープン時一度だけ実行)

            // 星をロード
            this.cStars.LoadStars();
            // 星座線をロード
            this.cLines.LoadLines(cStars);
            // 星座名をロード
            this.cNames.LoadNames();

            // コンボボックスに地名を登録
            this.cboTosi.Items.Clear();
            // The order of these entries matters, because SelectedIndex is set by position below.
            // Every name must also match a case label in cboTosi_SelectedIndexChanged exactly, or
            // that city's coordinate labels are never filled.
            this.cboTosi.Items.Add("網走");
            this.cboTosi.Items.Add("根室");
            this.cboTosi.Items.Add("釧路");
            this.cboTosi.Items.Add("帯広");
            this.cboTosi.Items.Add("稚内");
            this.cboTosi.Items.Add("旭川");
            this.cboTosi.Items.Add("札幌");
            this.cboTosi.Items.Add("函館");
            this.cboTosi.Items.Add("青森");
            this.cboTosi.Items.Add("秋田");
            this.cboTosi.Items.Add("山形");
            this.cboTosi.Items.Add("新潟");
            this.cboTosi.Items.Add("富山");
            this.cboTosi.Items.Add("輪島");
            this.cboTosi.Items.Add("上越");
            this.cboTosi.Items.Add("福井");
            this.cboTosi.Items.Add("鳥取");
            this.cboTosi.Items.Add("松江");
            this.cboTosi.Items.Add("福島");
            this.cboTosi.Items.Add("宇都宮");
            this.cboTosi.Items.Add("前橋");
            this.cboTosi.Items.Add("甲府");
            this.cboTosi.Items.Add("松本");
            this.cboTosi.Items.Add("岐阜");
            this.cboTosi.Items.Add("宮古");
            this.cboTosi.Items.Add("盛岡");
            this.cboTosi.Items.Add("仙台");
            this.cboTosi.Items.Add("水戸");
            this.cboTosi.Items.Add("東京");
            this.cboTosi.Items.Add("八丈島");
            this.cboTosi.Items.Add("浜松");
            this.cboTosi.Items.Add("名古屋");
            this.cboTosi.Items.Add("津");
            this.cboTosi.Items.Add("高松");
            this.cboTosi.Items.Add("大阪");
            this.cboTosi.Items.Add("岡山");
            this.cboTosi.Items.Add("広島");
            this.cboTosi.Items.Add("松山");
            this.cboTosi.Items.Add("大分");
            this.cboTosi.Items.Add("尾鷲");
            this.cboTosi.Items.Add("潮岬");
            this.cboTosi.Items.Add("室戸");
            this.cboTosi.Items.Add("高知");
            this.cboTosi.Items.Add("宮崎");
            this.cboTosi.Items.Add("鹿児島");
            this.cboTosi.Items.Add("福岡");
            this.cboTosi.Items.Add("佐賀");
            this.cboTosi.Items.Add("厳原");
            this.cboTosi.Items.Add("熊本");
            this.cboTosi.Items.Add("名瀬");
            this.cboTosi.Items.Add("那覇");
            // Index 28 is 東京, which is the default city. Setting SelectedIndex raises
            // SelectedIndexChanged, and that is what first fills lblHokui and lblToukei before any
            // painting.
            this.cboTosi.SelectedIndex = 28;

            //------------------
            // それぞれの惑星の軌道オービタル要素
            // 惑星暦と照らし合わせて試行錯誤で決めていくので、
            // 定数を変えてさえも、精度はそんなに良くないです。
            //------------------

            // 水星
            cMercury.dRadius = 0.38709843;          // 長軸半径
            // Each planet gets the same seven constants: the semi-major axis in the same unit that
            // gives Earth about 1.0, the eccentricity, three angles in degrees, the inclination,
            // and the period in days. CalcRevolutionAngle2 turns these into a position for the
            // current dMJD.
            cMercury.dRisin = 0.20563661;           // 離心率
            cMercury.dKinten = 252.25166724;        // 近点黄経
            cMercury.dShoukou = 48.33961819;        // 昇交点黄経
            cMercury.dKeisha = 7.00559432;          // 軌道傾斜角
            cMercury.dKinnichi = 77.45771895;       // 近日点黄経
            cMercury.dRevolutionCycle = 87.98684598;// 恒星公転周期

            // 金星
            cVenus.dRadius = 0.72332102;
            cVenus.dRisin = 0.00676399;
            cVenus.dKinten = 181.9797085;
            cVenus.dShoukou = 76.67261496;
            cVenus.dKeisha = 3.39777545;
            cVenus.dKinnichi = 131.76755713;
            cVenus.dRevolutionCycle = 224.69700144;

            // 地球
            cEarth.dRadius = 1.00000018;
            cEarth.dRisin = 0.01673163;
            cEarth.dKinten = 100.46691572;
            cEarth.dShoukou = -5.11260389;
            cEarth.dKeisha = -0.00054346;
            cEarth.dKinnichi = 102.93005885;
            cEarth.dRevolutionCycle = 365.2422;		// 一太陽年

            // 火星
            cMars.dRadius = 1.52371243;
            cMars.dRisin = 0.09336511;
            cMars.dKinten = -4.56813164;
            cMars.dShoukou = 49.71320984;
            cMars.dKeisha = 1.85181869;
            cMars.dKinnichi = -23.91744784;
            cMars.dRevolutionCycle = 686.98405398;

            // 木星
            cJupiter.dRadius = 5.20248019;
            cJupiter.dRisin = 0.0485359;
            cJupiter.dKinten = 34.33479152;
            cJupiter.dShoukou = 100.29282654;
            cJupiter.dKeisha = 1.29861416;
            cJupiter.dKinnichi = 14.27495244;
            cJupiter.dRevolutionCycle = 4332.5029764;


            // 土星
            cSaturn.dRadius = 9.54149883;
            cSaturn.dRisin = 0.05550825;
            cSaturn.dKinten = 50.07571329;
            cSaturn.dShoukou = 113.63998702;
            cSaturn.dKeisha = 2.49424102;
            cSaturn.dKinnichi = 92.86136063;
            cSaturn.dRevolutionCycle = 10759.3047276;


            // 天王星
            cUranus.dRadius = 19.18797948;
            cUranus.dRisin = 0.0468574;
            cUranus.dKinten = 314.20276625;
            cUranus.dShoukou = 73.96250215;
            cUranus.dKeisha = 0.77298127;
            cUranus.dKinnichi = 172.43404441;
            cUranus.dRevolutionCycle = 30688.3801284;


            // 海王星
            cNeptune.dRadius = 30.06952752;
            cNeptune.dRisin = 0.00895439;
            cNeptune.dKinten = 304.22289287;
            cNeptune.dShoukou = 131.78635853;
            cNeptune.dKeisha = 1.7700552;
            cNeptune.dKinnichi = 46.68158724;
            cNeptune.dRevolutionCycle = 60182.4182628;


            // 冥王星
            cPluto.dRadius = 39.48686035;
            cPluto.dRisin = 0.24885238;
            cPluto.dKinten = 238.96535011;
            cPluto.dShoukou = 110.30167986;
            cPluto.dKeisha = 17.1410426;
            cPluto.dKinnichi = 224.09702598;
            cPluto.dRevolutionCycle = 90505.5561912;

            // 月

            cMoon.dRadius = 0.00256951871657754;
            // Only the Moon gets the extra numbered coefficients for its three angles. Paint sends
            // only the Moon to CalcRevolutionAngleMoon and CalcAngleMoon, which are given dMJDMoon
            // and not dMJD.
            cMoon.dRisin = 0.05490897;
            cMoon.dKinten = 335.723436;
            cMoon.dKinten1 = 481267.887361;
            cMoon.dKinten2 = 33.8888;
            cMoon.dKinten3 = 3;
            cMoon.dKinten4 = 18.3333;
            cMoon.dKinten5 = 6;
            cMoon.dShoukou = 33.272936;
            cMoon.dShoukou1 = -1934.144694;
            cMoon.dShoukou2 = 20.8028;
            cMoon.dShoukou3 = 3;
            cMoon.dShoukou4 = 20.8333;
            cMoon.dShoukou5 = 6;
            cMoon.dKeisha = 5.144433;
            cMoon.dKinnichi = 225.397325;
            cMoon.dKinnichi1 = 4069.053805;
            cMoon.dKinnichi2 = -10.2869;
            cMoon.dKinnichi3 = 2;
            cMoon.dKinnichi4 = -12.2222;
            cMoon.dKinnichi5 = 5;
            cMoon.dRevolutionCycle = 27.321662;

            // The order is significant: index 0 is the whole-sky disc, and 1–4 are half-dome views
            // facing east, west, south and north. The Paint handler and SetViewPoint both switch
            // on this index.
            this.cboViewMode.Items.Clear();
            this.cboViewMode.Items.Add("全天");
            this.cboViewMode.Items.Add("東");
            this.cboViewMode.Items.Add("西");
            this.cboViewMode.Items.Add("南");
            this.cboViewMode.Items.Add("北");
            this.cboViewMode.SelectedIndex = 0;



            //----------------------------------
            // なんちゃってＪ２０００．０を計算
            //----------------------------------
            //MJDの計算
            // 1800年から天体の位置を計算
            this.GetMJD("1800/01/01 21:00:00", this.txtDate.Text, this.txtTime.Text);
            // dMJDMoon must be taken here, between the two GetMJD calls, because the second call
            // counts from the 2000 epoch and replaces dMJD. Dividing by 36525, the number of days
            // in a Julian century, turns the value left by the 1800-epoch call into centuries.
            this.dMJDMoon = this.dMJD / 36525;
            // 2000年1月1日から天体の位置を計算
            this.GetMJD("2000/01/01 09:00:00", this.txtDate.Text, this.txtTime.Text);
            // 今日の秒数を取得
            this.GetSecondToday(this.txtTime.Text);

            // 地球の公転と自転計算（描画範囲計算の前に計算する）
            this.cEarth.CalcRevolutionAngle2(this.dMJD);
            // The Earth's revolution (from dMJD) and rotation (from the seconds elapsed today)
            // have to be ready before the first paint, because Paint only calls SetViewPoint and
            // does not recompute them.
            this.cEarth.CalcRotationAngle(this.dSecondToday);

        }

        /// <summary>
        /// Redraws the whole chart on every paint, back to front: background, ground or sky disc,
        /// optional grid, equator and ecliptic, constellation lines, constellation names, stars,
        /// Sun, Moon, planets, and finally the marked star. Each body is projected through cEarth
        /// and drawn only if its dViewZ is not negative.
        /// </summary>
        private void panelStars_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // 最小化されている場合は描画しない
            if (this.WindowState == FormWindowState.Minimized) return;

            // The chart is sized from the panel's current size, which is why a resize triggers a
            // repaint.
            Rectangle rcView = new Rectangle(0, 0, this.panelStars.Width, this.panelStars.Height);

            // 地平星図作成
            Graphics g = e.Graphics;

            int nRadius;                // 星図の半径
            Point ptCenter = new Point();       // 回転中心の座標

            // フォント
            Font fs = new Font("ＭＳ ゴシック", 10);
            // The smaller font is used for the labels of the Sun, the Moon and the planets.
            Font fsm = new Font("ＭＳ ゴシック", 8);

            // ペン
            Pen ppp = new Pen(Color.DarkBlue);
            // The whole panel is painted dark blue first, so the corners outside the chart circle
            // have a background.
            g.FillRectangle(ppp.Brush, rcView);

            // nRadius is really the chart's diameter; every drawing call is given nRadius / 2. In
            // the whole-sky view it is the shorter side minus 40, so a 480×517 panel gives 440.
            if (this.cboViewMode.SelectedIndex == 0)
            {
            if (rcView.Width > rcView.Height)
            {
                nRadius = rcView.Height - 40;
            }
            else
            {
                nRadius = rcView.Width - 40;
            }
            }
            else
            {
            // A half-dome view shows only the upper half of the circle, so a width of up to 1.5×
            // the height can be used. A 1000×400 panel gives 600 − 40 = 560. A 480×517 panel is
            // limited by its width, which also gives 440.
            if (rcView.Width > rcView.Height * 3 / 2)
            {
                nRadius = rcView.Height * 3 / 2- 40;
            }
            else
            {
                nRadius = rcView.Width - 40;
            }
            }

            // 星図の回転中心

            if(this.cboViewMode.SelectedIndex == 0)
            {
            ptCenter.X = rcView.Left + rcView.Width / 2;
            ptCenter.Y = rcView.Top + rcView.Height / 2;
            }
            else
            {
            ptCenter.X = rcView.Left + rcView.Width / 2;
            // In the half-dome views the centre sits three quarters of the way down the panel, so
            // the horizon line is low and the upper half circle fills the panel.
            ptCenter.Y = rcView.Top + rcView.Height * 3/ 4;
            }

            // 東西南北の文字を表示する
            switch (this.cboViewMode.SelectedIndex)
            {
            // The compass letters sit just outside the disc at half the diameter. East is placed
            // on the left and west on the right.
            case 0:

            g.DrawString("東",fs, Brushes.Yellow, ptCenter.X - nRadius / 2f - 18, ptCenter.Y - 8);
            g.DrawString("西",fs, Brushes.Yellow, ptCenter.X + nRadius / 2f + 4, ptCenter.Y - 8);
            g.DrawString("南",fs, Brushes.Yellow, ptCenter.X - 8, ptCenter.Y + nRadius / 2f + 4);
            g.DrawString("北",fs, Brushes.Yellow, ptCenter.X - 8, ptCenter.Y - nRadius / 2f - 18);

            break;

            // In a half-dome view the facing direction is placed under the centre and the two side
            // directions at the ends of the horizon line. The remaining cases rotate the same
            // layout.
            case 1:
            g.DrawString("東",fs, Brushes.Yellow, ptCenter.X - 8, ptCenter.Y + 4);
            g.DrawString("南",fs, Brushes.Yellow, ptCenter.X + nRadius / 2f - 8, ptCenter.Y + 4);
            g.DrawString("北",fs, Brushes.Yellow, ptCenter.X - nRadius / 2f - 8, ptCenter.Y + 4);

            break;

            case 2:
            g.DrawString("西",fs, Brushes.Yellow, ptCenter.X - 8, ptCenter.Y + 4);
            g.DrawString("北",fs, Brushes.Yellow, ptCenter.X + nRadius / 2f - 8, ptCenter.Y + 4);
            g.DrawString("南",fs, Brushes.Yellow, ptCenter.X - nRadius / 2f - 8, ptCenter.Y + 4);

            break;

            case 3:
            g.DrawString("南",fs, Brushes.Yellow, ptCenter.X - 8, ptCenter.Y + 4);
            g.DrawString("西",fs, Brushes.Yellow, ptCenter.X + nRadius / 2f - 8, ptCenter.Y + 4);
            g.DrawString("東",fs, Brushes.Yellow, ptCenter.X - nRadius / 2f - 8, ptCenter.Y + 4);

            break;

            case 4:
            g.DrawString("北",fs, Brushes.Yellow, ptCenter.X - 8, ptCenter.Y + 4);
            g.DrawString("東",fs, Brushes.Yellow, ptCenter.X + nRadius / 2f - 8, ptCenter.Y + 4);
            g.DrawString("西",fs, Brushes.Yellow, ptCenter.X - nRadius / 2f - 8, ptCenter.Y + 4);

            break;
            };

            // 視点を定める
            this.SetViewPoint(this.lblToukei.Text, this.lblHokui.Text, this.cboViewMode);


            // 円形風景の描画
            // 地面バックを塗る
            Pen p = new Pen(Color.FromArgb(0, 0, 0));
            // Holds the outline of the Moon's lit part: eight points around it, plus a ninth that
            // repeats the first to close the shape.
            Point[] pt = new Point[9];

            // 最初に地面を描く
            if (this.cboViewMode.SelectedIndex == 0)
            {
            // In the whole-sky view a full black disc is the sky. In the half-dome views FillPie
            // starts at 0° and sweeps −180°, counterclockwise through the top, so only the upper
            // half is filled.
            g.FillEllipse(p.Brush, ptCenter.X - nRadius / 2, ptCenter.Y - nRadius / 2, nRadius, nRadius);
            }
            else
            {
            g.FillPie(p.Brush, ptCenter.X - nRadius / 2, ptCenter.Y - nRadius / 2, nRadius, nRadius, 0, -180);
            }

            // rc covers the top half of the disc's bounding square. It is used as a clip only in
            // the half-dome views, so anything projected below the horizon line is cut off. In the
            // whole-sky view the region is created but only disposed.
            Rectangle rc = new Rectangle(ptCenter.X - nRadius / 2, ptCenter.Y - nRadius / 2, nRadius, nRadius / 2);
            Region rgn = new Region(rc);

            if (this.cboViewMode.SelectedIndex > 0)
            {
                g.Clip = rgn;
            }

            // 経線、緯線を表示
            if (this.chkKeii.Checked == true)
            {
                // Every layer is given the centre and the true radius (nRadius / 2d). Drawing
                // order sets what ends up on top, so stars cover lines and names, and the Sun,
                // Moon and planets cover stars.
                this.cGrid.ProtGrid(g, ptCenter, nRadius / 2d);
            }

            // 赤道、黄道を表示
            if (this.chkSekidou.Checked == true)
            {
                this.cGrid.ProtRed(g, ptCenter, nRadius / 2d);
                this.cGrid.ProtYellow(g, ptCenter, nRadius / 2d);
            }

            // 星座線を表示
            if (this.chkLine.Checked == true)
            {
                this.cLines.ProtLines(g, ptCenter, nRadius / 2d);
            }

            // 星座名を表示
            if (this.chkName.Checked == true)
            {
                this.cNames.ProtNames(g, ptCenter, nRadius / 2d);
            }

            // 星を描画
            this.cStars.ProtStars(g, ptCenter, nRadius / 2d);

            // 太陽、月、惑星を表示
            float x, y;
            // a1 is a longitude in hours and b1 a latitude in degrees. This is the unit pair that
            // GetAbs3DPosY is given for every body below.
            double a1, b1;

            // 太陽
            // dKinten は２０００．０時の近点黄経なので、
            // 元期を過ぎた場合は補正 pi を火星と同じく引いてください。
            // それでも、一分くらいずれが生じるようだ。

            a1 = (this.cEarth.dRevolutionAngle - Math.PI)*12/Math.PI;
            // Subtracting π turns the Earth's heliocentric angle into the Sun's direction, and
            // multiplying by 12/π converts radians to hours. For example, a revolution angle of
            // 3π/2 gives (π/2)·12/π = 6 hours. The value is kept in Hour2 for the Moon's phase.
            double Hour2 = a1;

            // The Sun is placed on the ecliptic, so its latitude is zero.
            b1 = 0;
            // These two calls leave the projected position in cEarth's dViewX, dViewY and dViewZ.
            // X and Y are scaled by the chart radius and offset from the centre to give pixels.
            this.cEarth.GetAbs3DPosY(a1, b1);


            this.cEarth.GetView3DPos();

            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;

            // dViewZ >= 0 is the visibility test applied to every body. Bodies on the far side are
            // skipped.
            if (this.cEarth.dViewZ >= 0)
            {
                g.DrawString("太陽",fsm, Brushes.DarkOrange, x - 12, y - 20);
                // The Sun is drawn as two circles: an orange-red one of 17 px with a yellow one of
                // 13 px on top.
                g.FillEllipse(Brushes.OrangeRed, x - 8, y - 8, 17, 17);
                g.FillEllipse(Brushes.Yellow, x - 6, y - 6, 13, 13);
            }
                
            // すべての惑星の位置を計算
            this.cMercury.CalcRevolutionAngle2(this.dMJD);
            this.cVenus.CalcRevolutionAngle2(this.dMJD);
            this.cMars.CalcRevolutionAngle2(this.dMJD);
            this.cJupiter.CalcRevolutionAngle2(this.dMJD);
            this.cSaturn.CalcRevolutionAngle2(this.dMJD);
            this.cUranus.CalcRevolutionAngle2(this.dMJD);
            this.cNeptune.CalcRevolutionAngle2(this.dMJD);
            this.cPluto.CalcRevolutionAngle2(this.dMJD);
            this.cMoon.CalcRevolutionAngleMoon(this.dMJDMoon);


            // 地球から見た惑星の角度を計算
            this.cMercury.CalcAngle(this.cEarth);
            // CalcAngle needs the cEarth just updated for this time. The Moon's version takes the
            // time instead of the Earth.
            this.cVenus.CalcAngle(this.cEarth);
            this.cMars.CalcAngle(this.cEarth);
            this.cJupiter.CalcAngle(this.cEarth);
            this.cSaturn.CalcAngle(this.cEarth);
            this.cUranus.CalcAngle(this.cEarth);
            this.cNeptune.CalcAngle(this.cEarth);
            this.cPluto.CalcAngle(this.cEarth);
            this.cMoon.CalcAngleMoon(this.dMJDMoon);

            // 月について
            a1 = this.cMoon.dViewAngleLong*12/Math.PI;
            // The latitude is converted from radians to degrees, to match the units used for the
            // Sun call above.
            b1 = this.cMoon.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                // The phase depends only on the difference in longitude between the Moon (Hour1)
                // and the Sun (Hour2). Both are converted back to angles in the next steps.
                double Hour1 = a1;
                g.DrawString("月",fsm, Brushes.DarkOrange, x - 4, y + 8);

                double x1 = Math.Cos(Hour1*Math.PI/12);
                double y1 = Math.Sin(Hour1*Math.PI/12);
                double x2 = Math.Cos(Hour2*Math.PI/12);
                double y2 = Math.Sin(Hour2*Math.PI/12);

                // Passing cos and sin through Atan2 brings each longitude into the range −π to π,
                // whatever its original range was.
                double at1 = Math.Atan2(y1,x1);
                double at2 = Math.Atan2(y2,x2);

                double at12 = at1-at2;
                // If the difference goes past ±π, it is negated rather than wrapped. Example: Moon
                // at 170° and Sun at −170° give 340°, which becomes −340°. Its sign is negative
                // and its cosine is about 0.94, the same sign and cosine as the true separation of
                // −20°.
                if(Math.Abs(at12)>Math.PI)
                {
                    at12 = -at12;
                }

                // x12 is +1 when the Moon and the Sun are together and −1 when they are opposite.
                // It decides where the terminator falls inside the disc.
                double x12 = Math.Cos(at12);


                // Points 0–4 trace the outer edge as a half-circle on the side given by
                // Math.Sign(at12). Points 5–7 trace the terminator back, at the same offsets
                // scaled by x12. When x12 is 1 the two halves overlap and nothing is lit. When x12
                // is −1 the terminator lies on the opposite edge and the whole disc is lit. When
                // at12 is exactly 0, the sign is 0 and the outline collapses to a vertical line.
                pt[0].X = (int)x;
                pt[0].Y = (int)(y - 8);
                pt[1].X = (int)(x + 6d * Math.Sign(at12));
                pt[1].Y = (int)(y - 6);
                pt[2].X = (int)(x + 8d * Math.Sign(at12));
                pt[2].Y = (int)y;
                pt[3].X = (int)(x + 6d * Math.Sign(at12));
                pt[3].Y = (int)(y + 6);
                pt[4].X = (int)x;
                pt[4].Y = (int)(y + 8);
                pt[5].X = (int)(x + 6d * Math.Sign(at12) * x12);
                pt[5].Y = (int)(y + 6);
                pt[6].X = (int)(x + 8d * Math.Sign(at12) * x12);
                pt[6].Y = (int)y;
                pt[7].X = (int)(x + 6d * Math.Sign(at12) * x12);
                pt[7].Y = (int)(y - 6);
                // The last point repeats the first to close the outline.
                pt[8].X = pt[0].X;
                pt[8].Y = pt[0].Y;

                    Pen pp = new Pen(Color.FromArgb(32, 32, 32));  

                    // A dark 16 px disc is drawn first, so the unlit part of the Moon shows behind
                    // the light-grey lit polygon.
                    g.FillEllipse(pp.Brush, x - 8, y - 8, 16, 16);

                    g.FillPolygon(Brushes.LightGray, pt);
                    pp.Dispose();
            }



            // 水星
            a1 = this.cMercury.dViewAngleLong*12/Math.PI;
            // Each planet follows the same three steps as the Moon (angles to hours and degrees,
            // project, test dViewZ). Only the symbol and the label position change.
            b1 = this.cMercury.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                // Mercury, Venus and Mars are drawn through CPlanet.Draw with their own number,
                // colour and size arguments. The outer planets below are drawn directly as fixed
                // ellipses.
                this.cMercury.Draw(g, x, y, 0.72, Color.Cyan, 5);
                // Label positions alternate between below the body (y + 8) and above it (y − 15)
                // from one planet to the next.
                g.DrawString("水星",fsm, Brushes.DarkOrange, x - 8, y + 8);
            }

            // 金星
            a1 = this.cVenus.dViewAngleLong*12/Math.PI;
            b1 = this.cVenus.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                this.cVenus.Draw(g, x, y, 0.28, Color.Gold, 10);
                g.DrawString("金星",fsm, Brushes.DarkOrange, x - 8, y - 15);
            }

            // 火星
            a1 = this.cMars.dViewAngleLong*12/Math.PI;
            b1 = this.cMars.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                this.cMars.Draw(g, x, y, 0.52, Color.Red, 8);
                g.DrawString("火星",fsm, Brushes.DarkOrange, x - 8, y + 8);
            }

            // 木星
            a1 = this.cJupiter.dViewAngleLong*12/Math.PI;
            b1 = this.cJupiter.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                g.DrawString("木星",fsm, Brushes.DarkOrange, x - 8, y - 15);
                g.FillEllipse(Brushes.BurlyWood, x - 4, y - 4, 9, 9);
            }

            // 土星
            a1 = this.cSaturn.dViewAngleLong*12/Math.PI;
            b1 = this.cSaturn.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                g.DrawString("土星",fsm, Brushes.DarkOrange, x - 8, y + 8);
                g.FillEllipse(Brushes.BurlyWood, x - 3, y - 3, 7, 7);
                // Saturn is a 7 px disc with a flat 15×4 ellipse across it as the ring.
                g.FillEllipse(Brushes.BurlyWood, x - 7, y - 2, 15, 4);
            }

            // 天王星
            a1 = this.cUranus.dViewAngleLong*12/Math.PI;
            b1 = this.cUranus.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);
            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                g.DrawString("天王星",fsm, Brushes.DarkOrange, x - 12, y - 15);
                g.FillEllipse(Brushes.LawnGreen, x - 3, y - 3, 7, 7);
            }

            // 海王星
            a1 = this.cNeptune.dViewAngleLong*12/Math.PI;
            b1 = this.cNeptune.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                g.DrawString("海王星",fsm, Brushes.DarkOrange, x - 12, y + 8);
                g.FillEllipse(Brushes.LightBlue, x - 3, y - 3, 7, 7);
            }

            // 冥王星
            a1 = this.cPluto.dViewAngleLong*12/Math.PI;
            b1 = this.cPluto.dViewAngleLati*180/Math.PI;

            this.cEarth.GetAbs3DPosY(a1, b1);

            this.cEarth.GetView3DPos();
            x = ptCenter.X + (float)this.cEarth.dViewX * nRadius / 2f;
            y = ptCenter.Y + (float)this.cEarth.dViewY * nRadius / 2f;
            if (this.cEarth.dViewZ >= 0)
            {
                g.DrawString("冥王星",fsm, Brushes.DarkOrange, x - 12, y - 15);
                g.FillEllipse(Brushes.Gray, x - 2, y - 2, 5, 5);
            }

            // 目印になる星を表示
            if (String.IsNullOrEmpty(this.cStars.sMarkStar) == false)
            {
                // GetStar fills starX, starY and dViewZ for the named star. A starX of −9999 is
                // the value tested here for a star that could not be placed.
                this.cStars.GetStar(ptCenter, nRadius / 2d, this.cStars.sMarkStar);
                if (this.cStars.starX != -9999 && this.cStars.dViewZ >= 0)
                {
                    g.DrawEllipse(Pens.Red, this.cStars.starX - 7, this.cStars.starY - 7, 14, 14);
                }
            }
            // The mark is cleared after every paint. The red circle therefore shows only on the
            // first repaint after a star is chosen in SeizaExp2; a later resize or refresh draws
            // the chart without it.
            this.cStars.sMarkStar = "";
            // Fonts, pens and the region are created on every paint and released here. The
            // Graphics object belongs to the paint event and is not disposed.
            fs.Dispose();
            fsm.Dispose();
            ppp.Dispose();
            p.Dispose();
            rgn.Dispose();
        }

        private void panelStars_Resize(object sender, System.EventArgs e)
        {
            // The chart's radius and centre come from the panel size, so every size change needs a
            // full repaint.
            this.panelStars.Invalidate();
        }

        //
        // 観測地選択
        //
        private void cboTosi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The case is chosen by the displayed text, and each case writes latitude and
            // longitude as degree-and-minute strings. These strings are read by SetViewPoint and
            // passed to the explorer dialogs. Text that matches no case leaves the labels as they
            // were.
            switch (this.cboTosi.Text)
            {
            case "網走":


            this.lblHokui.Text = "44°01'" ;
            this.lblToukei.Text  = "144°17'";
            break;

            case "根室":

            this.lblHokui.Text = "43°20'";
            this.lblToukei.Text  = "145°35'";
            break;

            case "釧路":

            this.lblHokui.Text = "42°59'";
            this.lblToukei.Text  = "144°24'";
            break;

            case "帯広":

            this.lblHokui.Text = "42°55'";
            this.lblToukei.Text  = "143°13'";
            break;

            case "稚内":

            this.lblHokui.Text = "45°25'";
            this.lblToukei.Text  = "141°41'";
            break;

            case "旭川":

            this.lblHokui.Text = "43°46'";
            this.lblToukei.Text  = "142°22'";
            break;

            case "札幌":

            this.lblHokui.Text = "43°03'";
            this.lblToukei.Text  = "141°20'";
            break;

            case "函館":

            this.lblHokui.Text = "41°49'";
            this.lblToukei.Text  = "140°45'";
            break;

            case "青森":

            this.lblHokui.Text = "40°49'";
            this.lblToukei.Text  = "140°47'";
            break;

            case "秋田":

            this.lblHokui.Text = "39°43'";
            this.lblToukei.Text  = "140°06'";
            break;

            case "山形":

            this.lblHokui.Text = "38°15'";
            this.lblToukei.Text  = "140°21'";
            break;

            case "新潟":

            this.lblHokui.Text = "37°55'";
            this.lblToukei.Text = "139°03'";
            break;

            case "富山":

            this.lblHokui.Text = "36°42'";
            this.lblToukei.Text = "137°12'";
            break;

            case "輪島":

            this.lblHokui.Text = "37°23'";
            this.lblToukei.Text = "136°54'";
            break;

            case "上越":

            this.lblHokui.Text = "37°06'";
            this.lblToukei.Text = "138°15'";
            break;

            case "福井":

            this.lblHokui.Text = "36°03'";
            this.lblToukei.Text = "136°14'";
            break;

            case "鳥取":

            this.lblHokui.Text = "35°29'";
            this.lblToukei.Text = "134°14'";
            break;

            case "松江":

            this.lblHokui.Text = "35°27'";
            this.lblToukei.Text = "133°04'";
            break;

            case "福島":

            this.lblHokui.Text = "37°45'";
            this.lblToukei.Text = "140°28'";
            break;

            case "宇都宮":

            this.lblHokui.Text = "36°33'";
            this.lblToukei.Text = "139°52'";
            break;

            case "前橋":

            this.lblHokui.Text = "36°24'";
            this.lblToukei.Text = "139°04'";
            break;

            case "甲府":

            this.lblHokui.Text = "35°40'";
            this.lblToukei.Text = "138°33'";
            break;

            case "松本":

            this.lblHokui.Text = "36°15'";
            this.lblToukei.Text = "137°58'";
            break;

            case "岐阜":

            this.lblHokui.Text = "35°24'";
            this.lblToukei.Text = "136°46'";
            break;

            case "宮古":

            this.lblHokui.Text = "39°39'";
            this.lblToukei.Text = "141°58'";
            break;

            case "盛岡":

            this.lblHokui.Text = "39°42'";
            this.lblToukei.Text = "141°10'";
            break;

            case "仙台":

            this.lblHokui.Text = "38°16'";
            this.lblToukei.Text = "140°54'";
            break;

            case "水戸":

            this.lblHokui.Text = "36°23'";
            this.lblToukei.Text = "140°28'";
            break;

            case "東京":

            this.lblHokui.Text = "35°41'";
            this.lblToukei.Text = "139°46'";
            break;

            case "八丈島":

            this.lblHokui.Text = "33°06'";
            this.lblToukei.Text = "139°47'";
            break;

            case "浜松":

            this.lblHokui.Text = "34°58'";
            this.lblToukei.Text = "138°24'";
            break;

            case "名古屋":

            this.lblHokui.Text = "35°10'";
            this.lblToukei.Text = "136°58'";
            break;

            case "津":

            this.lblHokui.Text = "34°42'";
            this.lblToukei.Text = "136°31'";
            break;

            case "高松":

            this.lblHokui.Text = "34°19'";
            this.lblToukei.Text = "134°03'";
            break;

            case "大阪":

            this.lblHokui.Text = "34°41'";
            this.lblToukei.Text = "135°31'";
            break;

            case "岡山":

            this.lblHokui.Text = "34°39'";
            this.lblToukei.Text = "133°55'";
            break;

            case "広島":

            this.lblHokui.Text = "34°22'";
            this.lblToukei.Text = "132°26'";
            break;

            case "松山":

            this.lblHokui.Text = "33°50'";
            this.lblToukei.Text = "132°47'";
            break;

            case "大分":

            this.lblHokui.Text = "33°14'";
            this.lblToukei.Text = "131°37'";
            break;

            case "尾鷲":

            this.lblHokui.Text = "34°04'";
            this.lblToukei.Text = "136°12'";
            break;

            case "潮岬":

            this.lblHokui.Text = "33°27'";
            this.lblToukei.Text = "135°46'";
            break;

            case "室戸":

            this.lblHokui.Text = "33°15'";
            this.lblToukei.Text = "134°11'";
            break;

            case "高知":

            this.lblHokui.Text = "33°33'";
            this.lblToukei.Text = "133°32'";
            break;

            case "宮崎":

            this.lblHokui.Text = "31°55'";
            this.lblToukei.Text = "131°25'";
            break;

            case "鹿児島":

            this.lblHokui.Text = "31°34'";
            this.lblToukei.Text = "130°33'";
            break;

            case "福岡":

            this.lblHokui.Text = "33°25'";
            this.lblToukei.Text = "130°23'";
            break;

            case "佐賀":

            this.lblHokui.Text = "33°15'";
            this.lblToukei.Text = "130°18'";
            break;

            case "厳原":

            this.lblHokui.Text = "34°12'";
            this.lblToukei.Text = "129°18'";
            break;

            case "熊本":

            this.lblHokui.Text = "32°49'";
            this.lblToukei.Text = "130°43'";
            break;

            case "名瀬":

            this.lblHokui.Text = "28°23'";
            this.lblToukei.Text = "129°30'";
            break;

            case "那覇":

            this.lblHokui.Text = "26°14'";
            this.lblToukei.Text = "127°41'";
            break;

            }
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's text is passed as the target, so the system opens it with its default
            // handler.
            Process.Start(this.lblLink.Text);
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The date and time can be typed directly into the masked boxes, so nothing is
            // recalculated until this button is pressed.
            RefScreen();
        }

        private void btnStarExp_Click(object sender, EventArgs e)
        {
            // An unactivated copy may close the form inside SoukinMessage. The IsDisposed check
            // stops the handler from going on to use a disposed form.
            this.SoukinMessage();
            if (this.IsDisposed) return;

            DateTime wDtParent;
            // An unparsable date shows a message and ends the handler before any dialog opens.
            if(DateTime.TryParse(this.txtDate.Text, out wDtParent) == false)
            {
                MessageBox.Show("観測日の入力が異常であるため、月エクスプローラを開くことができませんでした。\n正しい日付を入力してください。");
                return;
            }

            // The star search takes two dialogs. SeizaExp chooses a star by name; an empty
            // sSelectedStar means nothing was chosen, and the chart is simply refreshed. SeizaExp2
            // then works with that star's data and the observer's location.
            ixtevik.SeizaExp f1 = new SeizaExp();
            f1.cStars = this.cStars;
            f1.cLines = this.cLines;
            f1.ShowDialog();

            if(f1.sSelectedStar == "")
            {
                RefScreen();
                return;
            }
            ixtevik.SeizaExp2 f2 = new SeizaExp2();
            f2.dtParent = wDtParent;
            f2.sKei = this.lblToukei.Text;
            f2.sI = this.lblHokui.Text;
            f2.cGrid = this.cGrid;
            f2.cEarth = this.cEarth;
            f2.cStars = this.cStars;
            f2.cNames = this.cNames;
            f2.cStar = this.cStars.GetStarInfo(f1.sSelectedStar);
            f2.ShowDialog();

            // Only when SeizaExp2 reports a choice is its date and time written back in the mask
            // layout. The star is also marked so the next paint circles it.
            if(f2.bSelected == true)
            {
                this.txtDate.Text = f2.nSelectedYear.ToString("0000") + "年" + f2.nSelectedMonth.ToString("00") + "月" + 
                    f2.nSelectedDay.ToString("00") + "日";

                this.txtTime.Text = f2.nSelectedHour.ToString("00") + "時" + f2.nSelectedMinuts.ToString("00") + "分";

                this.cStars.sMarkStar = f1.sSelectedStar;

            }
            RefScreen();
        }
        /// <summary>
        /// Recalculates everything that depends on the date and time, then repaints. A failed first
        /// GetMJD only shows a message and the work goes on. A failed GetSecondToday returns before
        /// Invalidate, so the previous chart stays on screen.
        /// </summary>
        private void RefScreen()
        {
            if (this.GetMJD("1800/01/01 21:00:00", this.txtDate.Text, this.txtTime.Text) == false)
            {
                MessageBox.Show("日付・時刻の入力にミスがあります。");
            }
            // This has to come before the 2000-epoch GetMJD, which replaces dMJD.
            this.dMJDMoon = this.dMJD / 36525;

            this.GetMJD("2000/01/01 09:00:00", this.txtDate.Text, this.txtTime.Text);
            if (this.GetSecondToday(this.txtTime.Text) == false)
            {
                return;
            }

            this.cEarth.CalcRevolutionAngle2(this.dMJD);
            this.cEarth.CalcRotationAngle(this.dSecondToday);
            // SetViewPoint is called here as well as in Paint, so the view already matches the new
            // time and location before the repaint.
            this.SetViewPoint(this.lblToukei.Text, this.lblHokui.Text, this.cboViewMode);
            this.panelStars.Invalidate();
        }
        private void btnPlanetExp_Click(object sender, EventArgs e)
        {
            this.SoukinMessage();
            if (this.IsDisposed) return;

            // The planet explorer gets the shared planet, Earth, grid, star and name objects.
            // Whatever angles it computes stay in them until the chart recalculates.
            CPlanetExp f1 = new CPlanetExp();
            DateTime wDtParent;
            if (DateTime.TryParse(this.txtDate.Text, out wDtParent) == true)
            {
                f1.dtParent = wDtParent;
            }
            else
            {
                MessageBox.Show("観測日の入力が異常であるため、惑星エクスプローラを開くことができませんでした。\n正しい日付を入力してください。");
                return;
            }
            f1.sKei = this.lblToukei.Text;
            f1.sI = this.lblHokui.Text;
            f1.cGrid = this.cGrid;
            f1.cEarth = this.cEarth;
            f1.cStars = this.cStars;
            f1.cNames = this.cNames;
            f1.cMercury = this.cMercury;
            f1.cVenus = this.cVenus;
            f1.cMars = this.cMars;
            f1.cJupiter = this.cJupiter;
            f1.cSaturn = this.cSaturn;
            f1.cNeptune = this.cNeptune;
            f1.cUranus = this.cUranus;
            f1.cPluto = this.cPluto;
            f1.ShowDialog();
            // A chosen event moves the chart to that date and time. Either way, RefScreen runs
            // afterwards, because the dialog may have changed the shared objects.
            if(f1.bSelected == true)
            {
                this.txtDate.Text = f1.nSelectedYear.ToString("0000") + "年" + f1.nSelectedMonth.ToString("00") + "月" + 
                    f1.nSelectedDay.ToString("00") + "日";
                this.txtTime.Text = f1.nSelectedHour.ToString("00") + "時" + f1.nSelectedMinuts.ToString("00") + "分";
            }
            RefScreen();
        }
        private void btnMoonExp_Click(object sender, EventArgs e)
        {
            this.SoukinMessage();
            if (this.IsDisposed) return;

            // Works like the planet explorer, but passes only cMoon.
            MoonExp f1 = new MoonExp();
            DateTime wDtParent;
            if (DateTime.TryParse(this.txtDate.Text, out wDtParent) == true)
            {
                f1.dtParent = wDtParent;
            }
            else
            {
                MessageBox.Show("観測日の入力が異常であるため、月エクスプローラを開くことができませんでした。\n正しい日付を入力してください。");
                return;
            }
            f1.sKei = this.lblToukei.Text;
            f1.sI = this.lblHokui.Text;
            f1.cGrid = this.cGrid;
            f1.cEarth = this.cEarth;
            f1.cStars = this.cStars;
            f1.cNames = this.cNames;
            f1.cMoon = this.cMoon;
            f1.ShowDialog();
            if(f1.bSelected == true)
            {
                this.txtDate.Text = f1.nSelectedYear.ToString("0000") + "年" + f1.nSelectedMonth.ToString("00") + "月" + 
                    f1.nSelectedDay.ToString("00") + "日";
                this.txtTime.Text = f1.nSelectedHour.ToString("00") + "時" + f1.nSelectedMinuts.ToString("00") + "分";
            }
            RefScreen();
        }
        /// <summary>
        /// Each call shows the message for an unactivated copy and counts it. Calls 1–4 show only
        /// the message. The fifth shows a second message and closes the form, and callers check
        /// IsDisposed after this call. An activated copy skips all of this.
        /// </summary>
        private void SoukinMessage()
        {
            if (this.bRegisterd == false)
            {
                MessageBox.Show("本ソフトウェアはシェアウェアです。継続して使用される場合は、送金お願いします。");
                ++this.nCount;
                if (this.nCount >= 5)
                {
                    MessageBox.Show("送金を促すメッセージが、起動してから５回表示されましたので、終了します。");
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Shows the Soukin dialog with the install ID, then reads regist.dat again and repeats the
        /// same digit-pair check as Main_Load. sInstID and sActCode take the file's values whether
        /// or not the check passes.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            Soukin f1 = new Soukin();
            f1.sInstID = this.sInstID;
            f1.ShowDialog();

            if (File.Exists(@".\regist.dat"))
            {
                StreamReader sr = File.OpenText(@".\regist.dat");

                this.sInstID = sr.ReadLine();
                this.sActCode = sr.ReadLine();

                sr.Close();
            }

            int i;
            // This check is the same as the one in Main_Load: i == 6 only if the first six digit
            // pairs each add up to 9 and the loop stopped exactly at position 6.
            for (i = 0; i < this.sInstID.Length && i < this.sActCode.Length; ++i)
            {
                if (int.Parse(this.sInstID.Substring(i, 1)) + int.Parse(this.sActCode.Substring(i, 1)) != 9) break;
            }

            if (i == 6)
            {
                this.bRegisterd = true;
                this.btnPay.Visible = false;
                MessageBox.Show("正しいアクティベーションコードが入力されました。送金ありがとうございます。");
            }
            else
            {
                MessageBox.Show("アクティベーションコードが間違えています。");
            }
            // The chart is refreshed after either result.
            RefScreen();
        }

        /// <summary>
        /// Only a confirmed (OK) result is used, and only its date is copied back; the time of day
        /// in txtTime is kept.
        /// </summary>
        private void btnPlanetsView_Click(object sender, EventArgs e)
        {
            this.SoukinMessage();
            if (this.IsDisposed) return;

            PlanetsView f1 = new PlanetsView();
            DateTime wDtParent;
            if (DateTime.TryParse(this.txtDate.Text, out wDtParent) == true)
            {
                f1.dtParent = wDtParent;
                f1.cMercury = this.cMercury;
                f1.cVenus = this.cVenus;
                f1.cEarth = this.cEarth;
                f1.cMars = this.cMars;
                f1.cJupiter = this.cJupiter;
                f1.cSaturn = this.cSaturn;
                f1.cUranus = this.cUranus;
                f1.cNeptune = this.cNeptune;
                f1.cPluto = this.cPluto;
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    wDtParent = f1.dtParent;
                    this.txtDate.Text = wDtParent.Year.ToString("0000") + "年" + wDtParent.Month.ToString("00") + "月" +
                        wDtParent.Day.ToString("00") + "日";
                    RefScreen();
                }
            }
            else
            {
                MessageBox.Show("観測日の入力が異常であるため、太陽系ビューを開くことができませんでした。\n正しい日付を入力してください。");
            }
        }

        /// <summary>
        /// Rebuilds a "YYYY/MM/DD hh:mm:00" string from fixed positions in the masked text and
        /// steps back one month. AddMonths keeps the day within the target month, so day 31
        /// stepping into a 30-day month becomes day 30. Text that will not parse leaves everything
        /// unchanged.
        /// </summary>
        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddMonths(-1));
        }

        /// <summary>
        /// Built the same way as the month step; subtracting 7 days can cross a month or year
        /// boundary.
        /// </summary>
        private void btnPrevWeek_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddDays(-7));
        }

        /// <summary>
        /// Steps back one day; the time of day does not change.
        /// </summary>
        private void btnPrevDay_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddDays(-1));
        }

        /// <summary>
        /// Steps back one hour; at 00時 this also moves the date to the day before.
        /// </summary>
        private void btnPrevHour_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddHours(-1));
        }

        /// <summary>
        /// Steps forward one hour; at 23時 this also moves the date to the next day.
        /// </summary>
        private void btnNextHour_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddHours(1));
        }

        /// <summary>
        /// Steps forward one day; the time of day does not change.
        /// </summary>
        private void btnNextDay_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddDays(1));
        }

        /// <summary>
        /// Steps forward seven days.
        /// </summary>
        private void btnNextWeek_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddDays(7));
        }

        /// <summary>
        /// Steps forward one month, with the day kept within the target month as in the month-back
        /// step.
        /// </summary>
        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            DateTime dt;
            string dtStr;

            dtStr = this.txtDate.Text.Substring(0, 4) + "/" + this.txtDate.Text.Substring(5, 2) + "/" +
                this.txtDate.Text.Substring(8, 2) + " " + this.txtTime.Text.Substring(0, 2) + ":" + this.txtTime.Text.Substring(3, 2) + ":00";

            if (DateTime.TryParse(dtStr, out dt) == false)
                return;

            btnCommon(dt.AddMonths(1));

        }
        /// <summary>
        /// Writes the new moment back into both masked boxes first, because the recalculation below
        /// reads the time from their text. It then runs the same sequence as RefScreen, without the
        /// GetMJD error message.
        /// </summary>
        private void btnCommon(DateTime dt)
        {
            this.txtDate.Text = dt.Year.ToString("0000") + "年" + dt.Month.ToString("00") + "月" + dt.Day.ToString("00") + "日";
            this.txtTime.Text = dt.Hour.ToString("00") + "時" + dt.Minute.ToString("00") + "分";

            this.GetMJD("1800/01/01 21:00:00", this.txtDate.Text, this.txtTime.Text);
            // The Moon's value must be taken from the 1800-epoch result before the next call
            // replaces dMJD.
            this.dMJDMoon = dMJD / 36525;

            this.GetMJD("2000/01/01 09:00:00", this.txtDate.Text, this.txtTime.Text);
            if (this.GetSecondToday(this.txtTime.Text) == false)
            {
                return;
            }

            this.cEarth.CalcRevolutionAngle2(this.dMJD);
            this.cEarth.CalcRotationAngle(this.dSecondToday);
            this.SetViewPoint(this.lblToukei.Text, this.lblHokui.Text, this.cboViewMode);
            this.panelStars.Invalidate();
        }

        /// <summary>
        /// The planet-motion dialog gets the shared planets, Earth and star data, but no date. The
        /// chart is not refreshed after it closes.
        /// </summary>
        private void btnPlanetMove_Click(object sender, EventArgs e)
        {
            this.SoukinMessage();
            if (this.IsDisposed) return;

            PlanetMove f1 = new PlanetMove();
            f1.cMercury = this.cMercury;
            f1.cVenus = this.cVenus;
            f1.cEarth = this.cEarth;
            f1.cMars = this.cMars;
            f1.cJupiter = this.cJupiter;
            f1.cSaturn = this.cSaturn;
            f1.cNeptune = this.cNeptune;
            f1.cUranus = this.cUranus;
            f1.cPluto = this.cPluto;
            f1.cLines = this.cLines;
            f1.cStars = this.cStars;
            f1.cNames = this.cNames;
            f1.ShowDialog();
        }
        #endregion

    }

    
}
