/*
 * Draws a one-month chart whose colours show, moment by moment, whether a reference point and a
 * chosen star, planet or moon each have a non-negative view Z, and turns clicks on that chart back
 * into a date and time. DispPaint walks each day in 3-minute steps from 12:00 to the next
 * morning's 11:57. At each step it uses inherited time routines and cEarth to get two view depths,
 * one for the reference point and one for the target picked by nMode, and draws a one-row vertical
 * tick coloured by their signs. It then draws the day column, the hour header and the grid, and
 * stores the month length in nDays. MSClick reverses that layout, so it relies on DispPaint having
 * run first for the month being shown.
 */
using System;
using System.Drawing;

namespace ixtevik
{
    /// <summary>
    /// GetMJD, GetSecondToday, SetViewPoint2, cEarth, dMJD, dMJDMoon and dSecondToday are not
    /// declared here and come from CCommon, so each step writes to and reads from that shared state
    /// in a fixed order.
    /// </summary>
    public class CSyutuBotu : CCommon
    {
        /// <summary>
        /// Read only in STAR mode, and only once per DispPaint call, so the star's dLongitude and
        /// dLatitude stay fixed for the whole month.
        /// </summary>
        public CStar cStar;
        /// <summary>
        /// Used in PLANET mode; when null, every target depth is set to -1, so the chart shows only
        /// the Yellow and DarkBlue colours.
        /// </summary>
        public CPlanet cPlanet;
        /// <summary>
        /// Used in MOON mode and recomputed at every step from its own century-scaled time value.
        /// </summary>
        public CPlanet cMoon;
        /// <summary>
        /// Pixel width of the left day-number column; every X position in DispPaint and MSClick is
        /// offset by it.
        /// </summary>
        private int nDayWidth = 16;
        /// <summary>
        /// Pixel height of the top hour header; every Y position in DispPaint and MSClick is offset
        /// by it.
        /// </summary>
        private int nTimeheight = 20;

        /// <summary>
        /// Written at the end of DispPaint and read by MSClick to map a click height to a day row,
        /// so it must match the month currently on screen.
        /// </summary>
        public int nDays;
        /// <summary>
        /// Outputs of MSClick, written only when it returns true and left unchanged otherwise.
        /// </summary>
        public int nSelectedYear;
        public int nSelectedMonth;
        public int nSelectedDay;
        public int nSelectedHour;
        public int nSelectedMinuts;
        /// <summary>
        /// Chooses which body the target depth is computed for; the reference depth is computed the
        /// same way in every mode.
        /// </summary>
        public Mode nMode;

        public enum Mode
        {
            STAR,
            PLANET,
            MOON
        }

