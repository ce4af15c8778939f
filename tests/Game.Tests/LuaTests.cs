/*
 * Runs Lua chunks inside the shared running program and checks what they return, covering wrapped
 * engine types, components, delegates, platform callbacks and socket dispatch. Each test passes a
 * chunk to ProgramFixture.Run, or builds a function with Call and passes C# objects in, then
 * compares the returned values with expected C# values. Lua numbers come back as double, so
 * expectations such as 25.0 are doubles. Globals such as ticks, panel, clicked and got stay in the
 * shared Lua state and are read back by later Run calls, so the order of those calls matters.
 * TestEnv.Frames and TestEnv.RunUntil advance the program so that components, starts and callbacks
 * get a chance to run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DG.Tweening.Core;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;
using PingResult = LuaFramework.TeldarexPingSearch.PingResult;

/// <summary>Lua in the running program: the wraps, panels, delegates, platform callbacks and socket messages.</summary>
[Collection("Program")]
public class LuaTests
{
    /// <summary>
    /// Shared by every test in the Program collection, so Lua globals and managers set here persist
    /// from one test to the next.
    /// </summary>
    readonly ProgramFixture program;

    public LuaTests(ProgramFixture program)
    {
        this.program = program;
    }

    /// <summary>
    /// Runs a chunk that returns an anonymous vararg function, then calls that function with args,
    /// so the body reads its inputs through "...". The newline before "end" keeps a body ending in
    /// a Lua line comment from swallowing the "end".
    /// </summary>
    object[] Call(string body, params object[] args) => ((LuaFunction)program.Run("return function(...) " + body + "\nend")[0]).Call(args);

    [Fact]
    public void LuaChunkUsesWrappedTypesEventsAndErrors()
    {
        GameObject go = new GameObject("lua-runtime");
        try
        {
            // Expected values follow from the setup: heightmapScale.x is size.x over resolution
            // minus one, so 100 / (5 - 1) = 25. GetHeight(9, 0) lies outside a resolution-5
            // heightmap, so pcall returns false with the index message. Assigning updateFuc
            // directly is rejected, while "+=" through "b.updateFuc + tick" is accepted.
            object[] r = Call(@"local go = ...
                local td = UnityEngine.TerrainData.New()
                td.size = {x = 100, y = 50, z = 100}
                td.heightmapResolution = 5
                td:SetDetailResolution(64, 8)
                local tc = UnityEngine.TerrainCollider.New()
                tc.terrainData = td
                local pv = go:AddComponent(typeof(LuaFramework.PageView))
                b = go:AddComponent(typeof(LuaFramework.LuaBehaviour))
                ticks = 0
                tick = function() ticks = ticks + 1 end
                b.updateFuc = b.updateFuc + tick
                local ok, err = pcall(td.GetHeight, td, 9, 0)
                local set, msg = pcall(function() b.updateFuc = tick end)
                return td.heightmapScale.x, td.detailWidth, tc.terrainData == td, td == UnityEngine.TerrainData.New(), pv:IsActive(), ok, err, set, msg", go);
            // Only the first eight results are compared exactly, because the ninth message also
            // carries other text and is matched by substring below.
            Assert.Equal(new object[] { 25.0, 64.0, true, false, true, false, "Index was outside the bounds of the array.", false }, r.Take(8));
            Assert.Contains("can only appear on the left hand side of += or -=", (string)r[8]);
            // Only PageView is destroyed, so the LuaBehaviour keeps running and keeps calling tick
            // each frame.
            UnityEngine.Object.DestroyImmediate(go.GetComponent<PageView>());
            // Three frames with tick attached bring ticks to 3. After tick is removed, two more
            // frames must leave it at 3.
            TestEnv.Frames(3);
            program.Run("b.updateFuc = b.updateFuc - tick");
            TestEnv.Frames(2);
            Assert.Equal(3.0, program.Run("return ticks")[0]);
        }
        finally
        {
            // The GameObject is destroyed even when an assertion fails, so no component keeps
            // running into later tests.
            UnityEngine.Object.DestroyImmediate(go);
        }
    }

    /// <summary>
    /// Each row pairs a failing chunk with a piece of the error it must raise. Argument checks in
    /// the wraps raise Lua errors, and Run surfaces them as LuaException.
    /// </summary>
    [Theory]
    [InlineData("UnityEngine.TerrainCollider.New().terrainData = UnityEngine.Collision.New()", "bad argument #2 (UnityEngine.TerrainData expected, got userdata)")]
    [InlineData("UnityEngine.Collision.New(1)", "invalid arguments to ctor method: UnityEngine.Collision.New")]
    [InlineData("UnityEngine.Collision.New().impulse = {x = 1}", "field or property impulse does not exist")]
    [InlineData("MovingJoystick.New():Axis2Angle()", "no overload for method takes '1' arguments")]
    [InlineData("LuaFramework.LuaCallJavaObjManager.CallJava('a', 'b', 'c', 4)", "bad argument #4 (function expected, got number)")]
    public void WrapErrorsReachCSharpAsLuaExceptions(string chunk, string message)
    {
        // A substring is enough, because the message can carry more text around the expected part.
        Assert.Contains(message, Assert.Throws<LuaException>(() => program.Run(chunk)).Message);
    }

    /// <summary>
    /// Lua's ".." formats floats as "0.0" and integers as "0", which is why the rows mix both
    /// forms. subMeshIndex turns 2.9 into 2, and IntToEnum(3) on the flags enum prints "heightmap,
    /// trees". Axis2Angle on axis (1, 0) rounds to 90.
    /// </summary>
    [Theory]
    [InlineData("local c = UnityEngine.Collision.New() return c.impulse.x .. tostring(c.gameObject) .. tostring(c.collider)", "0.0nilnil")]
    [InlineData("local c = UnityEngine.Collision2D.New() return c:GetContacts({UnityEngine.ContactPoint2D.New()}) .. tostring(c.enabled) .. c.relativeVelocity.y", "0true0.0")]
    [InlineData("local p = UnityEngine.ContactPoint2D.New() return p.separation .. tostring(p.enabled) .. tostring(p == UnityEngine.ContactPoint2D.New())", "0.0falsetrue")]
    [InlineData("local c = UnityEngine.CombineInstance.New() c.subMeshIndex = 2.9 c.lightmapScaleOffset = {x = 1, y = 2, z = 3, w = 4} return c.subMeshIndex .. ',' .. c.lightmapScaleOffset.w .. tostring(c.mesh)", "2,4.0nil")]
    [InlineData("local w = ... return tostring(w.keepWaiting) .. tostring(w:MoveNext()) .. tostring(w.Current)", "falsefalsenil")]
    [InlineData("local F = UnityEngine.FogMode return tostring(F.IntToEnum(2) == F.Exponential) .. tostring(F.Linear)", "trueLinear")]
    [InlineData("local R = UnityEngine.RigidbodyConstraints2D return tostring(R.IntToEnum(3) == R.FreezePosition) .. tostring(R.FreezeAll)", "trueFreezeAll")]
    [InlineData("return tostring(UnityEngine.TerrainRenderFlags.IntToEnum(3)) .. ',' .. tostring(UnityEngine.TerrainRenderFlags.all)", "heightmap, trees,all")]
    [InlineData("local m = MovingJoystick.New() m.joystickName = 'pad' m.joystickAxis = {x = 1, y = 0} return m.joystickName .. math.floor(m:Axis2Angle(true) + 0.5) .. m.joystickAxis.x", "pad901.0")]
    public void EngineWrapsFromLua(string chunk, string expected)
    {
        // Every row receives the same WWW as its only argument, though only the keepWaiting row
        // reads it. The WWW is created over a small local file in the program root.
        string file = Path.Combine(program.Root, "www.txt");
        File.WriteAllText(file, "x");
        Assert.Equal(expected, Call(chunk, new WWW(file))[0]);
    }

    [Fact]
    public void LuaCreatesPanelFromBundleAndHandlesClicks()
    {
        // Writes a zip at Util.DataPath named luatest.unity3d with a LuaTestPanel.prefab entry.
        // The test expects CreatePanel('LuaTest') to build a LuaTestPanel object with a Button
        // child from that entry.
        using (ZipArchive zip = ZipFile.Open(Util.DataPath + "luatest.unity3d", ZipArchiveMode.Create))
        using (StreamWriter w = new StreamWriter(zip.CreateEntry("LuaTestPanel.prefab").Open()))
            w.Write("LuaTestPanel\n  Button\n    @UI.Button\n");
        // The chunk returns panel right after calling CreatePanel, so it expects the callback to
        // have run before CreatePanel returns. The callback also hooks startFuc to count how often
        // the panel starts.
        GameObject panel = (GameObject)program.Run(@"panelStarts = 0
            LuaFramework.LuaHelper.GetPanelManager():CreatePanel('LuaTest', function(go)
                panel = go
                local b = go:GetComponent(typeof(LuaFramework.LuaBehaviour))
                b.startFuc = b.startFuc + function() panelStarts = panelStarts + 1 end
            end)
            return panel")[0];
        try
        {
            Assert.Equal("LuaTestPanel", panel.name);
            // New panels are expected under the object tagged GuiCamera.
            Transform gui = GameObject.FindWithTag("GuiCamera").transform;
            Assert.Same(gui, panel.transform.parent);
            // A second CreatePanel for a name that already exists must neither run its callback,
            // which would set panel to nil, nor add a second LuaTestPanel child.
            program.Run("LuaFramework.LuaHelper.GetPanelManager():CreatePanel('LuaTest', function(go) panel = nil end)");
            Assert.Same(panel, program.Run("return panel")[0]);
            Assert.Single(Enumerable.Range(0, gui.childCount), i => gui.GetChild(i).name == "LuaTestPanel");
            // These frames let the panel's start run, so panelStarts reaches 1 before the clicks.
            TestEnv.Frames(2);
            GameObject button = panel.transform.Find("Button").gameObject;
            // The hook attaches or detaches a click handler on the given button through the
            // panel's LuaBehaviour.
            LuaFunction hook = (LuaFunction)program.Run(@"clicked = {}
                return function(btn, add)
                    local b = panel:GetComponent(typeof(LuaFramework.LuaBehaviour))
                    if add then b:AddClick(btn, function(go) clicked[#clicked + 1] = go end) else b:RemoveClick(btn) end
                end")[0];
            // Add, click, remove, click, add, click: only the first and third clicks are recorded,
            // so clicked ends with two entries, both the button. panelStarts stays 1 despite the
            // second CreatePanel.
            hook.Call(button, true);
            TestEnv.Click(button);
            hook.Call(button, false);
            TestEnv.Click(button);
            hook.Call(button, true);
            TestEnv.Click(button);
            Assert.Equal(new object[] { 2.0, button, 1.0 }, program.Run("return #clicked, clicked[2], panelStarts"));
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(panel);
        }
    }

    [Fact]
    public void DelegateFactoryCallsAndRemovesLuaFunctions()
    {
        // fn stores every argument in the global got and returns 2.5, so later lines can see what
        // each delegate passed.
        program.Run("fn = function(...) got = {...} return 2.5 end");
        // Each call returns a new LuaFunction object for the same function. Removal below only
        // works if it matches on the Lua function itself.
        LuaFunction Fn() => (LuaFunction)program.Run("return fn")[0];
        int calls = 0;
        PingResult chain = (PingResult)DelegateFactory.CreateDelegate(typeof(PingResult), Fn());
        chain += (i, ms) => calls++;
        // Both handlers run, so calls becomes 1 and got becomes {2, 45}.
        chain(2, 45);
        Assert.Equal(new object[] { 2.0, 45.0 }, program.Run("return got[1], got[2]"));
        // After the Lua handler is removed, chain(3, 1) runs only the lambda: calls reaches 2 and
        // got[1] stays 2.
        chain = (PingResult)DelegateFactory.RemoveDelegate(chain, Fn());
        chain(3, 1);
        Assert.Equal(2, calls);
        Assert.Equal(2.0, program.Run("return got[1]")[0]);

        LuaTable self = (LuaTable)program.Run("return {name = 'panel'}")[0];
        // With a self table, the delegate passes self ahead of the delegate's own arguments, so
        // got becomes {self, 4, 5}.
        chain += (PingResult)DelegateFactory.CreateDelegate(typeof(PingResult), Fn(), self);
        chain(4, 5);
        Assert.Equal(new object[] { "panel", 4.0, 5.0 }, program.Run("return got[1].name, got[2], got[3]"));
        // A fresh delegate built from the same function and self is enough to remove the first
        // one, leaving only the lambda in the chain.
        chain = (PingResult)DelegateFactory.RemoveDelegate(chain, DelegateFactory.CreateDelegate(typeof(PingResult), Fn(), self));
        Assert.Single(chain.GetInvocationList());

        // A getter delegate hands back the Lua return value converted to float.
        Assert.Equal(2.5f, ((DOGetter<float>)DelegateFactory.CreateDelegate(typeof(DOGetter<float>), Fn()))());
        // Delegate types with no registered factory raise a LuaException naming the type.
        Assert.Equal("Delegate System.Action<System.Int32> not register", Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Action<int>), Fn())).Message);
    }

    [Fact]
    public void PlatformCallbacksRoundTripThroughLua()
    {
        // AndroidJavaClass.calls records the Java calls made, so the count before the chunk runs
        // shows how many the chunk adds.
        int before = AndroidJavaClass.calls.Count;
        // Both CallJava and CallObjc register a Lua callback. The returned function feeds a
        // message to onCallBackMessage and reports the callbacks run so far, joined by "|".
        LuaFunction answer = (LuaFunction)Call(@"local mgr = ...
            local got, M = {}, LuaFramework.LuaCallJavaObjManager
            M.CallJava('com.game.Bridge', 'share', 'p1', function(m) got[#got + 1] = 'java ' .. m end)
            M.CallObjc('Bridge', 'share', 'p2', function(m) got[#got + 1] = 'objc ' .. m end)
            return function(msg) mgr:onCallBackMessage(msg) return table.concat(got, '|') end", program.Manager<LuaCallJavaObjManager>(ManagerName.LuaCall))[0];
        // The Objective-C callback is registered last and so has the highest key. The Java
        // callback is taken to be the key just before it.
        int objc = LuaCallJavaObjManager.callBackDict.Keys.Max(), java = objc - 1;
        // Only CallJava adds to the Java call record. The call text ends with the callback key, as
        // in "com.game.Bridge.share(p1, 7)" for key 7.
        Assert.Equal(before + 1, AndroidJavaClass.calls.Count);
        Assert.Equal("com.game.Bridge.share(p1, " + java + ")", AndroidJavaClass.calls.Last());
        // Messages take the form "key-+-payload", split at the first separator only, so the Java
        // callback receives "ok-+-1". An unknown key or a message with no separator runs nothing.
        answer.Call(java + "-+-ok-+-1");
        answer.Call("999999-+-lost");
        answer.Call("no separator");
        Assert.Equal("java ok-+-1|objc x", answer.Call(objc + "-+-x")[0]);
        // After clearAllFuction the callback table is empty, so a later message for the Java key
        // runs nothing and the joined result stays the same.
        program.Run("LuaFramework.LuaCallJavaObjManager.clearAllFuction()");
        Assert.Empty(LuaCallJavaObjManager.callBackDict);
        Assert.Equal("java ok-+-1|objc x", answer.Call(java + "-+-again")[0]);
    }

    [Fact]
    public void SocketCommandHandsMessagesToLuaNetwork()
    {
        double count = (double)program.Run("return #Network.events")[0];
        ByteBuffer data = new ByteBuffer();
        // A DISPATCH_MESSAGE with a null body adds no event. A KeyValuePair body adds one event
        // carrying its code and the same ByteBuffer object, which count + 1 confirms.
        AppFacade.Instance.SendMessageCommand(NotiConst.DISPATCH_MESSAGE, null);
        AppFacade.Instance.SendMessageCommand(NotiConst.DISPATCH_MESSAGE, new KeyValuePair<int, object>(104, data));
        Assert.Equal(new object[] { count + 1, 104.0, data }, program.Run("local e = Network.events[#Network.events] return #Network.events, e.code, e.data"));
    }

    [Fact]
    public void LuaAddsPageViewAndPingComponents()
    {
        GameObject pages = new GameObject("pages"), pings = new GameObject("pings");
        try
        {
            // pages is handed to Lua so PageView can be added there, and pv.kind is expected to
            // read 2. p.address holds the address StartPing was given.
            object[] r = Call(@"local pages, pings = ...
                local pv = pages:AddComponent(typeof(LuaFramework.PageView))
                local p = pings:AddComponent(typeof(LuaFramework.TeldarexPing))
                p.pingResult = function(ms) pingMs = ms end
                p:StartPing('127.0.0.1')
                local s = pings:AddComponent(typeof(LuaFramework.TeldarexPingSearch))
                s.pingResult = function(i, ms) searched = {i, ms} end
                s:StartPing({'127.0.0.1'}, 2, 3)
                return pv.kind, p.address", pages, pings);
            Assert.Equal(new object[] { 2.0, "127.0.0.1" }, r);
            // Destroying pages before waiting shows the ping results do not depend on that object.
            UnityEngine.Object.DestroyImmediate(pages);
            Assert.True(TestEnv.RunUntil(() => program.Run("return pingMs ~= nil and searched ~= nil")[0] is true, 10));
            r = program.Run("return pingMs, searched[1], searched[2]");
            // pingMs matches the component's ms field, which is parsed as a string here. Both
            // results are only required to be -1 or more.
            Assert.Equal(pings.GetComponent<TeldarexPing>().ms, r[0]);
            Assert.True(int.Parse((string)r[0]) >= -1 && (double)r[2] >= -1);
            // The search reports index 0, the position of the only address in its list.
            Assert.Equal(0.0, r[1]);
            // The TeldarexPingSearch component is expected to have removed itself once its search
            // finished.
            Assert.True(pings.GetComponent<TeldarexPingSearch>() == null);
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(pings);
        }
    }
}
