/*
 * Numeric helpers: a clamp for any comparable value, and linear interpolation between two floats.
 */
using System;

namespace DraviRia.Utils
{
	public static class GTExtensions
	{
		public static T Clamp<T>(this T val, T min, T max) where T : IComparable<T>
		{
			if(val.CompareTo(min) < 0) return min;
			else if(val.CompareTo(max) > 0) return max;
			else return val;
		}
	
		/// <summary>
		/// The factor is not clamped. Lerp(10, 20, 1.5) gives 25, while 0 gives min and 1 gives
		/// max.
		/// </summary>
		public static float Lerp(float min, float max, double factor)
		{
    		     return (float)(min + (factor * (max - min)));
		}
	}
}
