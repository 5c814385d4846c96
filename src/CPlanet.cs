/*
 * Computes where planets and the Moon are in their orbits and draws them, their orbits and a table
 * of named sky points with System.Drawing. A typical path is CalcRevolutionAngle2 (or
 * CalcRevolutionAngleMoon) for a time value, which solves Kepler's equation into dRsinnAngle.
 * CalcAngle(earth) or CalcAngleMoon then turns that into view angles, and Draw paints the body's
 * phase. CPlanet methods pass results to each other only through its public fields, so the calc
 * methods must run before the view and draw methods. CNames loads name rows from a CSV file and
 * plots them through positioning helpers inherited from CSky.
 */
using System;
using System.IO;
namespace ixtevik
{
	/// <summary>
	/// CPlanet の概要の説明です。
	/// </summary>
	public class CPlanet : CSky
	{
		/// <summary>
		/// Divisor for the angular velocity; it must be in the same time unit as the dMJD passed to
		/// the calc methods.
		/// </summary>
		public double dRevolutionCycle;	//	公転周期[s]
		public double dVernalEquinox;	//	春分点の通過[s]
		/// <summary>
		/// Mean longitude in radians, normalized by the calc methods.
		/// </summary>
		public double dRevolutionAngle;	//	公転角[rad]
		/// <summary>
		/// Kept in hours, 0 to 24, not radians.
		/// </summary>
		public double dRotationAngle;	//	自転角[rad]h
		public double dRadius;		//	軌道半径
		public double dRisin;		//	離心率
		/// <summary>
		/// Degrees; dKinten1..5 are the time-polynomial terms used only by CalcRevolutionAngleMoon.
		/// </summary>
		public double dKinten;		//	近点
		public double dKinten1;		//	近点
		public double dKinten2;		//	近点
		public double dKinten3;		//	近点
		public double dKinten4;		//	近点
		public double dKinten5;		//	近点
		public double dShoukou;		//	昇交点
		public double dShoukou1;		//	昇交点
		public double dShoukou2;		//	昇交点
		public double dShoukou3;		//	昇交点
		public double dShoukou4;		//	昇交点
		public double dShoukou5;		//	昇交点
		public double dKeisha;		//	軌道傾斜
		/// <summary>
		/// Degrees; dKinnichi1..5 are the polynomial terms used by the Moon methods.
		/// </summary>
		public double dKinnichi;	//	近日点[rad]
		public double dKinnichi1;	//	近日点[rad]
		public double dKinnichi2;	//	近日点[rad]
		public double dKinnichi3;	//	近日点[rad]
		public double dKinnichi4;	//	近日点[rad]
		public double dKinnichi5;	//	近日点[rad]
		/// <summary>
		/// Eccentric anomaly E, written by CalcRevolutionAngle2, CalcRevolutionAngleMoon and
		/// ProtOrbit, and read by CalcAngle, CalcAngleMoon and PlanetiView.
		/// </summary>
		public double dRsinnAngle;	//	離心近点角[rad]
		public double dViewAngleLong;	//	視角
		public double dViewAngleLati;	//	視角
		/// <summary>
		/// Distance in the XY plane only, set by CalcAngle; Draw divides by it.
		/// </summary>
		public double dDistance;	//	視角
		/// <summary>
		/// Angle between the body's heliocentric direction and the line of sight, in (−π, π]; Draw
		/// uses it for the phase shape.
		/// </summary>
		public double dRay;	//	視角

		/// <summary>
		/// Converts the revolution angle into hours, negated, then subtracts elapsed seconds as
		/// hours.
		/// </summary>
		public void CalcRotationAngle( double dSecond )
		{
			//	ここで自転角計算
			//	dRevolutionAngleを-1回転をして365分割...24時間を365分割
			dRotationAngle = - dRevolutionAngle * 24 / Math.PI / 2;
			//	dSecondの経過時間を減算

			dRotationAngle -= dSecond / ( 3600.0 );
			// Adds 24 once only.
			if( dRotationAngle < 0 )
				dRotationAngle += 24;
		}


