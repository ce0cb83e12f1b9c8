// Stand-in for the outside Curves library (not served), written from its caller, ScreenGame.createBird.
using System;

namespace Curves
{
	public class BezierCurve
	{
		/// <summary>
		/// Writes p_count points of the Bezier curve over p_controlPoints (x,y pairs), t from 0 to 1
		/// inclusive, as x,y pairs into p_result.
		/// </summary>
		public void Bezier2D(double[] p_controlPoints, int p_count, double[] p_result)
		{
			int degree = p_controlPoints.Length / 2 - 1;
			for (int k = 0; k < p_count; k++)
			{
				double t = p_count == 1 ? 0 : (double)k / (p_count - 1);
				double x = 0, y = 0;
				for (int i = 0; i <= degree; i++)
				{
					double basis = Binomial(degree, i) * Math.Pow(t, i) * Math.Pow(1 - t, degree - i);
					x += basis * p_controlPoints[2 * i];
					y += basis * p_controlPoints[2 * i + 1];
				}
				p_result[2 * k] = x;
				p_result[2 * k + 1] = y;
			}
		}

		static double Binomial(int p_n, int p_k)
		{
			double result = 1;
			for (int i = 1; i <= p_k; i++)
				result = result * (p_n - p_k + i) / i;
			return result;
		}
	}
}
