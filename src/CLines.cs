using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace ixtevik
{
    /// <summary>
    /// Holds the constellation lines and draws them on the chart and on the flat map.
    /// </summary>
    public class CLines : CSky
    {
        private const string sFileName = ".\\lines.csv";
        public ArrayList alLines = new ArrayList();

        /// <summary>
        /// One CLine per line of the file; both ends take their position from the star catalogue,
        /// so the stars must be loaded first.
        /// </summary>
        public void LoadLines(CStars cStars)
        {
            string sLine;
            int nRet;
            CLine cl;
            CStar cs;

            StreamReader sr = File.OpenText(sFileName);
            while (!sr.EndOfStream)
            {
                sLine = sr.ReadLine();
                nRet = alLines.Add(new CLine());
                cl = (CLine)alLines[nRet];
                cl.SetFromLine(sLine);
                cs = cStars.GetStar2(cl.sName1);
                cl.dLongitude1 = cs.dLongitude;
                cl.dLatitude1 = cs.dLatitude;
                cs = cStars.GetStar2(cl.sName2);
                cl.dLongitude2 = cs.dLongitude;
                cl.dLatitude2 = cs.dLatitude;
            }
            sr.Close();
        }

        public void ProtLines(Graphics g, Point c, double r)
        {
            int i, x1, y1;

            for (i = 0; i < alLines.Count; i++)
            {
                CLine cl = (CLine)alLines[i];
                GetAbs3DPos(cl.dLongitude1, cl.dLatitude1);
                GetView3DPos();
                // Both ends must face the viewer, otherwise the line is skipped.
                if (dViewZ < 0) continue;
                x1 = (int)(dViewX * r) + c.X;
                y1 = (int)(dViewY * r) + c.Y;
                GetAbs3DPos(cl.dLongitude2, cl.dLatitude2);
                GetView3DPos();
                if (dViewZ < 0) continue;
                g.DrawLine(Pens.DarkMagenta, x1, y1, (int)(dViewX * r) + c.X, (int)(dViewY * r) + c.Y);
            }
        }

        /// <summary>
        /// Flat projection, the same as ProtStars2 and ProtNames2.
        /// </summary>
        public void ProtLines2(Graphics g, Rectangle rc, int nScrPos, int nScrYPos, int nScale)
        {
            int i, x1, y1, x2, y2;

            for (i = 0; i < alLines.Count; i++)
            {
                CLine cl = (CLine)alLines[i];
                x1 = (rc.Width - (int)(cl.dLongitude1 / 24 * rc.Width) - nScrPos) * nScale;
                y1 = (rc.Height / 2 - (int)(cl.dLatitude1 / 180 * rc.Height) - nScrYPos) * nScale;
                x2 = (rc.Width - (int)(cl.dLongitude2 / 24 * rc.Width) - nScrPos) * nScale;
                y2 = (rc.Height / 2 - (int)(cl.dLatitude2 / 180 * rc.Height) - nScrYPos) * nScale;
                // A line across 0h/24h would run over the whole map, so it is left out.
                if (Math.Abs(x1 - x2) > rc.Width / 2 * nScale) continue;
                g.DrawLine(Pens.DarkMagenta, x1, y1, x2, y2);
            }
        }
    }
}