		/// <summary>
		/// Mean longitude = dKinten (degrees) + 2π/dRevolutionCycle × dMJD, then Kepler's equation
		/// E − e·sinE = M is solved for E.
		/// </summary>
		public void CalcRevolutionAngle2( double dMJD )
		{
			//	惑星の円軌道上の公転角
			double	dRevolutionAngularVelocity;		//	公転角速度
			dRevolutionAngularVelocity = Math.PI * 2 / dRevolutionCycle;
			dRevolutionAngle = dKinten * Math.PI / 180 + dRevolutionAngularVelocity * dMJD;

			// For a positive input this leaves the angle in (0, 2π].
			while( dRevolutionAngle > 0 )
				dRevolutionAngle -= Math.PI * 2.0;		//	一回転は削る
			dRevolutionAngle += Math.PI * 2.0;		//	ここで一回転足して数値をプラスで正規化

			//	dRsinnAngle(K)=dRevolutionAngle(l)-(近日点経度差)+離心率eｘｓin(dRsinnAngle)
			//	dRsinnAngle(0)=dRevolutionAngle(l)-(近日点経度差)
			//	dRsinnAngle(1)=dRevolutionAngle(l)-(近日点経度差)+離心率eｘｓin(dRsinnAngle(0))
			//	dRsinnAngle(2)=dRevolutionAngle(l)-(近日点経度差)+離心率eｘｓin(dRsinnAngle(1))

			//	Ｆ	f=Ｌ（平均近点黄経）−Π（近日点黄経）
			//	Ｅ	f＝Ｅ−esinE
			//	Ｅ＝算出したい

			//	dRsinnAngle(K)	近点角
			//	dRevolutionAngle(l)	Ｌ（平均近点黄経）
			//	（近日点経度差）	Π（近点黄経）
			double	dT, dT_old;	
			double dF;

			dF = ( dRevolutionAngle - dKinnichi * Math.PI / 180 );	//	近日点に対する差
			dT_old = dT = dF;
			for(;;)
			{
				// Newton step for E − e·sinE = M. Example with M = 1 and e = 0.1: the first step
				// gives 1 + 0.0841/0.946 ≈ 1.089, and 1.089 − 0.1·sin1.089 ≈ 1.0004. With e = 0 it
				// stops after one step at E = M.
				dT = dT_old + ( dF - dT_old + dRisin * Math.Sin( dT ) ) / ( 1 - dRisin * Math.Cos( dT ) );
				if( Math.Abs( dT - dT_old ) < 0.0000001 ) 
					break;
				dT_old = dT;
			}
			//	dT=離心近点角
			dRsinnAngle = dT;
		}

		/// <summary>
		/// Same as CalcRevolutionAngle2, but both the mean longitude and the perigee longitude are
		/// time polynomials in dMJD.
		/// </summary>
		public void CalcRevolutionAngleMoon( double dMJD )
		{
			//	惑星の円軌道上の公転角
			double	dRevolutionAngularVelocity;		//	公転角速度
			dRevolutionAngularVelocity = Math.PI * 2 / dRevolutionCycle;
			// dKinten2 and dKinten4 are constant offsets; the squared and cubed terms are
			// subtracted.
			dRevolutionAngle = ( dKinten + dKinten1 * dMJD + dKinten2 - dKinten3 * dMJD*dMJD + dKinten4 - dKinten5 * dMJD*dMJD*dMJD) * Math.PI / 180 + dRevolutionAngularVelocity * dMJD;

			while( dRevolutionAngle > 0 )
				dRevolutionAngle -= Math.PI * 2.0;		//	一回転は削る
			// The second loop also lifts negative values, so the result lies in [0, 2π).
			while( dRevolutionAngle < 0 )
				dRevolutionAngle += Math.PI * 2.0;		//	ここで一回転足して数値をプラスで正規化

			//	dRsinnAngle(K)=dRevolutionAngle(l)-(近日点経度差)+離心率eｘｓin(dRsinnAngle)
			//	dRsinnAngle(0)=dRevolutionAngle(l)-(近日点経度差)
			//	dRsinnAngle(1)=dRevolutionAngle(l)-(近日点経度差)+離心率eｘｓin(dRsinnAngle(0))
			//	dRsinnAngle(2)=dRevolutionAngle(l)-(近日点経度差)+離心率eｘｓin(dRsinnAngle(1))

			//	Ｆ	f=Ｌ（平均近点黄経）−Π（近日点黄経）
			//	Ｅ	f＝Ｅ−esinE
			//	Ｅ＝算出したい

			//	dRsinnAngle(K)	近点角
			//	dRevolutionAngle(l)	Ｌ（平均近点黄経）
			double tds = ( dKinnichi + dKinnichi1 * dMJD + dKinnichi2 - dKinnichi3 * dMJD*dMJD + dKinnichi4 - dKinnichi5 * dMJD*dMJD*dMJD) * Math.PI / 180;	//	近日点

			while( tds > 0 )
				tds -= Math.PI * 2.0;		//	一回転は削る
			while( tds < 0 )
				tds += Math.PI * 2.0;		//	ここで一回転足して数値をプラスで正規化
			double	dT, dT_old;	
			double dF;

			dF = ( dRevolutionAngle - tds );	//	近日点に対する差
			dT_old = dT = dF;
			for(;;)
			{
				dT = dT_old + ( dF - dT_old + dRisin * Math.Sin( dT ) ) / ( 1 - dRisin * Math.Cos( dT ) );
				if( Math.Abs( dT - dT_old ) < 0.0000001 ) 
					break;
				dT_old = dT;
			}
			//	dT=離心近点角
			dRsinnAngle = dT;
		}

