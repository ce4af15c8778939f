/*
 * Drives TeldaRexBehaviour's static helpers and TeldaRexUtils' prefab, image and material loading
 * against the running program held by ProgramFixture, plus the pointer, click-listener and log
 * helpers. Lua snippets run through the fixture make the handler functions that C# registers, and
 * Get reads back the globals those handlers set. Objects are made through New so Clean can destroy
 * them at the end. Assets are supplied either as zip bundles written under Util.DataPath or as
 * text files in the fixture's Resources folder. Static settings changed by a test are put back in
 * finally blocks.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using LuaFramework;
using LuaInterface;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// TeldaRexBehaviour's helpers, TeldaRexUtils' loading, EventTriggerListener, IPointerOverUI and LogFileManager in the running program.
[Collection("Program")]
public class BehaviourTests
{
    /// <summary>
    /// xUnit shares this fixture with every test in the Program collection, so Lua globals, caches
    /// and static settings changed here outlast the test.
    /// </summary>
    readonly ProgramFixture program;
    readonly List<GameObject> made = new List<GameObject>();

    public BehaviourTests(ProgramFixture program)
    {
        this.program = program;
    }

    /// <summary>
    /// Wraps body in a vararg Lua function, so ... inside it is the call's arguments, and hands
    /// back that function for C# to register.
    /// </summary>
    LuaFunction Fn(string body) => (LuaFunction)program.Run("return function(...) " + body + " end")[0];

    /// <summary>
    /// Evaluates a Lua expression and returns its first value; Lua numbers come back as double,
    /// hence the 1.0 and 0.0 in the asserts.
    /// </summary>
    object Get(string expr) => program.Run("return " + expr)[0];

    /// <summary>
    /// Parents with worldPositionStays false, so local values stay as made, and records the object
    /// for Clean.
    /// </summary>
    GameObject New(string name = "bt", GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        made.Add(go);
        return go;
    }

    void Clean() => made.ForEach(UnityEngine.Object.DestroyImmediate);

    /// <summary>
    /// Writes a text asset under the fixture's Resources folder, creating folders as needed, and
    /// returns its full path.
    /// </summary>
    string Res(string name, string text = "")
    {
        string file = Path.Combine(program.Assets, "Resources", name);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
        return file;
    }

    /// <summary>
    /// Puts the asset at Assets/Resources/&lt;asset&gt; inside the zip named after its first path
    /// segment, so bti/pic.png goes into bti.unity3d under Util.DataPath; Update mode creates the
    /// zip when it is missing.
    /// </summary>
    static void Bundle(string asset, byte[] bytes)
    {
        using ZipArchive zip = ZipFile.Open(Util.DataPath + asset.Split('/')[0] + ".unity3d", ZipArchiveMode.Update);
        using Stream entry = zip.CreateEntry("Assets/Resources/" + asset).Open();
        entry.Write(bytes);
    }

    /// <summary>
    /// Builds 1100 bytes that Texture2D.LoadImage accepts and reads as width by height, with both
    /// written as big-endian ints at bytes 16 and 20 and zeros after.
    /// </summary>
    static byte[] Png(int width, int height)
    {
        byte[] png = new byte[1100];
        new byte[] { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52 }.CopyTo(png, 0);
        BinaryPrimitives.WriteInt32BigEndian(png.AsSpan(16), width);
        BinaryPrimitives.WriteInt32BigEndian(png.AsSpan(20), height);
        return png;
    }

    [Fact]
    public void ClicksAndEventsCallLua()
    {
        GameObject btn = New();
        btn.AddComponent<Button>();
        LuaFunction click = Fn("btArgs = {...} btClicks = (btClicks or 0) + 1");
        TeldaRexBehaviour.AddClick(btn, click);
        // A null object or a null function must be ignored without throwing.
        TeldaRexBehaviour.AddClick(null, click);
        TeldaRexBehaviour.AddClick(btn, null);
        TestEnv.Click(btn);
        // The click handler gets the button's GameObject as its first argument.
        Assert.Same(btn, Get("btArgs[1]"));
        // A second AddClick replaces the first: the old function is disposed, so calling it
        // throws, and btClicks stays at 1 below.
        TeldaRexBehaviour.AddClick(btn, Fn("btArgs = {'again', ...}"));
        TestEnv.Click(btn);
        Assert.Equal("again", Get("btArgs[1]"));
        Assert.Throws<LuaException>(() => click.Call());
        TeldaRexBehaviour.RemoveClick(btn);
        TeldaRexBehaviour.AddClick(btn, Fn(""));

        // AddButtonEvent calls with no arguments, so select('#', ...) gives 0.
        TeldaRexBehaviour.AddButtonEvent(btn, Fn("btCount = select('#', ...)"));
        TestEnv.Click(btn);
        Assert.Equal(0.0, Get("btCount"));
        Assert.Equal(1.0, Get("btClicks"));
        GameObject plain = New();
        // An object without a Button still gets this event through TestEnv.Click.
        TeldaRexBehaviour.AddButtonEvent(plain, Fn("btPlain = true"));
        TestEnv.Click(plain);
        Assert.Equal(true, Get("btPlain"));

        Slider slider = New().AddComponent<Slider>();
        TeldaRexBehaviour.AddSliderEvent(slider.gameObject, Fn("btSlider = ..."));
        // Objects lacking a Slider or InputField are ignored without an exception.
        TeldaRexBehaviour.AddSliderEvent(plain, Fn(""));
        slider.value = 0.5f;
        Assert.Equal(0.5, Get("btSlider"));
        InputField input = New().AddComponent<InputField>();
        TeldaRexBehaviour.OnInputFieldEditEnd(input.gameObject, Fn("btInput = ..."));
        TeldaRexBehaviour.OnInputFieldEditEnd(plain, Fn(""));
        input.onEndEdit.Invoke("hello");
        Assert.Equal("hello", Get("btInput"));

        GameObject app = New();
        TeldaRexBehaviour.AddApplicationPause(app, Fn("btPause = ..."));
        TeldaRexBehaviour.AddApplicationFocus(app, Fn("btFocus = ..."));
        TestEnv.Frames(1);
        EngineLoop.SendApplicationPause(false);
        EngineLoop.SendApplicationFocus(true);
        Assert.Equal(false, Get("btPause"));
        Assert.Equal(true, Get("btFocus"));
        TeldaRexBehaviour.AddClick(btn, Fn("btKept = true"));
        // Removing the behaviour on app must leave the click registered on btn working.
        UnityEngine.Object.DestroyImmediate(app.GetComponent<TeldaRexBehaviour>());
        TestEnv.Click(btn);
        Assert.Equal(true, Get("btKept"));
        GameObject child = New("btChild", app);
        child.AddComponent<Button>();
        TeldaRexBehaviour.AddClick(child, click = Fn(""));
        // Destroying the parent disposes the Lua function held for its child's click, so calling
        // it afterwards throws.
        UnityEngine.Object.DestroyImmediate(app);
        Assert.Throws<LuaException>(() => click.Call());
        TeldaRexBehaviour.RemoveClick(btn);
        Clean();
    }

    [Fact]
    public void CallbackFieldsRunAtAwakeStartFramesAndClick()
    {
        // One counter per callback name in btCalls, and btFn holds the Lua functions turned into
        // delegates below.
        program.Run("btCalls = {} btFn = {} for _, n in ipairs({'awake', 'start', 'fixed', 'frame', 'click'}) do btFn[n] = function() btCalls[n] = (btCalls[n] or 0) + 1 end end");
        TeldaRexBehaviour.LuaFucBack F(string n) =>
            (TeldaRexBehaviour.LuaFucBack)DelegateFactory.CreateDelegate(typeof(TeldaRexBehaviour.LuaFucBack), program.Lua.GetFunction("btFn." + n));
        GameObject go = New();
        // The object is inactive while the component is added, so Awake waits for SetActive(true)
        // and sees the fields set below.
        go.SetActive(false);
        TeldaRexBehaviour b = go.AddComponent<TeldaRexBehaviour>();
        b.awakeFuc = F("awake");
        b.startFuc = F("start");
        // After one 0.1 s frame the asserts expect the frame counter once and the fixed counter at
        // least four times.
        b.updateFuc = F("fixed");
        b.noFixUpdateFuc = F("frame");
        b.onClickFuc = F("click");
        go.SetActive(true);
        Assert.Equal(1.0, Get("btCalls.awake"));
        TestEnv.Frames(1, 0.1f);
        Assert.Equal(1.0, Get("btCalls.start"));
        Assert.Equal(1.0, Get("btCalls.frame"));
        Assert.True((double)Get("btCalls.fixed") >= 4);
        // OnClick is not public, so reflection reaches it.
        typeof(TeldaRexBehaviour).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, null);
        Assert.Equal(1.0, Get("btCalls.click"));
        Clean();
    }

    [Fact]
    public void ObjectHelpersFindReplaceOrderAndConvert()
    {
        GameObject root = New();
        GameObject a = New("a", root);
        GameObject deep = New("deep", a);
        // QuickGetChild finds a name at any depth, while FindChild needs the path below root, as
        // Transform.Find does.
        Assert.Same(deep, TeldaRexBehaviour.QuickGetChild(root, "deep"));
        Assert.Null(TeldaRexBehaviour.QuickGetChild(root, "none"));
        Assert.Null(TeldaRexBehaviour.FindChild(root, "deep"));
        Assert.Same(deep, TeldaRexBehaviour.FindChild(root, "a/deep"));

        GameObject lowGo = New("low", root);
        SpriteRenderer low = lowGo.AddComponent<SpriteRenderer>(), high = New("high", a).AddComponent<SpriteRenderer>();
        low.sortingOrder = 5;
        high.sortingOrder = 7;
        // Orders 5 and 7 become 20 and 22, so the lowest lands on the given value and the gap of 2
        // stays; setOrder(3) does the same, while setBaseOrder(10) adds 10 to both.
        TeldaRexBehaviour.SetSpriteOrder(root, 20);
        Assert.Equal((20, 22), (low.sortingOrder, high.sortingOrder));
        TeldaRexBehaviour.setOrder(root, 3);
        Assert.Equal((3, 5), (low.sortingOrder, high.sortingOrder));
        TeldaRexBehaviour.setBaseOrder(root, 10);
        Assert.Equal((13, 15), (low.sortingOrder, high.sortingOrder));

        GameObject clone = TeldaRexBehaviour.CloneObject(root, new Vector3(1, 2, 3), Quaternion.identity);
        made.Add(clone);
        Assert.Equal(new Vector3(1, 2, 3), clone.transform.position);
        Assert.NotNull(TeldaRexBehaviour.QuickGetChild(clone, "deep"));

        GameObject source = New("source", root);
        source.AddComponent<RectTransform>().sizeDelta = new Vector2(30, 40);
        source.transform.position = new Vector3(5, 6, 0);
        source.transform.localScale = new Vector3(2, 2, 2);
        GameObject now = New("now");
        now.AddComponent<RectTransform>();
        // now must take over source's parent, position (5, 6, 0), scale 2 and sizeDelta 30 by 40,
        // and source is gone after the next frame.
        TeldaRexBehaviour.GameObjectReplace(source, now, true);
        TestEnv.Frames(1);
        // The overloaded == is true for a destroyed engine object, which is how the removal is
        // seen.
        Assert.True(source == null);
        Assert.Same(root.transform, now.transform.parent);
        Assert.Equal((new Vector3(5, 6, 0), new Vector3(2, 2, 2)), (now.transform.position, now.transform.localScale));
        Assert.Equal(new Vector2(30, 40), now.GetComponent<RectTransform>().sizeDelta);

        Sprite sprite = TeldaRexUtils.getSpriteByTexture(new Texture2D(4, 4));
        low.sprite = sprite;
        lowGo.transform.position = new Vector3(1, 1, 5);
        // Only lowGo has a sprite, so only it becomes an Image of 50 by 60, and high keeps its
        // SpriteRenderer.
        TeldaRexBehaviour.ChangeSpriteObject2ImageObject(root, 50, 60);
        TestEnv.Frames(1);
        Assert.Null(lowGo.GetComponent<SpriteRenderer>());
        Assert.Same(sprite, lowGo.GetComponent<Image>().sprite);
        Assert.Equal(new Vector2(50, 60), lowGo.GetComponent<RectTransform>().sizeDelta);
        Assert.NotNull(high.gameObject.GetComponent<SpriteRenderer>());
        // Converting back restores the SpriteRenderer with the same sprite and sets z to 0, where
        // it was 5.
        TeldaRexBehaviour.ChangeImageObject2SpriteObject(root, 0, 0);
        Assert.Null(lowGo.GetComponent<Image>());
        Assert.Same(sprite, lowGo.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(new Vector3(1, 1, 0), lowGo.transform.position);

        // btPanel under Canvas must be removed, while btKept under GameManager and the named scene
        // objects must remain.
        New("btPanel", GameObject.Find("Canvas"));
        GameObject kept = New("btKept", GameObject.Find("GameManager"));
        TeldaRexBehaviour.RemoveAllGameObject();
        TestEnv.Frames(1);
        Assert.True(root == null && clone == null && now == null && GameObject.Find("btPanel") == null);
        foreach (string name in new[] { "EventSystem", "GameManager", "Camera", "Canvas", "GuiCamera" }) Assert.NotNull(GameObject.Find(name));
        Assert.True(kept != null);
        Clean();
    }

    [Fact]
    public void ImagesByNameAndSprites()
    {
        Bundle("bti/pic.png", Png(32, 16));
        GameObject go = New();
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        Image image = go.AddComponent<Image>();
        // Both the SpriteRenderer and the Image on the object get the sprite, and a missing asset
        // sets both to null.
        TeldaRexBehaviour.SetSpriteImage(go, "bti/pic.png");
        Assert.Equal(new Vector2(32, 16), renderer.sprite.rect.size);
        Assert.Same(renderer.sprite.texture, image.sprite.texture);
        TeldaRexBehaviour.SetSpriteImage(go, "bti/none.png");
        Assert.Null(renderer.sprite);
        Assert.Null(image.sprite);
        GameObject created = TeldaRexBehaviour.CreateSprite("bti/pic.png");
        made.Add(created);
        Assert.Equal(32, created.GetComponent<SpriteRenderer>().sprite.texture.width);
        Clean();
    }

    [Fact]
    public void HttpImagesUseMemoryAndDiskCache()
    {
        string folder = TestEnv.NewFolder();
        File.WriteAllBytes(Path.Combine(folder, "pic.png"), Png(32, 16));
        int port = TestEnv.FreePort();
        Process server = TestEnv.Start("UpdateServer", port + " \"" + folder + "\"");
        // Only the key differs between these URLs; the server ignores it and always sends pic.png,
        // so each key is a separate cache entry for the same picture.
        string Url(string key) => "http://127.0.0.1:" + port + "/update/downFile/-_-1-_-pic.png-_-" + key + ".png";
        Image Show(string key)
        {
            GameObject go = TeldaRexBehaviour.CreateImage(Url(key));
            made.Add(go);
            return go.GetComponent<Image>();
        }
        // With room for two images in memory, loading c must evict a and destroy its texture, as
        // the a.sprite.texture == null check expects.
        TeldaRexBehaviour.cacheImageLength = 2;
        try
        {
            Image a = Show("a");
            Assert.True(TestEnv.RunUntil(() => a.sprite != null));
            Assert.Equal(32, a.sprite.texture.width);
            // The disk copy is named by Md5Sum of the full URL under imageCache.
            Assert.Equal(Png(32, 16), File.ReadAllBytes(Util.DataPath + "imageCache/" + TeldaRexBehaviour.Md5Sum(Url("a"))));
            Image b = Show("b");
            Assert.True(TestEnv.RunUntil(() => b.sprite != null));
            Image c = Show("c");
            Assert.True(TestEnv.RunUntil(() => c.sprite != null));
            Assert.True(a.sprite.texture == null);
            Assert.True(c.sprite.texture != null);

            // With c's disk copy deleted and the server stopped, c can come only from memory and a
            // only from disk, while d has neither and must stay without a sprite.
            File.Delete(Util.DataPath + "imageCache/" + TeldaRexBehaviour.Md5Sum(Url("c")));
            server.Kill();
            server.WaitForExit();
            Image memory = Show("c");
            Assert.True(TestEnv.RunUntil(() => memory.sprite != null));
            Assert.Same(c.sprite.texture, memory.sprite.texture);
            Image disk = Show("a");
            Assert.True(TestEnv.RunUntil(() => disk.sprite != null));
            Assert.Equal(32, disk.sprite.texture.width);
            Image failed = Show("d");
            TestEnv.RunUntil(() => false, 1);
            Assert.Null(failed.sprite);
        }
        finally
        {
            // The static limit is shared with later tests, so it is set back here.
            TeldaRexBehaviour.cacheImageLength = 100;
            if (!server.HasExited) server.Kill();
            Clean();
        }
    }

    [Fact]
    public void FilesLiveInTheDataFolder()
    {
        TeldaRexBehaviour.CreateFile("bt.txt", "text");
        Assert.Equal("text", File.ReadAllText(Util.DataPath + "bt.txt"));
        // These helpers take names relative to Util.DataPath.
        Assert.True(TeldaRexBehaviour.CheckFile("bt.txt"));
        Assert.Equal("text", TeldaRexBehaviour.ReadFile("bt.txt"));
        TeldaRexBehaviour.CreateFile("bt.bin", new byte[] { 1, 2, 255 });
        Assert.Equal(new byte[] { 1, 2, 255 }, TeldaRexBehaviour.ReadAllByte("bt.bin"));
        TeldaRexBehaviour.DeleteFile("bt.bin");
        Assert.False(TeldaRexBehaviour.CheckFile("bt.bin"));
        // For a missing file ReadFile gives an empty string and ReadAllByte gives null.
        Assert.Equal("", TeldaRexBehaviour.ReadFile("bt.bin"));
        Assert.Null(TeldaRexBehaviour.ReadAllByte("bt.bin"));

        Directory.CreateDirectory(Util.DataPath + "btdir/sub");
        File.WriteAllText(Util.DataPath + "btdir/sub/f", "");
        // CheckFile is also true for a folder, and DeleteFile removes a folder with its contents;
        // repeating it on the gone folder must not throw.
        Assert.True(TeldaRexBehaviour.CheckFile("btdir"));
        TeldaRexBehaviour.DeleteFile("btdir");
        Assert.False(Directory.Exists(Util.DataPath + "btdir"));
        TeldaRexBehaviour.DeleteFile("btdir");

        Directory.CreateDirectory(Util.DataPath + "btdir/sub");
        File.WriteAllText(Util.DataPath + "btdir/sub/f", "");
        // DeleteFolder takes a full path, not a name under Util.DataPath.
        TeldaRexBehaviour.DeleteFolder(Util.DataPath + "btdir");
        Assert.False(Directory.Exists(Util.DataPath + "btdir"));
        TeldaRexBehaviour.DeleteFile("bt.txt");
    }

    [Fact]
    public void SpineHelpersSetAnimationsSkinsAndChains()
    {
        Bundle("bts/hero.txt", Encoding.UTF8.GetBytes("animation walk 0.5\nanimation jump 0.25\nanimation idle 1\nskin default\nskin gold\n"));
        Assert.Null(TeldaRexBehaviour.CreateSpineUiSkeleton("bts/none.txt", "walk", true, 1));
        GameObject ui = TeldaRexBehaviour.CreateSpineUiSkeleton("bts/hero.txt", "walk", true, 1);
        made.Add(ui);
        SkeletonGraphic graphic = ui.GetComponent<SkeletonGraphic>();
        string Current(SkeletonRenderer r) => r.AnimationState.GetCurrent(0).animation.name;
        Assert.Equal("walk", Current(graphic));
        TeldaRexBehaviour.SetSpineSkeletonAnimation(ui, "idle", true);
        // An unknown animation or skin name is ignored, leaving the previous one current.
        TeldaRexBehaviour.SetSpineSkeletonAnimation(ui, "none", true);
        Assert.Equal("idle", Current(graphic));
        TeldaRexBehaviour.SetSpineSkeletonAnimationWithEndingAnimation(ui, "jump", "walk", true);
        TeldaRexBehaviour.SetSpineSkeletonAnimationWithEndingAnimation(ui, "jump", "idle", true);
        Assert.Equal("jump", Current(graphic));
        // Four frames of 0.1 s pass the 0.25 listed for jump, and the current animation must be
        // walk, the ending from the first call; the second call with idle did not replace it.
        TestEnv.Frames(4, 0.1f);
        Assert.Equal("walk", Current(graphic));
        TeldaRexBehaviour.SetSpineSkeletonSkin(ui, "gold");
        TeldaRexBehaviour.SetSpineSkeletonSkin(ui, "none");
        Assert.Equal("gold", graphic.Skeleton.skin.name);
        TeldaRexBehaviour.SetGameObjectSpineSkeleton(ui, "bts/hero.txt", "idle", true, 1);
        Assert.Equal("idle", Current(graphic));

        SkeletonAnimation animation = New().AddComponent<SkeletonAnimation>();
        TeldaRexBehaviour.SetGameObjectSpineSkeleton(animation.gameObject, "bts/hero.txt", "jump", false, 2);
        // The last argument becomes the component's timeScale.
        Assert.Equal(("jump", 2f), (Current(animation), animation.timeScale));
        TeldaRexBehaviour.SetSpineSkeletonSkin(animation.gameObject, "gold");
        Assert.Equal("gold", animation.Skeleton.skin.name);
        SkeletonAnimation fresh = New().AddComponent<SkeletonAnimation>();
        // An unknown start animation must still load the skeleton so the later jump can play.
        TeldaRexBehaviour.SetGameObjectSpineSkeleton(fresh.gameObject, "bts/hero.txt", "none", false, 1);
        TeldaRexBehaviour.SetSpineSkeletonAnimationWithEndingAnimation(fresh.gameObject, "jump", "idle", true);
        Assert.Equal("jump", Current(fresh));
        Clean();
    }

    [Fact]
    public void LinesMeshesAndMath()
    {
        Bundle("gameui/line.mat", Encoding.UTF8.GetBytes("color: 1, 1, 1, 1\n"));
        // Arguments are the start point, end point, width and colour, read back as end (3, 4, 0),
        // width 2 and red.
        GameObject line = TeldaRexBehaviour.newLineObject(0, 0, 0, 3, 4, 0, 2, new Color(1, 0, 0, 1));
        made.Add(line);
        LineRenderer renderer = line.GetComponent<LineRenderer>();
        Assert.Equal((2, new Vector3(3, 4, 0), 2f), (renderer.positionCount, renderer.GetPosition(1), renderer.startWidth));
        Assert.Equal((new Color(1, 0, 0, 1), new Color(1, 0, 0, 1)), (renderer.material.color, renderer.startColor));
        // The bundled line.mat must stay white, so the red goes onto a copy rather than the shared
        // material.
        Assert.Equal(Color.white, TeldaRexUtils.getMaterialByName("gameui/line.mat").color);

        Texture2D big = new Texture2D(64, 64), small = new Texture2D(32, 32);
        GameObject MeshObject(Texture2D texture, Vector3 position, int count = 3)
        {
            GameObject go = New();
            go.transform.position = position;
            Vector3[] vertices = new Vector3[count];
            Vector2[] uv = new Vector2[count];
            vertices[1] = new Vector3(1, 0, 0);
            uv[1] = new Vector2(1, 1);
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = vertices, uv = uv };
            Material material = new Material(Shader.Find("bt"));
            material.SetTexture("_MainTex", texture);
            go.AddComponent<MeshRenderer>().sharedMaterial = material;
            return go;
        }
        // big and small must go into a 128 by 64 atlas with small's rect from x 74, after big's 64
        // pixels plus a gap of 10. So uv (1, 1) on small maps to (74/128 + 32/128, 32/64), and the
        // third object reuses big's rect.
        GameObject[] objects = { MeshObject(big, Vector3.zero), MeshObject(small, Vector3.zero), MeshObject(big, Vector3.zero) };
        Texture2D atlas = TeldaRexBehaviour.CombineAllTexture(objects);
        Assert.Equal((128, 64), (atlas.width, atlas.height));
        Vector2 Uv(GameObject go) => go.GetComponent<MeshFilter>().mesh.uv[1];
        Assert.Equal((new Vector2(0.5f, 1), new Vector2(74 / 128f + 0.25f, 0.5f), new Vector2(0.5f, 1)), (Uv(objects[0]), Uv(objects[1]), Uv(objects[2])));
        Assert.All(objects, go => Assert.Same(atlas, go.GetComponent<MeshRenderer>().sharedMaterial.GetTexture("_MainTex")));

        GameObject first = MeshObject(big, new Vector3(10, 0, 0)), second = MeshObject(small, new Vector3(0, 5, 0));
        // The meshes merge in world space, so first's vertices shift by (10, 0, 0) and second's by
        // (0, 5, 0), and second's uv[1] becomes mesh.uv[4] with the atlas mapping above.
        GameObject[] combined = TeldaRexBehaviour.CombineAll(new[] { first, second });
        made.AddRange(combined);
        Mesh mesh = Assert.Single(combined).GetComponent<MeshFilter>().mesh;
        Assert.Equal(new[] { new Vector3(10, 0, 0), new Vector3(11, 0, 0), new Vector3(10, 0, 0), new Vector3(0, 5, 0), new Vector3(1, 5, 0), new Vector3(0, 5, 0) }, mesh.vertices);
        Assert.Equal(new Vector2(74 / 128f + 0.25f, 0.5f), mesh.uv[4]);
        Material material = combined[0].GetComponent<MeshRenderer>().sharedMaterial;
        // The combined object gets a new material holding the 128-wide atlas, and the source
        // objects are deactivated.
        Assert.NotSame(first.GetComponent<MeshRenderer>().sharedMaterial, material);
        Assert.Equal(128, material.GetTexture("_MainTex").width);
        Assert.False(first.activeSelf || second.activeSelf);
        // With 30001 vertices in the first mesh the two are not merged, giving one object per
        // mesh.
        combined = TeldaRexBehaviour.CombineAll(new[] { MeshObject(big, Vector3.zero, 30001), MeshObject(small, Vector3.zero) });
        made.AddRange(combined);
        Assert.Equal(new[] { 30001, 3 }, Array.ConvertAll(combined, go => go.GetComponent<MeshFilter>().mesh.vertexCount));

        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", TeldaRexBehaviour.Md5Sum("abc"));
        // Angles run counter-clockwise from the positive x axis over 0 to 360, checked to one
        // decimal place: (1, 1) gives 45, (-1, 1) gives 135 and (1, -1) gives 315.
        Assert.Equal(45, TeldaRexBehaviour.getDegreeByLine(0, 0, 1, 1), 1);
        Assert.Equal(135, TeldaRexBehaviour.getDegreeByLine(0, 0, -1, 1), 1);
        Assert.Equal(315, TeldaRexBehaviour.getDegreeByLine(0, 0, 1, -1), 1);
        GameObject socket = New();
        TeldaRexWebSocket ws = TeldaRexBehaviour.AddWebSocketConnect(socket, "ws://127.0.0.1:1/");
        // A second call on the same object returns the first connection and keeps its address.
        Assert.Same(ws, TeldaRexBehaviour.AddWebSocketConnect(socket, "ws://127.0.0.1:2/"));
        Assert.Equal("ws://127.0.0.1:1/", ws.ServerAdress);
        Clean();
    }

    [Fact]
    public void PrefabsComeFromBundlesThenResourcesAndStayCached()
    {
        // box.prefab exists both in the bundle and in Resources under different names, so the
        // created name shows which source won; the bundle's scale of 2 is expected back as one on
        // the instance.
        Bundle("btb/box.prefab", Encoding.UTF8.GetBytes("FromBundle\n  @Transform localScale=(2,2,2)\n"));
        Res("btb/box.prefab", "FromResources\n");
        Res("btb/res.prefab", "OnlyResources\n");
        // Loaded prefabs stay cached, so clearCache comes before each lookup that must read the
        // files again.
        TeldaRexUtils.clearCache();
        bool mustBundle = AppConst.MustBundleMode;
        try
        {
            AppConst.MustBundleMode = false;
            GameObject box = TeldaRexBehaviour.CreatePerfab("btb/box.prefab");
            made.Add(box);
            Assert.Equal(("FromBundle(Clone)", Vector3.one), (box.name, box.transform.localScale));
            TeldaRexUtils.clearCache();
            // With true, getPrefabByName reads Resources even though the bundle has the asset.
            Assert.Equal("FromResources", TeldaRexUtils.getPrefabByName("btb/box.prefab", true).name);
            GameObject res = TeldaRexBehaviour.CreatePerfabOnlyResources("btb/res.prefab");
            made.Add(res);
            Assert.Equal("OnlyResources(Clone)", res.name);
            TeldaRexUtils.clearCache();
            // In MustBundleMode, res.prefab exists only in Resources and is found only with the
            // true flag.
            AppConst.MustBundleMode = true;
            Assert.Null(TeldaRexUtils.getPrefabByName("btb/res.prefab", false));
            Assert.NotNull(TeldaRexUtils.getPrefabByName("btb/res.prefab", true));
            AppConst.MustBundleMode = false;
            GameObject cached = TeldaRexUtils.getPrefabByName("btb/res.prefab", false);
            // The file is gone but the cached object is still returned until clearCache drops it.
            File.Delete(Path.Combine(program.Assets, "Resources/btb/res.prefab"));
            Assert.Same(cached, TeldaRexUtils.getPrefabByName("btb/res.prefab", false));
            TeldaRexUtils.clearCache();
            Assert.Null(TeldaRexUtils.getPrefabByName("btb/res.prefab", false));
            Assert.Null(TeldaRexBehaviour.CreatePerfab("btb/none.prefab"));
        }
        finally
        {
            AppConst.MustBundleMode = mustBundle;
            Clean();
        }
    }

    [Fact]
    public void EventTriggerListenerReportsClicks()
    {
        GameObject go = New();
        EventTriggerListener listener = EventTriggerListener.Get(go);
        // Get returns the existing listener instead of adding another.
        Assert.Same(listener, EventTriggerListener.Get(go));
        // A click before onClick is set must not throw.
        TestEnv.Click(go);
        GameObject clicked = null;
        listener.onClick = g => clicked = g;
        TestEnv.Click(go);
        Assert.Same(go, clicked);
        Clean();
    }

    [Fact]
    public void PointerOverUiFindsTheImageUnderThePoint()
    {
        GameObject go = New("btImage", GameObject.Find("Canvas"));
        go.AddComponent<Image>();
        go.transform.localPosition = new Vector3(200, 100, 0);
        // (840, 460) must hit the image and (100, 100) nothing. (870, 490), 30 pixels further on
        // each axis, still counts for haveCheckUI, while (900, 460), 60 to the right of the hit,
        // does not.
        Assert.Same(go, Assert.Single(IPointerOverUI.Instance.getPointerOverUiObject(840, 460)).gameObject);
        Assert.Empty(IPointerOverUI.Instance.getPointerOverUiObject(100, 100));
        Assert.True(TeldaRexBehaviour.haveCheckUI(870, 490));
        Assert.False(TeldaRexBehaviour.haveCheckUI(900, 460));
        Clean();
    }

    [Fact]
    public void LogFileGetsLinesAppended()
    {
        LogFileManager.addLog("bt one");
        LogFileManager.addLog("bt two");
        string[] lines = File.ReadAllLines(Util.DataPath + "log.txt");
        // The last two lines of log.txt must be these messages in order, each after a timestamp to
        // milliseconds and one space.
        Assert.EndsWith("bt one", lines[^2]);
        Assert.EndsWith("bt two", lines[^1]);
        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} bt two$", lines[^1]);
    }
}
