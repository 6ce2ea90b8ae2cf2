// Stand-in for the engine's components and drawing (GUITexture, GUIText, GUI, Camera, Collider, Gizmos, Terrain, Animation): they hold
// what the scripts set, and the host reads it back to show what a player sees.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }

	// Its position is the object's, in viewport units; pixelInset is in pixels from there.
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = Color.white;
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	// What OnGUI drew this frame; rects run from the top left.
	public static class GUI
	{
		public static List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();

		public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(new KeyValuePair<string, Rect>("label " + text, position)); }

		public static bool Button(Rect position, string text)
		{
			drawn.Add(new KeyValuePair<string, Rect>("button " + text, position));
			return Input.mouseDown && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public class Camera : Behaviour { }

	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	// Keeps what was drawn.
	public static class Gizmos
	{
		public static Color color;
		public static List<string> drawn = new List<string>();
		public static void DrawSphere(Vector3 center, float radius) { drawn.Add("sphere " + center + " " + radius); }
		public static void DrawLine(Vector3 from, Vector3 to) { drawn.Add("line " + from + " " + to); }
	}

	public class SplatPrototype
	{
		public Texture2D texture;
		public Vector2 tileSize;
	}

	// Detail layers are square maps of grass counts.
	public class TerrainData : Object
	{
		public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
		public int detailWidth = 4, detailHeight = 4;
		public int alphamapWidth = 4, alphamapHeight = 4, heightmapWidth = 4, heightmapHeight = 4;
		public List<int[,]> detailLayers = new List<int[,]>();
		float[,,] alphamaps = new float[4, 4, 3];

		public int[,] GetDetailLayer(int xBase, int yBase, int width, int height, int layer)
		{
			while (detailLayers.Count <= layer) detailLayers.Add(new int[detailWidth, detailHeight]);
			return (int[,])detailLayers[layer].Clone();
		}

		public void SetDetailLayer(int xBase, int yBase, int layer, int[,] details)
		{
			while (detailLayers.Count <= layer) detailLayers.Add(new int[detailWidth, detailHeight]);
			detailLayers[layer] = (int[,])details.Clone();
		}

		public float[,,] GetAlphamaps(int x, int y, int width, int height) { return (float[,,])alphamaps.Clone(); }
		public void SetAlphamaps(int x, int y, float[,,] map) { alphamaps = (float[,,])map.Clone(); }
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData;
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	// Plays one clip at a time: the last one crossfaded to.
	public class Animation : Behaviour
	{
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public void CrossFade(string animation, float fadeLength) { playing = animation; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
	}
}