		/// <summary>
		/// Builds 3D heliocentric positions for cEarth and for this body, then takes the view
		/// direction along their difference.
		/// </summary>
		public void CalcAngle( CPlanet cEarth )
		{
			double dSinLong , dCosLong;
			double	dValueX, dValueY, dValueZ;
			double	dSrcX, dSrcY, dSrcZ;
			double	dSorceX, dSorceY, dSorceZ;
			double	dLongitude, dNodeLong;
			double	dR;
			//	基礎値計算開始
				//	観測側(cEarth)の位置
				dSinLong = Math.Cos( cEarth.dRsinnAngle ) - cEarth.dRisin;
				dCosLong = Math.Sin( cEarth.dRsinnAngle ) * Math.Sqrt( 1 - cEarth.dRisin * cEarth.dRisin );
				// dSinLong = cosE − e and dCosLong = √(1−e²)·sinE are the in-plane position in
				// semi-major-axis units, so this Atan2 gives the true anomaly, and adding the
				// perihelion longitude gives the longitude.
				dLongitude = Math.Atan2( dCosLong , dSinLong ) + cEarth.dKinnichi * Math.PI / 180;	//	黄経
				dNodeLong = dLongitude - cEarth.dShoukou * Math.PI / 180;						//	軌道で回転
				// Radius as a fraction of the semi-major axis, scaled by dRadius below.
				dR = Math.Sqrt( dSinLong * dSinLong + dCosLong * dCosLong );
				dSrcX = dR * cEarth.dRadius * Math.Cos( dLongitude );		//	基準空間値
				dSrcY = dR * cEarth.dRadius * Math.Sin( dLongitude );
				// Height above the reference plane, from the angle past the ascending node and the
				// inclination.
				dSrcZ = dR * cEarth.dRadius * Math.Sin( dNodeLong ) * Math.Sin( cEarth.dKeisha * Math.PI / 180 );

				//	対象の位置
				dSinLong = Math.Cos( dRsinnAngle ) - dRisin;
				dCosLong = Math.Sin( dRsinnAngle ) * Math.Sqrt( 1 - dRisin * dRisin );
				dLongitude = Math.Atan2( dCosLong , dSinLong ) + dKinnichi * Math.PI / 180;	//	黄経
				dNodeLong = dLongitude - dShoukou * Math.PI / 180;						//	軌道で回転
				dR = Math.Sqrt( dSinLong * dSinLong + dCosLong * dCosLong );
				dSorceX = dR * dRadius * Math.Cos( dLongitude );		//	基準空間値
				dSorceY = dR * dRadius * Math.Sin( dLongitude );
				dSorceZ = dR * dRadius * Math.Sin( dNodeLong ) * Math.Sin( dKeisha * Math.PI / 180 );
			//	基礎値計算終了
			//	さ〜計算だ

			dValueX = dSorceX - dSrcX;
			dValueY = dSorceY - dSrcY;
			dValueZ = dSorceZ - dSrcZ;

			// Uses only X and Y, so dViewAngleLati below is the elevation over this planar
			// distance.
			dDistance = Math.Sqrt( dValueX * dValueX + dValueY * dValueY );
			dViewAngleLong = Math.Atan2( dValueY, dValueX );
			dViewAngleLati = Math.Atan2( dValueZ, dDistance );

			// Rotates the body's own position by −dViewAngleLong, giving its heliocentric
			// direction minus the view direction.
			dRay = Math.Atan2( dSorceY * Math.Cos( dViewAngleLong ) - dSorceX * Math.Sin( dViewAngleLong ), dSorceX * Math.Cos( dViewAngleLong ) + dSorceY * Math.Sin( dViewAngleLong ));
		}

