using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DraviRia.Utils
{
	public static class GTDrawHelper
	{
		/// <summary>
		/// Stretches the texture into a rotated strip as long as the segment. For example, (0,0) to
		/// (3,4) gives length 5 and angle atan2(4,3).
		/// </summary>
		public static void DrawLine(SpriteBatch p_spriteBatch, Texture2D p_texture, Vector2 p_start, Vector2 p_end, int p_width, Color p_color)
		{
			Vector2 diff = p_end - p_start;
			float rotation = (float)Math.Atan2(diff.Y, diff.X);
			
			// The origin is in texture pixels; half the texture's height centres the strip on the
			// segment.
			p_spriteBatch.Draw(p_texture, 
				new Rectangle((int)p_start.X, (int)p_start.Y, (int)diff.Length(), p_width),
				null,
				p_color,
				rotation, new Vector2(0, p_texture.Height / 2f), SpriteEffects.None, 0);
		}
	}
}
