/*
 * Reads the touch panel once per frame, rescales the first touch into logical coordinates and
 * routes it to the topmost clickable node under it. A press selects the hit with the highest Layer
 * and sends it OnTouchDown. A release sends OnTouchUp to the selected element, then OnClick only
 * if the release lands on that same element. The selection lives in static state, so a press and
 * its release can arrive in different Update calls.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace DraviRia.Utils
{
	public static class GTInput
	{
		public static void OnButtonBackPressed()
		{
			System.Console.WriteLine("here");
		}
		
		private static TouchCollection m_touches;
		public static TouchCollection Touches
		{
			get { return m_touches; }
		}
		
		private static TouchLocationState m_touchState;
		private static IClickable m_selectedElement = null;
		public static IClickable SelectedElement
		{
			get { return m_selectedElement; }
		}
		
		private static Vector2 m_touchPosition = Vector2.Zero;
		public static Vector2 TouchPosition
		{
			get { return m_touchPosition; }
		}
		
		public static TouchLocationState TouchState
		{
			get { return m_touchState; }
		}
		
		public static void Update(GTNode p_root)
		{
			m_touches = TouchPanel.GetState();

			if(m_touches.Count > 0)
			{
				// TouchState reflects only the first touch.
				m_touchState = m_touches[0].State;

			}
			else
			{
				m_touchState = TouchLocationState.Invalid;
			}

			foreach(TouchLocation t in m_touches)
			{
				Vector2 tpos;
				// Dividing by the scale maps screen to logical coordinates: with ScaleX 2, a touch
				// at x 800 becomes 400.
				tpos.X = (t.Position.X * (1f / GTDeviceInfo.ScaleX ));
				tpos.Y = (t.Position.Y * (1f / GTDeviceInfo.ScaleY ));

				if(t.State == TouchLocationState.Pressed)
				{
					List<IClickable> hitElements = new List<IClickable>();
					ProcessNodes(ref hitElements, p_root, tpos);
					// The sort is descending by Layer, so index 0 is the highest Z. List.Sort is
					// not stable, so elements on the same layer can come out in any order.
					hitElements.Sort(delegate(IClickable a, IClickable b)
						             {
						             	return b.Layer.CompareTo(a.Layer);
						             });
					if(hitElements.Count > 0)
					{
						m_selectedElement = hitElements[0];
						
						m_selectedElement.OnTouchDown();
					}
				}
				else if(t.State == TouchLocationState.Released)
				{
					// The pressed element is released even if the finger slid off it.
					if(null != m_selectedElement)
					{
						m_selectedElement.OnTouchUp();
					}
						
					List<IClickable> hitElements = new List<IClickable>();
					ProcessNodes(ref hitElements, p_root, tpos);
					hitElements.Sort(delegate(IClickable a, IClickable b)
						             {
						             	return b.Layer.CompareTo(a.Layer);
						             });
					if(hitElements.Count > 0)
					{
						if(hitElements[0] == m_selectedElement)
						{
							m_selectedElement.OnClick();
						}
						else
						{
							// An element under the finger that was not the pressed one gets
							// OnTouchUp but no click.
							hitElements[0].OnTouchUp();
						}
					}
					
					// The selection is cleared on every release, even when nothing was hit.
					m_selectedElement = null;
				}
				
				// The position is stored for any touch state, including Moved. The break that
				// follows limits handling to the first touch.
				m_touchPosition = tpos;
				break;
			}
		}
		
		/// <summary>
		/// A depth-first walk that collects every enabled clickable node passing HitTest. A
		/// disabled node prunes its whole subtree. Collection order does not matter because the
		/// caller sorts.
		/// </summary>
		private static void ProcessNodes(ref List<IClickable> p_hitElements, GTNode p_node, Vector2 p_position)
		{
			if(!p_node.Enabled)
			        return;

			if(p_node is IClickable)
			{
				IClickable clickElement = (IClickable)p_node;
				if(clickElement.HitTest(p_position))
				{
					p_hitElements.Add(clickElement);
				}
			}
			
			foreach(GTNode child in p_node.Children)
			{
				ProcessNodes(ref p_hitElements, child, p_position);
			}
		}
	}
}
