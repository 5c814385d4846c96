using System;

namespace ixtevik
{
    /// <summary>
    /// Holds one pair of star names. SetFromLine fills only the names, from the first two
    /// comma-separated fields, and a line without a comma throws when s[1] is read.
    /// </summary>
    public class CLine
    {
        public string sName1;
        public string sName2;
        public double dLongitude1;
        public double dLongitude2;
        public double dLatitude1;
        public double dLatitude2;

        public void SetFromLine(string sLine)
        {
            string [] s= sLine.Split(',');
            sName1 = s[0];
            sName2 = s[1];
        }
    }
}
