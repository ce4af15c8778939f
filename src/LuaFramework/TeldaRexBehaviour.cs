/*
 * Gives Lua scripts a set of Unity helpers for UI events, object creation, Spine animation, file
 * access and mesh batching, plus a component whose lifecycle messages forward to delegates. Click
 * handlers added through AddClick go into a static map, so RemoveClick, and ClearClick run from
 * OnDestroy, can dispose of the Lua functions. For image names starting with http, a coroutine
 * first checks an MD5-keyed in-memory list, then a disk folder, and downloads only on a miss. The
 * result is stored in both places, and the list is trimmed by last use. Mesh helpers pack the main
 * textures of several objects into an atlas, rewrite UVs and can merge meshes into vertex-limited
 * batches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using LuaInterface;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LuaFramework
{
	public class TeldaRexBehaviour : View
	{
		/// <summary>
		/// Shared by every instance. Registering a button again disposes of its earlier function
		/// and listeners.
		/// </summary>
		private static Dictionary<GameObject, LuaFunction> buttons = new Dictionary<GameObject, LuaFunction>();

		/// <summary>
		/// updateFuc runs from FixedUpdate, so it follows the fixed physics timestep and can run
		/// zero or several times per rendered frame. noFixUpdateFuc is the per-frame Update hook.
		/// </summary>
		public LuaFucBack updateFuc;

		public LuaFucBack noFixUpdateFuc;

		public LuaFucBack startFuc;

		/// <summary>
		/// Awake runs while AddComponent is still executing, so a delegate assigned to awakeFuc
		/// after AddComponent returns is not called for that instance. startFuc, invoked before the
		/// first Update, can still be set in time.
		/// </summary>
		public LuaFucBack awakeFuc;

		public LuaFucBack onDestroyFuc;

		public LuaFucBack onClickFuc;

		private Vector3 orgPos;

		private Vector3 endPos;

		/// <summary>
		/// Size limit for imageList. When ShowHttpImage finds more entries than this, it sorts them
		/// by last use and destroys the oldest half. With 100, a list of 101 keeps 51.
		/// </summary>
		public static int cacheImageLength = 100;

		/// <summary>
		/// Gates the disk cache. When false, getTextureFromFile checks only memory, downloaded
		/// textures are not compressed, and nothing is written to disk.
		/// </summary>
		public static bool readFromFile = true;

		/// <summary>
		/// Line material shared by every instance, built lazily by CreateLineMaterial on the first
		/// GLDrawLines call.
		/// </summary>
		private static Material mat;

		[NoToLua]
		public class joint
		{
			public Vector3 org;

			public Vector3 end;
		}

		[NoToLua]
		public class CacheImage
		{
			public string md5Str = string.Empty;

			public long lastTime;

			public Texture2D texture;
		}

		public delegate void LuaFucBack();

		/// <summary>
		/// Set by AddApplicationPause on a component created for that purpose; OnApplicationPause
		/// passes the pause flag to it.
		/// </summary>
		private LuaFunction onApplicationPauseCallBack;

		private LuaFunction onApplicationFocusCallBack;

		/// <summary>
		/// In-memory image cache of CacheImage entries, shared by all instances. Lookups scan it
		/// linearly by md5Str. It stays in insertion order until an eviction pass sorts it by
		/// lastTime.
		/// </summary>
		private static ArrayList imageList = new ArrayList();

		protected void Awake()
		{
			if (this.awakeFuc != null)
			{
				this.awakeFuc();
			}
		}

		protected void Start()
		{
			if (this.startFuc != null)
			{
				this.startFuc();
			}
		}

		protected void OnClick()
		{
			if (this.onClickFuc != null)
			{
				this.onClickFuc();
			}
		}

		/// <summary>
		/// Compiles a material from inline shader source that draws vertex colors with alpha
		/// blending, no depth writes and no culling. HideAndDontSave keeps the material and its
		/// shader out of the hierarchy and saved scenes, and stops them from being unloaded as
		/// unused assets, so the static reference stays valid.
		/// </summary>
		public static Material CreateLineMaterial()
		{
			Material material = new Material("Shader \"Lines/Colored Blended\" {SubShader { Pass {  Blend SrcAlpha OneMinusSrcAlpha  ZWrite Off Cull Off Fog { Mode Off }  BindChannels { Bind \"vertex\", vertex Bind \"color\", color }} } }");
			TeldaRexBehaviour.mat = material;
			material.hideFlags = HideFlags.HideAndDontSave;
			TeldaRexBehaviour.mat.shader.hideFlags = HideFlags.HideAndDontSave;
			return TeldaRexBehaviour.mat;
		}

		protected void FixedUpdate()
		{
			if (this.updateFuc != null)
			{
				this.updateFuc();
			}
		}

		protected void Update()
		{
			if (this.noFixUpdateFuc != null)
			{
				this.noFixUpdateFuc();
			}
		}

		/// <summary>
		/// Builds 1000 vertical segments spaced 0.1 apart in x, each running from y 0 to 640 and
		/// shifted by the x position of the object named Camera. It then clears the screen to gray
		/// and draws them in red as GL lines. Segment i = 3 runs from (cx + 0.3, 0) to (cx + 0.3,
		/// 640), where cx is that camera's x.
		/// </summary>
		private void GLDrawLines()
		{
			ArrayList lines = new ArrayList();
			for (int i = 0; i < 1000; i++)
			{
				Vector3[] points = new Vector3[2];
				points[0] = Vector3.zero;
				points[0].x = i * 0.1f;
				points[0].y = 0f;
				points[1] = Vector3.zero;
				points[1].x = i * 0.1f;
				points[1].y = 640f;
				// Looked up by name on every iteration. A scene without an object named Camera
				// gives null here, and GetComponent then throws a NullReferenceException.
				Camera camera = GameObject.Find("Camera").GetComponent<Camera>();
				points[0].x = camera.transform.position.x + points[0].x;
				points[1].x = camera.transform.position.x + points[1].x;
				lines.Add(points);
			}
			// The material is created only once and reused by later calls through the static
			// field.
			if (TeldaRexBehaviour.mat == null)
			{
				TeldaRexBehaviour.CreateLineMaterial();
			}
			GL.Clear(true, true, Color.gray);
			// SetPass must run before GL.Begin so the vertices are drawn with this material's
			// pass.
			TeldaRexBehaviour.mat.SetPass(0);
			GL.PushMatrix();
			GL.LoadOrtho();
			// Each pair of Vertex3 calls makes one segment.
			GL.Begin(GL.LINES);
			GL.Color(new Color(1f, 0f, 0f, 1f));
			foreach (Vector3[] linePoints in lines)
			{
				Vector3 org = linePoints[0];
				Vector3 end = linePoints[1];
				TeldaRexBehaviour.joint lineJoint = new TeldaRexBehaviour.joint();
				lineJoint.org = org;
				lineJoint.end = end;
				GL.Vertex3(lineJoint.org.x, lineJoint.org.y, lineJoint.org.z);
				GL.Vertex3(lineJoint.end.x, lineJoint.end.y, lineJoint.end.z);
			}
			GL.End();
			GL.PopMatrix();
		}

		public static void AddClick(GameObject go, LuaFunction luafunc)
		{
			if (go == null || luafunc == null)
			{
				return;
			}
			// The function is stored so that RemoveClick or ClearClick can dispose of it later.
			// RemoveClick also removes the Button listeners.
			TeldaRexBehaviour.RemoveClick(go);
			TeldaRexBehaviour.buttons.Add(go, luafunc);
			// The object must already carry a Button; unlike AddButtonEvent, nothing is added
			// here. The listener passes go back to the Lua function as its only argument.
			go.GetComponent<Button>().onClick.AddListener(delegate()
			{
				luafunc.Call(new object[]
				{
					go
				});
			});
		}

		public static void AddApplicationPause(GameObject go, LuaFunction luafunc)
		{
			// Each call adds a new component rather than reusing one, so calling it twice on the
			// same object registers two independent callbacks.
			TeldaRexBehaviour teldaRexBehaviour = go.AddComponent<TeldaRexBehaviour>();
			teldaRexBehaviour.onApplicationPauseCallBack = luafunc;
		}

		private void OnApplicationPause(bool pauseState)
		{
			if (this.onApplicationPauseCallBack != null)
			{
				this.onApplicationPauseCallBack.Call(new object[]
				{
					pauseState
				});
			}
		}

		public static void AddApplicationFocus(GameObject go, LuaFunction luafuc)
		{
			// Like AddApplicationPause, this adds a separate component per call, so the pause and
			// focus callbacks live on different instances.
			TeldaRexBehaviour teldaRexBehaviour = go.AddComponent<TeldaRexBehaviour>();
			teldaRexBehaviour.onApplicationFocusCallBack = luafuc;
		}

		private void OnApplicationFocus(bool focusState)
		{
			if (this.onApplicationFocusCallBack != null)
			{
				this.onApplicationFocusCallBack.Call(new object[]
				{
					focusState
				});
			}
		}

		/// <summary>
		/// Disposes of the stored function, forgets it and removes the onClick listeners.
		/// </summary>
		public static void RemoveClick(GameObject go)
		{
			if (go == null)
			{
				return;
			}
			LuaFunction luaFunction = null;
			if (TeldaRexBehaviour.buttons.TryGetValue(go, out luaFunction))
			{
				// Dispose runs before the entry is removed, so the Lua reference is released once.
				// AddClick relies on this to replace an earlier registration.
				luaFunction.Dispose();
				luaFunction = null;
				TeldaRexBehaviour.buttons.Remove(go);
				go.GetComponent<Button>().onClick.RemoveAllListeners();
			}
		}

		/// <summary>
		/// Disposes of the functions registered for this object, its children and destroyed
		/// objects. OnDestroy calls it; clicks registered elsewhere stay.
		/// </summary>
		public void ClearClick()
		{
			// ToList takes a snapshot because entries are removed inside the loop, and changing a
			// Dictionary while enumerating it directly throws. A destroyed GameObject key compares
			// equal to null through Unity's overloaded equality, so its entry is dropped too.
			foreach (KeyValuePair<GameObject, LuaFunction> keyValuePair in TeldaRexBehaviour.buttons.ToList())
			{
				// IsChildOf is also true for this object's own transform and for descendants at
				// any depth.
				if (keyValuePair.Key == null || keyValuePair.Key.transform.IsChildOf(base.transform))
				{
					if (keyValuePair.Value != null)
					{
						keyValuePair.Value.Dispose();
					}
					TeldaRexBehaviour.buttons.Remove(keyValuePair.Key);
				}
			}
		}

		public static void OnInputFieldEditEnd(GameObject obj, LuaFunction luafunc)
		{
			InputField inputField = obj.GetComponent<InputField>();
			if (inputField == null)
			{
				return;
			}
			// Listeners are appended, so after repeated calls on the same field each edit end
			// calls every registered function with the final text.
			inputField.onEndEdit.AddListener(delegate(string str)
			{
				luafunc.Call(new object[]
				{
					str
				});
			});
		}

		/// <summary>
		/// Depth-first search. Each child's name is tested before its own subtree is searched, and
		/// the first match in that order wins; parentObj's own name is never compared. For children
		/// A (which has a child X) and X, the X under A is returned, because A's subtree is
		/// searched before the next sibling.
		/// </summary>
		public static GameObject QuickGetChild(GameObject parentObj, string name)
		{
			int childCount = parentObj.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				GameObject child = parentObj.transform.GetChild(i).gameObject;
				if (child.name == name)
				{
					return child;
				}
				child = TeldaRexBehaviour.QuickGetChild(child, name);
				if (child != null)
				{
					return child;
				}
			}
			return null;
		}

		public static void AddButtonEvent(GameObject gameObj, LuaFunction function)
		{
			// A Button is added when missing, and RemoveAllListeners drops every earlier onClick
			// listener, including one set by AddClick, so only this function runs on click. The
			// function is not recorded in buttons, so RemoveClick and ClearClick never dispose of
			// it.
			Button button = gameObj.GetComponent<Button>();
			if (button == null)
			{
				button = gameObj.AddComponent<Button>();
			}
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(delegate()
			{
				function.Call();
			});
		}

		public static void AddSliderEvent(GameObject gameObj, LuaFunction function)
		{
			Slider slider = gameObj.GetComponent<Slider>();
			if (slider == null)
			{
				return;
			}
			// Listeners accumulate across calls, and each receives the new slider value as a
			// float. Without a Slider the call returns silently.
			slider.onValueChanged.AddListener(delegate(float value)
			{
				function.Call(new object[]
				{
					value
				});
			});
		}

		/// <summary>
		/// Destroys every root-level object except EventSystem, GameManager, Camera and GuiCamera.
		/// Only the direct children of Canvas are cleared, except GuiCamera, so the Canvas itself
		/// survives. FindObjectsOfType also returns children, which are skipped.
		/// </summary>
		[NoToLua]
		public static void RemoveAllGameObject()
		{
			GameObject[] allObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
			for (int i = 0; i < allObjects.Length; i++)
			{
				string name = allObjects[i].name;
				if (allObjects[i].transform.parent == null && !(name == "EventSystem") && !(name == "GameManager") && !(name == "Camera"))
				{
					if (name == "Canvas")
					{
						// childCount is read once. Destruction is deferred to the end of the
						// frame, so GetChild(j) still indexes the original children while the loop
						// runs.
						int childCount = allObjects[i].transform.childCount;
						for (int j = 0; j < childCount; j++)
						{
							GameObject child = allObjects[i].transform.GetChild(j).gameObject;
							if (child.name != "GuiCamera")
							{
								TeldaRexBehaviour.RemoveFromBackUp(child);
								UnityEngine.Object.DestroyObject(child);
							}
						}
					}
					else
					{
						if (!(name == "GuiCamera"))
						{
							TeldaRexBehaviour.RemoveFromBackUp(allObjects[i]);
							UnityEngine.Object.DestroyObject(allObjects[i]);
						}
					}
				}
			}
			TeldaRexBehaviour.clearCache();
		}

		[NoToLua]
		public static void RemoveAllChildInGameObject(GameObject obj)
		{
			// The same deferred destruction lets this loop index children by position without
			// skipping any; obj itself survives.
			int childCount = obj.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				GameObject child = obj.transform.GetChild(i).gameObject;
				TeldaRexBehaviour.RemoveFromBackUp(child);
				UnityEngine.Object.DestroyObject(child);
			}
		}

		[NoToLua]
		public static void startObjectCache()
		{
		}

		[NoToLua]
		public static void stopObjectCache()
		{
		}

		[NoToLua]
		public static void clearCache()
		{
		}

		[NoToLua]
		public static void RemoveFromBackUp(object obj)
		{
		}

		/// <summary>
		/// Heights come from the sizeDelta of the ScrollRect object and of its content. With a
		/// 400-high view and 1000-high content, content y becomes 600. Content shorter than the
		/// view leaves the position unchanged.
		/// </summary>
		public static void ScrollRectMoveToBottom(GameObject obj)
		{
			ScrollRect scrollRect = obj.GetComponent<ScrollRect>();
			if (scrollRect == null)
			{
				return;
			}
			RectTransform viewTransform = scrollRect.GetComponent<RectTransform>();
			float viewHeight = viewTransform.sizeDelta.y;
			float contentHeight = scrollRect.content.GetComponent<RectTransform>().sizeDelta.y;
			float offset = contentHeight - viewHeight;
			if (offset < 0f)
			{
				return;
			}
			RectTransform contentTransform = scrollRect.content.GetComponent<RectTransform>();
			contentTransform.localPosition = new Vector2(contentTransform.localPosition.x, offset);
		}

		[NoToLua]
		public static void SetSpriteImage(GameObject gameObject, string name)
		{
			Texture2D texture = null;
			// Names starting with http load asynchronously through ShowHttpImage, hosted on the
			// GameManager because a static method has no MonoBehaviour of its own to run a
			// coroutine. Other names are resolved immediately.
			if (!name.StartsWith("http"))
			{
				texture = TeldaRexUtils.getTexture2DByName(name);
				// With no texture under this name, a sprite lookup is tried instead. The sprite is
				// assigned even when that lookup returns null, which clears any current sprite.
				if (texture == null)
				{
					Sprite spriteByName = TeldaRexUtils.getSpriteByName(name);
					SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
					Image image = gameObject.GetComponent<Image>();
					if (spriteRenderer != null)
					{
						spriteRenderer.sprite = spriteByName;
					}
					if (image != null)
					{
						image.sprite = spriteByName;
					}
					return;
				}
				SpriteRenderer textureRenderer = gameObject.GetComponent<SpriteRenderer>();
				Image textureImage = gameObject.GetComponent<Image>();
				// The found texture is wrapped in a sprite and applied to whichever of
				// SpriteRenderer and Image is present; both get it if both exist.
				Sprite spriteByTexture = TeldaRexUtils.getSpriteByTexture(texture);
				if (textureRenderer != null)
				{
					textureRenderer.sprite = spriteByTexture;
				}
				if (textureImage != null)
				{
					textureImage.sprite = spriteByTexture;
				}
			}
			else
			{
				LuaHelper.GetGameManager().StartCoroutine(TeldaRexBehaviour.ShowHttpImage(gameObject, name));
			}
		}

		/// <summary>
		/// Builds the absolute path under Util.DataPath that the File and Directory calls use. It
		/// creates the imageCache folder as a side effect, so callers can write into it directly.
		/// </summary>
		private static string getImageFilePath(string md5Str)
		{
			string folder = Util.DataPath + "imageCache";
			string result = folder + "/" + md5Str;
			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}
			return result;
		}

		/// <summary>
		/// The same file expressed through Util.GetRelativePath, which is the form handed to WWW;
		/// File calls use getImageFilePath instead.
		/// </summary>
		private static string getImageFilePathRelative(string md5Str)
		{
			string relativePath = Util.GetRelativePath();
			return relativePath + "imageCache/" + md5Str;
		}

		[NoToLua]
		public static Texture2D getTextureFromFile(string md5Str)
		{
			int i = 0;
			while (i < TeldaRexBehaviour.imageList.Count)
			{
				TeldaRexBehaviour.CacheImage cacheImage = (TeldaRexBehaviour.CacheImage)TeldaRexBehaviour.imageList[i];
				if (cacheImage.md5Str == md5Str)
				{
					cacheImage.lastTime = (int)(Time.realtimeSinceStartup * 1000f);
					return cacheImage.texture;
				}
				i++;
			}
			if (!TeldaRexBehaviour.readFromFile)
			{
				return null;
			}
			string filePath = TeldaRexBehaviour.getImageFilePath(md5Str);
			// Files under 1024 bytes are treated as absent. A 500-byte file returns null here, and
			// ShowHttpImage downloads the image again.
			if (!File.Exists(filePath) || new FileInfo(filePath).Length < 1024L)
			{
				return null;
			}
			string relativeFilePath = TeldaRexBehaviour.getImageFilePathRelative(md5Str);
			// The WWW request cannot be yielded here, so it is waited for. Textures loaded from
			// disk are added to the in-memory list.
			WWW www = new WWW(relativeFilePath);
			// The loop ends on either completion or error, and only an error-free result is used
			// below.
			while (!www.isDone && www.error == null)
			{
				System.Threading.Thread.Sleep(10);
			}
			if (www != null && www.error == null)
			{
				Texture2D texture = www.texture;
				TeldaRexBehaviour.AddImageToCache(texture, md5Str);
				return texture;
			}
			return null;
		}

		/// <summary>
		/// Appends without checking for an existing md5Str, so callers avoid adding a key twice.
		/// ShowHttpImage skips this for textures that getTextureFromFile already returned.
		/// </summary>
		private static void AddImageToCache(Texture2D texture, string md5Str)
		{
			TeldaRexBehaviour.CacheImage cacheImage = new TeldaRexBehaviour.CacheImage();
			cacheImage.lastTime = (int)(Time.realtimeSinceStartup * 1000f);
			cacheImage.texture = texture;
			cacheImage.md5Str = md5Str;
			TeldaRexBehaviour.imageList.Add(cacheImage);
		}

		/// <summary>
		/// Coroutine behind SetSpriteImage for URLs. It keys the image by the MD5 of the URL, tries
		/// getTextureFromFile, and downloads only on a miss. A downloaded texture is compressed and
		/// cached in memory. Outside the editor, with readFromFile on, its raw bytes are also
		/// written to the disk cache. Finally the in-memory list is trimmed once it has grown past
		/// cacheImageLength.
		/// </summary>
		private static IEnumerator ShowHttpImage(GameObject obj, string url)
		{
			string mdStr = TeldaRexBehaviour.Md5Sum(url);
			Texture2D texture = TeldaRexBehaviour.getTextureFromFile(mdStr);
			// Yielding a plain object makes Unity resume the coroutine on the next frame, whether
			// or not the texture was found.
			yield return texture;
			bool findInFile = false;
			WWW www = null;
			if (texture != null)
			{
				findInFile = true;
			}
			else
			{
				www = new WWW(url);
				yield return www;
				if (www.error != null)
				{
					// A failed download ends the coroutine before any sprite is set and before the
					// eviction pass.
					yield break;
				}
				texture = www.texture;
			}
			// If obj was destroyed while the download ran, nothing is assigned or cached, but the
			// eviction check below still runs.
			if (texture != null && obj != null)
			{
				if (!findInFile && TeldaRexBehaviour.readFromFile)
				{
					texture.Compress(false);
				}
				if (!findInFile)
				{
					TeldaRexBehaviour.AddImageToCache(texture, mdStr);
				}
				Sprite sprite = TeldaRexUtils.getSpriteByTexture(texture);
				SpriteRenderer spriteRenderer = obj.GetComponent<SpriteRenderer>();
				Image image = obj.GetComponent<Image>();
				if (spriteRenderer != null)
				{
					spriteRenderer.sprite = sprite;
				}
				if (image != null)
				{
					image.sprite = sprite;
				}
				if (!findInFile && TeldaRexBehaviour.readFromFile && www != null && !Application.isEditor)
				{
					// The downloaded bytes are saved, not the compressed texture, so a later disk
					// load decodes the file again.
					byte[] bytes = www.bytes;
					string imageFilePath = TeldaRexBehaviour.getImageFilePath(mdStr);
					if (!File.Exists(imageFilePath))
					{
						File.Create(imageFilePath).Dispose();
					}
					File.WriteAllBytes(imageFilePath, bytes);
				}
			}
			int length = TeldaRexBehaviour.imageList.Count;
			if (length > TeldaRexBehaviour.cacheImageLength)
			{
				// Exchange sort by ascending lastTime. The four list operations swap positions i
				// and j. Starting from E at i and L at j: removing i shifts L to j-1, inserting E
				// at j follows it, removing j-1 drops L, and inserting L at i leaves L at i and E
				// at j. Assigning earlier = later keeps the comparison on the item now at i.
				for (int i = 0; i < TeldaRexBehaviour.imageList.Count; i++)
				{
					for (int j = i + 1; j < TeldaRexBehaviour.imageList.Count; j++)
					{
						TeldaRexBehaviour.CacheImage earlier = (TeldaRexBehaviour.CacheImage)TeldaRexBehaviour.imageList[i];
						TeldaRexBehaviour.CacheImage later = (TeldaRexBehaviour.CacheImage)TeldaRexBehaviour.imageList[j];
						if (later.lastTime < earlier.lastTime)
						{
							TeldaRexBehaviour.imageList.RemoveAt(i);
							TeldaRexBehaviour.imageList.Insert(j, earlier);
							TeldaRexBehaviour.imageList.RemoveAt(j - 1);
							TeldaRexBehaviour.imageList.Insert(i, later);
							earlier = later;
						}
					}
				}
				// With the list sorted oldest first, the first cacheImageLength / 2 entries are
				// destroyed. For 100 that is 50 textures, so 101 entries shrink to 51.
				for (int k = 0; k < TeldaRexBehaviour.cacheImageLength / 2; k++)
				{
					TeldaRexBehaviour.CacheImage oldest = (TeldaRexBehaviour.CacheImage)TeldaRexBehaviour.imageList[0];
					UnityEngine.Object.Destroy(oldest.texture);
					TeldaRexBehaviour.imageList.RemoveAt(0);
				}
				GC.Collect();
			}
			yield break;
		}

		public static GameObject CreateSprite(string name)
		{
			// The object is created at the scene root. For an http name the sprite appears only
			// after ShowHttpImage finishes, so the returned object starts blank.
			GameObject gameObject = new GameObject();
			gameObject.AddComponent<SpriteRenderer>();
			TeldaRexBehaviour.SetSpriteImage(gameObject, name);
			return gameObject;
		}

		public static GameObject CreateImage(string name)
		{
			GameObject gameObject = new GameObject();
			gameObject.AddComponent<Image>();
			TeldaRexBehaviour.SetSpriteImage(gameObject, name);
			return gameObject;
		}

		/// <summary>
		/// Moves all child renderers so the lowest sortingOrder becomes order, keeping their
		/// relative spacing. For example, orders 5, 7 with order = 20 become 20, 22.
		/// </summary>
		public static void SetSpriteOrder(GameObject obj, int order)
		{
			Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
			// Starts at short.MaxValue (32767), the top of the sortingOrder range. With no
			// renderers, the second loop does nothing.
			int minOrder = short.MaxValue;
			foreach (Renderer renderer in renderers)
			{
				if (renderer.sortingOrder < minOrder)
				{
					minOrder = renderer.sortingOrder;
				}
			}
			foreach (Renderer renderer in renderers)
			{
				renderer.sortingOrder = order + (renderer.sortingOrder - minOrder);
			}
		}

		public static GameObject FindChild(GameObject obj, string name)
		{
			// Transform.Find accepts slash-separated paths such as a/b and searches only below
			// obj, not obj itself. A miss is logged and returns null.
			Transform child = obj.transform.Find(name);
			if (child == null)
			{
				Debug.Log("FindChild " + name + "  error");
				return null;
			}
			return obj.transform.Find(name).gameObject;
		}

		/// <summary>
		/// The false flag is passed to TeldaRexUtils.getPrefabByName. CreatePerfabOnlyResources
		/// passes true. The scale is reset to 1 after instantiation.
		/// </summary>
		public static GameObject CreatePerfab(string name)
		{
			GameObject prefab = TeldaRexUtils.getPrefabByName(name, false);
			if (prefab == null)
			{
				Debug.Log("createPerfab null " + name);
				return null;
			}
			GameObject instance = UnityEngine.Object.Instantiate<GameObject>(prefab);
			instance.transform.localScale = Vector3.one;
			return instance;
		}

		public static GameObject CreatePerfabOnlyResources(string name)
		{
			GameObject prefab = TeldaRexUtils.getPrefabByName(name, true);
			if (prefab == null)
			{
				Debug.Log("createPerfab null " + name);
				return null;
			}
			GameObject instance = UnityEngine.Object.Instantiate<GameObject>(prefab);
			instance.transform.localScale = Vector3.one;
			return instance;
		}

		/// <summary>
		/// SetParent keeps world position by default, so the text stays at the world origin rather
		/// than moving to the parent's position. The scale Vector3(0.2, 0.2) leaves z at 0.
		/// </summary>
		public static GameObject CreateTextMeshOnParentGameObject(GameObject obj, string text)
		{
			GameObject gameObject = new GameObject();
			TextMesh textMesh = gameObject.AddComponent<TextMesh>();
			textMesh.text = text;
			gameObject.transform.SetParent(obj.transform);
			textMesh.transform.localScale = new Vector3(0.2f, 0.2f);
			textMesh.anchor = TextAnchor.MiddleCenter;
			textMesh.fontSize = 30;
			return gameObject;
		}

		/// <summary>
		/// Builds a UI Spine object from scratch. A missing skeleton asset logs, destroys the new
		/// object and returns null. Initialize, UpdateWorldTransform and UpdateMesh are called in
		/// that order, so a mesh exists as soon as the object is returned.
		/// </summary>
		public static GameObject CreateSpineUiSkeleton(string skeletonDataPath, string startAnimation, bool loop, float timeScale)
		{
			GameObject gameObject = new GameObject();
			SkeletonGraphic skeletonGraphic = gameObject.AddComponent<SkeletonGraphic>();
			skeletonGraphic.skeletonDataAsset = TeldaRexUtils.getSkeletonDataByName(skeletonDataPath);
			if (skeletonGraphic.skeletonDataAsset == null)
			{
				Debug.Log("CreateSpineUiSkeleton get null " + skeletonDataPath);
				UnityEngine.Object.Destroy(gameObject);
				return null;
			}
			skeletonGraphic.startingAnimation = startAnimation;
			skeletonGraphic.startingLoop = loop;
			skeletonGraphic.timeScale = timeScale;
			skeletonGraphic.material = Resources.Load<Material>("Shaders/SkeletonGraphicDefault");
			skeletonGraphic.Initialize(false);
			skeletonGraphic.Skeleton.UpdateWorldTransform();
			skeletonGraphic.UpdateMesh();
			return gameObject;
		}

		/// <summary>
		/// Swaps the skeleton data on an existing SkeletonGraphic, or failing that a
		/// SkeletonAnimation. Both paths advance time by 1 second after Initialize, so the start
		/// animation is applied and the pose reflects it immediately. Any exception is caught and
		/// logged with its stack trace.
		/// </summary>
		public static void SetGameObjectSpineSkeleton(GameObject obj, string skeletonDataPath, string startAnimation, bool loop, float timeScale)
		{
			try
			{
				SkeletonGraphic graphic = obj.GetComponent<SkeletonGraphic>();
				if (graphic != null)
				{
					graphic.Clear();
					graphic.skeletonDataAsset = TeldaRexUtils.getSkeletonDataByName(skeletonDataPath);
					graphic.startingAnimation = startAnimation;
					graphic.startingLoop = loop;
					graphic.timeScale = timeScale;
					graphic.material = Resources.Load<Material>("Shaders/SkeletonGraphicDefault");
					graphic.Initialize(false);
					graphic.Update(1f);
					graphic.AnimationState.Update(1f);
					graphic.LateUpdate();
					graphic.UpdateMesh();
					graphic.Skeleton.UpdateWorldTransform();
				}
				else
				{
					SkeletonAnimation skeletonAnimation = obj.GetComponent<SkeletonAnimation>();
					if (skeletonAnimation != null)
					{
						skeletonAnimation.skeletonDataAsset = TeldaRexUtils.getSkeletonDataByName(skeletonDataPath);
						skeletonAnimation.skeletonDataAsset.Reset();
						// An animation name not found in the new data throws here. The exception
						// is ignored, so initialization still runs with the new asset.
						try
						{
							skeletonAnimation.AnimationName = startAnimation;
						}
						catch (Exception)
						{
						}
						skeletonAnimation.Initialize(true);
						skeletonAnimation.loop = loop;
						skeletonAnimation.timeScale = timeScale;
						skeletonAnimation.skeleton.Update(1f);
						skeletonAnimation.state.Update(1f);
						skeletonAnimation.state.Apply(skeletonAnimation.skeleton);
					}
					else
					{
						Debug.Log("CreateSpineUiSkeleton get null " + skeletonDataPath);
					}
				}
			}
			catch (Exception ex)
			{
				Debug.Log("SetGameObjectSpineSkeleton  " + ex.Message + "  " + ex.StackTrace);
			}
		}

		/// <summary>
		/// Replaces track 0 with the named animation. The closing log line runs on every path
		/// except the SkeletonGraphic return, including a SkeletonAnimation success and a caught
		/// exception.
		/// </summary>
		public static void SetSpineSkeletonAnimation(GameObject obj, string animationName, bool loop)
		{
			try
			{
				SkeletonGraphic graphic = obj.GetComponent<SkeletonGraphic>();
				if (graphic != null)
				{
					graphic.AnimationState.SetAnimation(0, animationName, loop);
					return;
				}
				else
				{
					SkeletonAnimation skeletonAnimation = obj.GetComponent<SkeletonAnimation>();
					if (skeletonAnimation != null)
					{
						skeletonAnimation.AnimationState.SetAnimation(0, animationName, loop);
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogError("spine " + ex.Message);
			}
			Debug.Log("SetSpineUiSkeletonAnimation SkeletonGraphic is null");
		}

		/// <summary>
		/// Plays animationName1 once on track 0 and, when that entry completes, starts
		/// animationName2 with the given loop flag. If animationName1 is already current on track
		/// 0, the call does nothing, so repeated calls do not restart it. Complete is attached to
		/// the entry returned by SetAnimation, so it fires only for that run.
		/// </summary>
		public static void SetSpineSkeletonAnimationWithEndingAnimation(GameObject obj, string animationName1, string animationName2, bool loop)
		{
			try
			{
				SkeletonGraphic skeleton = obj.GetComponent<SkeletonGraphic>();
				if (skeleton != null)
				{
					if (skeleton.AnimationState.GetCurrent(0) != null && skeleton.AnimationState.GetCurrent(0).animation.name == animationName1)
					{
						return;
					}
					skeleton.AnimationState.SetAnimation(0, animationName1, false).Complete += delegate(Spine.AnimationState a, int b, int c)
					{
						skeleton.AnimationState.SetAnimation(0, animationName2, loop);
					};
					return;
				}
				else
				{
					SkeletonAnimation animation = obj.GetComponent<SkeletonAnimation>();
					if (animation != null)
					{
						if (animation.AnimationState.GetCurrent(0) != null && animation.AnimationState.GetCurrent(0).animation.name == animationName1)
						{
							return;
						}
						animation.AnimationState.SetAnimation(0, animationName1, false).Complete += delegate(Spine.AnimationState a, int b, int c)
						{
							animation.AnimationState.SetAnimation(0, animationName2, loop);
						};
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogError("spine " + ex.Message);
			}
			Debug.Log("SetSpineUiSkeletonAnimation SkeletonGraphic is null");
		}

		public static void SetSpineSkeletonSkin(GameObject obj, string skinName)
		{
			try
			{
				SkeletonGraphic graphic = obj.GetComponent<SkeletonGraphic>();
				if (graphic != null)
				{
					// FindSkin returns null for an unknown name, which is logged and leaves the
					// current skin in place. UpdateMesh rebuilds the UI mesh so the new skin shows
					// at once.
					Spine.Skin skin = graphic.SkeletonDataAsset.GetSkeletonData(true).FindSkin(skinName);
					if (skin == null)
					{
						Debug.Log("SetSpineUiSkeletonSkin " + skinName + " is not found");
					}
					else
					{
						graphic.Skeleton.SetSkin(skin);
						graphic.UpdateMesh();
					}
					return;
				}
				else
				{
					SkeletonAnimation skeletonAnimation = obj.GetComponent<SkeletonAnimation>();
					if (skeletonAnimation != null)
					{
						Spine.Skin animationSkin = skeletonAnimation.SkeletonDataAsset.GetSkeletonData(true).FindSkin(skinName);
						if (animationSkin == null)
						{
							Debug.Log("SetSpineUiSkeletonSkin " + skinName + " is not found");
						}
						else
						{
							skeletonAnimation.Skeleton.SetSkin(animationSkin);
						}
						return;
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogError("spine " + ex.Message);
			}
			Debug.Log("SetSpineSkeletonSkin  is null");
		}

		/// <summary>
		/// Builds a two-point LineRenderer with equal start and end widths. Reading
		/// lineRenderer.material after assigning it gives this renderer its own material copy, so
		/// the color change does not affect other lines that use the same material.
		/// </summary>
		public static GameObject newLineObject(float x1, float y1, float z1, float x2, float y2, float z2, float weight, Color color)
		{
			GameObject gameObject = new GameObject();
			LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
			lineRenderer.SetWidth(weight, weight);
			Vector3[] positions = new Vector3[2];
			positions[0] = new Vector3(x1, y1, z1);
			positions[1] = new Vector3(x2, y2, z2);
			lineRenderer.SetPositions(positions);
			lineRenderer.SetVertexCount(2);
			lineRenderer.material = TeldaRexUtils.getMaterialByName("gameui/line.mat");
			lineRenderer.material.color = color;
			lineRenderer.SetColors(color, color);
			return gameObject;
		}

		/// <summary>
		/// An existing component is returned as is. serverAddress is applied only when a new one is
		/// added, so a second call with another address does not change it.
		/// </summary>
		public static TeldaRexWebSocket AddWebSocketConnect(GameObject obj, string serverAddress)
		{
			TeldaRexWebSocket teldaRexWebSocket = obj.GetComponent<TeldaRexWebSocket>();
			if (teldaRexWebSocket != null)
			{
				return teldaRexWebSocket;
			}
			teldaRexWebSocket = obj.AddComponent<TeldaRexWebSocket>();
			teldaRexWebSocket.ServerAdress = serverAddress;
			return teldaRexWebSocket;
		}

		public static GameObject CloneObject(GameObject gameObject, Vector3 position, Quaternion rotation)
		{
			return UnityEngine.Object.Instantiate<GameObject>(gameObject, position, rotation);
		}

		/// <summary>
		/// SetNativeSize first resets the rect to the sprite's pixel size, so the factors scale
		/// from that size, not the current one. A 100x50 sprite with 2 and 0.5 gives 200x25. The
		/// object must carry an Image.
		/// </summary>
		public static void SetImageScale(GameObject gameObject, float scaleX, float scaleY)
		{
			Image image = gameObject.GetComponent<Image>();
			image.SetNativeSize();
			RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
			Vector2 sizeDelta = rectTransform.sizeDelta;
			sizeDelta.x *= scaleX;
			sizeDelta.y *= scaleY;
			rectTransform.sizeDelta = sizeDelta;
		}

		/// <summary>
		/// UI objects get the size directly. Otherwise the scale is multiplied by target over
		/// current world bounds: bounds width 2 at scale 1 with width 4 gives scale x 2. The z
		/// scale is kept.
		/// </summary>
		public static void SetObjectWidthAndHeight(GameObject gameObject, float width, float height)
		{
			RectTransform rectTransform = gameObject.GetComponent<RectTransform>();
			if (rectTransform != null)
			{
				rectTransform.sizeDelta = new Vector2(width, height);
				return;
			}
			float boundsHeight = gameObject.GetComponent<Renderer>().bounds.size.y;
			float boundsWidth = gameObject.GetComponent<Renderer>().bounds.size.x;
			float x = gameObject.transform.localScale.x;
			float y = gameObject.transform.localScale.y;
			float z = gameObject.transform.localScale.z;
			float newScaleX = width / boundsWidth * x;
			float newScaleY = height / boundsHeight * y;
			gameObject.transform.localScale = new Vector3(newScaleX, newScaleY, z);
		}

		/// <summary>
		/// Distance in screen pixels between two world points as seen by the camera on obj; screen
		/// depth z is ignored. Screen points (0,0) and (3,4) give 5.
		/// </summary>
		public static float getScreenLengthByWorldData(GameObject obj, float x1, float y1, float z1, float x2, float y2, float z2)
		{
			Camera camera = obj.GetComponent<Camera>();
			Vector3 screenPos1 = camera.WorldToScreenPoint(new Vector3(x1, y1, z1));
			Vector3 screenPos2 = camera.WorldToScreenPoint(new Vector3(x2, y2, z2));
			return (float)Math.Sqrt((screenPos1.x - screenPos2.x) * (screenPos1.x - screenPos2.x) + (screenPos1.y - screenPos2.y) * (screenPos1.y - screenPos2.y));
		}

		public static float twoVectorLength(Vector3 pos1, Vector3 pos2)
		{
			return (pos2 - pos1).magnitude;
		}

		/// <summary>
		/// nowObj takes sourceObj's parent, its world position, optionally its local scale, and its
		/// sizeDelta when both are UI objects. sourceObj is then destroyed at the end of the frame.
		/// Rotation is not copied.
		/// </summary>
		public static void GameObjectReplace(GameObject sourceObj, GameObject nowObj, bool withScale)
		{
			if (sourceObj == null)
			{
				Debug.Log("sourceObj is null");
				return;
			}
			if (nowObj == null)
			{
				Debug.Log("nowObj is null");
				return;
			}
			nowObj.transform.SetParent(sourceObj.transform.parent);
			nowObj.transform.position = sourceObj.transform.position;
			if (withScale)
			{
				nowObj.transform.localScale = sourceObj.transform.localScale;
			}
			RectTransform sourceRect = sourceObj.GetComponent<RectTransform>();
			if (sourceRect != null)
			{
				RectTransform nowRect = nowObj.GetComponent<RectTransform>();
				if (nowRect != null)
				{
					nowRect.sizeDelta = sourceRect.sizeDelta;
				}
			}
			UnityEngine.Object.Destroy(sourceObj);
		}

		/// <summary>
		/// Applies to direct children only. Adding an Image gives the child a RectTransform, which
		/// is read right after. The SpriteRenderer is removed at the end of the frame.
		/// </summary>
		public static void ChangeSpriteObject2ImageObject(GameObject obj, int width, int height)
		{
			int childCount = obj.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				GameObject child = obj.transform.GetChild(i).gameObject;
				SpriteRenderer spriteRenderer = child.GetComponent<SpriteRenderer>();
				if (spriteRenderer != null)
				{
					Image image = child.AddComponent<Image>();
					image.sprite = spriteRenderer.sprite;
					UnityEngine.Object.Destroy(spriteRenderer);
					RectTransform rectTransform = child.GetComponent<RectTransform>();
					rectTransform.sizeDelta = new Vector2(width, height);
				}
			}
		}

		public static void ChangeImageObject2SpriteObject(GameObject obj, int width, int height)
		{
			int childCount = obj.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				GameObject child = obj.transform.GetChild(i).gameObject;
				Image image = child.GetComponent<Image>();
				if (image != null)
				{
					SpriteRenderer spriteRenderer = child.AddComponent<SpriteRenderer>();
					spriteRenderer.sprite = image.sprite;
					child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, 0f);
					// The Image is destroyed immediately, before the CanvasRenderer, because it
					// requires a CanvasRenderer, and Unity will not remove a component that
					// another component on the object still depends on.
					UnityEngine.Object.DestroyImmediate(image);
					UnityEngine.Object.DestroyImmediate(child.GetComponent<CanvasRenderer>());
				}
			}
		}

		/// <summary>
		/// Paths are relative to Util.DataPath, and File.CreateText replaces an existing file's
		/// contents.
		/// </summary>
		public static void CreateFile(string fileName, string content)
		{
			StreamWriter streamWriter = File.CreateText(Util.DataPath + fileName);
			streamWriter.Write(content);
			streamWriter.Close();
		}

		public static void CreateFile(string fileName, byte[] content)
		{
			FileStream fileStream = File.Create(Util.DataPath + fileName);
			fileStream.Write(content, 0, content.Length);
			fileStream.Close();
		}

		/// <summary>
		/// True for either a file or a folder at that path.
		/// </summary>
		public static bool CheckFile(string fileName)
		{
			return File.Exists(Util.DataPath + fileName) || Directory.Exists(Util.DataPath + fileName);
		}

		/// <summary>
		/// A missing file yields an empty string here, whereas ReadFileWWW and ReadAllByte return
		/// null.
		/// </summary>
		public static string ReadFile(string fileName)
		{
			if (!File.Exists(Util.DataPath + fileName))
			{
				return string.Empty;
			}
			return File.ReadAllText(Util.DataPath + fileName);
		}

		/// <summary>
		/// The existence check uses Util.DataPath, while the request is built from
		/// Util.GetRelativePath, the form WWW accepts. The request starts at once, and the caller
		/// yields on it or polls it.
		/// </summary>
		public static WWW ReadFileWWW(string fileName)
		{
			if (!File.Exists(Util.DataPath + fileName))
			{
				return null;
			}
			string relativePath = Util.GetRelativePath();
			return new WWW(relativePath + fileName);
		}

		public static byte[] ReadAllByte(string fileName)
		{
			if (!File.Exists(Util.DataPath + fileName))
			{
				return null;
			}
			return File.ReadAllBytes(Util.DataPath + fileName);
		}

		/// <summary>
		/// Takes a full path, not one under Util.DataPath. Contents are deleted depth first, so
		/// each non-recursive Directory.Delete meets an empty folder. A missing folder is ignored.
		/// </summary>
		public static void DeleteFolder(string fileName)
		{
			if (Directory.Exists(fileName))
			{
				string[] entries = Directory.GetFileSystemEntries(fileName);
				foreach (string path in entries)
				{
					if (File.Exists(path))
					{
						File.Delete(path);
					}
					else
					{
						TeldaRexBehaviour.DeleteFolder(path);
					}
				}
				Directory.Delete(fileName);
			}
		}

		/// <summary>
		/// Accepts a name under Util.DataPath that may be a file or a folder. A folder is emptied
		/// through DeleteFolder's recursion before it is removed.
		/// </summary>
		public static void DeleteFile(string fileName)
		{
			if (File.Exists(Util.DataPath + fileName))
			{
				File.Delete(Util.DataPath + fileName);
			}
			if (Directory.Exists(Util.DataPath + fileName))
			{
				string[] entries = Directory.GetFileSystemEntries(Util.DataPath + fileName);
				foreach (string path in entries)
				{
					if (File.Exists(path))
					{
						File.Delete(path);
					}
					else
					{
						TeldaRexBehaviour.DeleteFolder(path);
					}
				}
				Directory.Delete(Util.DataPath + fileName);
			}
		}

		public static void StopAllCo()
		{
			LuaHelper.GetLuaManager().StopAllCo();
		}

		public static string GetServerAddress()
		{
			return UpdateManager.serverAddress;
		}

		/// <summary>
		/// Angle of the line in degrees, 0 to 360, where dy &lt; 0, or dy = 0 with dx &lt; 0, adds
		/// 180. dx = 0 yields +/-90 through Atan of infinity, and dx = dy = 0 yields NaN.
		/// </summary>
		[NoToLua]
		public static float getDegreeByLine(float x1, float y1, float x2, float y2)
		{
			// From (0,0) to (-1,1): Atan(-1) gives -45, (-45 + 360) % 180 = 135, and dy > 0 keeps
			// 135. From (0,0) to (-1,-1): Atan(1) gives 45, 405 % 180 = 45, and dy < 0 adds 180
			// for 225.
			float dy = y2 - y1;
			float dx = x2 - x1;
			float degree = (float)(Math.Atan(dy / dx) * 180.0 / Math.PI);
			degree = (degree + 360f) % 180f;
			if (dy < 0f || (dy == 0f && dx < 0f))
			{
				degree += 180f;
			}
			return degree;
		}

		protected void OnDestroy()
		{
			this.ClearClick();
		}

		[NoToLua]
		public static void setObjectPos(GameObject obj, float x, float y, float z)
		{
			obj.transform.position = new Vector3(x, y, z);
		}

		[NoToLua]
		public static void setObjectPos(GameObject obj, Vector3 vec)
		{
			obj.transform.position = vec;
		}

		[NoToLua]
		public static Vector3 getObjectPos(GameObject obj)
		{
			return obj.transform.position;
		}

		[NoToLua]
		public static void setObjectLocalPos(GameObject obj, float x, float y, float z)
		{
			obj.transform.localPosition = new Vector3(x, y, z);
		}

		[NoToLua]
		public static void setObjectLocalScale(GameObject obj, float x, float y, float z)
		{
			obj.transform.localScale = new Vector3(x, y, z);
		}

		[NoToLua]
		public static void setParent(GameObject obj, GameObject parent)
		{
			// worldPositionStays false keeps obj's local position, rotation and scale, so its
			// world placement changes with the new parent.
			obj.transform.SetParent(parent.transform, false);
		}

		/// <summary>
		/// Same shifting rule as SetSpriteOrder.
		/// </summary>
		[NoToLua]
		public static void setOrder(GameObject obj, int order)
		{
			Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
			int minOrder = short.MaxValue;
			foreach (Renderer renderer in renderers)
			{
				if (renderer.sortingOrder < minOrder)
				{
					minOrder = renderer.sortingOrder;
				}
			}
			foreach (Renderer renderer in renderers)
			{
				renderer.sortingOrder = order + (renderer.sortingOrder - minOrder);
			}
		}

		[NoToLua]
		public static void setBaseOrder(GameObject obj, int order)
		{
			// Shifts each renderer by order without normalizing. Orders 5 and 7 with order 10
			// become 15 and 17, whereas setOrder would make them 10 and 12.
			Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
			foreach (Renderer renderer in renderers)
			{
				renderer.sortingOrder += order;
			}
		}

		[NoToLua]
		public static void setRotation(GameObject obj, float x, float y, float z)
		{
			// Euler angles in degrees, applied as a world rotation.
			obj.transform.rotation = Quaternion.Euler(x, y, z);
		}

		[NoToLua]
		public static Vector3 WorldToScreenPoint(Camera cam, float x, float y, float z)
		{
			return cam.WorldToScreenPoint(new Vector3(x, y, z));
		}

		[NoToLua]
		public static Vector3 ScreenPointToWorldPoint(Camera cam, float x, float y, float z)
		{
			// The z argument is the distance in world units from the camera, which
			// ScreenToWorldPoint needs to place the point in depth.
			return cam.ScreenToWorldPoint(new Vector3(x, y, z));
		}

		/// <summary>
		/// The UTF-8 bytes of input are hashed with MD5. Each of the 16 digest bytes becomes two
		/// uppercase hex digits, giving a 32-character key used for cache entries and file names.
		/// </summary>
		public static string Md5Sum(string input)
		{
			MD5 md5 = MD5.Create();
			byte[] bytes = Encoding.UTF8.GetBytes(input);
			byte[] hash = md5.ComputeHash(bytes);
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
			{
				stringBuilder.Append(hash[i].ToString("X2"));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// True when the UI raycast at (x, y) hits at least one object.
		/// </summary>
		public static bool haveCheckUI(float x, float y)
		{
			List<RaycastResult> results = IPointerOverUI.Instance.getPointerOverUiObject(x, y);
			if (results.Count == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Packs the distinct _MainTex textures of the objects into one atlas, remaps each mesh's
		/// UVs into its texture's region, and points every material at the atlas. Renderers using
		/// textures A, B, A give the list [A, B] and indices 0, 1, 0.
		/// </summary>
		public static Texture2D CombineAllTexture(GameObject[] objects)
		{
			MeshFilter[] filters = new MeshFilter[objects.Length];
			MeshRenderer[] renderers = new MeshRenderer[objects.Length];
			int i = 0;
			int count = objects.Length;
			while (i < count)
			{
				filters[i] = objects[i].GetComponent<MeshFilter>();
				renderers[i] = objects[i].GetComponent<MeshRenderer>();
				i++;
			}
			Material[] materials = new Material[renderers.Length];
			int[] textureIndices = new int[renderers.Length];
			ArrayList textureList = new ArrayList();
			for (int j = 0; j < renderers.Length; j++)
			{
				materials[j] = renderers[j].sharedMaterial;
				Texture2D mainTexture = materials[j].GetTexture("_MainTex") as Texture2D;
				int index = textureList.IndexOf(mainTexture);
				if (index < 0)
				{
					textureList.Add(mainTexture);
					index = textureList.Count - 1;
				}
				textureIndices[j] = index;
			}
			Texture2D atlas = new Texture2D(1024, 1024);
			Texture2D[] textures = new Texture2D[textureList.Count];
			for (int k = 0; k < textures.Length; k++)
			{
				textures[k] = (Texture2D)textureList[k];
			}
			// PackTextures uses 10 pixels of padding and at most 1024 pixels per side. It returns
			// each texture's region in 0 to 1 atlas coordinates, in the order of the input array.
			Rect[] rects = atlas.PackTextures(textures, 10, 1024);
			for (int l = 0; l < filters.Length; l++)
			{
				int textureIndex = textureIndices[l];
				Rect rect = rects[textureIndex];
				// Reading MeshFilter.mesh gives the object its own mesh instance, so rewriting the
				// UVs does not touch a mesh asset shared with other objects.
				Mesh mesh = filters[l].mesh;
				Vector2[] uv = new Vector2[mesh.uv.Length];
				for (int m = 0; m < uv.Length; m++)
				{
					// The old UV is scaled into the region: rect x 0.5, width 0.5 and uv x 0.2
					// give 0.5 + 0.1 = 0.6.
					uv[m].x = rect.x + mesh.uv[m].x * rect.width;
					uv[m].y = rect.y + mesh.uv[m].y * rect.height;
				}
				mesh.uv = uv;
				// sharedMaterial is the material asset itself, so the atlas replaces _MainTex for
				// every renderer using that material, including ones outside objects.
				renderers[l].sharedMaterial.SetTexture("_MainTex", atlas);
			}
			return atlas;
		}

		/// <summary>
		/// Uses the same atlas and UV remapping as CombineAllTexture, but then merges the meshes
		/// into new objects that share one material copied from the first renderer's. The source
		/// objects are deactivated, and the returned array holds the merged objects.
		/// </summary>
		public static GameObject[] CombineAll(GameObject[] objects)
		{
			MeshFilter[] filters = new MeshFilter[objects.Length];
			MeshRenderer[] renderers = new MeshRenderer[objects.Length];
			int i = 0;
			int count = objects.Length;
			while (i < count)
			{
				filters[i] = objects[i].GetComponent<MeshFilter>();
				renderers[i] = objects[i].GetComponent<MeshRenderer>();
				i++;
			}
			Material[] materials = new Material[renderers.Length];
			int[] textureIndices = new int[renderers.Length];
			ArrayList textureList = new ArrayList();
			for (int j = 0; j < renderers.Length; j++)
			{
				materials[j] = renderers[j].sharedMaterial;
				Texture2D mainTexture = materials[j].GetTexture("_MainTex") as Texture2D;
				int index = textureList.IndexOf(mainTexture);
				if (index < 0)
				{
					textureList.Add(mainTexture);
					index = textureList.Count - 1;
				}
				textureIndices[j] = index;
			}
			Material material = new Material(materials[0].shader);
			material.CopyPropertiesFromMaterial(materials[0]);
			Texture2D atlas = new Texture2D(1024, 1024);
			material.SetTexture("_MainTex", atlas);
			Texture2D[] textures = new Texture2D[textureList.Count];
			for (int k = 0; k < textures.Length; k++)
			{
				textures[k] = (Texture2D)textureList[k];
			}
			Rect[] rects = atlas.PackTextures(textures, 10, 1024);
			List<CombineInstance> combineList = new List<CombineInstance>();
			List<GameObject> combinedObjects = new List<GameObject>();
			int vertexCount = 0;
			for (int l = 0; l < filters.Length; l++)
			{
				int textureIndex = textureIndices[l];
				Rect rect = rects[textureIndex];
				Mesh mesh = filters[l].mesh;
				Vector2[] uv = new Vector2[mesh.uv.Length];
				for (int m = 0; m < uv.Length; m++)
				{
					uv[m].x = rect.x + mesh.uv[m].x * rect.width;
					uv[m].y = rect.y + mesh.uv[m].y * rect.height;
				}
				mesh.uv = uv;
				CombineInstance item = default(CombineInstance);
				item.mesh = mesh;
				// localToWorldMatrix bakes each object's transform into the combined vertices. The
				// merged objects sit at the world origin with identity transforms and still show
				// the meshes in place.
				item.transform = filters[l].transform.localToWorldMatrix;
				combineList.Add(item);
				filters[l].gameObject.SetActive(false);
				vertexCount += mesh.vertexCount;
				// The check runs after a mesh is added, so a batch can exceed 30000. Three meshes
				// of 20000 vertices give a batch of two (40000) and a final batch of one.
				if (vertexCount > 30000)
				{
					GameObject combinedObject = new GameObject();
					MeshRenderer meshRenderer = combinedObject.AddComponent<MeshRenderer>();
					MeshFilter meshFilter = combinedObject.AddComponent<MeshFilter>();
					meshRenderer.sharedMaterial = material;
					combinedObjects.Add(combinedObject);
					Mesh combinedMesh = new Mesh();
					combinedMesh.CombineMeshes(combineList.ToArray(), true, true);
					meshFilter.mesh = combinedMesh;
					for (int n = 0; n < combineList.Count; n++)
					{
						CombineInstance combineInstance = combineList[n];
						// The per-object mesh instances are destroyed once merged; the combined
						// mesh holds its own copy of their data.
						UnityEngine.Object.Destroy(combineInstance.mesh);
					}
					combineList.Clear();
					vertexCount = 0;
				}
			}
			// Meshes left over after the last threshold crossing form the final batch.
			if (vertexCount > 0)
			{
				GameObject lastObject = new GameObject();
				MeshRenderer lastRenderer = lastObject.AddComponent<MeshRenderer>();
				MeshFilter lastFilter = lastObject.AddComponent<MeshFilter>();
				lastRenderer.sharedMaterial = material;
				combinedObjects.Add(lastObject);
				Mesh lastMesh = new Mesh();
				lastMesh.CombineMeshes(combineList.ToArray(), true, true);
				lastFilter.mesh = lastMesh;
				for (int n = 0; n < combineList.Count; n++)
				{
					UnityEngine.Object.Destroy(combineList[n].mesh);
				}
				combineList.Clear();
				vertexCount = 0;
			}
			return combinedObjects.ToArray();
		}
	}
}