		/// <summary>
		/// Computes the Moon's direction from dRsinnAngle and time-dependent perigee and node
		/// longitudes, without a second body. dDistance and dRay are left unchanged.
		/// </summary>
		public void CalcAngleMoon( double dMJD )
		{
			//	localvalue define
			double dSinLong , dCosLong, dCosLati , dCosMeanT, dLatitude, dLongitude;
			double	dR;

			//	基礎値計算開始
				//	ある軌道半径の求め方
				dSinLong = Math.Cos( dRsinnAngle ) - dRisin;
				dCosLong = Math.Sin( dRsinnAngle ) * Math.Sqrt( 1 - dRisin * dRisin );
				double tds = ( dKinnichi + dKinnichi1 * dMJD + dKinnichi2 - dKinnichi3 * dMJD*dMJD + dKinnichi4 - dKinnichi5 * dMJD*dMJD*dMJD) * Math.PI / 180;	//	近日点


				while( tds > 0 )
					tds -= Math.PI * 2.0;		//	一回転は削る
				while( tds < 0 )
					tds += Math.PI * 2.0;		//	ここで一回転足して数値をプラスで正規化

				// Ecliptic longitude = true anomaly + perigee longitude.
				dLongitude = Math.Atan2( dCosLong , dSinLong ) + tds;	//	黄経


				double tss = ( dShoukou + dShoukou1 * dMJD + dShoukou2 - dShoukou3 * dMJD*dMJD + dShoukou4 - dShoukou5 * dMJD*dMJD*dMJD) * Math.PI / 180;	//	昇交点


				while( tss > 0 )
					tss -= Math.PI * 2.0;		//	一回転は削る
				while( tss < 0 )
					tss += Math.PI * 2.0;		//	ここで一回転足して数値をプラスで正規化

				// Despite the name, this is the angle past the ascending node, not a latitude.
				dLatitude = dLongitude - tss;						//	軌道で回転


				dR = Math.Sqrt( dSinLong * dSinLong + dCosLong * dCosLong );

			//	基礎値計算終了
			//	さ〜計算だ
				dCosLati = Math.Cos( dLongitude );
				dCosMeanT = Math.Sin( dLongitude );

			dViewAngleLong = Math.Atan2( dCosMeanT,  dCosLati );
			// The denominator is always 1 (cos² + sin²), so this is atan(sin u · sin i).
			dViewAngleLati = Math.Atan2( Math.Sin(dLatitude) * Math.Sin( dKeisha * Math.PI / 180 ) , Math.Sqrt( dCosLati * dCosLati + dCosMeanT * dCosMeanT) );
			return;
		}

		/// <summary>
		/// Draws the orbit as 361 line segments, stepping the mean longitude from 0° to 360° and
		/// solving Kepler's equation at each step.
		/// </summary>
		public void ProtOrbit( System.Drawing.Graphics g , System.Drawing.Rectangle rc, double dScale)
		{
			//	黄経を０〜３６０動かすときに使える
			double deg;
			double dOldX = 0, dOldY = 0;
			double x, y;
			double dSinLong , dCosLong, dMeanT, dR, dLongitude, dT;
			double dF;
			for( deg = 0.0; deg <= 360.0 ; deg += 1)
			{
				dMeanT = deg / 180 * Math.PI;
				dF = ( dMeanT - dKinnichi * Math.PI / 180 );	//	近日点に対する差
				double dT_old = dT = dF;
				for(;;)
				{
					dT = dT_old + ( dF - dT_old + dRisin * Math.Sin( dT ) ) / ( 1 - dRisin * Math.Cos( dT ) );
					if( Math.Abs( dT - dT_old ) < 0.0000001 ) 
						break;
					dT_old = dT;
				}
				//	dT=離心近点角
				dRsinnAngle = dT;


				// The loop overwrites the field dRsinnAngle and leaves it at the 360° value, so
				// recompute it before calling CalcAngle or PlanetiView.
				dSinLong = Math.Cos( dRsinnAngle ) - dRisin;
				dCosLong = Math.Sin( dRsinnAngle ) * Math.Sqrt( 1 - dRisin * dRisin );
				dLongitude = Math.Atan2( dCosLong , dSinLong ) + dKinnichi * Math.PI / 180;	//	黄経
				dR = Math.Sqrt( dSinLong * dSinLong + dCosLong * dCosLong );

				x = dR * dRadius * Math.Cos( dLongitude );
				y = dR * dRadius * Math.Sin( dLongitude );

				// Maps orbit units into rc. dScale = 1 puts a radius of 1 at the half-width, and Y
				// is flipped for the screen; rc.X and rc.Y are not added.
				x = rc.Width / 2.0 + x * rc.Width / 2 * dScale;
				y = rc.Height / 2.0 - y * rc.Height / 2 * dScale;
				// The first point draws a zero-length segment onto itself.
				if( deg == 0)
				{
					dOldX = x;
					dOldY = y;
				}
				g.DrawLine( System.Drawing.Pens.DarkBlue, (float)dOldX, (float)dOldY, (float)x, (float)y );
				dOldX = x;
				dOldY = y;
			}
		}
		
