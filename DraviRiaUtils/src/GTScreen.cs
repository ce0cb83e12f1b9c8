/*
 * The root node of one game screen, with its own ContentManager and SpriteBatch. GTScreenManager
 * calls Begin when the screen is pushed and Resume when it becomes current or top again. It calls
 * End when the screen is popped. Draw(GameTime) is a separate overload from
 * GTNode.Draw(SpriteBatch), and the base version draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DraviRia.Utils
{
	public class GTScreen : GTNode
	{
		protected GTScreenManager m_screenManager;
		protected ContentManager m_content;
		protected SpriteBatch m_spriteBatch;
		protected GraphicsDevice m_device;

		/// <summary>
		/// GTScreenManager updates and draws only screens whose id equals its current id.
		/// </summary>
		public string m_id;
		/// <summary>
		/// When true, GTScreenManager stops updating further screens that match the current id.
		/// </summary>
		public virtual bool BlockUpdate { get { return true; } }
		public virtual bool BlockDraw { get { return true; } }
		
		public GTScreen (ContentManager p_content, GraphicsDevice p_device, string p_id)
		{
			m_id = p_id;
			// A separate content manager lets End unload this screen's assets alone.
			m_content = new ContentManager (p_content.ServiceProvider, "Content");
			m_device = p_device;
			m_spriteBatch = new SpriteBatch(m_device);
		}
		
		/// <summary>
		/// LoadContent runs before Initialize, so Initialize can use loaded assets.
		/// </summary>
		public void Begin(GTScreenManager p_screenManager)
		{
			m_screenManager = p_screenManager;
			LoadContent();
			Initialize();
		}

		public virtual void Initialize()
		{}
		
		public virtual void LoadContent()
		{}

		/// <summary>
		/// The content manager and sprite batch are disposed, so the screen cannot be started again
		/// after this.
		/// </summary>
		public virtual void End()
		{
			m_content.Unload();
			m_content.Dispose();
			m_spriteBatch.Dispose();
		}
		
		public virtual void Resume()
		{}
		
		public virtual void Draw (GameTime gameTime)
		{}
	}
}
