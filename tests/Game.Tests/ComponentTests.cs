/*
 * Tests the game's helper components. ByteBuffer round trips and byte-order conversion run on
 * their own. ComponentTests run inside one shared program fixture. They build zip archives that
 * the resource manager opens as bundles, write prefab text files under the Resources folder, and
 * pass in Lua functions to collect callbacks. Every file, object and Lua global a test creates
 * carries a "ct" prefix and is removed in a finally block, so later tests in the same fixture see
 * unchanged state. Time moves only through TestEnv.Frames, TestEnv.RunUntil and
 * EngineLoop.RunFrame, so the asserted positions and call counts depend on the frame counts and
 * step lengths passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>Byte buffers and byte-order conversion.</summary>
public class ByteBufferTests
{
    /// <summary>
    /// Writes one value of each supported kind, then reads them back in the same order. The buffer
    /// stores no type tags, so reading in a different order or width would shift every later read.
    /// </summary>
    [Fact]
    public void ValuesWrittenReadBackInOrder()
    {
        ByteBuffer w = new ByteBuffer();
        w.WriteByte(7); w.WriteInt(-5); w.WriteShort(65000); w.WriteLong(1L << 40); w.WriteFloat(1.5f); w.WriteDouble(-2.25);
        w.WriteString("héllo"); w.WriteBytes(new byte[] { 1, 2, 3 }); w.WriteBuffer(new LuaByteBuffer(new byte[] { 9 }));
        ByteBuffer r = new ByteBuffer(w.ToBytes());
        Assert.Equal(7, r.ReadByte());
        Assert.Equal(-5, r.ReadInt());
        // 65000 comes back as 65000 rather than as a negative 16-bit number.
        Assert.Equal(65000, r.ReadShort());
        Assert.Equal(1L << 40, r.ReadLong());
        Assert.Equal(1.5f, r.ReadFloat());
        Assert.Equal(-2.25, r.ReadDouble());
        Assert.Equal("héllo", r.ReadString());
        Assert.Equal(new byte[] { 1, 2, 3 }, r.ReadBytes());
        Assert.Equal(new byte[] { 9 }, r.ReadBuffer().buffer);
        // resetReadPos rewinds to the start, so readUInt8 sees the first byte, 7, again.
        r.resetReadPos();
        Assert.Equal(7, r.readUInt8());
    }

    /// <summary>
    /// The first two bytes read big-endian give -2, the next four give 258 (1 × 256 + 2), and
    /// ReadString with an explicit length takes exactly two bytes.
    /// </summary>
    [Fact]
    public void BigEndianReadsAndFloatWireOrder()
    {
        ByteBuffer r = new ByteBuffer(new byte[] { 0xFF, 0xFE, 0, 0, 1, 2, 0x3F, 0xC0, 0, 0, (byte)'h', (byte)'i' });
        Assert.Equal(-2, r.readInt16BE());
        Assert.Equal(258, r.readInt32BE());
        Assert.Equal(1.5f, r.readFloatBE());
        Assert.Equal("hi", r.ReadString(2));
        // A writer built from null still accepts writes. WriteFloat emits the same byte order that
        // readFloatBE expects.
        ByteBuffer w = new ByteBuffer(null);
        w.WriteFloat(1.5f);
        Assert.Equal(new byte[] { 0x3F, 0xC0, 0, 0 }, w.ToBytes());
    }

    [Fact]
    public void ConverterSwapsToBigEndianAndKeepsLittleEndian()
    {
        // GetBigEndian reverses the byte order for each width. For example, -2 (0xFFFFFFFE)
        // becomes 0xFEFFFFFF.
        Assert.Equal(0x04030201, Converter.GetBigEndian(0x01020304));
        Assert.Equal(unchecked((int)0xFEFFFFFF), Converter.GetBigEndian(-2));
        Assert.Equal((ushort)0x0201, Converter.GetBigEndian((ushort)0x0102));
        Assert.Equal(0xDDCCBBAAu, Converter.GetBigEndian(0xAABBCCDDu));
        Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
        // For floating types the expected value is built by reversing the raw bytes, because a
        // swapped pattern is not numerically related to the input.
        Assert.Equal(BitConverter.ToDouble(BitConverter.GetBytes(1.5).Reverse().ToArray()), Converter.GetBigEndian(1.5));
        Assert.Equal(1.5f, BitConverter.ToSingle(BitConverter.GetBytes(Converter.GetBigEndian(1.5f)).Reverse().ToArray()));
        // GetLittleEndian returns each of these inputs unchanged.
        Assert.Equal(-7, Converter.GetLittleEndian(-7));
        Assert.Equal(7u, Converter.GetLittleEndian(7u));
        Assert.Equal((ushort)7, Converter.GetLittleEndian((ushort)7));
        Assert.Equal(2.5, Converter.GetLittleEndian(2.5));
    }
}

/// <summary>Resources, sound, message decoding and the UI/scene components, inside the running program.</summary>
[Collection("Program")]
public class ComponentTests
{
    /// <summary>
    /// Shared across the "Program" collection; it supplies the Lua state, the managers and the
    /// asset folder.
    /// </summary>
    readonly ProgramFixture program;
    public ComponentTests(ProgramFixture program) { this.program = program; }

    /// <summary>
    /// Builds only the opening bytes of an image header. Width and height take one byte each, so
    /// values above 255 would wrap. This is enough for the texture loader to report a width.
    /// </summary>
    static byte[] Png(int w, int h) =>
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, (byte)w, 0, 0, 0, (byte)h };

    /// <summary>
    /// Writes a zip archive at path, with one entry per name and data pair. With no entries it
    /// writes an empty archive, which the cleanup code uses to reset the manifest.
    /// </summary>
    static void Zip(string path, params (string name, byte[] data)[] entries)
    {
        using ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create);
        foreach (var e in entries) using (Stream s = zip.CreateEntry(e.name).Open()) s.Write(e.data);
    }

    /// <summary>
    /// Creates the folders first, so nested names such as ctpage/pages.prefab can be written.
    /// </summary>
    void Resource(string name, byte[] data)
    {
        string file = Path.Combine(program.Assets, "Resources", name);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllBytes(file, data);
    }

    /// <summary>
    /// The manifest says ctui depends on ctshared and ctart.hd. Loading from ctui therefore loads
    /// those two first, which fixes the order of bundles.Keys. The ctui_res bundle keeps its asset
    /// under Resources1 and is found when ctui lacks the name. Names with no folder, names with a
    /// leading slash and unknown bundles all give null.
    /// </summary>
    [Fact]
    public void ResourceManagerLoadsBundlesDependenciesFirstWithResFallback()
    {
        ResourceManager rm = program.Manager<ResourceManager>(ManagerName.Resource);
        string dir = Util.DataPath, manifest = dir + "StreamingAssets";
        byte[] text = Encoding.UTF8.GetBytes("text");
        Zip(manifest, ("AssetBundleManifest", Encoding.UTF8.GetBytes("ctui.unity3d: ctshared.unity3d, ctart.hd.unity3d\nctshared.unity3d:\nctart.hd.unity3d:\n")));
        Zip(dir + "ctui.unity3d", ("Assets/Resources/ctui/icon.png", Png(4, 2)), ("Assets/Resources/ctui/a.txt", text));
        Zip(dir + "ctshared.unity3d", ("shared.txt", text));
        Zip(dir + "ctart.hd.unity3d", ("art.txt", text));
        Zip(dir + "ctui_res.unity3d", ("Assets/Resources1/ctui/extra.png", Png(8, 8)));
        try
        {
            rm.Initialize();
            Texture2D icon = rm.LoadDataFromAB<Texture2D>("ctui/icon.png");
            Assert.Equal(4, icon.width);
            Assert.Equal(new[] { "ctshared.unity3d", "ctart.hd.unity3d", "ctui.unity3d" }, rm.bundles.Keys);
            Assert.Equal(8, rm.LoadDataFromAB<Texture2D>("ctui/extra.png").width);
            Assert.Null(rm.LoadDataFromAB<Texture2D>("noslash.png"));
            Assert.Null(rm.LoadDataFromAB<Texture2D>("/ctui/icon.png"));
            Assert.Null(rm.LoadAsset<TextAsset>("ctnone", "a.txt"));

            program.Run("function ctPrefab(...) ctGot = {...} end");
            // The missing name is skipped, so the Lua callback receives two assets in the order
            // requested. The lowercase path still finds a.txt.
            rm.LoadPrefab("CTUI", new[] { "Assets/Resources/ctui/icon.png", "missing", "assets/resources/ctui/a.txt" }, program.Lua.GetFunction("ctPrefab"));
            object[] got = program.Run("return #ctGot, ctGot[1], ctGot[2]");
            Assert.Equal(2.0, Convert.ToDouble(got[0]));
            Assert.IsType<Texture2D>(got[1]);
            Assert.Equal("text", ((TextAsset)got[2]).text);

            // unLoadAssetBundle needs the full bundle file name; the bare name throws. After
            // unloading, the texture already loaded keeps its width, and LoadAsset loads the
            // bundle again on demand.
            Assert.Throws<KeyNotFoundException>(() => rm.unLoadAssetBundle(new[] { "ctui" }));
            rm.unLoadAssetBundle(new[] { "ctui.unity3d" });
            Assert.DoesNotContain("ctui.unity3d", rm.bundles.Keys);
            Assert.Equal(4, icon.width);
            Assert.NotNull(rm.LoadAsset<TextAsset>("ctui", "assets/resources/ctui/a.txt"));
            Assert.Contains("ctui.unity3d", rm.bundles.Keys);
        }
        finally
        {
            // Replaces the manifest with an empty archive and initializes again, so the manager
            // drops this test's dependency map before the manifest file is removed.
            foreach (string f in new[] { "ctui", "ctshared", "ctart.hd", "ctui_res" }) File.Delete(dir + f + ".unity3d");
            File.Delete(manifest);
            Zip(manifest);
            rm.Initialize();
            File.Delete(manifest);
            program.Run("ctPrefab = nil ctGot = nil");
        }
    }

    /// <summary>
    /// A second SoundManager on a fresh object reads the flags set on the first, so the flags
    /// persist outside any one instance. While both are off, no clip is assigned and nothing is
    /// added to AudioSource.played.
    /// </summary>
    [Fact]
    public void SoundManagerSwitchesMusicAndEffectsAndKeepsThemInPlayerPrefs()
    {
        SoundManager sm = program.Manager<SoundManager>(ManagerName.Sound);
        AudioSource audio = GameObject.Find("GameManager").GetComponent<AudioSource>();
        Zip(Util.DataPath + "ctsound.unity3d", ("Assets/Resources/ctsound/bg.wav", new byte[4]), ("Assets/Resources/ctsound/hit.mp3", new byte[4]));
        GameObject fresh = new GameObject("ctSound");
        try
        {
            sm.SetCanPlayBackSound(false);
            sm.SetCanPlayEffect(false);
            SoundManager restarted = fresh.AddComponent<SoundManager>();
            Assert.False(restarted.CanPlayBackSound());
            Assert.False(restarted.CanPlaySoundEffect());
            sm.PlayBacksound("ctsound/bg.wav");
            Assert.False(audio.isPlaying);
            Assert.Null(audio.clip);
            // Takes the size of the global played log, so later checks look only at this test's
            // entries.
            int before = AudioSource.played.Count;
            sm.PlayEffect("ctsound/hit.mp3", 1f);
            sm.PlayEffect("ctsound/hit.mp3", Vector3.zero);
            Assert.Equal(before, AudioSource.played.Count);

            // Turning background sound back on starts the last requested track, looping.
            sm.SetCanPlayBackSound(true);
            Assert.True(restarted.CanPlayBackSound());
            Assert.True(audio.isPlaying && audio.loop);
            Assert.Equal("bg", audio.clip.name);
            sm.SetCanPlayEffect(true);
            // Effects with no matching file are skipped silently, so exactly bg, hit, hit are
            // logged.
            sm.PlayEffect("ctsound/none.mp3", 1f);
            sm.PlayEffect("ctsound/none.mp3", Vector3.zero);
            sm.PlayEffect("ctsound/hit.mp3", 1f);
            sm.PlayEffect("ctsound/hit.mp3", Vector3.zero);
            Assert.Equal(new[] { "bg", "hit", "hit" }, AudioSource.played.Skip(before).Select(c => c.name));

            sm.SetCanPlayBackSound(false);
            Assert.False(audio.isPlaying);
        }
        finally
        {
            // Both flags persist, so they are set back to true to keep other tests unaffected.
            sm.SetCanPlayBackSound(true);
            sm.SetCanPlayEffect(true);
            audio.Stop();
            audio.clip = null;
            UnityEngine.Object.DestroyImmediate(fresh);
            Unbundle("ctsound");
        }
    }

    /// <summary>
    /// Field descriptions decoded in the order listed. Each key maps to a kind name and a pname. m9
    /// gets no stored value, and hidden has an empty pname.
    /// </summary>
    const string Desc = "{\"a\":{\"name\":\"number\",\"pname\":\"a\"},\"f\":{\"name\":\"float\",\"pname\":\"f\"}," +
        "\"m1\":{\"name\":\"magicNumber\",\"pname\":\"m1\"},\"m2\":{\"name\":\"magicNumber\",\"pname\":\"m2\"}," +
        "\"m3\":{\"name\":\"magicNumber\",\"pname\":\"m3\"},\"m4\":{\"name\":\"magicNumber\",\"pname\":\"m4\"}," +
        "\"m9\":{\"name\":\"magicNumber\",\"pname\":\"m9\"},\"t\":{\"name\":\"boolean\",\"pname\":\"t\"}," +
        "\"u\":{\"name\":\"boolean\",\"pname\":\"u\"},\"s\":{\"name\":\"string\",\"pname\":\"s\"}," +
        "\"list\":{\"name\":\"array\",\"pname\":\"list\",\"length\":9,\"data\":{\"x\":{\"name\":\"number\",\"pname\":\"x\"},\"y\":{\"name\":\"boolean\",\"pname\":\"y\"}}}," +
        "\"one\":{\"name\":\"array\",\"pname\":\"one\",\"data\":{\"name\":\"number\",\"pname\":\"v\"}}," +
        "\"hidden\":{\"name\":\"array\",\"pname\":\"\",\"data\":{\"name\":\"number\",\"pname\":\"v\"}},\"tail\":{\"name\":\"number\",\"pname\":\"tail\"}}";

    /// <summary>
    /// Must stay in step with Desc: changing any field kind shifts every later read.
    /// </summary>
    static readonly byte[] Wire = { 0xFF, 0xFE, 0x3F, 0xC0, 0, 0, 1, 200, 2, 0xFF, 0x9C, 3, 0, 1, 0, 0, 4, 0x40, 0x20, 0, 0, 9, 1, 2,
        0, 2, (byte)'h', (byte)'i', 0, 2, 0, 7, 1, 0, 8, 0, 0, 1, 0, 5, 0, 1, 0, 6, 0, 42 };

    /// <summary>
    /// The assertions pin the CLR type each kind yields: int for number, float for float, bool,
    /// string, and lists of dictionaries for arrays. magicNumber gives byte, int or float. tail
    /// still decodes correctly after hidden, so the hidden array's bytes are consumed even though
    /// nothing is stored under the empty key.
    /// </summary>
    [Fact]
    public void DecodeDataDictReadsEveryFieldKindInDescriptionOrder()
    {
        var d = new Dictionary<string, object>();
        NetworkManager.DecodeDataDict(new JSONObject(Desc), new ByteBuffer(Wire), d);
        Assert.Equal(-2, d["a"]);
        Assert.Equal(1.5f, d["f"]);
        Assert.Equal((byte)200, d["m1"]);
        Assert.Equal(-100, d["m2"]);
        Assert.Equal(65536, d["m3"]);
        Assert.Equal(2.5f, d["m4"]);
        Assert.False(d.ContainsKey("m9"));
        Assert.Equal(true, d["t"]);
        Assert.Equal(false, d["u"]);
        Assert.Equal("hi", d["s"]);
        var list = (List<Dictionary<string, object>>)d["list"];
        Assert.Equal(new object[] { 7, true, 8, false }, list.SelectMany(e => new[] { e["x"], e["y"] }));
        Assert.Equal(5, ((List<Dictionary<string, object>>)d["one"]).Single()["v"]);
        Assert.False(d.ContainsKey(""));
        Assert.Equal(42, d["tail"]);
    }

    /// <summary>
    /// top is a second reference to the same Lua table, so reads through it see what DecodeData
    /// wrote into t. tables collects every table the decoder creates, so the finally block can
    /// dispose them. Desc loses its tail field here, and Wire loses its last two bytes to match.
    /// </summary>
    [Fact]
    public void DecodeDataFillsLuaTables()
    {
        var tables = new List<LuaTable>();
        LuaTable t = program.Lua.newTable(), top = new LuaTable(t.GetReference(), program.Lua);
        tables.Add(t);
        string desc = Desc.Replace(",\"tail\":{\"name\":\"number\",\"pname\":\"tail\"}", "");
        NetworkManager.DecodeData(new JSONObject(desc), new ByteBuffer(Wire.Take(Wire.Length - 2).ToArray()), t, tables);
        try
        {
            // Lua numbers come back as doubles, so values are converted before comparing.
            double N(object o) => Convert.ToDouble(o);
            Assert.Equal(new[] { -2, 1.5, 200, -100, 65536, 2.5 }, new[] { "a", "f", "m1", "m2", "m3", "m4" }.Select(k => N(top[k])));
            Assert.Null(top["m9"]);
            Assert.Equal(true, top["t"]);
            Assert.Equal(false, top["u"]);
            Assert.Equal("hi", top["s"]);
            LuaTable list = (LuaTable)top["list"];
            Assert.Equal(new object[] { 7.0, true, 8.0, false }, new[] { 1, 2 }.SelectMany(i => new[] { N(((LuaTable)list[i])["x"]), ((LuaTable)list[i])["y"] }));
            // The list holds only two elements, so index 3 is nil.
            Assert.Null(list[3]);
            Assert.Equal(5.0, N(((LuaTable)((LuaTable)top["one"])[1])["v"]));
            Assert.Null(top[""]);
            // The array with an empty pname is appended to the parent table at index 1 instead of
            // being stored by key.
            Assert.Equal(6.0, N(((LuaTable)t[1])["v"]));
        }
        finally { tables.ForEach(x => x.Dispose()); }
    }

    /// <summary>
    /// Unloads only when the bundle is present, because unLoadAssetBundle throws for unknown keys.
    /// </summary>
    void Unbundle(string name)
    {
        ResourceManager rm = program.Manager<ResourceManager>(ManagerName.Resource);
        if (rm.bundles.ContainsKey(name + ".unity3d")) rm.unLoadAssetBundle(new[] { name + ".unity3d" });
        File.Delete(Util.DataPath + name + ".unity3d");
    }

    /// <summary>
    /// Writes the prefab text as a resource, then instantiates it with CreatePerfabOnlyResources.
    /// </summary>
    GameObject Prefab(string name, string text)
    {
        Resource(name, Encoding.UTF8.GetBytes(text));
        return TeldaRexBehaviour.CreatePerfabOnlyResources(name);
    }

    /// <summary>
    /// The viewport is 300 wide and there are three pages, so content becomes 900 wide with page
    /// centres at 150, 450 and 750.
    /// </summary>
    [Fact]
    public void PageViewLaysOutPagesTurnsOnDragAndEases()
    {
        GameObject go = Prefab("ctpage/pages.prefab", "pages\n  @RectTransform sizeDelta=(300,200)\n  @LuaFramework.PageView kind=2\n  content\n    @RectTransform\n" +
            "    p0\n      @RectTransform\n    p1\n      @RectTransform\n    p2\n      @RectTransform\n");
        try
        {
            PageView pv = go.GetComponent<PageView>();
            RectTransform content = TeldaRexBehaviour.FindChild(go, "content").GetComponent<RectTransform>();
            pv.content = content;
            var pages = new List<int>();
            pv.pageChange = i => pages.Add(i);
            TestEnv.Frames(1);
            Assert.Equal(new Vector2(900, 200), content.sizeDelta);
            Assert.Equal(new[] { 150f, 450f, 750f }, Enumerable.Range(0, 3).Select(i => content.GetChild(i).localPosition.x));

            void Drag(float dx)
            {
                var e = new PointerEventData(EventSystem.current) { position = new Vector2(500, 0) };
                pv.OnBeginDrag(e);
                e.position = new Vector2(500 + dx, 0);
                pv.OnDrag(e);
                pv.OnEndDrag(e);
            }
            // A 100-pixel drag left selects page 1. After one frame the easing has reached -120;
            // after 200 frames it settles at -300.
            Drag(-100);
            TestEnv.Frames(1);
            Assert.Equal(-120f, content.anchoredPosition.x, 3);
            TestEnv.Frames(200);
            Assert.Equal(-300f, content.anchoredPosition.x, 1);
            Drag(20);
            Drag(100);
            Drag(100);
            Drag(-100);
            Drag(-100);
            Drag(-100);
            TestEnv.Frames(200);
            // pageChange fires at every drag end, even when the page stays the same. The 20-pixel
            // drag keeps page 1, a right drag on page 0 stays at 0, and a left drag on page 2
            // stays at 2.
            Assert.Equal(new[] { 1, 1, 0, 0, 1, 2, 2 }, pages);
            Assert.Equal(-600f, content.anchoredPosition.x, 1);

            // With kind 1 the nearest page wins. At -420 that is page 1 (-300 is 120 away, -600 is
            // 180 away); at -5 it is page 0.
            pv.kind = 1;
            content.anchoredPosition = new Vector2(-420, 0);
            Drag(5);
            TestEnv.Frames(200);
            Assert.Equal(1, pages.Last());
            Assert.Equal(-300f, content.anchoredPosition.x, 1);
            content.anchoredPosition = new Vector2(-5, 0);
            Drag(5);
            TestEnv.Frames(200);
            Assert.Equal(0, pages.Last());

            GameObject added = new GameObject("p3");
            added.AddComponent<RectTransform>();
            ((LuaFunction)program.Run("return function(pv, page) pv:AddGameObject(page) pv:ReLoadData() end")[0]).Call(pv, added);
            Assert.Same(content, added.transform.parent);
            Assert.Equal(new Vector2(1200, 200), content.sizeDelta);
            Assert.Equal(1050f, added.transform.localPosition.x);
        }
        finally { UnityEngine.Object.DestroyImmediate(go); }
    }

    /// <summary>
    /// Tweens (10,0,0) to (30,20,-5) over 0.3 s. The Lua callback gets the current values followed
    /// by the step deltas. The C# onChange handler, added after StartTween, still sees every step,
    /// so the two call counts match. The deltas sum to the total change, and a rises steadily to
    /// 30.
    /// </summary>
    [Fact]
    public void TweenValueReportsValuesAndStepsUntilTheEnd()
    {
        GameObject go = new GameObject("ctTween");
        try
        {
            TweenValue tw = go.AddComponent<TweenValue>();
            LuaFunction f = (LuaFunction)program.Run("ctTween = {} return function(...) ctTween[#ctTween + 1] = {...} end")[0];
            tw.StartTween(10, 0, 0, 30, 20, -5, 0.3f, f);
            var changes = new List<float>();
            tw.onChange += (a, b, c, da, db, dc) => changes.Add(a);
            Assert.True(TestEnv.RunUntil(() => tw.isOver, 5));
            TestEnv.Frames(3);
            double n = Convert.ToDouble(program.Run("return #ctTween")[0]);
            object[] last = program.Run("return table.unpack(ctTween[#ctTween])");
            Assert.Equal(new[] { 30.0, 20, -5 }, last.Take(3).Select(Convert.ToDouble));
            Assert.Equal(n, changes.Count);
            Assert.Equal(30f, changes.Last());
            Assert.True(changes.All(v => v > 10 && v <= 30));
            Assert.Equal(changes.OrderBy(v => v), changes);
            double[] sums = program.Run("local s = {0, 0, 0} for _, r in ipairs(ctTween) do for i = 1, 3 do s[i] = s[i] + r[i + 3] end end return s[1], s[2], s[3]").Select(Convert.ToDouble).ToArray();
            Assert.Equal(new[] { 20.0, 20, -5 }, sums.Select(s => Math.Round(s, 3)));

            changes.Clear();
            // Calling setA after start does not end the tween. Every reported a stays between 10
            // and 20, and the last is 20.
            tw.StartTween(10, 0, 0, 20, 0, 0, 0.3f, f);
            tw.setA(100);
            TestEnv.Frames(1);
            Assert.False(tw.isOver);
            Assert.True(TestEnv.RunUntil(() => tw.isOver, 5));
            Assert.True(changes.Count > 1 && changes.All(v => v >= 10 && v <= 20));
            Assert.Equal(changes.OrderBy(v => v), changes);
            Assert.Equal(20.0, program.Run("return ctTween[#ctTween][1]")[0]);
            // Once the object is destroyed, calling the Lua function it held throws.
            UnityEngine.Object.DestroyImmediate(go);
            Assert.Throws<LuaException>(() => f.Call());
        }
        finally { UnityEngine.Object.DestroyImmediate(go); program.Run("ctTween = nil"); }
    }

    /// <summary>
    /// Frames are named path plus a four-digit index starting at 0001, and the widths 1, 2, 3
    /// identify them. Over 40 steps of 0.05 s the sequence stops after two passes. playAnimaTion
    /// plays it again, and a path with no frames leaves the sprite null.
    /// </summary>
    [Fact]
    public void SpriteAnimationPlaysNumberedFramesFromItsPrefab()
    {
        Zip(Util.DataPath + "ctanim.unity3d", Enumerable.Range(1, 3).Select(i => ("Assets/Resources/ctanim/walk000" + i + ".png", Png(i, 1))).ToArray());
        GameObject go = Prefab("ctanim/walk.prefab", "walk\n  @SpriteRenderer\n  @LuaFramework.SpriteAnimation param_path=\"ctanim/walk\" param_fps=10 param_times=1\n");
        GameObject none = Prefab("ctanim/none.prefab", "none\n  @SpriteRenderer\n  @LuaFramework.SpriteAnimation param_path=\"ctanim/none\" param_fps=10 param_times=-1\n");
        try
        {
            SpriteRenderer r = go.GetComponent<SpriteRenderer>();
            List<int> Watch()
            {
                var shown = new List<int>();
                for (int i = 0; i < 40; i++)
                {
                    // Width is 0 while no sprite is set, so nothing is recorded before the first
                    // frame. Consecutive repeats are collapsed.
                    int w = (int)(r.sprite?.rect.width ?? 0);
                    if (w > 0 && (shown.Count == 0 || w != shown.Last())) shown.Add(w);
                    EngineLoop.RunFrame(0.05f);
                }
                return shown;
            }
            Assert.Equal(new[] { 1, 2, 3, 1, 2, 3 }, Watch());
            go.GetComponent<SpriteAnimation>().playAnimaTion();
            Assert.Equal(new[] { 1, 2, 3, 1, 2, 3 }, Watch());
            Assert.Null(none.GetComponent<SpriteRenderer>().sprite);
        }
        finally { UnityEngine.Object.DestroyImmediate(go); UnityEngine.Object.DestroyImmediate(none); Unbundle("ctanim"); }
    }

    /// <summary>
    /// One Escape press fires backEvent once over three frames. Destroy is deferred, so the destroy
    /// callback runs only after a frame passes.
    /// </summary>
    [Fact]
    public void BackButtonAndDestroyCallbacksFireOnce()
    {
        GameObject go = new GameObject("ctBack");
        int back = 0, destroyed = 0;
        go.AddComponent<TeldarexAndroidBackButton>().backEvent = () => back++;
        go.AddComponent<OnDestoryItem>().SetDestoryItem(() => destroyed++);
        TestEnv.Frames(1);
        Input.PressKey(KeyCode.Escape);
        TestEnv.Frames(3);
        Assert.Equal(1, back);
        UnityEngine.Object.Destroy(go);
        Assert.Equal(0, destroyed);
        TestEnv.Frames(2);
        Assert.Equal(1, destroyed);
    }

    [Fact]
    public void JoystickMovesAndTurnsTheCharacterAndButtonsPlayAnimations()
    {
        GameObject go = new GameObject("ctHero");
        go.AddComponent<CharacterController>();
        Animation anim = go.AddComponent<Animation>();
        NewBehaviourScript script = go.AddComponent<NewBehaviourScript>();
        try
        {
            // This first frame sets the 0.1 s step the move uses.
            EngineLoop.RunFrame(0.1f);
            // Events from other joystick names are ignored.
            EasyJoystick.RaiseJoystickMove(new MovingJoystick { joystickName = "Other", joystickAxis = new Vector2(1, 0) });
            Assert.Equal(Vector3.zero, go.transform.position);
            EasyJoystick.RaiseJoystickMove(new MovingJoystick { joystickName = "MoveJoystick", joystickAxis = new Vector2(0.6f, 0.8f) });
            Vector3 p = go.transform.position, facing = go.transform.rotation * Vector3.forward;
            // The offset of (0.3, 0, 0.4) matches axis × 5 × 0.1, and the character faces along
            // the axis.
            Assert.Equal(new[] { 0.3f, 0, 0.4f, 0.6f, 0.8f }, new[] { p.x, p.y, p.z, facing.x, facing.z }.Select(v => MathF.Round(v, 4)));
            Assert.True(anim.IsPlaying("run"));
            EasyJoystick.RaiseJoystickMoveEnd(new MovingJoystick { joystickName = "MoveJoystick" });
            Assert.True(anim.IsPlaying("idle"));
            EasyButton.RaiseButtonUp("button1");
            Assert.True(anim.IsPlaying("attack1"));
            EasyButton.RaiseButtonUp("button2");
            Assert.True(anim.IsPlaying("jump"));
        }
        finally
        {
            // The script's handlers sit in static events and outlive the object. Removing
            // delegates whose target is the script stops later raises from reaching a destroyed
            // component.
            foreach (var (type, name) in new[] { (typeof(EasyJoystick), "On_JoystickMove"), (typeof(EasyJoystick), "On_JoystickMoveEnd"), (typeof(EasyButton), "On_ButtonUp") })
            {
                FieldInfo field = type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
                Delegate all = (Delegate)field.GetValue(null);
                foreach (Delegate d in all?.GetInvocationList() ?? new Delegate[0]) if (d.Target == script) all = Delegate.Remove(all, d);
                field.SetValue(null, all);
            }
            UnityEngine.Object.DestroyImmediate(go);
        }
    }

    [Fact]
    public void PingReportsTimeoutToLuaThenWaitsTwoSeconds()
    {
        GameObject go = new GameObject("ctPing");
        try
        {
            TeldarexPing ping = go.AddComponent<TeldarexPing>();
            ping.pingResult = (LuaFunction)program.Run("ctPings = {} return function(ms) ctPings[#ctPings + 1] = ms end")[0];
            // Without StartPing, even a 5 s frame produces no report.
            EngineLoop.RunFrame(5f);
            Assert.Equal(0.0, Convert.ToDouble(program.Run("return #ctPings")[0]));
            ping.StartPing("10.255.255.1");
            Assert.True(TestEnv.RunUntil(() => Convert.ToDouble(program.Run("return #ctPings")[0]) > 0, 10));
            // A timeout is reported to Lua as the string "999".
            Assert.Equal("999", program.Run("return ctPings[1]")[0]);
            // 19 frames of 0.1 s bring no second report, so the next ping waits at least two
            // seconds.
            TestEnv.Frames(19, 0.1f);
            Assert.Equal(1.0, Convert.ToDouble(program.Run("return #ctPings")[0]));
        }
        finally { UnityEngine.Object.DestroyImmediate(go); program.Run("ctPings = nil"); }
    }

    [Fact]
    public void PingSearchReportsTheFastestAddressAndRemovesItself()
    {
        GameObject go = new GameObject("ctPingSearch");
        try
        {
            var results = new List<(int, int)>();
            TeldarexPingSearch search = go.AddComponent<TeldarexPingSearch>();
            // Reports the index and time of the chosen address, then removes the component on the
            // next frame.
            search.pingResult = (i, ms) => results.Add((i, ms));
            search.StartPing(new[] { "127.0.0.1" }, 3, 5);
            Assert.True(TestEnv.RunUntil(() => results.Count > 0, 10));
            Assert.Equal(0, results[0].Item1);
            Assert.InRange(results[0].Item2, -1, 2000);
            TestEnv.Frames(1);
            Assert.Null(go.GetComponent<TeldarexPingSearch>());

            // Without StartPing, the component reports (0, -1) within two frames.
            TeldarexPingSearch empty = go.AddComponent<TeldarexPingSearch>();
            empty.pingResult = (i, ms) => results.Add((i, ms));
            TestEnv.Frames(2);
            Assert.Equal((0, -1), results.Last());
            Assert.Equal(2, results.Count);

            foreach (string[] addresses in new[] { new[] { "127.0.0.1", "10.255.255.1" }, new[] { "10.255.255.1", "127.0.0.1" } })
            {
                TeldarexPingSearch search2 = go.AddComponent<TeldarexPingSearch>();
                search2.pingResult = (i, ms) => results.Add((i, ms));
                search2.StartPing(addresses, 2, 2);
            }
            Assert.True(TestEnv.RunUntil(() => results.Count == 4, 10));
            // Whichever order the two addresses come in, the index reported follows the address
            // that answers.
            Assert.Equal(new[] { 0, 1 }, results.Skip(2).Select(r => r.Item1));
            Assert.All(results.Skip(2), r => Assert.InRange(r.Item2, 0, 2000));
        }
        finally { UnityEngine.Object.DestroyImmediate(go); }
    }
}
