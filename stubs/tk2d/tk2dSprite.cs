// Stand-in for 2D Toolkit's sprite classes: they hold what the game sets on them (sprite, colour,
// clip, order, text); there is no art, so a sprite is a blank placeholder that prints when changed.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> names = new List<string>();
	public int GetSpriteIdByName(string name) { return names.IndexOf(name); }
}

public class tk2dSprite : MonoBehaviour
{
	public int SortingOrder;
	public Color color = new Color(1, 1, 1, 1);
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
	public string spriteName;

	public void SetSprite(int id)
	{
		spriteName = id >= 0 && id < Collection.names.Count ? Collection.names[id] : null;
		Engine.Log("sprite set: " + name + " " + spriteName);
	}
}

public class tk2dClippedSprite : MonoBehaviour
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public void Stop() { Engine.Log("animation stopped: " + name); }
}

public class tk2dTextMesh : MonoBehaviour
{
	string shown = "";
	public string text
	{
		get { return shown; }
		set { shown = value; Engine.Log("text set: " + name + " " + value); }
	}
}
