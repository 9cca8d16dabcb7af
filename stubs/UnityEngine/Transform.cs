// Stand-in for Unity's Transform: a 2D tree where a child's position is its parent's position plus
// its own local one (the parent's rotation and scale are not applied), and one z rotation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		internal float angle;
		Transform up_;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, ((angle % 360) + 360) % 360); }
			set { angle = value.z; }
		}

		public Vector3 up
		{
			get { double r = angle * Math.PI / 180; return new Vector3((float)-Math.Sin(r), (float)Math.Cos(r), 0); }
		}

		public void Rotate(float x, float y, float z) { angle += z; }

		public Transform parent
		{
			get { return up_; }
			set
			{
				if (up_ != null) up_.children.Remove(this); else Engine.roots.Remove(gameObject);
				up_ = value;
				if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
	}
}
