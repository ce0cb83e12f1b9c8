/*
 * A node that acts as a touch button with three looks, chosen by m_state, whose numeric value also
 * indexes the per-state image array. GTInput drives it through IClickable. OnTouchDown makes it
 * Active, OnTouchUp makes it Normal again, and OnClick raises the click event. None of the three
 * does anything while the state is Disabled. Draw uses the image for the current state, falls back
 * to the Normal image tinted with the highlight or disabled colour when that state has none, then
 * centres any text on top.
 */
using System;
using UtilsAndroid;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DraviRia.Utils
{
	public delegate void ButtonEventHandler (object sender, EventArgs e);

	public class GTButton : GTNode, IClickable
	{

		/// <summary>
		/// The values double as indexes into m_images, so they must stay 0 to 2 to fit its length
		/// of 3.
		/// </summary>
		public enum ButtonState
		{
			Disabled = 0,
			Normal = 1,
			Active = 2
		}
		
		public virtual event ButtonEventHandler EvtClick;

		public virtual event ButtonEventHandler EvtTouchDown;

		public virtual event ButtonEventHandler EvtTouchUp;
		
		public bool Active
		{
			get { return m_active; }
			
			// Setting true always resets the state to Normal, even while the button is being
			// pressed.
			set
			{ 
				m_active = value; 
				if(!m_active) {
					m_state = ButtonState.Disabled;
				} else {
					m_state = ButtonState.Normal;
				}
			}
		}
		
		public Color NormalColor
		{
			get { return m_normalColor; }
			
			set { m_normalColor = value; }
		}
		
		public Color HighlightColor
		{
			get { return m_highlightColor; }
			
			set { m_highlightColor = value; }
		}
		
		public Color DisabledColor
		{
			get { return m_disabledColor; }
			
			set { m_disabledColor = value; }
		}
		
		public SpriteFont Font { 
			get { return m_font; } 
			set { m_font = value; } 
		}
		
		public string Text
		{
			get { return m_text; }
			
			set { m_text = value; }
		}
		
		/// <summary>
		/// The default all-zero rectangle means Bounds is used, so the hit area follows the node's
		/// position, scale and anchor. An explicit rectangle is used as given and does not move
		/// with the node.
		/// </summary>
		public Rectangle HitArea
		{
			get
			{
				if(m_hitArea == Rectangle.Empty)
					return Bounds;

				return m_hitArea;
			}
			set { m_hitArea = value; }
		}
		
		#region Utils.IClickable implementation
		
		private SpriteFont m_font;
		private string m_text;
		private bool m_active = true;
		/// <summary>
		/// One slot per ButtonState. Empty Active and Disabled slots fall back to the Normal image
		/// in Draw.
		/// </summary>
		protected Texture2D[] m_images = new Texture2D[3];
		protected Color m_normalColor = Color.White;
		protected Color m_highlightColor = Color.Yellow;
		protected Color m_disabledColor = Color.LightGray;
		
		private Rectangle m_hitArea = new Rectangle(0, 0, 0, 0);
		
		public GTButton()
		{

		}
		
		/// <summary>
		/// Sizing the node to the texture makes Bounds, and so the default hit area, match the
		/// image. A null texture leaves the default 1x1 size.
		/// </summary>
		public GTButton (Texture2D p_upImage)
		{
			SetImage(p_upImage);
			if(p_upImage != null)
			{
				Width = p_upImage.Width;
				Height = p_upImage.Height;
			}
		}
		
		/// <summary>
		/// This is the local Z, not a world value. GTInput sorts hits by it, and the highest wins.
		/// </summary>
		public float Layer
		{
			get
			{
				return LocalPosition.Z;
			}
		}
		
		protected ButtonState m_state = ButtonState.Normal;
		
		/// <summary>
		/// Writes the state directly without changing m_active, so Active keeps returning its last
		/// value.
		/// </summary>
		public void setState(ButtonState p_state)
		{
			m_state = p_state;
		}
		
		public ButtonState getState()
		{
			return m_state;
		}

		public void SetImage(Texture2D p_image)
		{
			SetImage(p_image, ButtonState.Normal);
		}
		
		public void SetImage(Texture2D p_image, ButtonState p_state)
		{
			m_images[(int)p_state] = p_image;
		}
		
		public override void Draw (SpriteBatch p_spriteBatch)
		{
			if(!Enabled)
				return;

			// Children are drawn before the button's own image, so the image covers them.
			base.Draw (p_spriteBatch);
			
			switch(m_state)
			{
			// An Active image is drawn untinted (normal colour). Without one, the Normal image is
			// drawn tinted with the highlight colour, yellow by default.
			case ButtonState.Active:
				if(m_images[(int)ButtonState.Active] != null)
				{
					p_spriteBatch.Draw(m_images[(int)ButtonState.Active], Bounds, m_normalColor);
				}
				else if(m_images[(int)ButtonState.Normal] != null)
				{
					p_spriteBatch.Draw(m_images[(int)ButtonState.Normal], Bounds, m_highlightColor);
				}
				break;
			
			case ButtonState.Normal:
				if(m_images[(int)ButtonState.Normal] != null)
				{
					p_spriteBatch.Draw(m_images[(int)ButtonState.Normal], Bounds, m_normalColor);
				}
				break;
			
			// This mirrors the Active case, with the disabled colour tinting the Normal image.
			case ButtonState.Disabled:
				if(m_images[(int)ButtonState.Disabled] != null)
				{
					p_spriteBatch.Draw(m_images[(int)ButtonState.Disabled], Bounds, m_normalColor);
				}
				else if(m_images[(int)ButtonState.Normal] != null)
				{
					p_spriteBatch.Draw(m_images[(int)ButtonState.Normal], Bounds, m_disabledColor);
				}
				break;
			}

			// Text needs both a string and a font, and is always drawn in red, whatever the colour
			// properties are.
			if(!string.IsNullOrEmpty(Text) && Font != null)
			{
				Vector2 strSize = Font.MeasureString(Text);
				// Centres the text in the button's box.
				p_spriteBatch.DrawString(Font, Text, new Vector2(Bounds.X + Bounds.Width / 2.0f - strSize.X / 2.0f, Bounds.Y + Bounds.Height / 2.0f - strSize.Y / 2.0f), Color.Red);
			}
		}
		
		public bool HitTest(Vector2 p_position)
		{
			// The position is truncated first, so (10.9, 5.2) is tested as (10, 5).
			// Rectangle.Contains counts the left and top edges as inside, but not the right and
			// bottom edges.
			return HitArea.Contains((int)p_position.X, (int)p_position.Y);
		}
		
		/// <summary>
		/// A click does not change the state. GTInput has already called OnTouchUp by the time it
		/// calls this.
		/// </summary>
		public virtual void OnClick()
		{
			if(m_state == ButtonState.Disabled)
				return;
				
			if(EvtClick != null)
				EvtClick(this, EventArgs.Empty);
		}
		public virtual void OnTouchDown()
		{
			if(m_state == ButtonState.Disabled)
				return;
			
			// The state is set before the event is raised, so handlers see the pressed look.
			m_state = ButtonState.Active;
			
			if(EvtTouchDown != null)
				EvtTouchDown(this, EventArgs.Empty);
		}
		public virtual void OnTouchUp()
		{
			if(m_state == ButtonState.Disabled)
				return;
			
			m_state = ButtonState.Normal;
			
			if(EvtTouchUp != null)
				EvtTouchUp(this, EventArgs.Empty);
		}

		#endregion
	}
}
