/*
 * Holds process-wide scale factors between raw touch coordinates and the game's logical
 * coordinates. GTInput divides each touch position by ScaleX and ScaleY. All three default to 1,
 * meaning no scaling, and can be set one by one or together through setMetrics. DeviceType is
 * never assigned in this class, so it reads Undefined.
 */
using Android.Content;

namespace DraviRia.Utils
{
	public enum AndroidDeviceType
	{
		Undefined = 0,
		Phone = 1,
		Tablet = 2
	}

	public static class GTDeviceInfo
	{

		private static AndroidDeviceType m_deviceType;
		/// <summary>
		/// A zero scale would turn touch coordinates into infinity in GTInput.
		/// </summary>
		private static float m_ScaleX = 1.0f;
		private static float m_ScaleY = 1.0f;
		private static float m_ScaleZ = 1.0f;
		
		public static float ScaleX
		{
			get { return m_ScaleX; }
			set { m_ScaleX = value; }
		}
		
		public static float ScaleY
		{
			get { return m_ScaleY; }
			set { m_ScaleY = value; }
		}
		
		public static float ScaleZ
		{
			get { return m_ScaleZ; }
			set { m_ScaleZ = value; }
		}
		
		public static AndroidDeviceType DeviceType
		{
			get { return m_deviceType; }
		}
		
		public static string Model
		{
			get { return string.Empty; }
		}
		
		public static void setMetrics(float p_SX, float p_SY, float p_SZ)
		{
			m_ScaleX = p_SX;
			m_ScaleY = p_SY;
			m_ScaleZ = p_SZ;
		}	
	}
}
