/*
 * Loads star records from a CSV file into alStars and draws them in three ways: projected onto the
 * dome through CSky (ProtStars), on a flat right ascension/declination map that scrolls and scales
 * (ProtStars2), and as a close-up of one named group (OneStarsView). The close-up stretches its
 * members to fill a rectangle and stores copies with pixel positions in alOneStars.
 * GetHoverStarName later searches those copies. Name lookups compare trimmed names, and GetStar
 * reports its result through starX and starY. LoadStars must run before anything else, and
 * OneStarsView must run before GetHoverStarName.
 */
using System;
using System.Drawing;

namespace ixtevik
{
    public class CStars : CSky
    {
        /// <summary>
        /// Stars in file order. OneStarsView depends on the members of a group being next to each
        /// other in this list.
        /// </summary>
        private System.Collections.ArrayList alStars = new System.Collections.ArrayList();
        /// <summary>
        /// Rebuilt by each OneStarsView call and holds only the stars drawn by that call.
        /// </summary>
        private System.Collections.ArrayList alOneStars = new System.Collections.ArrayList();

        /// <summary>
        /// A relative path, so it is resolved against the process's current working directory.
        /// </summary>
        private const string sStarsFileName = ".\\stars2.csv";
        /// <summary>
        /// Reference right ascension for GetPoleViewH, taken as 24 minus the longitude of the first
        /// group member in OneStarsView.
        /// </summary>
        private double dViewPointH = 0;

        public int starX;
        public int starY;
        public string sMarkStar;

        /// <summary>
        /// Appends one CStar per line and never clears the list first, so calling it twice loads
        /// every star twice. An empty file leaves the list empty.
        /// </summary>
        public void LoadStars()
        {
            string sLine;
            int ndx;

            System.IO.StreamReader f = System.IO.File.OpenText(sStarsFileName);
            while (true)
            {
                if (f.EndOfStream) break;
                sLine = f.ReadLine();
                ndx = alStars.Add(new CStar());
                ((CStar)alStars[ndx]).SetFromLine(sLine);
            }
            f.Close();
        }