        /// <summary>
        /// Only the size of rc is used, so drawing starts at the Graphics origin rather than at
        /// rc.Location. sKei and sI are passed unchanged to SetViewPoint2 at every step. A 31-day
        /// month takes 31 × 24 × 20 = 14880 full calculations and line draws.
        /// </summary>
        public void DispPaint(Graphics g, Rectangle rc,
                        int nYear, int nMonth, string sKei, string sI)
        {
            DateTime from;          // 開始日時
            DateTime to;            // 終了日時
            int day;                // 日
            int hour;               // 時
            int mitu;               // 分
            Rectangle rcTitle;      // 時刻・日付の枠
            TimeSpan kan;           // 時間差分
            int X1;                 // 線分のX1
            int Y1;                 // 線分のY1
            int X2;                 // 線分のX2
            int Y2;                 // 線分のY2
            Font fo;                // 時刻・日付のフォント
            double targetNextDayAngle; // 目的の経度
            double targetNextDayEle; // 目的の緯度
            double azimuthTaiyo;    // 地球本体回転角度
            double canToDayAngle;   // 基準位置の経度
            double canToDayEle;     // 基準位置の緯度
            double canViewZ;        // 基準位置の視点Z座標
            double targetViewZ;     // 目的の視点Z座標（出没高度）

            rcTitle = new Rectangle();
            // Created on every call, shared by both axis labels, and disposed at the end of the
            // method.
            fo = new Font("ＭＳ ゴシック", 8);
            targetNextDayAngle = 0;
            targetNextDayEle = 0;
            // -1 makes both depths count as negative until the first step computes real values.
            canViewZ = -1;
            targetViewZ = -1;
            // from is the first of the shown month and to the first of the next, so to - from
            // gives the month length and to.AddDays(-1).Day the last day, e.g. 29 for February
            // 2024.
            from = DateTime.Parse(nYear.ToString() + "/" + nMonth.ToString() + "/1");
            to = from.AddMonths(1);

            // A star's coordinates do not change, so they are loaded once here; the PLANET and
            // MOON branches overwrite these two angles at every step instead.
            if (nMode == Mode.STAR)
            {
                /* 実際の地球経度 */
                targetNextDayAngle = cStar.dLongitude;
                /* 実際の地球緯度 */
                targetNextDayEle = cStar.dLatitude;
            }

            for (day = 1; day <= to.AddDays(-1).Day; day++)     // 月末まで日数分繰り返す
            {
                kan = to - from;                                // 月の期間を求める（日数を取得するため）

                // Left half of each row: noon to 23:57 on the row's own date, 20 samples per hour.
                for (hour = 12; hour < 24; hour++)              // 12時間分繰り返す
                {
                    for (mitu = 0; mitu < 60; mitu = mitu + 3)  // 1時間分繰り返す
                    {
                        // The moon calculation must run before the main GetMJD call, because both
                        // calls write dMJD and the later one leaves the value that cEarth and
                        // cPlanet need.
                        if (nMode == Mode.MOON)
                        {
                            GetMJD("1800/01/01 21:00:00",
                                nYear.ToString("0000") + "/" +
                                nMonth.ToString("00") + "/" +
                                day.ToString("00"),
                                hour.ToString("00") + ":" +
                                mitu.ToString("00") + ":" + "00");
                            // Dividing by 36525, the number of days in a Julian century, gives the
                            // century-scaled value that both moon routines take.
                            dMJDMoon = dMJD / 36525;
                            cMoon.CalcRevolutionAngleMoon(dMJDMoon);
                            cMoon.CalcAngleMoon(dMJDMoon);
                        }
                        /* 本日 */
                        /* ユリウス日を取得 */
                        GetMJD("2000/01/01 09:00:00",
                            nYear.ToString("0000") + "/" +
                            nMonth.ToString("00") + "/" +
                            day.ToString("00"),
                            hour.ToString("00") + ":" +
                            mitu.ToString("00") + ":" + "00");
                        /* a (0 <= a <= 86400) を取得 */
                        GetSecondToday(hour.ToString("00") + ":" +
                                        mitu.ToString("00") +
                                        ":00");
                        /* 公転角度を取得 */
                        cEarth.CalcRevolutionAngle2(dMJD);
                        /* 自転角度を取得 */
                        cEarth.CalcRotationAngle(dSecondToday);
                        /* 表示角度を取得 */
                        SetViewPoint2(sKei, sI);
                        /* 地球本体回転角度を取得 */
                        azimuthTaiyo = cEarth.dRevolutionAngle - Math.PI;
                        /* 地球本体回転角度からX=0m Y=0m Z=6371000mの経度を取得 */
                        canToDayAngle = azimuthTaiyo * 12 / Math.PI;
                        /* 地球本体回転角度からX=0m Y=0m Z=6371000mの緯度を取得 */
                        canToDayEle = 0;
                        /* x=0m Y=0m Z=6371000mの状態から実際のxyz座標を取得する */
                        cEarth.GetAbs3DPosY(canToDayAngle, canToDayEle);
                        // GetAbs3DPosY and GetView3DPos work through shared state in cEarth, so
                        // the reference depth is copied out of dViewZ here, before the target
                        // branch repeats those calls and overwrites it.
                        cEarth.GetView3DPos();
                        canViewZ = cEarth.dViewZ;

                        // STAR mode uses GetAbs3DPos with the fixed star coordinates, while PLANET
                        // and MOON use GetAbs3DPosY with angles converted at each step.
                        if (nMode == Mode.STAR)
                        {
                            /* X=0m Y=0m Z=6371000mの状態から目的地までの角度を取得
                             * X=0m Y=0m Z=6371000mの状態から 地球緯度・地球経度-24時(目的地までの角度)のxyz座標を算出する */
                            cEarth.GetAbs3DPos(targetNextDayAngle, targetNextDayEle);
                            /* 地球緯度・地球経度-24時(目的地までの角度)のxyz座標から視点xyz座標を算出する = y=0から見た状態にする。*/
                            cEarth.GetView3DPos();
                            /* 視点xyz座標 = 地球緯度・地球経度-24時から見た状態からx=0m Y=0m Z=6371000mの状態から出没高度を求める */
                            targetViewZ = cEarth.dViewZ;
                        }
                        if (nMode == Mode.PLANET)
                        {
                            // With no planet set, the target depth is -1, so ticks can only be
                            // Yellow or DarkBlue.
                            if (cPlanet == null)
                            {
                                targetViewZ = -1;
                            }
                            else
                            {
                                // The planet's revolution angle is updated for this step's dMJD
                                // before CalcAngle relates it to cEarth, which was updated earlier
                                // in the same step.
                                cPlanet.CalcRevolutionAngle2(dMJD);
                                cPlanet.CalcAngle(cEarth);
                                // Multiplying by 12 / π turns radians into hours and multiplying
                                // by 180 / π turns them into degrees: a longitude of π/2 gives 6
                                // and a latitude of π/6 gives 30, the same hour conversion used
                                // for the reference angle.
                                targetNextDayAngle = cPlanet.dViewAngleLong * 12 / Math.PI;
                                targetNextDayEle = cPlanet.dViewAngleLati * 180 / Math.PI;

                                cEarth.GetAbs3DPosY(targetNextDayAngle, targetNextDayEle);
                                cEarth.GetView3DPos();
                                targetViewZ = cEarth.dViewZ;
                            }
                        }
                        if (nMode == Mode.MOON)
                        {
                            // Same conversion as in the planet branch, applied to the moon angles
                            // computed at the start of this step.
                            targetNextDayAngle = cMoon.dViewAngleLong * 12 / Math.PI;
                            targetNextDayEle = cMoon.dViewAngleLati * 180 / Math.PI;

                            cEarth.GetAbs3DPosY(targetNextDayAngle, targetNextDayEle);
                            cEarth.GetView3DPos();
                            targetViewZ = cEarth.dViewZ;
                        }
                        /* 当日部分の星の出の線分の始点終点を設定 */
                        X1 = nDayWidth +
                             (int)((hour - 12) * ((rc.Width - nDayWidth) / 24d) +
                             mitu * ((rc.Width - nDayWidth) / 24d / 60d));
                        // Each tick sits at its time column and spans exactly one day row. With
                        // rc.Width 496 there are 20 px per hour, so 13:30 gives X = 16 + 20 + 10 =
                        // 46. With rc.Height 330 and 31 days each row is 10 px, so day 5 runs from
                        // Y 60 to 70.
                        Y1 = nTimeheight +
                             (int)((double)(day - 1) * (rc.Height - nTimeheight) / kan.Days);
                        // X2 equals X1, so every tick is a vertical line; at 20 px per hour one
                        // 3-minute step is exactly 1 px wide.
                        X2 = X1;
                        Y2 = nTimeheight +
                             (int)((double)day * (rc.Height - nTimeheight) / kan.Days);

                        /* 当日部分の星の出の線分の色を調査 */
                        if (canViewZ >= 0)
                        {
                            // The four colours encode the two signs, with zero counted as
                            // non-negative: LightYellow when both depths are non-negative, Yellow
                            // when only the reference is, Blue when only the target is, and
                            // DarkBlue when neither is.
                            if (targetViewZ >= 0)
                            {
                                g.DrawLine(Pens.LightYellow, X1, Y1, X2, Y2);
                            }
                            else
                            {
                                g.DrawLine(Pens.Yellow, X1, Y1, X2, Y2);
                            }
                        }
                        else
                        {
                            if (targetViewZ >= 0)
                            {
                                g.DrawLine(Pens.Blue, X1, Y1, X2, Y2);
                            }
                            else
                            {
                                g.DrawLine(Pens.DarkBlue, X1, Y1, X2, Y2);
                            }
                        }
                    }
                }

                /* 翌日の12時間分処理 */
                for (hour = 0; hour < 12; hour++)               // 12時間分繰り返す
                {
                    // Right half of each row: 00:00 to 11:57 after the row's date, drawn in
                    // columns 12 to 23 so that each row reads from noon to noon.
                    for (mitu = 0; mitu < 60; mitu = mitu + 3)  // 1時間分繰り返す
                    {
                        if (nMode == Mode.MOON)
                        {
                            // The reference strings here are one day earlier than in the noon half
                            // while the date string keeps the same day, which gives the following
                            // morning without building a date past month end; the moon call still
                            // comes first for the same dMJD reason.
                            GetMJD("1799/12/31 21:00:00",
                                nYear.ToString("0000") + "/" +
                                nMonth.ToString("00") + "/" +
                                day.ToString("00"),
                                hour.ToString("00") + ":" +
                                mitu.ToString("00") + ":" + "00");
                            dMJDMoon = dMJD / 36525;
                            cMoon.CalcRevolutionAngleMoon(dMJDMoon);
                            cMoon.CalcAngleMoon(dMJDMoon);
                        }
                        /* ユリウス日を取得 */
                        GetMJD("1999/12/31 09:00:00",
                            nYear.ToString("0000") + "/" +
                            nMonth.ToString("00") + "/" +
                            day.ToString("00"),
                            hour.ToString("00") + ":" +
                            mitu.ToString("00") + ":" + "00");
                        /* a (0 <= a <= 86400) を取得 */
                        GetSecondToday(hour.ToString("00") + ":" +
                                        mitu.ToString("00") +
                                        ":00");
                        /* 公転角度を取得 */
                        cEarth.CalcRevolutionAngle2(dMJD);
                        /* 自転角度を取得 */
                        cEarth.CalcRotationAngle(dSecondToday);
                        /* 表示角度を取得 */
                        SetViewPoint2(sKei, sI);
                        /* 地球本体回転角度を取得 */
                        azimuthTaiyo = cEarth.dRevolutionAngle - Math.PI;
                        /* 地球本体回転角度からX=0m Y=0m Z=6371000mの経度を取得 */
                        canToDayAngle = azimuthTaiyo * 12 / Math.PI;
                        /* 地球本体回転角度からX=0m Y=0m Z=6371000mの緯度を取得 */
                        canToDayEle = 0;
                        /* x=0m Y=0m Z=6371000mの状態から実際のxyz座標を取得する */
                        cEarth.GetAbs3DPosY(canToDayAngle, canToDayEle);
                        // As in the first half, the reference depth is copied before the target
                        // calls reuse dViewZ.
                        cEarth.GetView3DPos();
                        canViewZ = cEarth.dViewZ;

                        if (nMode == Mode.STAR)
                        {
                            /* X=0m Y=0m Z=6371000mの状態から目的地までの角度を取得
                             * X=0m Y=0m Z=6371000mの状態から 地球緯度・地球経度−24時(目的地までの角度)のxyz座標を算出する */
                            cEarth.GetAbs3DPos(targetNextDayAngle, targetNextDayEle);
                            /* 地球緯度・地球経度−24時(目的地までの角度)のxyz座標から視点xyz座標を算出する = y=0から見た状態にする。*/
                            cEarth.GetView3DPos();
                            /* 視点xyz座標 = 地球緯度・地球経度−24時から見た状態からx=0m Y=0m Z=6371000mの状態から出没高度を求める */
                            targetViewZ = cEarth.dViewZ;
                        }
                        if (nMode == Mode.PLANET)
                        {
                            if (cPlanet == null)
                            {
                                targetViewZ = -1;
                            }
                            else
                            {
                                cPlanet.CalcRevolutionAngle2(dMJD);
                                cPlanet.CalcAngle(cEarth);
                                targetNextDayAngle = cPlanet.dViewAngleLong * 12 / Math.PI;
                                targetNextDayEle = cPlanet.dViewAngleLati * 180 / Math.PI;

                                cEarth.GetAbs3DPosY(targetNextDayAngle, targetNextDayEle);
                                cEarth.GetView3DPos();
                                targetViewZ = cEarth.dViewZ;
                            }
                        }
                        if (nMode == Mode.MOON)
                        {
                            targetNextDayAngle = cMoon.dViewAngleLong * 12 / Math.PI;
                            targetNextDayEle = cMoon.dViewAngleLati * 180 / Math.PI;

                            cEarth.GetAbs3DPosY(targetNextDayAngle, targetNextDayEle);
                            cEarth.GetView3DPos();
                            targetViewZ = cEarth.dViewZ;
                        }

                        /* 翌日部分の星の出の線分の始点終点を設定 */
                        X1 = nDayWidth +
                             (int)((hour + 12) * ((rc.Width - nDayWidth) / 24d) +
                                    mitu * ((rc.Width - nDayWidth) / 24d / 60d));
                        // hour + 12 puts 00:00 in column 12, just after the 23:57 tick of the
                        // first half, while the row index stays the same day.
                        Y1 = nTimeheight +
                             (int)((double)(day - 1) * (rc.Height - nTimeheight) / kan.Days);
                        X2 = X1;
                        Y2 = nTimeheight +
                            (int)((double)day * (rc.Height - nTimeheight) / kan.Days);

                        /* 翌日部分の星の出の線分の色を調査 */
                        if (canViewZ >= 0)
                        {
                            if (targetViewZ >= 0)
                            {
                                g.DrawLine(Pens.LightYellow, X1, Y1, X2, Y2);
                            }
                            else
                            {
                                g.DrawLine(Pens.Yellow, X1, Y1, X2, Y2);
                            }
                        }
                        else
                        {
                            if (targetViewZ >= 0)
                            {
                                g.DrawLine(Pens.Blue, X1, Y1, X2, Y2);
                            }
                            else
                            {
                                g.DrawLine(Pens.DarkBlue, X1, Y1, X2, Y2);
                            }
                        }
                    }
                }
            }
            /* 日付軸の表示処理 */
            from = DateTime.Parse(nYear.ToString() + "/" + nMonth.ToString() + "/1");
            to = from.AddMonths(1);
            // kan is assigned only inside the day loop, which C#'s definite-assignment rules do
            // not count, so it is set again before the axis code reads it.
            kan = to - from;

            /* 日付軸の表示部分つくり */
            for (day = 1; day <= to.AddDays(-1).Day; day++)
            {
                rcTitle.X = 0;
                // Row tops use the same formula as the ticks, so each day label lines up with its
                // data row; the cell height is truncated separately.
                rcTitle.Y = nTimeheight +
                            (int)((double)(day - 1) * (rc.Height - nTimeheight) / kan.Days);
                rcTitle.Width = nDayWidth;
                rcTitle.Height = (int)((double)(rc.Height - nTimeheight) / kan.Days);
                g.FillRectangle(Brushes.LightGray, rcTitle);
                g.DrawRectangle(Pens.Black, rcTitle);
                g.DrawString(day.ToString(),
                                fo,
                                Brushes.Black,
                                rcTitle.X + 2,
                                rcTitle.Y + 2);
                g.DrawLine(Pens.Gray,
                    rcTitle.Width,
                    rcTitle.Y,
                    rc.Right,
                    rcTitle.Y);
            }

            /* 保存 */
            nDays = kan.Days;

            /* 上から */
            rcTitle.X = 0;
            rcTitle.Y = 0;
            rcTitle.Width = nDayWidth;
            rcTitle.Height = nTimeheight;
            g.FillRectangle(Brushes.LightGray, rcTitle);
            g.DrawRectangle(Pens.Black, rcTitle);
            // Corner cell above the day column, crossed by a diagonal from its top-left to its
            // bottom-right.
            g.DrawLine(Pens.Black, rcTitle.X, rcTitle.Y, rcTitle.Right, rcTitle.Bottom);

            /* 12時始まり */
            for (hour = 12; hour < 24; hour++)
            {
                /* 時刻軸の表示部分つくり */
                rcTitle.Y = 0;
                // Header cells use the same hour-to-X mapping as the ticks, and each gray line
                // runs from the header bottom to rc.Height to mark the hour across all rows.
                rcTitle.Width = rc.Width / 24;
                rcTitle.X = nDayWidth + (int)((double)(hour - 12) * (rc.Width - nDayWidth) / 24);
                rcTitle.Height = nTimeheight;
                g.FillRectangle(Brushes.LightGray, rcTitle);
                g.DrawRectangle(Pens.Black, rcTitle);
                g.DrawString(hour.ToString(),
                                fo,
                                Brushes.Black,
                                rcTitle.X + 2,
                                rcTitle.Y + 2);
                g.DrawLine(Pens.Gray,
                                rcTitle.X,
                                rcTitle.Height,
                                rcTitle.X,
                                rc.Height);
            }
            /* 0時始まり */
            for (hour = 0; hour < 12; hour++)
            {
                /* 時刻軸の表示部分つくり */
                rcTitle.Y = 0;
                rcTitle.Width = rc.Width / 24;
                // Columns 12 to 23 hold hours 0 to 11 of the following morning, matching the
                // second tick loop.
                rcTitle.X = nDayWidth + (int)((double)(hour + 12) * (rc.Width - nDayWidth) / 24);
                rcTitle.Height = nTimeheight;
                g.FillRectangle(Brushes.LightGray, rcTitle);
                g.DrawRectangle(Pens.Black, rcTitle);
                g.DrawString(hour.ToString(),
                                fo,
                                Brushes.Black,
                                rcTitle.X + 2,
                                rcTitle.Y + 2);
                g.DrawLine(Pens.Gray,
                                rcTitle.X,
                                rcTitle.Height,
                                rcTitle.X,
                                rc.Height);
            }
            // Width and Height are reduced by 1 because DrawRectangle draws one pixel beyond the
            // given size, which keeps the border inside rc.
            g.DrawRectangle(Pens.Black, 0, 0, rc.Width - 1, rc.Height - 1);
            fo.Dispose();
        }

