/*
 * Base class for the sky layers. It turns right ascension in hours and declination in degrees into
 * a unit vector (dAbs*), then into a 2D disk position with a depth (dView*). Callers set the view
 * with SetTopLongitude, SetTopLatitude and SetRotate, then for each point call GetAbs3DPos or
 * GetAbs3DPosY followed by GetView3DPos, and read dViewX, dViewY and dViewZ. These fields are
 * overwritten on every call.
 */
using System;

namespace ixtevik
{
    public class CSky
    {
        protected double dTopLongitude;	// 視点の赤経
        protected double dTopLatitude;	// 視点の赤緯
        protected double dRotate = 0;
        public double dAbsX;  // 天球上の絶対座標
        public double dAbsY;
        public double dAbsZ;

        public double dViewX;  // 視線上の座標
        public double dViewY;
        public double dViewZ;

        /// <summary>
        /// Wraps the value by one step of 24 only: 25 becomes 1 and -3 becomes 21, but 50 stays 26,
        /// and exactly 24 is kept as 24.
        /// </summary>
        public void SetTopLongitude(double d)
        {
            if (d > 24)
            {
                d -= 24;
            }
            if (d < 0)
            {
                d += 24;
            }
            dTopLongitude = d;
        }
        public void SetTopLatitude(double d)
        {
            dTopLatitude = d;
        }
        public void SetRotate(double d)
        {
            dRotate = d;
        }
        /// <summary>
        /// Hours are turned into radians by /12*π and degrees by /180*π. Right ascension 0 at
        /// declination 0 gives (0, 0, -1), and a northern declination gives a negative Y.
        /// </summary>
        public void GetAbs3DPos(double dLongtiude, double dLatitude)
        {
            dAbsX = - Math.Sin(dLongtiude / 12 * Math.PI) * Math.Cos(dLatitude / 180 * Math.PI);
            dAbsY = Math.Sin(-dLatitude / 180 * Math.PI);
            dAbsZ = - Math.Cos(dLongtiude / 12 * Math.PI) * Math.Cos(dLatitude / 180 * Math.PI);
        }
        /// <summary>
        /// dH offsets the declination by 23.44° times the sine of the right ascension: 0 at 0 h,
        /// +23.44 at 6 h, -23.44 at 18 h.
        /// </summary>
        public void GetAbs3DPosY(double dLongtiude, double dLatitude)
        {
            double dH;

            dH = Math.Sin(dLongtiude / 12 * Math.PI) * 23.44;
            dAbsX = -Math.Sin(dLongtiude / 12 * Math.PI) * Math.Cos((dLatitude + dH) / 180 * Math.PI);
            dAbsY = Math.Sin(- ((dLatitude + dH)) / 180 * Math.PI);
            dAbsZ = -Math.Cos(dLongtiude / 12 * Math.PI) * Math.Cos((dLatitude + dH) / 180 * Math.PI);
        }
        /// <summary>
        /// Turns the vector about the Y axis by the view longitude, then about the X axis by the
        /// view latitude. dWrk6 is the resulting depth: 1 at the view centre and 0 at 90° from it.
        /// dWrk7 = 1 - asin(depth)/(π/2) turns the angle from the centre into a radius: 0 at the
        /// centre, 1 at 90° and 2 at the far point. The visible hemisphere therefore fills the unit
        /// disk, and callers scale it by r.
        /// </summary>
        public void GetView3DPos()
        {
            double dWrk;
            double dWrk2;
            double dWrk3;
            double dWrk4;
            double dWrk5;
            double dWrk6;
            double dWrk7;

            dWrk = dAbsX * Math.Cos(dTopLongitude / 12 * Math.PI) + dAbsZ * Math.Sin(dTopLongitude / 12 * Math.PI);
            dWrk2 = dAbsY;
            dWrk3 = dAbsZ * Math.Cos(dTopLongitude / 12 * Math.PI) - dAbsX * Math.Sin(dTopLongitude / 12 * Math.PI);

            dWrk4 = dWrk;   // 天文座標系、軸変換はせず赤道座標系と同一
            dWrk5 = dWrk2 * Math.Cos(dTopLatitude / 180 * Math.PI) - dWrk3 * Math.Sin(dTopLatitude / 180 * Math.PI);
            dWrk6 = -dWrk3 * Math.Cos(dTopLatitude / 180 * Math.PI) - dWrk2 * Math.Sin(dTopLatitude / 180 * Math.PI);
            dWrk7 = 1 - Math.Asin(dWrk6) / (Math.PI / 2);

            // dRotate is in degrees and is added to the polar angle, so it turns the whole picture
            // about the disk centre.
            dWrk = Math.Atan2(dWrk5, dWrk4) + dRotate / 180 * Math.PI;

            dViewX = Math.Cos(dWrk) * dWrk7;
            dViewY = Math.Sin(dWrk) * dWrk7;
            dViewZ = dWrk6; // 画面のz軸
        }
    }
}
