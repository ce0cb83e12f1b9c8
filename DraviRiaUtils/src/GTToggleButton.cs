/*
 * A button that flips between on and off on each click and shows the Active look while on. Touch
 * down and up only raise events, so the on/off state alone sets the look. The events are
 * overridden, so handlers attached through either type are raised by the overrides here.
 */
using System; 
using Microsoft.Xna.Framework.Graphics;

namespace DraviRia.Utils
{
	public class GTToggleButton : GTButton
	{
		#region Utils.IClickable implementation
		private bool m_isOn = false;
		public bool IsOn
		{
			get { return m_isOn; }
			// A disabled button still records the value but keeps its Disabled look. Setting
			// Active to true later shows Normal even when IsOn is true.
			set
			{
				m_isOn = value;
				if(m_state != ButtonState.Disabled)
					m_state = m_isOn ? ButtonState.Active : ButtonState.Normal;
			}
		}
		
		public override event ButtonEventHandler EvtClick;
		
		public override event ButtonEventHandler EvtTouchDown;
		
		public override event ButtonEventHandler EvtTouchUp;
		#endregion
		
		
		public GTToggleButton()
		{

		}
		
		public GTToggleButton(Texture2D p_upImage) : base(p_upImage)
		{

		}
		
		/// <summary>
		/// GTInput calls this only when the release lands on the pressed button, so a slide-off
		/// does not toggle.
		/// </summary>
		public override void OnClick()
		{
			if(m_state == ButtonState.Disabled)
				return;
			
			IsOn = !m_isOn;

			if(EvtClick != null)
				EvtClick(this, EventArgs.Empty);
		}
		
		public override void OnTouchDown()
		{
			if(m_state == ButtonState.Disabled)
				return;
			
			if(EvtTouchDown != null)
				EvtTouchDown(this, EventArgs.Empty);
		}
		
		public override void OnTouchUp()
		{
			if(m_state == ButtonState.Disabled)
				return;
			
			if(EvtTouchUp != null)
				EvtTouchUp(this, EventArgs.Empty);
		}
	}
}