        /// <summary>
        /// nWidth and nHeight must equal the rc size used in DispPaint. A click in the header or
        /// the day column returns false. Any other click stores the date and time and returns true.
        /// </summary>
        public bool MSClick(int mx,
                            int my,
                            int nWidth,
                            int nHeight,
                            int nDispYear,
                            int nDispMonth)
        {
            int nWidth2;
            int nHeight2;
            int hour;
            int mitu;
            int day;
            int hourV;
            int year;
            int month;

            nWidth2 = mx - nDayWidth;
            // nHeight2 is scaled to a day row below: with nHeight 330 and nDays 31, my = 65 gives
            // 45 × 31 / 310 = 4.5, truncated to 4, plus 1, so day 5.
            nHeight2 = my - nTimeheight;

            if (nWidth2 < 0 || nHeight2 < 0)
            {
                return false;
            }

            // Maps the X offset to minutes from the noon column: with nWidth 496, 480 px cover
            // 1440 minutes, so mx 46 gives 30 × 3 = 90, which is hour 1 and minute 30 before the
            // noon shift.
            hourV = (int)((double)nWidth2 * 1440 / (nWidth - nDayWidth));
            /* 時間 */
            hour = hourV / 60;
            /* 分 */
            mitu = hourV - (hour * 60);
            /* 日数 */
            day = (int)((double)(nHeight2 * nDays) / (nHeight - nTimeheight)) + 1;

            /* ０時は前日の１２時から始まる */
            hour -= 12;
            year = nDispYear;
            month = nDispMonth;
            // Columns before midnight wrap to 12 to 23 on the row's date, e.g. 1 - 12 + 24 = 13
            // for 13:30; columns after midnight keep 0 to 11 and move to the next day.
            if (hour < 0)
            {
                hour += 24;
            }
            else
            {
                day++;
            }

            // The after-midnight half of the last row lands here: day nDays + 1 becomes day 1 of
            // the next month, and December rolls over to January of the next year.
            if (day > nDays)
            {
                day -= nDays;

                month++;
                if (month > 12)
                {
                    month = 1;
                    year++;
                }
            }

            nSelectedYear = year;
            nSelectedMonth = month;
            nSelectedDay = day;
            nSelectedHour = hour;
            nSelectedMinuts = mitu;

            return true;
        }
    }
}
