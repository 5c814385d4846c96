/*
 * Draws coordinate circles by stepping along each circle and passing every sample through the CSky
 * projection (GetAbs3DPos or GetAbs3DPosY, then GetView3DPos). Each sample is mapped to pixels as
 * centre + view*r, and consecutive visible samples are joined with line segments. A sample with
 * dViewZ < 0 breaks the polyline, so no segment is drawn across the hidden half of the sphere. The
 * view state set through SetTopLongitude, SetTopLatitude and SetRotate has to be in place before
 * any drawing call.
 */
using System.Drawing;

namespace ixtevik
{
    public class CGrid:CSky
    {
        /// <summary>
        /// Draws 24 hour circles, one per hour of right ascension, each sampled every 5° from -90
        /// to 90 (37 points). It then draws declination circles every 10°, each sampled every half
        /// hour.
        /// </summary>
        public void ProtGrid(Graphics g, Point c, double r)
        {
            double dRA, dDEC;
            int fx, fy, x, y;
            bool l;

            Pen p = new Pen(Color.DarkBlue);

            for (dRA = 0; dRA < 24; dRA++)
            {
                // l records whether the previous sample was drawn. It is reset for each circle so
                // that the end of one circle is not joined to the start of the next.
                l = false;
                fx = 0;
                fy = 0;
                for (dDEC = -90; dDEC <= 90; dDEC += 5)
                {
                    GetAbs3DPos(dRA, dDEC);
                    GetView3DPos();
                    if (dViewZ >= 0)
                    {
                        x = (int)(dViewX * r) + c.X;
                        y = (int)(dViewY * r) + c.Y;
                        if (l)
                        {
                            g.DrawLine(p, fx, fy, x, y);
                        }
                        else
                        {
                            l = true;
                        }
                        fx = x; fy = y;
                    }
                    else
                    {
                        l = false;
                    }
                }
            }
            for (dDEC = -90; dDEC <= 90; dDEC += 10)
            {
                l = false;
                fx = 0;
                fy = 0;
                // The bound of 24.05 lets the sample at exactly 24 h through, so each declination
                // circle closes on its starting point.
                for (dRA = 0; dRA <= 24.05; dRA += 0.5)
                {
                    GetAbs3DPos(dRA, dDEC);
                    GetView3DPos();
                    if (dViewZ >= 0)
                    {
                        x = (int)(dViewX * r) + c.X;
                        y = (int)(dViewY * r) + c.Y;
                        if (l)
                        {
                            g.DrawLine(p, fx, fy, x, y);
                        }
                        else
                        {
                            l = true;
                        }
                        fx = x; fy = y;
                    }
                    else
                    {
                        l = false;
                    }
                }
            }
            // Only this pen is created here. ProtRed and ProtYellow use shared stock pens, which
            // must not be disposed.
            p.Dispose();
        }
        /// <summary>
        /// Draws the declination-0 circle, sampled every 2° from 0 to 360 inclusive (181 points) so
        /// that the curve closes. Degrees are converted to hours, so i = 90 gives 6 h.
        /// </summary>
        public void ProtRed(Graphics g, Point c, double r)
        {
            int i;
            double dRA, dDEC;
            bool l = false;
            int fx = 0, fy = 0, x, y;

            dDEC = 0;
            for (i = 0; i <= 360; i += 2)
            {
                dRA = i * 24.0 / 360;
                GetAbs3DPos(dRA, dDEC);
                GetView3DPos();
                if (dViewZ >= 0)
                {
                    x = (int)(dViewX * r) + c.X;
                    y = (int)(dViewY * r) + c.Y;
                    if (l)
                    {
                        g.DrawLine(Pens.DarkRed, fx, fy, x, y);
                    }
                    else
                    {
                        l = true;
                    }
                    fx = x; fy = y;
                }
                else
                {
                    l = false;
                }
            }
        }
        /// <summary>
        /// Same loop as ProtRed, but GetAbs3DPosY bends the circle: its declination swings by up to
        /// ±23.44° with the sine of the right ascension.
        /// </summary>
        public void ProtYellow(Graphics g, Point c, double r)
        {
            int i;
            double dRA, dDEC;
            bool l = false;
            int fx = 0, fy = 0, x, y;

            for (i = 0; i <= 360; i += 2)
            {
                dRA = i * 24.0 / 360;
                dDEC = 0;
                GetAbs3DPosY(dRA, dDEC);
                GetView3DPos();
                if (dViewZ >= 0)
                {
                    x = (int)(dViewX * r) + c.X;
                    y = (int)(dViewY * r) + c.Y;
                    if (l)
                    {
                        g.DrawLine(Pens.DarkOliveGreen, fx, fy, x, y);
                    }
                    else
                    {
                        l = true;
                    }
                    fx = x; fy = y;
                }
                else
                {
                    l = false;
                }
            }
        }
    }
}