		/// <summary>
		/// Returns the screen point of the body's current position, using the same mapping as
		/// ProtOrbit.
		/// </summary>
		public System.Drawing.PointF PlanetiView( System.Drawing.Graphics g , System.Drawing.Rectangle rc, double dScale)
		{
			System.Drawing.PointF ptPointf = new System.Drawing.PointF();

			double dSinLong , dCosLong, dCosLati, dLongitude;
			double x, y;
			dSinLong = Math.Cos( dRsinnAngle ) - dRisin;
			dCosLong = Math.Sin( dRsinnAngle ) * Math.Sqrt( 1 - dRisin * dRisin );
			dLongitude = Math.Atan2( dCosLong , dSinLong ) + dKinnichi * Math.PI / 180;	//	黄経

			dCosLati = Math.Sqrt( dSinLong * dSinLong + dCosLong * dCosLong );
			x = dCosLati * dRadius * Math.Cos( dLongitude );
			// Negated here, so Y is flipped the same way as in ProtOrbit.
			y = - dCosLati * dRadius * Math.Sin( dLongitude );

			ptPointf.X = (float)( rc.Width / 2.0 + x * rc.Width / 2 * dScale );
			ptPointf.Y = (float)( rc.Height / 2.0 + y * rc.Height / 2 * dScale );
			return ptPointf;
		}


		/// <summary>
		/// Draws a dark disc and then the lit part as a polygon whose terminator width follows
		/// cos(dRay).
		/// </summary>
		public void Draw( System.Drawing.Graphics g , float x , float y, double dRatio, System.Drawing.Color c, float fScale)
		{

			System.Drawing.Pen	pen = new System.Drawing.Pen( c ); 
			System.Drawing.Pen	black = new System.Drawing.Pen( System.Drawing.Color.FromArgb(32,32,32) ); 

			float dScaleFixD;
			// For example, dRatio 1 and dDistance 4 give a factor of 0.5, halving the radius
			// fScale.
			dScaleFixD = (float)Math.Sqrt( dRatio / dDistance );		//	 / 距離で割って近い星を大きく遠い星を小さく

			System.Drawing.Point[] ptS = new System.Drawing.Point[9] ;
			// Dark disc for the unlit side.
			g.FillEllipse( black.Brush, x - fScale * dScaleFixD, y - fScale * dScaleFixD, fScale * 2 * dScaleFixD, fScale * 2 * dScaleFixD );


			double dd;
			// The lit half lies on the Sign(dRay) side at full radius. The other side's edge sits
			// at −Sign(dRay)·cos(dRay): dRay = π/2 gives a half disc, a small dRay gives nearly a
			// full disc, and dRay near π folds the edge back into a thin crescent.
			dd = Math.Cos( dRay );
			ptS[0].X = (int)( x );
			ptS[0].Y = (int)( y - fScale * dScaleFixD );
			ptS[1].X = (int)( x + fScale * dScaleFixD * 0.66 * Math.Sign( dRay ));
			ptS[1].Y = (int)( y - fScale * dScaleFixD * 0.66 );
			ptS[2].X = (int)( x + fScale * dScaleFixD * Math.Sign( dRay ));
			ptS[2].Y = (int)( y + 0);
			ptS[3].X = (int)( x + fScale * dScaleFixD * 0.66 * Math.Sign( dRay ));
			ptS[3].Y = (int)( y + fScale * dScaleFixD * 0.66 );
			ptS[4].X = (int)( x );
			ptS[4].Y = (int)( y + fScale * dScaleFixD );
			ptS[5].X = (int)( x + fScale * dScaleFixD * 0.66 * Math.Sign( -dRay ) * dd);
			ptS[5].Y = (int)( y + fScale * dScaleFixD * 0.66 );
			ptS[6].X = (int)( x + fScale * dScaleFixD * Math.Sign( -dRay ) * dd);
			ptS[6].Y = (int)( y + 0);
			ptS[7].X = (int)( x + fScale * dScaleFixD * 0.66 * Math.Sign( -dRay ) * dd);
			ptS[7].Y = (int)( y - fScale * dScaleFixD * 0.66 );
			ptS[8].X = ptS[0].X;
			ptS[8].Y = ptS[0].Y;
			// Nine integer points, with 0.66 approximating the diagonals, closing back on point 0.
			g.FillPolygon( pen.Brush, ptS) ;
			pen.Dispose();
			black.Dispose();
		}

