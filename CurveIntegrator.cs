/*
 * Computes, for two sampled curves, the peak y before and after the transform y·x/2π, plus
 * trapezoid-rule areas of the transformed curve over one x range and of the original curve over
 * another. Calculate handles each curve in turn and writes all eight results into the static
 * fields, which callers read once it returns. IntegrateRange interpolates partial pieces at both
 * ends, while IntegrateTransformed sums whole steps only.
 */
using System;
using ZedGraph;
using GLView;

	sealed class CurveIntegrator {
        /// <summary>1番目の曲線の最大値、変換後の最大値、変換後の面積です。</summary>
        public static double MaxYFirst,MaxYFirstTransformed,AreaFirstTransformedRange;
        /// <summary>1番目の曲線の変換前の面積です。</summary>
        public static double AreaFirstRange;
        public static double MaxYSecond,MaxYSecondTransformed,AreaSecondTransformedRange,AreaSecondRange;
        /// <summary>2つの曲線について、変換前と変換後(y*x/2π)の最大値と面積を求めます。</summary>
		public static void Calculate(IPointList first,IPointList second,float transformedFrom,float transformedTo,float from,float to){
			// The spacing comes from the first curve's first two samples and is reused for the
			// second curve, so both lists are taken as evenly spaced alike.
			double step=first[1].X-first[0].X;//x間隔
			MaxYFirst=float.MinValue;//最大値を初期化し、
			MaxYFirstTransformed=float.MinValue;//変換後の最大値を初期化
			PointPairList transformedFirst=new ZedGraph.PointPairList();//変換後の点列
			for(int i=0;i<first.Count;i++){
				// Example: a sample at x=π with y=4 becomes 4·π/2π = 2, and any sample at x=0
				// becomes 0.
				transformedFirst.Add(first[i].X,first[i].Y*first[i].X/(Math.PI*2f));
				MaxYFirst=Math.Max(MaxYFirst,first[i].Y);
				MaxYFirstTransformed=Math.Max(MaxYFirstTransformed,transformedFirst[i].Y);
			}
			AreaFirstTransformedRange=IntegrateTransformed(transformedFirst,step,transformedFrom,transformedTo);
			AreaFirstRange=IntegrateRange(first,step,from,to);//変換前の面積
			MaxYSecond=float.MinValue;
			MaxYSecondTransformed=float.MinValue;
			PointPairList transformedSecond=new ZedGraph.PointPairList();
			for(int j=0;j<second.Count;j++){
				transformedSecond.Add(second[j].X,second[j].Y*second[j].X/(Math.PI*2f));
				MaxYSecond=Math.Max(MaxYSecond,second[j].Y);//変換前の最大値
				MaxYSecondTransformed=Math.Max(MaxYSecondTransformed,transformedSecond[j].Y);//変換後の最大値
			}
			AreaSecondTransformedRange=IntegrateTransformed(transformedSecond,step,transformedFrom,transformedTo);//変換後の面積
			AreaSecondRange=IntegrateRange(second,step,from,to);//変換前の面積
		}
        /// <summary>台形則で積分し、100倍した値を返します。</summary>
        /// <param name="points">点列</param>
        /// <param name="step">x間隔</param>
        /// <param name="from">x左端</param>
        /// <param name="to">x右端</param>
        /// <returns>面積の100倍</returns>
		static double IntegrateTransformed(PointPairList points,double step,double from,double to) {
            double area = 0;//面積合計
			// Indices take sample k to lie at x = k·step. Convert.ToInt32 rounds to nearest with
			// halves to even, so with step 0.5 a from of 0.75 gives 1.5 and index 2: the ends snap
			// to samples.
			int start=Convert.ToInt32(from/step),end=Convert.ToInt32(to/step);
            for(int k = start;k < end;k++){
				area+=(points[k].Y+points[k+1].Y)*step/2.0;
            }
            return area=area*100f;
		}
        /// <summary>2点間を線形補間します。</summary>
        /// <param name="x">補間するx</param>
        /// <param name="x1">左の点のx</param>
        /// <param name="x2">右の点のx</param>
        /// <param name="y1">左の点のy</param>
        /// <param name="y2">右の点のy</param>
		static double Interpolate(double x,double x1,double x2,double y1,double y2) {
			// Equal x values would divide by zero, so the mean of both y values is returned
			// instead.
			if(x2-x1==0) return (y1+y2)/2.0f;
			return y1+(x-x1)*(y2-y1)/(x2-x1);
		}
        /// <summary>IPointListを積分した時の、左端から右端までの面積。</summary>
        /// <param name="points">点列</param>
        /// <param name="step">x間隔</param>
        /// <param name="from">x左端</param>
        /// <param name="to">x右端</param>
        /// <returns>左端から右端までの面積</returns>
		static double IntegrateRange(IPointList points,double step,double from,double to) {
			int lower,upper;
			double area=0;
			lower=0;
			upper=0;
			for(int i=0;i<points.Count;i++) {
				// Adds the trapezoid from the interpolated value at 'from' up to the first sample
				// right of it; when the previous sample sits exactly on 'from', no partial piece
				// is needed.
				if(points[i].X>from) {
					if(points[i-1].X==from) break;
					lower=i-1;
					upper=i;
					double d=Interpolate(from,points[lower].X,points[upper].X,points[lower].Y,points[upper].Y);
					double d0=Math.Abs(points[upper].X-from);
					area+=((d+points[upper].Y)*d0)/2.0;
					break;
				}
			}
			// Whole steps run from the first sample at or after 'from' to the last sample at or
			// before 'to'.
			int mns=Convert.ToInt32(Math.Ceiling(from/step));
			int max=Convert.ToInt32(Math.Floor(to/step));
			for(int k=mns;k<max;k++) {
				area+=((points[k].Y+points[k+1].Y)*step)/2.0;
			}
			lower=0;
			upper=0;
			for(int j=0;j<points.Count;j++) {
				// Mirrors the left end, from the last sample before 'to' up to 'to'. Example with
				// step 1, from 0.5, to 2.5: left piece 0.5–1, whole steps 1–2, right piece 2–2.5.
				if(points[j].X>to) {
					if(points[j-1].X==to) break;
					lower=j-1;
					upper=j;
					double d2=Interpolate(to,points[lower].X,points[upper].X,points[lower].Y,points[upper].Y);
					double d3=Math.Abs(to-points[lower].X);
					area+=((points[lower].Y+d2)*d3)/2.0;
					break;
				}
			}
			return area;
		}
	}
