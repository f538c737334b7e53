// Stand-in for Unity's rendering types: nothing is drawn, but materials, textures and PNGs are real data.
using System.Collections.Generic;
using BigGustave;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear }
	public enum TextureFormat { RGB24, ARGB32 }

	public struct Bounds {
		public Vector3 center;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];

		// Gives the renderer its own copies of its materials on first read, as Unity does.
		public Material[] materials {
			get {
				for(int i = 0; i < sharedMaterials.Length; i++) {
					if(sharedMaterials[i].owner != this)
						sharedMaterials[i] = new Material(sharedMaterials[i]) { owner = this };
				}
				return sharedMaterials;
			}
		}

		/// <summary>
		/// Only the centre is given, always the transform's position, whereas Unity gives the
		/// world-space box around what is rendered, with its extents.
		/// </summary>
		public Bounds bounds { get { return new Bounds { center = transform.position }; } }
	}

	public class MeshFilter : Component {
	}

	public class MeshRenderer : Renderer {
	}

	public class SkinnedMeshRenderer : Renderer {
	}

	public class Shader : Object {
		public static Shader Find(string szName) {
			// A shader of any name is always found here, while Unity returns null for a name it
			// does not know.
			return new Shader { name = szName };
		}
	}

	public class Material : Object {
		public Shader shader;
		internal Renderer owner;
		Dictionary<string, object> props = new Dictionary<string, object>();

		public Material(Shader s) {
			shader = s;
		}

		public Material(Material source) {
			name = source.name;
			shader = source.shader;
			props = new Dictionary<string, object>(source.props);
		}

		public Texture mainTexture {
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetTexture(string szName, Texture tex) {
			props[szName] = tex;
		}

		public Texture GetTexture(string szName) {
			object o;
			return props.TryGetValue(szName, out o) ? (Texture)o : null;
		}

		public void SetFloat(string szName, float f) {
			props[szName] = f;
		}
	}

	public class Texture : Object {
		public int width, height;
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public class Texture2D : Texture {
		TextureFormat format;

		public Texture2D(int w, int h, TextureFormat fmt = TextureFormat.ARGB32, bool bMipmap = true) {
			width = w;
			height = h;
			format = fmt;
		}

		// Render textures hold no pixels, so what is read stays blank.
		public void ReadPixels(Rect source, int destX, int destY) {
		}

		public byte[] EncodeToPNG() {
			// The image is blank, with alpha unless the format is RGB24, whereas Unity encodes the
			// texture's pixels.
			return PngBuilder.Create(width, height, format != TextureFormat.RGB24).Save();
		}
	}

	public class RenderTexture : Texture {
		public static RenderTexture active;

		public static RenderTexture GetTemporary(int w, int h, int nDepth) {
			return new RenderTexture { width = w, height = h };
		}

		public void DiscardContents() {
		}
	}

	public class Light : Behaviour {
	}

	public class ParticleSystem : Component {
		public bool isPlaying = true;

		public void Play(bool bWithChildren) {
			Set(bWithChildren, true);
		}

		public void Stop(bool bWithChildren) {
			Set(bWithChildren, false);
		}

		void Set(bool bWithChildren, bool bPlay) {
			foreach(ParticleSystem ps in bWithChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new[] { this })
				ps.isPlaying = bPlay;
		}
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
	}
}
