/*
 * A node that draws one string at the top-left of its Bounds. The Font and Text setters resize the
 * node to the measured string, so anchoring fits the text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DraviRia.Utils
{
	public class GTLabel : GTNode
	{
		protected SpriteFont m_font;
		public SpriteFont Font
		{
			get { return m_font; }
			set { m_font = value; UpdateSize(); }
		}

		protected string m_text;
		public string Text
		{
			get { return m_text; }
			set { m_text = value; UpdateSize(); }
		}

		protected Color m_tint = Color.White;
		public Color Tint
		{
			get { return m_tint; }
			set { m_tint = value; }
		}

		public GTLabel()
		{

		}

		/// <summary>
		/// The size is not measured here; it stays 1x1 until Text is set.
		/// </summary>
		public GTLabel(SpriteFont p_font)
		{
			m_font = p_font;
		}

		public override void Draw(SpriteBatch p_spriteBatch)
		{
			if(!Enabled)
				return;

			if(m_text != null && m_text != string.Empty)
			{
				// Scale.X scales the text on both axes. This matches Bounds only while the world X
				// and Y scales are equal.
				p_spriteBatch.DrawString(m_font, m_text, new Vector2(Bounds.Left, Bounds.Top), m_tint, 0f, Vector2.Zero, Scale.X, SpriteEffects.None, 0f);
			}
			
			base.Draw(p_spriteBatch);
		}

		/// <summary>
		/// Measured sizes are truncated, so (52.6, 18.4) becomes 52x18. A missing font or empty
		/// text gives a zero size.
		/// </summary>
		private void UpdateSize()
		{
			if(m_font == null || m_text == null || m_text == string.Empty)
			{
				Size = Vector2.Zero;
			}
			else
			{
				Size = m_font.MeasureString(m_text);
			}
		}
	}
}
