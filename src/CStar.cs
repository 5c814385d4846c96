using System;

namespace ixtevik
{
    /// <summary>
    /// One star of stars2.csv: name, nickname, right ascension in hours, declination in degrees
    /// and magnitude. dDispX and dDispY hold where OneStarsView last drew it.
    /// </summary>
    public class CStar
    {
        public string sName;
        public string sNickName;
        public double dLongitude;
        public double dLatitude;
        public double dGrade;
        public int dDispX;
        public int dDispY;

        public void SetFromLine(string sLine)
        {
            // 名前,愛称,赤経,赤緯,等級
            string[] s = sLine.Split(',');
            sName = s[0];
            sNickName = s[1];
            dLongitude = double.Parse(s[2]);
            dLatitude = double.Parse(s[3]);
            dGrade = double.Parse(s[4]);
        }
    }
}
