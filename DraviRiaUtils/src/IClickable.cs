/*
 * The contract GTInput uses to hit-test nodes and deliver touch events.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace DraviRia.Utils
{
	public interface IClickable
	{
		/// <summary>
		/// When several elements are hit, the highest value receives the touch.
		/// </summary>
		float Layer { get; }
		bool HitTest(Vector2 p_position);
		void OnClick();
		void OnTouchDown();
		void OnTouchUp();
	}
}
