/*
 * Base form that owns one grid, planet, stars, lines and names layer and turns date, time and
 * observer-position text into the numbers those layers use. GetMJD and GetSecondToday read digits
 * at fixed character positions and store the results in dMJD and dSecondToday, returning false
 * when a field is not a number. SetViewPoint and SetViewPoint2 convert longitude and latitude text
 * into a view centre and pass the same values to every layer. Because the view longitude is built
 * from cEarth.dRotationAngle, that value must be current before either method is called.
 */
using System;
using System.Windows.Forms;

namespace ixtevik
{
    public class CCommon:System.Windows.Forms.Form
    {
        /// <summary>
        /// Each layer keeps its own view state, so every setter call in SetViewPoint has to reach
        /// all five layers or that layer is drawn out of line with the others.
        /// </summary>
        public CGrid cGrid = new CGrid();
        public CPlanet cEarth = new CPlanet();
        public CStars cStars = new CStars();
        public CLines cLines = new CLines();
        public CNames cNames = new CNames();

        #region "変数定義部"
        /// <summary>
        /// Days between the moment entered in GetMJD and the reference moment given to it, with the
        /// time of day as a fraction.
        /// </summary>
        public double dMJD;
        public double dMJDMoon;
        public double dSecond;
        /// <summary>
        /// Seconds since midnight, as set by GetSecondToday.
        /// </summary>
        public double dSecondToday;
        #endregion
        #region "メソッド部"
        /// <summary>
        /// Year comes from characters 0-3, month from 5-6 and day from 8-9 of sTxtDate, and hour
        /// from 0-1 and minute from 3-4 of sTxtTime, so any separators are skipped unread. A string
        /// shorter than these positions makes Substring throw rather than return false.
        /// </summary>
        protected bool GetMJD(string sDt, string sTxtDate, string sTxtTime)
        {
            int nY;
            int nMo;
            int nD;
            int nH;
            int nM;
            DateTime d;
            DateTime d2;
            TimeSpan ts;

            if (int.TryParse(sTxtDate.Substring(0, 4), out nY) == false)
            {
                return (false);
            }
            if (int.TryParse(sTxtDate.Substring(5, 2), out nMo) == false)
            {
                return (false);
            }
            if (int.TryParse(sTxtDate.Substring(8, 2), out nD) == false)
            {
                return (false);
            }
            if (int.TryParse(sTxtTime.Substring(0, 2), out nH) == false)
            {
                return (false);
            }
            if (int.TryParse(sTxtTime.Substring(3, 2), out nM) == false)
            {
                return (false);
            }

            // Rebuilding the date and parsing it again with the current culture rejects impossible
            // dates, such as month 13 or 30 February, which the digit checks above let through.
            if (DateTime.TryParse(nY + "/" + nMo + "/" + nD + " " + nH + ":" + nM + ":00", out d) == false)
            {
                return (false);
            }
            // sDt goes through Parse, not TryParse, so a badly formed reference date throws here.
            // Example: noon on the day after a reference of midnight gives 1.5 days.
            d2 = DateTime.Parse(sDt);
            ts = d - d2;

            // dMJD is assigned only when every check passed, so a false return leaves the previous
            // value in place.
            dMJD = ts.TotalDays;

            return (true);
        }
        /// <summary>
        /// Only hour and minute are read. For example, "12:30" gives 12*3600 + 30*60 = 45000
        /// seconds.
        /// </summary>
        protected bool GetSecondToday(string sTxtTime)
        {
            int nH;
            int nM;

            if (int.TryParse(sTxtTime.Substring(0, 2), out nH) == false)
            {
                return (false);
            }
            if (int.TryParse(sTxtTime.Substring(3, 2), out nM) == false)
            {
                return (false);
            }
            dSecondToday = (nH * 3600) + (nM * 60);
            return (true);
        }
        /// <summary>
        /// sToukei is read as degrees at characters 0-2 and minutes at 4-5, and sHokui as degrees
        /// at 0-1 and minutes at 3-4. The longitude is measured from 135 degrees and converted to
        /// hours (15 degrees per hour): 139°45' gives 135 - 139.75 = -4.75 degrees, and
        /// -4.75*12/180 ≈ -0.317 h is added to the planet's rotation angle.
        /// </summary>
        protected void SetViewPoint(string sToukei, string sHokui, ComboBox cboViewMode)
        {
            double dHToukei = 0;     //東経
            double dHHokui = 0;      //北緯
            double dLongitude = 0;
            double dRotate = 0;

            dHToukei = 135 - (double.Parse(sToukei.Substring(0, 3)) + double.Parse(sToukei.Substring(4, 2)) / 60);
            dHHokui = double.Parse(sHokui.Substring(0, 2)) + double.Parse(sHokui.Substring(3, 2)) / 60;

            dLongitude = cEarth.dRotationAngle + dHToukei * 12 / 180;
            // Modes 1 and 2 move the centre to latitude 0, shift it 6 hours (90 degrees) one way
            // or the other, and turn the image by ±(90 - latitude) degrees. Modes 3 and 4 move the
            // latitude 90 degrees down or up: at 35° that gives -55 or 125, and mode 4 also turns
            // the image 180 degrees. Any other index, including -1 when nothing is selected, keeps
            // the centre on the entered latitude with no turn.
            switch (cboViewMode.SelectedIndex)
            {
                case 1:
                    dRotate = -(90 - dHHokui);
                    dHHokui = 0;
                    dLongitude -= 6;
                    break;
                case 2:
                    dRotate = (90 - dHHokui);
                    dHHokui = 0;
                    dLongitude += 6;
                    break;
                case 3:
                    dHHokui -= 90;
                    dRotate = 0;
                    break;
                case 4:
                    dHHokui += 90;
                    dRotate = 180;
                    break;
                default:
                    break;
            }
            cGrid.SetTopLatitude(dHHokui);
            cGrid.SetTopLongitude(dLongitude);
            cGrid.SetRotate(dRotate);
            cStars.SetTopLatitude(dHHokui);
            cStars.SetTopLongitude(dLongitude);
            cStars.SetRotate(dRotate);
            cNames.SetTopLatitude(dHHokui);
            cNames.SetTopLongitude(dLongitude);
            cNames.SetRotate(dRotate);
            cEarth.SetTopLatitude(dHHokui);
            cEarth.SetTopLongitude(dLongitude);
            cEarth.SetRotate(dRotate);
            cLines.SetTopLatitude(dHHokui);
            cLines.SetTopLongitude(dLongitude);
            cLines.SetRotate(dRotate);
        }
        /// <summary>
        /// Same conversion as SetViewPoint but with no view mode and no call to SetRotate, so each
        /// layer keeps the rotation it was last given.
        /// </summary>
        protected void SetViewPoint2(string sToukei, string sHokui)
        {
            double dHToukei = 0;     //東経
            double dHHokui = 0;      //北緯
            double dLongitude = 0;

            dHToukei = 135 - (double.Parse(sToukei.Substring(0, 3)) + double.Parse(sToukei.Substring(4, 2)) / 60);
            dHHokui = double.Parse(sHokui.Substring(0, 2)) + double.Parse(sHokui.Substring(3, 2)) / 60;

            dLongitude = cEarth.dRotationAngle + dHToukei * 12 / 180;
            cGrid.SetTopLatitude(dHHokui);
            cGrid.SetTopLongitude(dLongitude);
            cStars.SetTopLatitude(dHHokui);
            cStars.SetTopLongitude(dLongitude);
            cNames.SetTopLatitude(dHHokui);
            cNames.SetTopLongitude(dLongitude);
            cEarth.SetTopLatitude(dHHokui);
            cEarth.SetTopLongitude(dLongitude);
            cLines.SetTopLatitude(dHHokui);
            cLines.SetTopLongitude(dLongitude);
        }
        #endregion
    }
}
