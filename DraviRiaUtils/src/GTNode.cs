/*
 * The base of the scene graph. Each node stores local position, rotation and scale, and world
 * values are computed on demand by walking up the parents, so cost grows with depth. Bounds
 * combines world position, world scale and the anchor into the rectangle used for drawing and hit
 * testing. Update and Draw recurse through the children and skip any disabled subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DraviRia.Utils
{
	/// <summary>
	/// Names the point of the node's rectangle that Position refers to. Bounds shifts the rectangle
	/// to match.
	/// </summary>
	public enum Anchor
	{
		TopLeft = 0,
		TopCenter = 1,
		TopRight = 2,
		CenterLeft = 3,
		Center = 4,
		CenterRight = 5,
		BottomLeft = 6,
		BottomCenter = 7,
		BottomRight = 8
	}

	public class GTNode
	{
		protected Anchor m_anchor;
		public Anchor Anchor
		{
			get { return m_anchor; }
			set { m_anchor = value; }
		}

		private Vector3 m_localPosition;
		private Quaternion m_localRotation;
		private Vector3 m_localScale;
		
		public Matrix LocalTransformMatrix
		{
			// Scale, then rotation, then translation, applied in XNA's row-vector order.
			get { return Matrix.CreateScale(m_localScale) * Matrix.CreateFromQuaternion(m_localRotation) * Matrix.CreateTranslation(m_localPosition); }
		}
		
		/// <summary>
		/// The local matrix times the parent's world matrix, recursing up to the root.
		/// </summary>
		public Matrix WorldTransformMatrix
		{
			get
			{
				if(m_parentNode == null)
					return LocalTransformMatrix;
				else
					return LocalTransformMatrix * m_parentNode.WorldTransformMatrix;
			}
		}
		
		public Vector3 LocalPosition
		{
			get { return m_localPosition; }
			set { m_localPosition = value; }
		}
		
		public Quaternion LocalRotation
		{
			get { return m_localRotation; }
			set { m_localRotation = value; }
		}
		
		public Vector3 LocalScale
		{
			get { return m_localScale; }
			set { m_localScale = value; }
		}
		
		/// <summary>
		/// Write-only. Sets X and Y to the value and keeps Z at 1.
		/// </summary>
		public float LocalScaleF
		{
			set { LocalScale = new Vector3(value, value, 1f); }
		}
		
		/// <summary>
		/// The getter maps the local position through the parent's world matrix. The setter applies
		/// the inverse of that matrix, so reading back gives the value written.
		/// </summary>
		public Vector3 Position
		{
			get
			{
				Vector3 ret = m_localPosition;
				if(m_parentNode != null)
				{
					ret = Vector3.Transform(ret, m_parentNode.WorldTransformMatrix);
				}
				return ret;
			}
			set
			{
				Vector3 pos = value;
				if(m_parentNode != null)
				{
					pos = Vector3.Transform(pos, Matrix.Invert(m_parentNode.WorldTransformMatrix));
				}
				LocalPosition = pos;
			}
		}
		
		public Vector2 Position2D
		{
			get { return new Vector2(Position.X, Position.Y); }
		}

		protected int m_width = 1;
		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}
		
		/// <summary>
		/// Uses the local scale only, unlike Bounds, which uses the world Scale.
		/// </summary>
		public int ScaledWidth
		{
			get { return (int)(m_width * LocalScale.X); }
		}
		
		public int ScaledHeight
		{
			get { return (int)(m_height * LocalScale.Y); }
		}

		protected int m_height = 1;
		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		public Vector2 Size
		{
			get { return new Vector2(m_width, m_height); }
			// Components are truncated, so (12.7, 3.2) gives 12x3.
			set { m_width = (int)value.X; m_height = (int)value.Y; }
		}
		
		/// <summary>
		/// The world rotation is the local rotation combined with the parent's; the setter removes
		/// the parent's part again.
		/// </summary>
		public Quaternion Rotation
		{
			get
			{
				Quaternion ret = m_localRotation;
				if(m_parentNode != null)
					ret *= m_parentNode.Rotation;
				
				return ret;
			}
			set
			{
				Quaternion q = value;
				if(m_parentNode != null)
					q *= Quaternion.Inverse(m_parentNode.Rotation);
				
				LocalRotation = q;
			}
		}
		
		/// <summary>
		/// World rotation is ignored, so the rectangle is always axis-aligned. For example,
		/// Position (100, 50), size 40x20, scale 1 and Center give (80, 40, 40, 20). Halving uses
		/// integer division, so a width of 41 shifts x by 20.
		/// </summary>
		public virtual Rectangle Bounds
		{
			get
			{
				int x = (int)Position.X;
				int y = (int)Position.Y;
				int w = (int)(m_width * Scale.X);
				int h = (int)(m_height * Scale.Y);
				switch(this.Anchor)
				{
					case Anchor.TopLeft:
						break;
					case Anchor.TopCenter:
						x -= w / 2;
						break;
					case Anchor.TopRight:
						x -= w;
						break;
					case Anchor.CenterLeft:
						y -= h / 2;
						break;
					case Anchor.Center:
						x -= w / 2;
						y -= h / 2;
						break;
					case Anchor.CenterRight:
						x -= w;
						y -= h / 2;
						break;
					case Anchor.BottomLeft:
						y -= h;
						break;
					case Anchor.BottomCenter:
						x -= w / 2;
						y -= h;
						break;
				case Anchor.BottomRight:
						x -= w;
						y -= h;
						break;
				}
				return new Rectangle(x, y, w, h);
			}
		}
		
		/// <summary>
		/// The world scale is the component-wise product up the chain. The setter divides by the
		/// parent's scale, so a zero parent component divides by zero.
		/// </summary>
		public Vector3 Scale
		{
			get
			{
				Vector3 ret = m_localScale;
				if(m_parentNode != null)
				{
					Vector3 parentScale = m_parentNode.Scale;
					ret.X = m_localScale.X * parentScale.X;
					ret.Y = m_localScale.Y * parentScale.Y;
					ret.Z = m_localScale.Z * parentScale.Z;
				}
				return ret;
			}
			set
			{
				Vector3 p = value;
				if(m_parentNode != null)
				{
					Vector3 parentScale = m_parentNode.Scale;
					p.X = p.X / parentScale.X;
					p.Y = p.Y / parentScale.Y;
					p.Z = p.Z / parentScale.Z;
				}
				
				LocalScale = p;
			}
		}

		protected List<GTNode> m_childNodes = new List<GTNode>();
		/// <summary>
		/// This is the live list. Adding to it directly does not set Parent, while AddChild sets
		/// both.
		/// </summary>
		public List<GTNode> Children
		{
			get { return m_childNodes; }
		}

		protected GTNode m_parentNode;
		/// <summary>
		/// Setting Parent alone does not add the node to the parent's Children.
		/// </summary>
		public virtual GTNode Parent
		{
			get { return m_parentNode; }
			set { m_parentNode = value; }
		}

		public GTNode Root
		{
			get { return m_parentNode == null ? this : m_parentNode.Root; }
		}

		private bool m_enabled ;
		public bool Enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; }
		}

		/// <summary>
		/// Starts enabled, with identity transforms and the default 1x1 size.
		/// </summary>
		public GTNode()
		{
			Enabled = true;
			m_localScale = Vector3.One;
			m_localPosition = Vector3.Zero;
			m_localRotation = Quaternion.Identity;
		}

		/// <summary>
		/// The transform is rebuilt by decomposing the other node's local matrix. Children and
		/// anchor are not copied, and the copy is not added to the parent's Children.
		/// </summary>
		public GTNode(GTNode p_other)
		{
			TransformsFromMatrix(p_other.LocalTransformMatrix);
			m_width = p_other.m_width;
			m_height = p_other.m_height;
			m_parentNode = p_other.m_parentNode;
		}

		private void TransformsFromMatrix(Matrix p_matrix)
		{
			p_matrix.Decompose(out m_localScale, out m_localRotation, out m_localPosition);
		}
		
		/// <summary>
		/// A child already in the list is ignored, so it is never added twice.
		/// </summary>
		public void AddChild(GTNode p_child)
		{
			if(m_childNodes.Contains(p_child))
				return;
			
			m_childNodes.Add(p_child);
			if(p_child.Parent != this)
			{
				p_child.Parent = this;
			}
		}
		
		/// <summary>
		/// Parent is cleared whether or not the node was in this list.
		/// </summary>
		public void RemoveChild(GTNode p_child)
		{
			if(p_child != null)
			{
				m_childNodes.Remove(p_child);
				p_child.Parent = null;
			}
		}
		
		public void RemoveFromParent()
		{
			if(m_parentNode != null)
			{
				m_parentNode.RemoveChild(this);
			}
		}
		
		/// <summary>
		/// A disabled node stops the update for its whole subtree.
		/// </summary>
		public virtual void Update(GameTime p_gameTime)
		{
			if(!Enabled)
				return;

			foreach(GTNode child in m_childNodes)
			{
				child.Update(p_gameTime);
			}
		}

		public virtual void Draw(SpriteBatch p_spriteBatch)
		{
			if(!Enabled)
				return;

			// Sorts the child list each frame so a lower Z draws first and a higher Z ends up on
			// top. The sort is stable, so children with the same Z keep the order they were added in.
			m_childNodes = m_childNodes.OrderBy(delegate(GTNode a) { return a.LocalPosition.Z; }).ToList();
			foreach(GTNode child in m_childNodes)
			{
				child.Draw(p_spriteBatch);
			}
		}
	}
}