        /// <summary>
        /// Flat map: right ascension 0 sits at the right edge and grows to the left, and
        /// declination 0 sits at mid-height. With Width = 1200, 6 h gives x = 1200 - 300 = 900
        /// before scrolling. The scroll offset is subtracted before multiplying by nScale, so it is
        /// in unscaled pixels.
        /// </summary>
        public void ProtStars2(Graphics g, Rectangle rc, int nScrPos, int nScrYPos, int nScale)
        {
            int i, x, y;
            double dLongitude, dLatitude, dGrade;

            for (i = 0; i < alStars.Count; i++)
            {
                dLatitude = ((CStar)alStars[i]).dLatitude;
                dLongitude = ((CStar)alStars[i]).dLongitude;
                dGrade = ((CStar)alStars[i]).dGrade;

                x = (rc.Width - (int)(dLongitude / 24 * rc.Width) - nScrPos) * nScale;
                y = (rc.Height / 2 - (int)(dLatitude / 180 * rc.Height) - nScrYPos) * nScale;

                // The marked star gets a 14-pixel red ring, drawn before its dot.
                if (sMarkStar == ((CStar)alStars[i]).sName)
                {
                    g.DrawEllipse(Pens.Red, x - 7, y - 7, 14, 14);
                }
                // Lower grade means a brighter star and a larger dot. Above 6 gives a 2-pixel dark
                // gray dot; 2 or below gives a 5-pixel white dot.
                if (dGrade > 6)
                {
                    g.FillEllipse(Brushes.DarkGray, x - 1, y - 1, 2, 2);
                }
                else if (dGrade > 5)
                {
                    g.FillEllipse(Brushes.Gray, x - 1, y - 1, 2, 2);
                }
                else if (dGrade > 4)
                {
                    g.FillEllipse(Brushes.LightGray, x - 1, y - 1, 2, 2);
                }
                else if (dGrade > 3)
                {
                    g.FillEllipse(Brushes.White, x - 1, y - 1, 2, 2);
                }
                else if (dGrade > 2)
                {
                    g.FillEllipse(Brushes.White, x - 2, y - 2, 3, 3);
                }
                else
                {
                    g.FillEllipse(Brushes.White, x - 3, y - 3, 5, 5);
                }
            }
        }
        /// <summary>
        /// Uses the same projection as the grid and draws only stars with dViewZ &gt;= 0. Each
        /// grade draws one size step larger than on the flat map.
        /// </summary>
        public void ProtStars(Graphics g, Point c, double r)
        {
            int i, x, y;
            double dLongitude, dLatitude, dGrade;

            for (i = 0; i < alStars.Count; i++)
            {
                dLatitude = ((CStar)alStars[i]).dLatitude;
                dLongitude = ((CStar)alStars[i]).dLongitude;
                dGrade = ((CStar)alStars[i]).dGrade;
                GetAbs3DPos(dLongitude, dLatitude);
                GetView3DPos();
                x = (int)(dViewX * r) + c.X;
                y = (int)(dViewY * r) + c.Y;

                if (dViewZ >= 0)
                {
                    if (dGrade > 6)
                    {
                        g.FillEllipse(Brushes.DarkGray, x - 1, y - 1, 2, 2);
                    }
                    else if (dGrade > 5)
                    {
                        g.FillEllipse(Brushes.Gray, x - 1, y - 1, 2, 2);
                    }
                    else if (dGrade > 4)
                    {
                        g.FillEllipse(Brushes.White, x - 1, y - 1, 2, 2);
                    }
                    else if (dGrade > 3)
                    {
                        g.FillEllipse(Brushes.White, x - 2, y - 2, 3, 3);
                    }
                    else if (dGrade > 2)
                    {
                        g.FillEllipse(Brushes.White, x - 3, y - 3, 5, 5);
                    }
                    else
                    {
                        g.FillEllipse(Brushes.White, x - 4, y - 4, 7, 7);
                    }
                }
            }
        }
        /// <summary>
        /// Projects the first star whose trimmed name matches and leaves its pixel position in
        /// starX and starY. The depth is not checked, so a star on the hidden side still gets
        /// coordinates. When no star matches, the result is -9999, -9999. When the list is empty,
        /// the loop never runs and the previous values stay.
        /// </summary>
        public void GetStar(Point c, double r, string s)
        {
            int i;
            int x, y;
            double dLongitude, dLatitude;

            for (i = 0; i < alStars.Count; i++)
            {
                starX = -9999;
                starY = -9999;
                if (((CStar)alStars[i]).sName.Trim() == s.Trim())
                {
                    dLatitude = ((CStar)alStars[i]).dLatitude;
                    dLongitude = ((CStar)alStars[i]).dLongitude;
                    GetAbs3DPos(dLongitude, dLatitude);
                    GetView3DPos();
                    x = (int)(dViewX * r) + c.X;
                    y = (int)(dViewY * r) + c.Y;
                    starX = x;
                    starY = y;
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the first trimmed-name match, or null if there is none.
        /// </summary>
        public CStar GetStar2(string s)
        {
            int i;
            CStar cs = null;

            for (i = 0; i < alStars.Count; i++)
            {
                if (((CStar)alStars[i]).sName.Trim() == s.Trim())
                {
                    cs = ((CStar)alStars[i]);
                    break;
                }
            }
            return (cs);
        }
        /// <summary>
        /// Gives the position on the flat map in the same form as ProtStars2 but without scroll or
        /// scale, so the caller must apply those. The -9999 result and the empty-list behaviour are
        /// the same as in the other overload.
        /// </summary>
        public void GetStar(Rectangle rc, string s)
        {
            int i;
            int x, y;
            double dLongitude, dLatitude;

            for (i = 0; i < alStars.Count; i++)
            {
                starX = -9999;
                starY = -9999;

                if (((CStar)alStars[i]).sName.Trim() == s.Trim())
                {
                    dLatitude = ((CStar)alStars[i]).dLatitude;
                    dLongitude = ((CStar)alStars[i]).dLongitude;

                    x = rc.Width - (int)(dLongitude / 24 * rc.Width);
                    y = rc.Height / 2 - (int)(dLatitude / 180 * rc.Height);

                    starX = x;
                    starY = y;
                    break;
                }
            }
        }
        /// <summary>
        /// Unlike GetStar2, it returns the first loaded star when there is no match, and it throws
        /// on an empty list.
        /// </summary>
        public CStar GetStarInfo(string s)
        {
            int i;

            for (i = 0; i < alStars.Count; i++)
            {
                if (((CStar)alStars[i]).sName.Trim() == s.Trim())
                {
                    return (((CStar)alStars[i]));
                }
            }
            return (((CStar)alStars[0]));
        }
        /// <summary>
        /// Sine of the right-ascension offset from dViewPointH, with hours turned into radians by
        /// π/12. An offset of 6 h gives 1 and 0 h gives 0, so horizontal positions fall within -1
        /// to 1.
        /// </summary>
        private double GetPoleViewH(double dH)
        {
            double dW;
            dW = Math.Sin((dH - dViewPointH) * Math.PI / 12);
            return (dW);
        }

        /// <summary>
        /// Group membership is decided by name suffix: a star belongs when its name is longer than
        /// sName and ends with it, so sName "AB" matches "xAB" but not "AB" itself. The first pass
        /// finds the bounds of the group, the second draws and records the stars, and the third
        /// draws the group's lines.
        /// </summary>
        public void OneStarsView(Graphics g, Rectangle rc, string sName, CLines cLines)
        {
            int i, ndx;
            double dMinX, dMaxX, dMinY, dMaxY;
            int nNameLength, nOtherLen;

            bool bFLag = true;
            double w, dViewPointH, dViewPointY;
            double sX, sY, gX, gY;
            int iX, iY, iWrk;
            // Created on every call and disposed at the end of the method.
            Font f = new Font("ＭＳ ゴシック", 8.0F);

            // The starting values are outside the reachable ranges, so the first member always
            // replaces them.
            dMinX = 24;
            dMinY = 90;
            dMaxX = 0;
            dMaxY = -90;

            nNameLength = sName.Length;

            for (i = 0; i < alStars.Count; i++)
            {
                nOtherLen = ((CStar)alStars[i]).sName.Length;
                if (nOtherLen > nNameLength)
                {
                    if (((CStar)alStars[i]).sName.Substring(nOtherLen - nNameLength, nNameLength) == sName)
                    {
                        // This local shadows the field. The field is set once, from the first
                        // member, so that member lands at horizontal 0 and the other members are
                        // placed relative to it.
                        dViewPointH = 24 - ((CStar)alStars[i]).dLongitude;
                        if (bFLag)
                        {
                            this.dViewPointH = dViewPointH;
                            bFLag = false;
                        }
                        dViewPointH = GetPoleViewH(dViewPointH);
                        dViewPointY = -((CStar)alStars[i]).dLatitude;
                        if (dMaxX < dViewPointH) dMaxX = dViewPointH;
                        if (dMaxY < dViewPointY) dMaxY = dViewPointY;
                        if (dMinX > dViewPointH) dMinX = dViewPointH;
                        if (dMinY > dViewPointY) dMinY = dViewPointY;
                    }
                    else
                    {
                        // After a run of matches has started, the first longer name that does not
                        // match ends the scan, so only the first consecutive run counts. Names no
                        // longer than sName are skipped without ending it.
                        if (!bFLag) break;
                    }
                }
            }

            // Leaves 10-pixel margins at left, right and top, and 30 pixels at the bottom. A group
            // of one star, or stars at one position, makes the range zero, and the double division
            // then gives an infinite or NaN scale rather than an exception.
            sX = (rc.Width - 20) / (dMaxX - dMinX);
            sY = (rc.Height - 40) / (dMaxY - dMinY);

            gX = rc.X + 10;
            gY = rc.Y + 10;

            bFLag = true;
            alOneStars.Clear();

            for (i = 0; i < alStars.Count; i++)
            {
                nOtherLen = ((CStar)alStars[i]).sName.Length;
                if (nOtherLen > nNameLength)
                {
                    if (((CStar)alStars[i]).sName.Substring(nOtherLen - nNameLength, nNameLength) == sName)
                    {
                        bFLag = false;
                        dViewPointH = 24 - ((CStar)alStars[i]).dLongitude;
                        dViewPointH = GetPoleViewH(dViewPointH);
                        // Declination is negated so that north is drawn toward the top.
                        dViewPointY = -((CStar)alStars[i]).dLatitude;
                        w = ((CStar)alStars[i]).dGrade;

                        // Example: dMinX = -0.2, dMaxX = 0.3 and Width = 520 give sX = 500/0.5 =
                        // 1000, so a star at 0.1 lands at rc.X + 10 + 300.
                        iX = (int)(gX + (dViewPointH - dMinX) * sX);
                        iY = (int)(gY + (dViewPointY - dMinY) * sY);

                        // The copy keeps the pixel position so that the line pass and
                        // GetHoverStarName can find the star without projecting it again.
                        ndx = alOneStars.Add(new CStar());
                        ((CStar)alOneStars[ndx]).sName = ((CStar)alStars[i]).sName;
                        ((CStar)alOneStars[ndx]).dLatitude = ((CStar)alStars[i]).dLatitude;
                        ((CStar)alOneStars[ndx]).dLongitude = ((CStar)alStars[i]).dLongitude;
                        ((CStar)alOneStars[ndx]).dGrade = ((CStar)alStars[i]).dGrade;
                        ((CStar)alOneStars[ndx]).sNickName = ((CStar)alStars[i]).sNickName;
                        ((CStar)alOneStars[ndx]).dDispX = iX;
                        ((CStar)alOneStars[ndx]).dDispY = iY;
                        // Each dot is a gray ring under a white core, and both grow one step as
                        // the grade drops.
                        if (w > 6)
                        {
                            g.FillEllipse(Brushes.DarkGray, iX - 1, iY - 1, 2, 2);
                        }
                        else if (w > 5)
                        {
                            g.FillEllipse(Brushes.Gray, iX - 1, iY - 1, 2, 2);
                        }
                        else if (w > 4)
                        {
                            g.FillEllipse(Brushes.Gray, iX - 2, iY - 2, 3, 3);
                            g.FillEllipse(Brushes.White, iX - 1, iY - 1, 2, 2);
                        }
                        else if (w > 3)
                        {
                            g.FillEllipse(Brushes.Gray, iX - 3, iY - 3, 5, 5);
                            g.FillEllipse(Brushes.White, iX - 2, iY - 2, 3, 3);
                        }
                        else if (w > 2)
                        {
                            g.FillEllipse(Brushes.Gray, iX - 4, iY - 4, 7, 7);
                            g.FillEllipse(Brushes.White, iX - 3, iY - 3, 5, 5);
                        }
                        else
                        {
                            g.FillEllipse(Brushes.Gray, iX - 5, iY - 5, 9, 9);
                            g.FillEllipse(Brushes.White, iX - 4, iY - 4, 7, 7);
                        }

                        // The label is centred above the dot and clamped between 0 and rc.Width.
                        // When it would start above 0, it is moved below the dot.
                        SizeF sf = g.MeasureString(((CStar)alStars[i]).sNickName, f);
                        iWrk = iX - (int)(sf.Width / 2);
                        if (iWrk < 0) iWrk = 0;
                        if (iWrk + (int)(sf.Width) > rc.Width)
                        {
                            iWrk = rc.Width - (int)(sf.Width);
                        }
                        int iLabelY = iY - 5 - (int)(sf.Height);
                        if (iLabelY < 0) iLabelY = iY + 5;
                        g.DrawString(((CStar)alStars[i]).sNickName, f, Brushes.Chocolate, iWrk, iLabelY);
                    }		// if (((CStar)alStars[i])..
                    else
                    {
                        if (!bFLag) break;
                    }
                }		// if (nOtherLen...
            }		// for (i=...
            // A line is drawn only when both of its names are found among this call's alOneStars.
            // The -1 values mark a name that was not found. Only a match on sName1 starts the run,
            // and a later non-matching sName1 ends the scan, so a group's lines must be next to
            // each other in cLines.
            bFLag = true;
            for (i = 0; i < cLines.alLines.Count; i++)
            {
                CLine cl = ((CLine)cLines.alLines[i]);
                nOtherLen = cl.sName1.Length;
                int dx1 = -1;
                int dy1 = -1;
                int dx2 = -1;
                int dy2 = -1;
                if (nOtherLen > nNameLength)
                {
                    if (cl.sName1.Substring(nOtherLen - nNameLength, nNameLength) == sName)
                    {
                        bFLag = false;
                        for (ndx = 0; ndx < alOneStars.Count; ndx++)
                        {
                            if (cl.sName1.Trim() == ((CStar)alOneStars[ndx]).sName.Trim())
                            {
                                dx1 = ((CStar)alOneStars[ndx]).dDispX;
                                dy1 = ((CStar)alOneStars[ndx]).dDispY;
                            }
                        }
                    }
                    else
                    {
                        if (!bFLag) break;
                    }
                }
                nOtherLen = cl.sName2.Length;
                if (nOtherLen > nNameLength)
                {
                    if (cl.sName2.Substring(nOtherLen - nNameLength, nNameLength) == sName)
                    {
                        for (ndx = 0; ndx < alOneStars.Count; ndx++)
                        {
                            if (cl.sName2.Trim() == ((CStar)alOneStars[ndx]).sName.Trim())
                            {
                                dx2 = ((CStar)alOneStars[ndx]).dDispX;
                                dy2 = ((CStar)alOneStars[ndx]).dDispY;
                            }
                        }
                    }
                }
                if (dx1 != -1 && dy1 != -1 && dx2 != -1 && dy2 != -1)
                {
                    g.DrawLine(Pens.DarkMagenta, dx1, dy1, dx2, dy2);
                }
            }
            f.Dispose();
        }

        /// <summary>
        /// Returns the nearest plotted star within 8 pixels, or an empty string.
        /// </summary>
        public string GetHoverStarName(int mx, int my)
        {
            // Distances are cut down to whole pixels, and ties keep the earlier star. For example,
            // dx 5 and dy 6 give √61 ≈ 7.8, which becomes 7 and is within range. With no stars,
            // minR stays 9999, so "" is returned and ndx = -1 is never used as an index.
            int minR = 9999;
            int ndx = -1;
            int i, dx, dy, r;

            for (i = 0; i < alOneStars.Count; i++)
            {
                dx = ((CStar)alOneStars[i]).dDispX - mx;
                dy = ((CStar)alOneStars[i]).dDispY - my;
                r = (int)Math.Sqrt(dx * dx + dy * dy);
                if (r < minR)
                {
                    minR = r;
                    ndx = i;
                }
            }
            if (minR > 8) return ("");
            return (((CStar)alOneStars[ndx]).sName);
        }
    }
}
