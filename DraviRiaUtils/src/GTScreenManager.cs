/*
 * Keeps a stack of screens, but picks which ones run by string id. Update, input and Draw act on
 * screens whose m_id equals the current id, not simply the top of the stack. Pushing begins a
 * screen, and popping ends the top one and resumes the next.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DraviRia.Utils
{
	public class GTScreenManager
	{
		private Stack<GTScreen> m_screens = new Stack<GTScreen>();
		private string m_currentStringID = "";

		public GTScreenManager()
		{

		}

		public void Update (GameTime gameTime)
		{
			// Input is routed before the screens update, so nodes see this frame's touches.
			HandleInput();
			// A Stack enumerates from the top, so the newest matching screen updates first.
			foreach (var a in m_screens)
			{
				if(a.m_id == m_currentStringID)
				{
					a.Update(gameTime);
					if(a.BlockUpdate)
						break;
				}
			}
		}

		void HandleInput ()
		{
			// Every matching screen gets input, with no BlockUpdate check.
			foreach (var a in m_screens) 
			{
				if(a.m_id == m_currentStringID)
				{
					GTInput.Update(a);
				}
			}
		}

		public void Draw (GameTime gameTime)
		{
			// Only the topmost matching screen draws.
			foreach (var a in m_screens)
			{
				if(a.m_id == m_currentStringID)
				{
					a.Draw(gameTime);
					break;
				}
			}
		}

		public void setCurrentSceneID(string p_ID)
		{
			// Each screen with the new id is resumed before it becomes current.
			foreach (var a in m_screens)
			{
				if(a.m_id == p_ID)
				{
					a.Resume();
				}
			}

			m_currentStringID = p_ID;
		}

		public void PushScreen(GTScreen p_screen)
		{
			m_screens.Push(p_screen);
			p_screen.Begin(this);
		}
		
		public void PopScreen()
		{
			// Popping an empty stack throws InvalidOperationException. The new top is resumed
			// whatever its id.
			m_screens.Pop().End();
			if(m_screens.Count > 0)
				m_screens.Peek().Resume();
		}
		
		public void ReplaceScreen(GTScreen p_screen)
		{
			// Needs a non-empty stack because it pops first.
			PopScreen();
			PushScreen(p_screen);
		}
	}
}
