/*
 * Runs each job of the program end to end through its Main form with xUnit, and every fact starts
 * a fresh Main. The Ui helpers find controls by name, click buttons, paint panels into bitmaps and
 * count the pixels of a layer's colour. Ui.Drive answers the dialogs a click opens, in the order
 * they appear. Cell and ClickCell turn a day and an hour into a point on a rise/set table, so a
 * test picks a date the way a user would. startdte.dat and regist.dat are used by relative path in
 * the working folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ixtevik.Tests
{
    /// <summary>
    /// One test for each job of the program, run through Main as the program joins it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Both read the masked boxes, so dates and times are compared in their displayed form,
        /// such as "2026年12月14日" and "21時30分".
        /// </summary>
        static string Date(Main m) { return Ui.Get<MaskedTextBox>(m, "txtDate").Text; }
        static string Time(Main m) { return Ui.Get<MaskedTextBox>(m, "txtTime").Text; }

        [Fact]
        public void Start_ReadsTheFilesAndTheStartDateAndDrawsTheChart()
        {
            Ui.Folder();
            // Main takes this start date when it starts; the test then expects the file to be gone
            // and the date to be shown in the boxes.
            File.WriteAllText("startdte.dat", "2026/12/14 21:30\n");
            Main m = new Main();
            m.Show();

            Assert.False(File.Exists("startdte.dat"));
            // After a first start, regist.dat is expected to hold a six-digit id and then
            // "000000".
            string[] reg = File.ReadAllLines("regist.dat");
            Assert.Matches("^[0-9]{6}$", reg[0]);
            Assert.Equal("000000", reg[1]);
            Assert.Equal("2026年12月14日", Date(m));
            Assert.Equal("21時30分", Time(m));
            ComboBox cboTosi = Ui.Get<ComboBox>(m, "cboTosi");
            Assert.Equal(51, cboTosi.Items.Count);
            Assert.Equal("東京", cboTosi.Text);
            Assert.Equal(5, Ui.Get<ComboBox>(m, "cboViewMode").Items.Count);

            Bitmap b = Ui.Paint(Ui.Get<Panel>(m, "panelStars"));
            // DarkMagenta is the pen the constellation lines are drawn with; the thresholds only
            // rule out an empty chart.
            Assert.True(Ui.Count(b, Color.White) > 500);
            Assert.True(Ui.Count(b, Color.DarkMagenta) > 100);
            m.Close();
        }

        [Fact]
        public void SkyChart_FollowsCityDateViewAndCheckBoxes()
        {
            Main m = Ui.Start("2026年12月14日", "21時30分");
            Panel panel = Ui.Get<Panel>(m, "panelStars");

            Ui.Get<ComboBox>(m, "cboTosi").SelectedIndex = 50;
            Assert.Equal("26°14'", Ui.Get<Label>(m, "lblHokui").Text);
            Assert.Equal("127°41'", Ui.Get<Label>(m, "lblToukei").Text);

            // Each check box takes its layer's colour off the chart.
            string[] boxes = { "chkSekidou", "chkSekidou", "chkName", "chkLine" };
            Color[] colours = { Color.DarkRed, Color.DarkOliveGreen, Color.DarkGreen, Color.DarkMagenta };
            // Each box is checked again after its test, so every later pass still sees the full
            // chart.
            for (int i = 0; i < boxes.Length; i++)
            {
                Assert.True(Ui.Count(Ui.Paint(panel), colours[i]) > 0, boxes[i]);
                Ui.Get<CheckBox>(m, boxes[i]).Checked = false;
                Assert.Equal(0, Ui.Count(Ui.Paint(panel), colours[i]));
                Ui.Get<CheckBox>(m, boxes[i]).Checked = true;
            }
            // When chkKeii is cleared, the grid colour only has to lose pixels; it does not have
            // to vanish.
            int grid = Ui.Count(Ui.Paint(panel), Color.DarkBlue);
            Ui.Get<CheckBox>(m, "chkKeii").Checked = false;
            Assert.True(Ui.Count(Ui.Paint(panel), Color.DarkBlue) < grid);

            // 南 looks at the horizon: nothing is drawn below it, where the whole sky has stars.
            Rectangle below = new Rectangle(0, panel.Height * 3 / 4 + 2, panel.Width, panel.Height / 4 - 2);
            // The rectangle is the lower quarter of the panel minus two rows at its top. The
            // whole-sky view must put stars there before the switch to entry 3.
            Assert.True(Ui.Count(Ui.Paint(panel), Color.White, below) > 0);
            Ui.Get<ComboBox>(m, "cboViewMode").SelectedIndex = 3;
            Assert.Equal(0, Ui.Count(Ui.Paint(panel), Color.White, below));

            // A day that does not exist is reported, and the program goes on.
            Ui.Get<MaskedTextBox>(m, "txtDate").Text = "2026年02月30日";
            Ui.Drive(() => Ui.Click(m, "btnRefresh"), Ui.Says("日付・時刻の入力にミスがあります。"));
            // Painting after the error must not throw, so the chart stays usable.
            Ui.Paint(panel);
            m.Close();
        }

        [Fact]
        public void TimeSteps_MoveDateAndTime()
        {
            // Each button starts from the previous result. Adding 1 hour crosses midnight into 1
            // February. Adding 1 month to 31 January lands on 28 February, the last day of that
            // month. Going back 1 month from there gives 28 January, not 31 January.
            Main m = Ui.Start("2026年01月31日", "23時30分");
            string[] buttons = { "btnNextHour", "btnPrevHour", "btnNextDay", "btnPrevDay", "btnNextWeek", "btnPrevWeek", "btnNextMonth", "btnPrevMonth" };
            string[] expected = { "2026年02月01日 00時30分", "2026年01月31日 23時30分", "2026年02月01日 23時30分", "2026年01月31日 23時30分",
                                  "2026年02月07日 23時30分", "2026年01月31日 23時30分", "2026年02月28日 23時30分", "2026年01月28日 23時30分" };
            for (int i = 0; i < buttons.Length; i++)
            {
                double before = m.dMJD;
                Ui.Click(m, buttons[i]);
                Assert.Equal(expected[i], Date(m) + " " + Time(m));
                // The Modified Julian Date that Main holds must change with each step, not just
                // the text.
                Assert.NotEqual(before, m.dMJD);
            }
            m.Close();
        }

        /// <summary>The point of a rise/set chart for hour (12-35, past midnight as 24+) of a day.</summary>
        static Point Cell(Panel p, int nDays, int day, int hour)
        {
            // Hour 12 starts after the first 16 pixels, and each of 24 hours is (Width-16)/24
            // wide. Each day is (Height-20)/nDays tall below the top 20 pixels, and 3 more pixels
            // put the point inside the row. For a 616 by 400 panel, day 14 and hour 21 of a 31-day
            // month give x = 16 + 9*600/24 = 241 and y = 20 + 13*380/31 + 3 = 182, using integer
            // division.
            return new Point(16 + (hour - 12) * (p.Width - 16) / 24, 20 + (day - 1) * (p.Height - 20) / nDays + 3);
        }

        static void ClickCell(Form f, int nDays, int day, int hour)
        {
            Panel p = Ui.Get<Panel>(f, "panChart");
            // The panel is painted once before the click, as a user would see the table before
            // clicking it.
            Ui.Paint(p);
            Point pt = Cell(p, nDays, day, hour);
            Ui.Mouse(p, "OnMouseDown", pt.X, pt.Y);
        }

        [Fact]
        public void StarTable_PickedStarsTimeGoesToMainWithTheStarCircled()
        {
            // The handlers answer, in order, the shareware message, the star picker and then the
            // table that the picker opens.
            Main m = Ui.Start();
            Ui.Drive(() => Ui.Click(m, "btnStarExp"),
                Ui.Says(Ui.Shareware),
                f =>
                {
                    ComboBox cbo = Ui.Get<ComboBox>(f, "cboStars");
                    Assert.Equal(88, cbo.Items.Count);
                    cbo.SelectedItem = "オリオン";
                    Panel p = Ui.Get<Panel>(f, "panSeiza");
                    Ui.Paint(p);
                    CStar s = Ui.Get<ArrayList>(m.cStars, "alOneStars").Cast<CStar>().Single(c => c.sName == "αオリオン");
                    // The closing drop-down repaints only the part of the panel that it covered.
                    using (Graphics g = Graphics.FromImage(new Bitmap(p.Width, p.Height)))
                    {
                        Ui.Raise(p, "OnPaint", new PaintEventArgs(g, new Rectangle(100, 0, 150, 100)));
                    }
                    // The pointer is placed 3 pixels right of and 2 pixels above the star's
                    // recorded position, which must still be close enough to name the star and
                    // pick it.
                    Ui.Mouse(p, "OnMouseMove", s.dDispX + 3, s.dDispY - 2);
                    Assert.Equal("αオリオン", Ui.Get<Label>(f, "lblStarName").Text);
                    Ui.Mouse(p, "OnMouseDown", s.dDispX + 3, s.dDispY - 2);
                },
                f =>
                {
                    Assert.Equal("αオリオン", ((CSyutuBotu)f).cStar.sName);
                    ClickCell(f, 31, 14, 21);
                });

            Assert.Equal("2026年12月14日", Date(m));
            Assert.Equal("21時00分", Time(m));
            Bitmap b = Ui.Paint(Ui.Get<Panel>(m, "panelStars"));
            Point star = new Point(m.cStars.starX, m.cStars.starY);
            // The red circle is looked for in a 17 by 17 box centred on the star's recorded
            // position.
            Assert.True(Ui.Count(b, Color.Red, new Rectangle(star.X - 8, star.Y - 8, 17, 17)) > 20);
            m.Close();
        }

        [Fact]
        public void PlanetTable_ChosenPlanetsTimeGoesToMain()
        {
            Main m = Ui.Start();
            Ui.Drive(() => Ui.Click(m, "btnPlanetExp"),
                Ui.Says(Ui.Shareware),
                f =>
                {
                    ComboBox cbo = Ui.Get<ComboBox>(f, "cboPlanet");
                    // Entry 5 is the sixth item, so the switch in CPlanetExp makes cPlanet
                    // cUranus, whose radius is then checked.
                    cbo.SelectedIndex = 5;
                    Assert.Equal("天王星", cbo.Text);
                    Assert.Equal(19.18797948, ((CSyutuBotu)f).cPlanet.dRadius);
                    // 01:00 after the last day of December is the first of January.
                    ClickCell(f, 31, 31, 25);
                });

            Assert.Equal("2027年01月01日", Date(m));
            Assert.Equal("01時00分", Time(m));
            m.Close();
        }

        [Fact]
        public void MoonTable_ClickedTimeGoesToMain()
        {
            // The table covers the month of Main's date, so clicking day 5 from a start on 24
            // December gives 5 December.
            Main m = Ui.Start("2026年12月24日", "20時00分");
            Bitmap chart = null;
            Ui.Drive(() => Ui.Click(m, "btnMoonExp"),
                Ui.Says(Ui.Shareware),
                f =>
                {
                    chart = Ui.Paint(Ui.Get<Panel>(f, "panChart"));
                    // Hour 12 maps to x = 16, the first pixel right of the left margin.
                    ClickCell(f, 31, 5, 12);
                });

            Assert.Equal("2026年12月05日", Date(m));
            Assert.Equal("12時00分", Time(m));
            // The Moon is up at some night hours of the month and down at others.
            Assert.True(Ui.Count(chart, Color.Blue) > 0);
            Assert.True(Ui.Count(chart, Color.DarkBlue) > 0);
            m.Close();
        }

        [Fact]
        public void SolarSystemView_StepsAndHandsTheDateBack()
        {
            Main m = Ui.Start();
            Ui.Drive(() => Ui.Click(m, "btnPlanetsView"),
                Ui.Says(Ui.Shareware),
                f =>
                {
                    Assert.Equal("2026年12月01日", Ui.Get<MaskedTextBox>(f, "txtDate").Text);
                    // Adding 1 month, adding 1 year, then going back 1 day moves the dialog from
                    // the 1st to 2027年12月31日, which Main shows after OK.
                    Ui.Click(f, "btn1MNext");
                    Ui.Click(f, "btn1YNext");
                    Ui.Click(f, "btn1DPrev");
                    Assert.True(Ui.Count(Ui.Paint(Ui.Get<Panel>(f, "panInPlanet")), Color.SkyBlue) > 0);
                    Ui.Paint(Ui.Get<Panel>(f, "panOutPlanet"));
                    Ui.Paint(Ui.Get<Panel>(f, "panView"));
                    // OK with a date left incomplete hands no date back.
                    MaskedTextBox txtDate = Ui.Get<MaskedTextBox>(f, "txtDate");
                    string sDate = txtDate.Text;
                    txtDate.Text = "2027年12月";
                    Ui.Click(f, "btnOK");
                    // DialogResult.None means the dialog stayed open; the earlier text is then put
                    // back for the second OK.
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    txtDate.Text = sDate;
                    Ui.Click(f, "btnOK");
                });

            Assert.Equal("2027年12月31日", Date(m));
            m.Close();
        }

        [Fact]
        public void PlanetMotion_DrawsTickedPathsAndReportsAMissingInterval()
        {
            Main m = Ui.Start();
            Ui.Drive(() => Ui.Click(m, "btnPlanetMove"),
                Ui.Says(Ui.Shareware),
                f =>
                {
                    Panel p = Ui.Get<Panel>(f, "panView");
                    Ui.Get<MaskedTextBox>(f, "txtSDate").Text = "2026年01月01日";
                    Ui.Get<MaskedTextBox>(f, "txtEDate").Text = "2026年12月31日";
                    Ui.Get<CheckBox>(f, "chkMars").Checked = true;
                    // While the message is up the chart may repaint: it must not draw the path yet.
                    Ui.Drive(() => Ui.Click(f, "btnRefresh"), mb =>
                    {
                        Assert.Equal(0, Ui.Count(Ui.Paint(p), Color.Red));
                        Ui.Says("間隔が入力されていないか、ミスがあります。")(mb);
                    });

                    // With an interval set, the path appears; changing the zoom entry must change
                    // how many red pixels it covers.
                    Ui.Get<TextBox>(f, "txtInterval").Text = "30";
                    Ui.Click(f, "btnRefresh");
                    int red = Ui.Count(Ui.Paint(p), Color.Red);
                    Assert.True(red > 0);
                    Ui.Get<ComboBox>(f, "cboZoom").SelectedIndex = 2;
                    Assert.NotEqual(red, Ui.Count(Ui.Paint(p), Color.Red));
                    f.Close();
                });
            m.Close();
        }

        [Fact]
        public void Payment_WritesTheCodeAndRefusesAnEmptyOne()
        {
            Main m = Ui.Start();
            string id = File.ReadAllLines("regist.dat")[0];
            Ui.Drive(() => Ui.Click(m, "btnPay"),
                f =>
                {
                    Assert.Contains(id, Ui.Get<Label>(f, "lblInstID").Text);
                    Ui.Get<TextBox>(f, "txtActCode").Text = "";
                    Ui.Click(f, "btnOK");
                },
                Ui.Says("アクティベーションコードが間違えています。"));

            // The refused empty code is still written: regist.dat ends with the id and an empty
            // second line. Main stays unregistered, with the pay button still shown.
            Assert.Equal(new[] { id, "" }, File.ReadAllLines("regist.dat"));
            Assert.False(m.bRegisterd);
            Assert.True(Ui.Get<Button>(m, "btnPay").Visible);
            m.Close();
        }

        [Fact]
        public void Shareware_FifthTableInOneRunClosesTheProgram()
        {
            Main m = Ui.Start();
            for (int i = 0; i < 4; i++)
            {
                Ui.Drive(() => Ui.Click(m, "btnPlanetsView"), Ui.Says(Ui.Shareware), f => f.Close());
            }
            Assert.False(m.IsDisposed);
            // The fifth opening shows the shareware message and then the closing notice, after
            // which Main is disposed.
            Ui.Drive(() => Ui.Click(m, "btnPlanetsView"),
                Ui.Says(Ui.Shareware),
                Ui.Says("送金を促すメッセージが、起動してから５回表示されましたので、終了します。"));
            Assert.True(m.IsDisposed);
        }
    }
}
