/*
 * A node that stretches one texture over its Bounds with a tint. The texture constructor sizes the
 * node to the texture. The copy constructor shares the texture but leaves the tint at white.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace DraviRia.Utils
{
	public class GTImage : GTNode
	{
		protected Texture2D m_image;
		public Texture2D Image
		{
			get { return m_image;}
			set { m_image = value;}
		}

		protected Color m_tint = Color.White;
		public Color Tint
		{
			get { return m_tint; }
			set { m_tint = value; }
		}


		public GTImage()
		{

		}

		public GTImage(Texture2D p_image) : base()
		{
			m_image = p_image;
			if(m_image != null)
			{
				Width = m_image.Width;
				Height = m_image.Height;
			}
		}

		public GTImage(GTImage p_other) : base(p_other)
		{
			m_image = p_other.m_image;
		}



		public override void Draw (SpriteBatch p_spriteBatch)
		{
			if(!Enabled)
				return;

			if(m_image != null)
			{
				p_spriteBatch.Draw(m_image, Bounds, m_tint);
			}

			// Children are drawn after the image, so they appear on top of it, which is the
			// opposite order from GTButton.
			base.Draw (p_spriteBatch);
		}
	}
}
