/*
 * These tests check the rules the program's drawing and date handling rest on: date and time text
 * parsing, where each view mode points the sky, projection of points in front of, behind and on
 * the rim of the view, Kepler's equation and planet and Moon positions, and turning a chart click
 * into a date and time. Probe subclasses CCommon so the tests can call its protected parsers and
 * SetViewPoint. The constellation tests go through Load, which copies the data files into a fresh
 * current folder, and Members, which draws one constellation into a bitmap and then reads the star
 * list that drawing filled in.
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
    /// <summary>Opens CCommon's protected methods to the tests.</summary>
    class Probe : CCommon
    {
        public bool Mjd(string sDt, string sDate, string sTime) { return GetMJD(sDt, sDate, sTime); }
        public bool Second(string sTime) { return GetSecondToday(sTime); }
        public void View(string sToukei, string sHokui, int nMode)
        {
            // SetViewPoint takes its mode from a combo box, so one is built with five items and
            // the mode's index selected.
            ComboBox cbo = new ComboBox();
            cbo.Items.AddRange(new object[] { "全天", "東", "西", "南", "北" });
            cbo.SelectedIndex = nMode;
            SetViewPoint(sToukei, sHokui, cbo);
        }
    }

    /// <summary>The rules that the jobs rest on, part by part.</summary>
    public class RuleTests
    {
        [Fact]
        public void CCommon_ReadsFixedPositionDateAndTimeTexts()
        {
            Probe p = new Probe();
            Assert.True(p.Mjd("2000/01/01 09:00:00", "2000年01月02日", "21時00分"));
            // From 2000/01/01 09:00 to 2000/01/02 21:00 is one day and twelve hours, so dMJD must
            // be 1.5.
            Assert.Equal(1.5, p.dMJD, 9);
            Assert.False(p.Mjd("2000/01/01 09:00:00", "2026年02月30日", "21時00分"));
            // A date mask left blank must fail rather than parse as zeros.
            Assert.False(p.Mjd("2000/01/01 09:00:00", "    年  月  日", "21時00分"));
            Assert.True(p.Second("21時30分"));
            // 21 h × 3600 + 30 min × 60 = 75600 + 1800 = 77400 seconds.
            Assert.Equal(77400, p.dSecondToday);
        }

        [Fact]
        public void CCommon_EachViewModeLooksAtItsOwnPoint()
        {
            // At 135°E with no rotation the meridian is at 0 h; 35°41' N is the zenith. The view
            // turns the sky by its top longitude, so a top of L hours looks at 24 - L.
            double dLat = 35 + 41 / 60.0;
            // One row per mode: the point that mode's view must centre on, as hours and degrees.
            double[,] centre = { { 0, dLat }, { 6, 0 }, { 18, 0 }, { 0, dLat - 90 }, { 0, dLat + 90 } };
            for (int nMode = 0; nMode < 5; nMode++)
            {
                Probe p = new Probe();
                p.View("135°00'", "35°41'", nMode);
                // All five sky layers must share the same rotation, so each one is checked.
                foreach (CSky sky in new CSky[] { p.cGrid, p.cStars, p.cNames, p.cEarth, p.cLines })
                {
                    sky.GetAbs3DPos(centre[nMode, 0], centre[nMode, 1]);
                    sky.GetView3DPos();
                    // A view Z of 1 puts the point on the view axis, at the chart's centre.
                    Assert.True(Math.Abs(sky.dViewZ - 1) < 1e-9, "mode " + nMode);
                }
                // In whole-sky mode the zenith is the centre, which the loop above already checks.
                if (nMode > 0)
                {
                    // Facing a horizon, the zenith stands at the top of the chart.
                    p.cStars.GetAbs3DPos(0, dLat);
                    p.cStars.GetView3DPos();
                    Assert.Equal(0, p.cStars.dViewX, 6);
                    // Negative Y is up, so -1 is the top edge of the unit circle.
                    Assert.Equal(-1, p.cStars.dViewY, 6);
                }
            }
        }

        [Fact]
        public void CSky_FrontBehindAndRim()
        {
            // A top longitude of -3 h wraps to 21 h, which looks at 3 h.
            CSky sky = new CSky();
            sky.SetTopLongitude(-3);
            sky.SetTopLatitude(20);
            sky.GetAbs3DPos(3, 20);
            sky.GetView3DPos();
            Assert.Equal(1, sky.dViewZ, 9);
            Assert.Equal(0, Math.Sqrt(sky.dViewX * sky.dViewX + sky.dViewY * sky.dViewY), 9);

            // Twelve hours round and the opposite declination is the antipode of the centre,
            // straight behind.
            sky.GetAbs3DPos(15, -20);
            sky.GetView3DPos();
            Assert.Equal(-1, sky.dViewZ, 9);

            // A point 90° from the centre along its meridian lies on the rim: Z is 0 and the
            // radius is 1.
            sky.GetAbs3DPos(3, 20 - 90);
            sky.GetView3DPos();
            Assert.Equal(0, sky.dViewZ, 9);
            Assert.Equal(1, Math.Sqrt(sky.dViewX * sky.dViewX + sky.dViewY * sky.dViewY), 9);
        }

        [Fact]
        public void CPlanet_SolvesKeplerAndFindsJupiterAndTheMoonFromEarth()
        {
            CPlanet p = new CPlanet();
            p.dRevolutionCycle = 365.2422;
            p.dRisin = 0.0167;
            p.dKinten = 180 / Math.PI;
            p.CalcRevolutionAngle2(0);
            // The asserts require a mean anomaly of 1 radian at MJD 0 with these values, and E -
            // e·sin E must give it back. Worked: 1 + 0.0167 × sin(1.014) ≈ 1.014.
            Assert.Equal(1.0, p.dRsinnAngle - p.dRisin * Math.Sin(p.dRsinnAngle), 6);
            Assert.Equal(1.014, p.dRsinnAngle, 3);

            // 2026-12-14 09:00 JST: Jupiter stands at ecliptic longitude 146.7°.
            Main m = Ui.Start("2026年12月14日", "09時00分");
            m.cJupiter.CalcRevolutionAngle2(m.dMJD);
            m.cJupiter.CalcAngle(m.cEarth);
            // The modulo folds radians into 0–360°: for example, -213.3 becomes 146.7.
            double dLong = (m.cJupiter.dViewAngleLong * 180 / Math.PI + 360) % 360;
            Assert.InRange(dLong, 146.7 - 2, 146.7 + 2);
            // The form is closed before the next Start opens another Main.
            m.Close();

            // 2026-12-04 21:00 JST: the Moon stands 4.3° south of the ecliptic.
            m = Ui.Start("2026年12月04日", "21時00分");
            // The Moon's position is read after panelStars is painted.
            Ui.Paint(Ui.Get<Panel>(m, "panelStars"));
            Assert.InRange(m.cMoon.dViewAngleLati * 180 / Math.PI, -4.3 - 1.5, -4.3 + 1.5);
            m.Close();

            // On a panel that is not square the planet sits on the orbit's centre line.
            p.dRadius = 1;
            p.dKinnichi = 0;
            p.dRsinnAngle = 0;
            // With radius 1 and both angles 0, the planet's Y must be half the 100-pixel height,
            // not a value scaled from the 300-pixel width.
            Assert.Equal(50, p.PlanetiView(null, new Rectangle(0, 0, 300, 100), 0.5).Y);
        }

        [Fact]
        public void CSyutuBotu_ClickBecomesDateAndTime()
        {
            CSyutuBotu c = new CSyutuBotu();
            c.nDays = 30;
            // Day column and hour row select nothing.
            Assert.False(c.MSClick(10, 100, 616, 320, 2026, 11));
            Assert.False(c.MSClick(100, 10, 616, 320, 2026, 11));
            // Left edge is 12:00 of the row's day.
            Assert.True(c.MSClick(16, 21, 616, 320, 2026, 11));
            Assert.Equal(new[] { 2026, 11, 1, 12, 0 }, Selected(c));
            // The middle is 00:00 of the next day.
            Assert.True(c.MSClick(316, 21, 616, 320, 2026, 11));
            Assert.Equal(new[] { 2026, 11, 2, 0, 0 }, Selected(c));
            // After midnight on the last row is the next month.
            Assert.True(c.MSClick(341, 318, 616, 320, 2026, 11));
            Assert.Equal(new[] { 2026, 12, 1, 1, 0 }, Selected(c));
            // ... and after December, January of the next year.
            c.nDays = 31;
            Assert.True(c.MSClick(341, 318, 616, 320, 2026, 12));
            Assert.Equal(new[] { 2027, 1, 1, 1, 0 }, Selected(c));
        }

        static int[] Selected(CSyutuBotu c)
        {
            // The order matches the expected arrays: year, month, day, hour, minute.
            return new[] { c.nSelectedYear, c.nSelectedMonth, c.nSelectedDay, c.nSelectedHour, c.nSelectedMinuts };
        }

        static CStars Load(out CLines cLines)
        {
            // This makes a temp folder with the data files current, which the relative stars2.csv
            // read in the tests relies on.
            Ui.Folder();
            CStars cStars = new CStars();
            cStars.LoadStars();
            cLines = new CLines();
            // Lines take the loaded stars, so stars must load first.
            cLines.LoadLines(cStars);
            return cStars;
        }

        /// <summary>The stars OneStarsView takes for a constellation, and how much line it draws.</summary>
        static string[] Members(CStars cStars, CLines cLines, string sName, out int nLine)
        {
            using (Bitmap b = new Bitmap(472, 408))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    cStars.OneStarsView(g, new Rectangle(0, 0, b.Width, b.Height), sName, cLines);
                }
                // The count of DarkMagenta pixels serves as the amount of line drawn.
                nLine = Ui.Count(b, Color.DarkMagenta);
            }
            // alOneStars is private, so it is read by reflection after drawing fills it.
            return Ui.Get<ArrayList>(cStars, "alOneStars").Cast<CStar>().Select(s => s.sName).ToArray();
        }

        [Fact]
        public void CStars_ConstellationEndingAnothersNameTakesOnlyItsOwnStars()
        {
            CLines cLines;
            CStars cStars = Load(out cLines);
            // The first CSV column is the star's name, which ends with its constellation's name.
            string[] all = File.ReadAllLines("stars2.csv").Select(l => l.Split(',')[0]).ToArray();
            foreach (string[] pair in new[] { new[] { "へび", "うみへび", "みずへび" }, new[] { "うお", "みなみのうお", "とびうお" } })
            {
                int nLine;
                // pair[0] is a suffix of both longer names, so a plain EndsWith would also take
                // their stars; the expected set leaves them out.
                string[] own = all.Where(s => s.EndsWith(pair[0]) && !s.EndsWith(pair[1]) && !s.EndsWith(pair[2])).ToArray();
                Assert.Equal(own, Members(cStars, cLines, pair[0], out nLine));
                Assert.Equal(all.Where(s => s.EndsWith(pair[1])).ToArray(), Members(cStars, cLines, pair[1], out nLine));
            }
        }

        [Fact]
        public void CStars_HoverNamesAStarWithinEightPixels()
        {
            CLines cLines;
            CStars cStars = Load(out cLines);
            int nLine;
            Members(cStars, cLines, "こと", out nLine);
            CStar s = Ui.Get<ArrayList>(cStars, "alOneStars").Cast<CStar>().Single(c => c.sName == "αこと");
            // Offset (6, -5) is √61 ≈ 7.8 pixels away, inside the 8-pixel reach.
            Assert.Equal("αこと", cStars.GetHoverStarName(s.dDispX + 6, s.dDispY - 5));
            // Nine pixels away is out of reach, so no name comes back.
            Assert.Equal("", cStars.GetHoverStarName(s.dDispX, s.dDispY - 9));
        }

        [Fact]
        public void DataFiles_EveryListedConstellationHasStarsAndLines()
        {
            CLines cLines;
            CStars cStars = Load(out cLines);
            SeizaExp f = new SeizaExp();
            // OnLoad fills cboStars, the list every constellation check walks.
            Ui.Raise(f, "OnLoad", EventArgs.Empty);
            foreach (string sName in Ui.Get<ComboBox>(f, "cboStars").Items)
            {
                int nLine;
                // Each constellation needs at least two stars and some line drawn.
                Assert.True(Members(cStars, cLines, sName, out nLine).Length >= 2, sName);
                Assert.True(nLine > 0, sName);
            }
            foreach (CLine l in cLines.alLines)
            {
                // Every line's two end stars must resolve by name.
                Assert.NotNull(cStars.GetStar2(l.sName1));
                Assert.NotNull(cStars.GetStar2(l.sName2));
            }
        }
    }
}
