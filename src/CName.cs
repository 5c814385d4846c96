using System;

namespace ixtevik
{
    /// <summary>
    /// One constellation label of names.csv: the name and where it is drawn (right ascension in
    /// hours, declination in degrees).
    /// </summary>
    public class CName
    {
        public string sName;
        public double dLongitude;
        public double dLatitude;

        public void SetFromLine(string sLine)
        {
            // 星座名,赤経,赤緯
            string[] s = sLine.Split(',');
            sName = s[0];
            dLongitude = double.Parse(s[1]);
            dLatitude = double.Parse(s[2]);
        }
    }
}