		public CPlanet()
		{
		}
	}

	/// <summary>
	/// CNames の概要の説明です。
	/// </summary>
	public class CNames : CSky
	{
		/// <summary>
		/// Relative to the current working directory.
		/// </summary>
		private const string sFileName = ".\\names.csv";
		private System.Collections.ArrayList alNames = new System.Collections.ArrayList();

		/// <summary>
		/// Appends one CName per line; calling it again adds duplicates because alNames is never
		/// cleared.
		/// </summary>
		public void LoadNames()
			//	名前テーブルのロード
		{
			StreamReader	sr = File.OpenText( sFileName );
			string sLine;
			int	nRet;
			while( !sr.EndOfStream )
			{
				//　1行読み込む
				sLine = sr.ReadLine();
				// Add returns the new index, which is used to reach the new element.
				nRet = alNames.Add(new CName());
				((CName)alNames[nRet]).SetFromLine( sLine);
			}
			sr.Close();
		}

		
		/// <summary>
		/// Plots each name around centre c with radius r, using the dViewX/Y/Z fields read after
		/// the two inherited calls.
		/// </summary>
		public void ProtNames( System.Drawing.Graphics g , System.Drawing.Point c, double r)
			//	名前の表示
		{
			int	i;
			string sName;
			double dLong, dLati;
			int	x = 0, y = 0;
			System.Drawing.Font f = new System.Drawing.Font( "ＭＳ ゴシック", 8);
			for( i = 0; i < alNames.Count; i++)
			{
				dLati = ( ( CName ) alNames[i] ).dLatitude;
				dLong = ( ( CName ) alNames[i] ).dLongitude;
				sName = ( ( CName ) alNames[i] ).sName;

				GetAbs3DPos( dLong, dLati );
				GetView3DPos();
				// Names with negative dViewZ are skipped.
				if( dViewZ >=0)
				{
					x = (int)( dViewX * r) + c.X;
					y = (int)( dViewY * r) + c.Y;
					g.DrawString( sName, f , System.Drawing.Brushes.DarkGreen, x , y);

				}

			}
			f.Dispose();
		}


		public void ProtNames2( System.Drawing.Graphics g , System.Drawing.Rectangle rc, int nScrPos, int nScrYPos, int nScale)
			//	名前の表示
		{
			int	i;
			string sName;
			double dLong, dLati;
			int	x = 0, y = 0;
			System.Drawing.Font f = new System.Drawing.Font( "ＭＳ ゴシック", 8);
			for( i = 0; i < alNames.Count; i++)
			{
				dLati = ( ( CName ) alNames[i] ).dLatitude;
				dLong = ( ( CName ) alNames[i] ).dLongitude;
				sName = ( ( CName ) alNames[i] ).sName;

				// Longitude is in hours, mapped from right to left: with a width of 480 and 6 h
				// this gives 480 − 120 = 360, then the scroll is subtracted and the result
				// multiplied by nScale.
				x = ( rc.Width - (int)( dLong / 24 * rc.Width ) - nScrPos) *nScale;
				// Latitude is in degrees: 90 maps to the top edge and −90 to the bottom, before
				// scrolling and scaling.
				y = ( rc.Height / 2 - (int)( dLati / 180 * rc.Height ) - nScrYPos) *nScale;

				g.DrawString( sName, f , System.Drawing.Brushes.DarkGreen, x , y);

			}
			f.Dispose();
		}

		public CNames()
		{
		}
	}
}
