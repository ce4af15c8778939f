/*
 * Turns Lua functions into typed .NET delegates so Lua code can handle platform, tweening, Spine
 * and project callbacks. dict maps each supported delegate type to a factory. CreateDelegate looks
 * the type up there, reuses a wrapper the function's LuaState already caches, or else runs the
 * factory and caches the new wrapper. The RemoveDelegate overloads take a Lua-backed entry out of
 * a multicast delegate and schedule its Lua references for delayed disposal. Each factory builds a
 * LuaDelegate subclass whose Call or CallWithSelf pushes the arguments, runs a protected call and,
 * for getters, reads back one typed result; a null function gives a no-op delegate.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// All members are static. dict is the shared state: Register fills it and both CreateDelegate
/// overloads read it. Each nested _Event class and its same-named static factory serve exactly one
/// delegate type.
/// </summary>
public static class DelegateFactory
{
    /// <summary>
    /// Maps an exact delegate Type to the factory that builds it, and CreateDelegate throws for any
    /// type that is not a key here. The field is public and writable, so an entry added from
    /// elsewhere lasts only until Register runs again, because Register starts with Clear.
    /// </summary>
    public static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();

    /// <summary>
    /// A static constructor runs before the first use of any static member, so dict is already
    /// filled when CreateDelegate first looks a type up.
    /// </summary>
    static DelegateFactory()
    {
        Register();
    }

    /// <summary>
    /// Rebuilds the table from scratch. Clear has to come first: Dictionary.Add throws
    /// ArgumentException for a key that is already present, so a second call without it would fail
    /// at the first entry. Each value is a method group converted to DelegateValue, naming one of
    /// the static factories below.
    /// </summary>
    [NoToLua]
    public static void Register()
    {
        dict.Clear();
        // Keys are exact delegate types: a lookup never falls back to a base or related type.
        dict.Add(typeof(System.Action), System_Action);
        dict.Add(typeof(UnityEngine.Events.UnityAction), UnityEngine_Events_UnityAction);
        dict.Add(typeof(DG.Tweening.TweenCallback), DG_Tweening_TweenCallback);
        // DOGetter and DOSetter are generic, and each closed form is a separate key:
        // DOGetter<float> and DOGetter<double> map to different factories. A form not listed here,
        // such as DOGetter<short>, is rejected by CreateDelegate.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), DG_Tweening_Core_DOGetter_float);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), DG_Tweening_Core_DOSetter_float);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), DG_Tweening_Core_DOGetter_double);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), DG_Tweening_Core_DOSetter_double);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), DG_Tweening_Core_DOGetter_int);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), DG_Tweening_Core_DOSetter_int);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), DG_Tweening_Core_DOGetter_uint);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), DG_Tweening_Core_DOSetter_uint);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), DG_Tweening_Core_DOGetter_long);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), DG_Tweening_Core_DOSetter_long);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), DG_Tweening_Core_DOGetter_ulong);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), DG_Tweening_Core_DOSetter_ulong);
        // string gets a getter and setter pair like the numeric types, but its no-op getter
        // returns null instead of 0.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), DG_Tweening_Core_DOGetter_string);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), DG_Tweening_Core_DOSetter_string);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), DG_Tweening_Core_DOGetter_UnityEngine_Color);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), DG_Tweening_Core_DOSetter_UnityEngine_Color);
        // The Rect and RectOffset pairs read results through CheckObject and push arguments
        // through PushValue or PushObject. The Vector2 to Color pairs use dedicated check calls
        // and Push.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), UnityEngine_Camera_CameraCallback);
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), UnityEngine_Application_LowMemoryCallback);
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), UnityEngine_Application_AdvertisingIdentifierCallback);
        dict.Add(typeof(UnityEngine.Application.LogCallback), UnityEngine_Application_LogCallback);
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), UnityEngine_AudioClip_PCMReaderCallback);
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), UnityEngine_AudioClip_PCMSetPositionCallback);
        // Action<AsyncOperation> is a closed form of the generic Action and does not share the
        // plain System.Action entry. The same holds for Action<NotiData>.
        dict.Add(typeof(Action<UnityEngine.AsyncOperation>), System_Action_UnityEngine_AsyncOperation);
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), UnityEngine_Canvas_WillRenderCanvases);
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), UnityEngine_RectTransform_ReapplyDrivenProperties);
        // LuaBehaviour.LuaFucBack and TeldaRexBehaviour.LuaFucBack are different nested types with
        // the same simple name, so each needs its own key and factory.
        dict.Add(typeof(LuaFramework.LuaBehaviour.LuaFucBack), LuaFramework_LuaBehaviour_LuaFucBack);
        dict.Add(typeof(Action<NotiData>), System_Action_NotiData);
        dict.Add(typeof(LuaFramework.TeldaRexBehaviour.LuaFucBack), LuaFramework_TeldaRexBehaviour_LuaFucBack);
        dict.Add(typeof(Joy.OnClick), Joy_OnClick);
        dict.Add(typeof(Joy.OnDragType), Joy_OnDragType);
        dict.Add(typeof(Joy.simpleEvent), Joy_simpleEvent);
        dict.Add(typeof(Joy.JoyMove), Joy_JoyMove);
        dict.Add(typeof(EventTriggerListener.VoidDelegate), EventTriggerListener_VoidDelegate);
        dict.Add(typeof(EventTriggerListener.DragDelegate), EventTriggerListener_DragDelegate);
        dict.Add(typeof(EventTriggerListener.CollisionDelegate), EventTriggerListener_CollisionDelegate);
        dict.Add(typeof(EventTriggerListener.Collision2DDelegate), EventTriggerListener_Collision2DDelegate);
        dict.Add(typeof(EventTriggerListener.ColliderDelegate), EventTriggerListener_ColliderDelegate);
        dict.Add(typeof(EventTriggerListener.Collider2DDelegate), EventTriggerListener_Collider2DDelegate);
        // These six Spine entries pass Spine objects to Lua. In their wrappers the Spine object
        // arguments go through PushObject, except the SkeletonRenderer, which goes through Push.
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate), Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate);
        dict.Add(typeof(Spine.Unity.UpdateBonesDelegate), Spine_Unity_UpdateBonesDelegate);
        dict.Add(typeof(Spine.Unity.SkeletonRenderer.InstructionDelegate), Spine_Unity_SkeletonRenderer_InstructionDelegate);
        dict.Add(typeof(Spine.AnimationState.StartEndDelegate), Spine_AnimationState_StartEndDelegate);
        dict.Add(typeof(Spine.AnimationState.EventDelegate), Spine_AnimationState_EventDelegate);
        dict.Add(typeof(Spine.AnimationState.CompleteDelegate), Spine_AnimationState_CompleteDelegate);
        dict.Add(typeof(LuaFramework.TeldaRexWebSocket.onMessage), LuaFramework_TeldaRexWebSocket_onMessage);
        dict.Add(typeof(LuaFramework.TeldaRexWebSocket.onEvent), LuaFramework_TeldaRexWebSocket_onEvent);
        dict.Add(typeof(LuaFramework.TweenValue.ValueChange), LuaFramework_TweenValue_ValueChange);
        // The wrapper for InputField.OnValidateInput is the only one here that returns a char. The
        // char travels to and from Lua as a number.
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), UnityEngine_UI_InputField_OnValidateInput);
        dict.Add(typeof(LuaFramework.PageView.PageChangeCallBack), LuaFramework_PageView_PageChangeCallBack);
        dict.Add(typeof(LuaFramework.TeldarexPingSearch.PingResult), LuaFramework_TeldarexPingSearch_PingResult);
        dict.Add(typeof(LuaFramework.TeldarexAndroidBackButton.BackEvent), LuaFramework_TeldarexAndroidBackButton_BackEvent);
        // CreateDelegate consults only dict, so a delegate type without an Add call here cannot be
        // created, whatever wrapper classes exist for it.
        dict.Add(typeof(UnityAdsHelper.adsAccton), UnityAdsHelper_adsAccton);
	}
    
    /// <summary>
    /// Builds a delegate of type t that calls func with no self table. An unregistered t throws
    /// LuaException before anything else happens. For a non-null func, a wrapper already cached on
    /// func's LuaState is reused; otherwise the factory creates one and it is cached. A null func
    /// skips the cache and returns the factory's no-op delegate.
    /// </summary>
    [NoToLua]
    public static Delegate CreateDelegate(Type t, LuaFunction func = null)
    {
        DelegateValue func2Event = null;
        if (!dict.TryGetValue(t, out func2Event))
        {
            // The message names the type through LuaMisc.GetTypeName. Nothing has been created or
            // cached at this point.
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            // The wrapper cache belongs to the LuaState that owns func, so the lookup is scoped to
            // that state.
            LuaState state = func.GetLuaState();
            // Only func is passed to the lookup, not t. A wrapper first created for one delegate
            // type is therefore what a later request for another type with the same function gets
            // back.
            LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null)
            {
                // Binds the cached wrapper's recorded method to a new delegate of type t. This
                // works when t's signature fits that method; Delegate.CreateDelegate throws
                // ArgumentException when it does not. Example: a function first wrapped as
                // System.Action and then requested as UnityAction binds the same parameterless
                // void Call to the new type.
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // With flag false the factory binds Call and ignores self. The returned delegate's
            // Target is the new wrapper.
            Delegate d = func2Event(func, null, false);
            // The cast holds because, for a non-null func, every factory binds a method on a
            // LuaDelegate subclass.
            target = (LuaDelegate)d.Target;
            // Caching right after creation sends the next request for the same func down the reuse
            // path above, so repeated calls share one wrapper.
            state.AddLuaDelegate(target, func);
            return d;
        }

        // This line is reached only with a null func. In that case the factories ignore self and
        // flag and return an empty delegate.
        return func2Event(func, null, false);
    }

    /// <summary>
    /// Builds a delegate of type t that calls func with self as its first argument, the way a Lua
    /// function called with a colon receives its table. The flow is the same as the overload
    /// without self, but the cache is read and filled with both func and self, and the factory is
    /// called with flag true. Example: CreateDelegate(typeof(System.Action), f, obj), once invoked,
    /// runs f(obj).
    /// </summary>
    [LuaInterface.NoToLua]
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateValue func2Event = null;
        if (!dict.TryGetValue(t, out func2Event))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // self is part of the lookup together with func, matching the pair that AddLuaDelegate
            // stores below.
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                // When the wrapper was built by this overload, its recorded method is
                // CallWithSelf, so the rebound delegate still pushes self first.
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // With flag true the factory binds CallWithSelf and stores self on the wrapper.
            Delegate d = func2Event(func, self, true);
            target = (LuaDelegate)d.Target;
            // The wrapper is cached under both func and self, the same pair this overload looks
            // up.
            state.AddLuaDelegate(target, func, self);
            return d;
        }

        // With a null func the factory's empty delegate is returned, and self is not kept
        // anywhere.
        return func2Event(func, self, true);
    }

    /// <summary>
    /// Removes from obj the first invocation entry whose Lua wrapper holds func, and schedules that
    /// function for delayed disposal through its LuaState. obj and func must both be non-null: func
    /// is dereferenced before the loop and obj inside it. The caller must store the result, which
    /// is a new delegate, or null once the last entry is gone; obj comes back unchanged when
    /// nothing matches.
    /// </summary>
    [LuaInterface.NoToLua]
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        // The state is taken from func up front because DelayDispose is called on it after the
        // removal.
        LuaState lua = func.GetLuaState();

        // GetInvocationList returns a separate array, so reassigning obj inside the loop does not
        // disturb the iteration.
        foreach (Delegate d in obj.GetInvocationList())
        {
            // Entries bound to ordinary .NET instance methods, and static methods whose Target is
            // null, give null here and are skipped.
            LuaDelegate remove = d.Target as LuaDelegate;

            // Only the function is compared, not self. If several wrappers hold func with
            // different self tables, the first one in invocation order is taken.
            if (remove != null && remove.func == func)
            {
                obj = Delegate.Remove(obj, d);
                // Only func is scheduled for disposal here; any self table on the wrapper is left
                // as it is.
                lua.DelayDispose(remove.func);
                // One entry is removed per call: with obj = a + f + f, one call leaves a + f.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes the entry that shares dg's Lua wrapper, and schedules both the wrapper's function
    /// and its self table for delayed disposal. If dg's target is not a LuaDelegate, a plain
    /// Delegate.Remove is done and nothing is disposed. dg must be non-null, because its Target is
    /// read first.
    /// </summary>
    [LuaInterface.NoToLua]
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        LuaDelegate remove = dg.Target as LuaDelegate;

        if (remove == null)
        {
            // Delegate.Remove takes out the last occurrence of dg's invocation list in obj, and
            // returns obj as it was when there is none.
            obj = Delegate.Remove(obj, dg);
            return obj;
        }

        // The state is reached through the wrapper's function, since obj itself carries no state.
        LuaState lua = remove.func.GetLuaState();

        foreach (Delegate d in obj.GetInvocationList())
        {
            LuaDelegate ld = d.Target as LuaDelegate;

            // Matching is on the wrapper object, not the delegate instance. Because CreateDelegate
            // hands the cached wrapper out again, a dg built later for the same func (and self)
            // finds the entry built earlier.
            if (ld != null && ld == remove)
            {
                obj = Delegate.Remove(obj, d);
                lua.DelayDispose(ld.func);
                // Unlike the overload that takes a function, this one also schedules the self
                // table for disposal.
                lua.DelayDispose(ld.self);
                // Only the first matching entry is removed, so a wrapper added twice needs two
                // calls.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Adapts a Lua function to System.Action. The first constructor serves the factory's
    /// flag-false branch; the second also stores self for CallWithSelf.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func) 
        {
            
        }

        /// <summary>
        /// Used only on the flag-true branch. The self passed here is what CallWithSelf later
        /// pushes as the first argument.
        /// </summary>
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        /// <summary>
        /// func.Call runs the function with no arguments. Anything the Lua function returns is not
        /// read.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// BeginPCall opens the call, self is pushed as the only argument, PCall runs it and
        /// EndPCall closes it, so the Lua side sees f(self).
        /// </summary>
        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// The factory registered for System.Action; every factory below follows the same structure. A
    /// null func gives a new empty delegate, so the result can always be invoked. Otherwise flag
    /// picks Call, which ignores self, or CallWithSelf, which pushes self first.
    /// </summary>
    public static Delegate System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Action fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);
            Action d = target.Call;
            // Records the MethodInfo of the bound method. CreateDelegate later passes it to
            // Delegate.CreateDelegate to rebind this cached wrapper to the requested type.
            target.method = d.Method;
            return d;
        }
        else
        {
            // self reaches the wrapper only on this branch; the flag-false branch drops it.
            System_Action_Event target = new System_Action_Event(func, self);
            Action d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for UnityEngine.Events.UnityAction. Its Call and CallWithSelf have the same
    /// parameterless void shape as the System.Action wrapper.
    /// </summary>
    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Lua return values are ignored, as the delegate returns void.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the only argument, so a Lua function defined with a colon receives the table
            // as its self.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func returns an empty UnityAction; otherwise flag picks Call or CallWithSelf.
    /// </summary>
    public static Delegate UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction d = target.Call;
            // Recorded so CreateDelegate can rebind this cached wrapper to UnityAction or to
            // another parameterless void type.
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOTween's TweenCallback, a parameterless void callback.
    /// </summary>
    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Runs the Lua function with no arguments and does not read its results.
            func.Call();
        }

        public void CallWithSelf()
        {
            // The same four steps as the other parameterless wrappers: open the call, push self,
            // run it, close it.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func returns an empty TweenCallback, so invoking the result does nothing.
    /// </summary>
    public static Delegate DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback d = target.Call;
            // Recorded for CreateDelegate's reuse path.
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;float&gt;. The Lua function gets no arguments other than an optional
    /// self and must return one number.
    /// </summary>
    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        /// <summary>
        /// The delegate's return value comes from the Lua call, so this method uses the explicit
        /// Begin/PCall/End sequence rather than func.Call.
        /// </summary>
        public System.Single Call()
        {
            float ret;
            func.BeginPCall();
            func.PCall();
            // The result is read between PCall and EndPCall, while the call is still open.
            // CheckNumber reads it as a number and the cast narrows it to float.
            ret = (System.Single)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Single CallWithSelf()
        {
            float ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, after self has been pushed; the Lua side sees f(self) and returns
            // the number.
            ret = (System.Single)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A null func gives a getter that returns 0 on every call.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Single> fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<System.Single> d = target.Call;
            // Recorded so a cached wrapper can be rebound later.
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;float&gt;. Each invocation pushes the float to Lua and reads nothing
    /// back.
    /// </summary>
    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.Single param0)
        {
            func.BeginPCall();
            // param0 is pushed after BeginPCall and before PCall; without self it is the Lua
            // function's first argument.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Single param0)
        {
            func.BeginPCall();
            // self comes before param0, so the Lua side sees f(self, value).
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that discards the value it is handed.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Single> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<System.Single> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Single> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;double&gt;. It works like the float getter, but the result is cast
    /// to double instead of float.
    /// </summary>
    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.Double Call()
        {
            double ret;
            func.BeginPCall();
            func.PCall();
            // Read before EndPCall. Unlike the float getter, this cast to Double does not narrow
            // to single precision.
            ret = (System.Double)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Double CallWithSelf()
        {
            double ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            ret = (System.Double)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A null func gives a getter that returns 0.0.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Double> fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<System.Double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;double&gt;. The double goes to Lua as a number and nothing is read
    /// back.
    /// </summary>
    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.Double param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Double param0)
        {
            func.BeginPCall();
            // self is pushed before the value, so the Lua function is called as f(self, value).
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores its argument.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Double> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<System.Double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;int&gt;. The number Lua returns is converted with an explicit cast.
    /// </summary>
    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.Int32 Call()
        {
            int ret;
            func.BeginPCall();
            func.PCall();
            // An explicit cast to Int32 truncates toward zero: a Lua return of 2.9 gives 2, and
            // -2.9 gives -2.
            ret = (System.Int32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Int32 CallWithSelf()
        {
            int ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same truncating cast as Call, applied after self has been pushed first.
            ret = (System.Int32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A null func gives a getter that returns 0.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int32> fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;int&gt;. The int reaches Lua as a number.
    /// </summary>
    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Int32 param0)
        {
            func.BeginPCall();
            // self first, then the int value.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that discards the int.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int32> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<System.Int32> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Int32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;uint&gt;. It reads a number and casts it to UInt32.
    /// </summary>
    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.UInt32 Call()
        {
            uint ret;
            func.BeginPCall();
            func.PCall();
            // The cast to UInt32 also truncates toward zero, so 7.8 becomes 7.
            ret = (System.UInt32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.UInt32 CallWithSelf()
        {
            uint ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same conversion as Call, with self pushed as the first argument.
            ret = (System.UInt32)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A null func gives a getter that returns 0.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt32> fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt32> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DG.Tweening.Core.DOGetter<System.UInt32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;uint&gt;. The value is pushed and nothing is read back.
    /// </summary>
    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.UInt32 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.UInt32 param0)
        {
            func.BeginPCall();
            // self goes before the unsigned value.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores its argument.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt32> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt32> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
            DG.Tweening.Core.DOSetter<System.UInt32> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;long&gt;. The result is read with CheckLong instead of CheckNumber.
    /// </summary>
    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.Int64 Call()
        {
            long ret;
            func.BeginPCall();
            func.PCall();
            // CheckLong is a separate read from the CheckNumber-plus-cast used by the int and uint
            // getters, so the value does not pass through that number-to-integer conversion.
            ret = (System.Int64)func.CheckLong();
            func.EndPCall();
            return ret;
        }

        public System.Int64 CallWithSelf()
        {
            long ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same CheckLong read as Call, after self has been pushed.
            ret = (System.Int64)func.CheckLong();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A null func gives a getter that returns 0L.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.Int64> fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            DG.Tweening.Core.DOGetter<System.Int64> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Int64> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;long&gt;. The Int64 is handed to Push, and the function's results
    /// are not read.
    /// </summary>
    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.Int64 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Int64 param0)
        {
            func.BeginPCall();
            // self is pushed ahead of the Int64 value.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that discards the value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.Int64> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            DG.Tweening.Core.DOSetter<System.Int64> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Int64> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;ulong&gt;. The result is read with CheckULong.
    /// </summary>
    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.UInt64 Call()
        {
            ulong ret;
            func.BeginPCall();
            func.PCall();
            // CheckULong's result is assigned directly, without the cast the other numeric getters
            // apply.
            ret = func.CheckULong();
            func.EndPCall();
            return ret;
        }

        public System.UInt64 CallWithSelf()
        {
            ulong ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, after self has been pushed.
            ret = func.CheckULong();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A null func gives a getter that returns 0.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<System.UInt64> fn = () => { return 0; };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt64> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
            DG.Tweening.Core.DOGetter<System.UInt64> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;ulong&gt;. The UInt64 is pushed as the only argument after an
    /// optional self.
    /// </summary>
    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.UInt64 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.UInt64 param0)
        {
            func.BeginPCall();
            // self is pushed first, then the unsigned 64-bit value.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores its argument.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.UInt64> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt64> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
            DG.Tweening.Core.DOSetter<System.UInt64> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;string&gt;. The Lua function must return a string.
    /// </summary>
    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.String Call()
        {
            string ret;
            func.BeginPCall();
            func.PCall();
            // CheckString reads the first return value while the call is still open, before
            // EndPCall.
            ret = (System.String)func.CheckString();
            func.EndPCall();
            return ret;
        }

        public System.String CallWithSelf()
        {
            string ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, with self pushed as the first argument.
            ret = (System.String)func.CheckString();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(string) is null, so unlike the numeric getters the no-op getter returns
            // null.
            DG.Tweening.Core.DOGetter<System.String> fn = () => { return default(System.String); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            DG.Tweening.Core.DOGetter<System.String> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func, self);
            DG.Tweening.Core.DOGetter<System.String> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;string&gt;. The string is the argument after an optional self.
    /// </summary>
    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(System.String param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.String param0)
        {
            func.BeginPCall();
            // self first, then the string.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores the string.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<System.String> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DG.Tweening.Core.DOSetter<System.String> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func, self);
            DG.Tweening.Core.DOSetter<System.String> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;Vector2&gt;. CheckVector2 converts the Lua return value into a
    /// Vector2.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.Vector2 Call()
        {
            UnityEngine.Vector2 ret;
            func.BeginPCall();
            func.PCall();
            // Read before EndPCall, as in every getter wrapper here.
            ret = (UnityEngine.Vector2)func.CheckVector2();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector2 CallWithSelf()
        {
            UnityEngine.Vector2 ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same conversion as Call, after self has been pushed.
            ret = (UnityEngine.Vector2)func.CheckVector2();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Vector2) is the zero vector (0, 0).
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> fn = () => { return default(UnityEngine.Vector2); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;Vector2&gt;. The vector is pushed and no result is read.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            // The vector goes through Push; the Rect and RectOffset setters use PushValue and
            // PushObject instead.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that discards the vector.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;Vector3&gt;. It reads the result with CheckVector3.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.Vector3 Call()
        {
            UnityEngine.Vector3 ret;
            func.BeginPCall();
            func.PCall();
            // CheckVector3 converts the returned value while the call is open.
            ret = (UnityEngine.Vector3)func.CheckVector3();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector3 CallWithSelf()
        {
            UnityEngine.Vector3 ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, with self as the first argument.
            ret = (UnityEngine.Vector3)func.CheckVector3();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Vector3) is (0, 0, 0).
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> fn = () => { return default(UnityEngine.Vector3); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;Vector3&gt;. The Vector3 is pushed after an optional self.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            // self goes before the vector.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores the vector.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;Vector4&gt;, read back with CheckVector4.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.Vector4 Call()
        {
            UnityEngine.Vector4 ret;
            func.BeginPCall();
            func.PCall();
            // CheckVector4 reads the single return value before the call is closed.
            ret = (UnityEngine.Vector4)func.CheckVector4();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector4 CallWithSelf()
        {
            UnityEngine.Vector4 ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, after self has been pushed.
            ret = (UnityEngine.Vector4)func.CheckVector4();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Vector4) is (0, 0, 0, 0).
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> fn = () => { return default(UnityEngine.Vector4); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;Vector4&gt;. The Vector4 is pushed and nothing comes back.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            // self first, then the four-component vector.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that discards the vector.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;Quaternion&gt;, read back with CheckQuaternion.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.Quaternion Call()
        {
            UnityEngine.Quaternion ret;
            func.BeginPCall();
            func.PCall();
            // CheckQuaternion converts the Lua return value while the call is still open.
            ret = (UnityEngine.Quaternion)func.CheckQuaternion();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Quaternion CallWithSelf()
        {
            UnityEngine.Quaternion ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, with self pushed first.
            ret = (UnityEngine.Quaternion)func.CheckQuaternion();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Quaternion) has all four components zero, which is not the identity rotation
            // (0, 0, 0, 1).
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> fn = () => { return default(UnityEngine.Quaternion); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;Quaternion&gt;. The rotation is pushed as the argument after an
    /// optional self.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            // self goes before the quaternion.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores the rotation.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;Color&gt;, read back with CheckColor.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.Color Call()
        {
            UnityEngine.Color ret;
            func.BeginPCall();
            func.PCall();
            // CheckColor converts the return value before EndPCall.
            ret = (UnityEngine.Color)func.CheckColor();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Color CallWithSelf()
        {
            UnityEngine.Color ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, after self has been pushed.
            ret = (UnityEngine.Color)func.CheckColor();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Color) is (0, 0, 0, 0), which is transparent black.
            DG.Tweening.Core.DOGetter<UnityEngine.Color> fn = () => { return default(UnityEngine.Color); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;Color&gt;. The colour is pushed and nothing is read back.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.BeginPCall();
            // self first, then the colour.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that discards the colour.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Color> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;Rect&gt;. There is no dedicated check call for Rect here, so
    /// CheckObject is given typeof(Rect).
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.Rect Call()
        {
            UnityEngine.Rect ret;
            func.BeginPCall();
            func.PCall();
            // CheckObject returns an object, and the cast unboxes it to Rect.
            ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Rect CallWithSelf()
        {
            UnityEngine.Rect ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same CheckObject read and unboxing as Call, after self.
            ret = (UnityEngine.Rect)func.CheckObject(typeof(UnityEngine.Rect));
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Rect) has its position and size all zero.
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = () => { return default(UnityEngine.Rect); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;Rect&gt;. The Rect goes to Lua through PushValue.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            // PushValue is used for the Rect argument, where the vector setters use Push.
            func.PushValue(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self goes through Push and the Rect through PushValue, in that order.
            func.PushValue(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores the Rect.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for DOGetter&lt;RectOffset&gt;. RectOffset is a class, so the result comes back
    /// through CheckObject with that type.
    /// </summary>
    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public UnityEngine.RectOffset Call()
        {
            UnityEngine.RectOffset ret;
            func.BeginPCall();
            func.PCall();
            // The object from CheckObject is cast back to RectOffset, while the call is still
            // open.
            ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.RectOffset CallWithSelf()
        {
            UnityEngine.RectOffset ret;
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // Same read as Call, after self.
            ret = (UnityEngine.RectOffset)func.CheckObject(typeof(UnityEngine.RectOffset));
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(RectOffset) is null, so the no-op getter returns null.
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = () => { return default(UnityEngine.RectOffset); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Wrapper for DOSetter&lt;RectOffset&gt;. The object is pushed with PushObject.
    /// </summary>
    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func)
        {

        }

        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public void Call(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            // PushObject hands the RectOffset to Lua as an object reference.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.Push(self);
            // self goes through Push and the RectOffset through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a setter that ignores the object.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Camera.CameraCallback. The camera is its only delegate argument.
    /// </summary>
    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            // The Camera is pushed with Push; when self is used, the camera comes second.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives a callback that ignores the camera.
    /// </summary>
    public static Delegate UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Camera.CameraCallback fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
            UnityEngine.Camera.CameraCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Parameterless wrapper for Application.LowMemoryCallback.
    /// </summary>
    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Return values are not read.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the only argument, pushed between BeginPCall and PCall.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A null func gives an empty LowMemoryCallback.
    /// </summary>
    public static Delegate UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.LowMemoryCallback fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
            UnityEngine.Application.LowMemoryCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            UnityEngine.Application.LowMemoryCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Application.AdvertisingIdentifierCallback. A string, a bool and a string reach
    /// Lua in parameter order, after self when it is used.
    /// </summary>
    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.String param0, System.Boolean param1, System.String param2)
        {
            func.BeginPCall();
            // Pushed in declaration order, so the Lua function receives them as its first three
            // arguments.
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.String param0, System.Boolean param1, System.String param2)
        {
            func.BeginPCall();
            // With self, the three values become the second to fourth Lua arguments.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form accepts and ignores all three arguments.
            UnityEngine.Application.AdvertisingIdentifierCallback fn = (param0, param1, param2) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Application.LogCallback. It passes two strings and a LogType.
    /// </summary>
    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.String param0, System.String param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // The LogType value goes last, after the two strings.
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.String param0, System.String param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            // self is pushed before the three log arguments.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a callback that discards all three arguments.
            UnityEngine.Application.LogCallback fn = (param0, param1, param2) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for AudioClip.PCMReaderCallback. The float array is the only delegate argument.
    /// </summary>
    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.Single[] param0)
        {
            func.BeginPCall();
            // The float array is pushed as a single argument, and nothing is read back after the
            // call.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Single[] param0)
        {
            func.BeginPCall();
            // self comes first, then the array.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a callback that leaves the array untouched.
            UnityEngine.AudioClip.PCMReaderCallback fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
            UnityEngine.AudioClip.PCMReaderCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for AudioClip.PCMSetPositionCallback. It takes a single int.
    /// </summary>
    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            // The int argument reaches Lua as a number.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Int32 param0)
        {
            func.BeginPCall();
            // self first, then the int.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a callback that ignores the int.
            UnityEngine.AudioClip.PCMSetPositionCallback fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            UnityEngine.AudioClip.PCMSetPositionCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
            UnityEngine.AudioClip.PCMSetPositionCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Action&lt;AsyncOperation&gt;. The operation object goes to Lua through
    /// PushObject.
    /// </summary>
    class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) 
        {
            
        }

        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            // PushObject is used for the AsyncOperation rather than Push.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            // self goes through Push, then the operation through PushObject.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an action that ignores the operation.
            Action<UnityEngine.AsyncOperation> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
            Action<UnityEngine.AsyncOperation> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
            Action<UnityEngine.AsyncOperation> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Parameterless wrapper for Canvas.WillRenderCanvases.
    /// </summary>
    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // No arguments are passed and no results are read.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the single pushed argument.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty WillRenderCanvases delegate.
            UnityEngine.Canvas.WillRenderCanvases fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
            UnityEngine.Canvas.WillRenderCanvases d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
            UnityEngine.Canvas.WillRenderCanvases d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for RectTransform.ReapplyDrivenProperties. The RectTransform is the only argument.
    /// </summary>
    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            // The RectTransform is pushed with Push.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectTransform param0)
        {
            func.BeginPCall();
            // self first, then the RectTransform.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the RectTransform.
            UnityEngine.RectTransform.ReapplyDrivenProperties fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
            UnityEngine.RectTransform.ReapplyDrivenProperties d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
            UnityEngine.RectTransform.ReapplyDrivenProperties d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Parameterless wrapper for LuaBehaviour.LuaFucBack.
    /// </summary>
    class LuaFramework_LuaBehaviour_LuaFucBack_Event : LuaDelegate
    {
        public LuaFramework_LuaBehaviour_LuaFucBack_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_LuaBehaviour_LuaFucBack_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Runs the Lua function with no arguments; results are not read.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is pushed as the only argument, so the Lua function is called as f(self).
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_LuaBehaviour_LuaFucBack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty LuaFucBack.
            LuaFramework.LuaBehaviour.LuaFucBack fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_LuaBehaviour_LuaFucBack_Event target = new LuaFramework_LuaBehaviour_LuaFucBack_Event(func);
            LuaFramework.LuaBehaviour.LuaFucBack d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_LuaBehaviour_LuaFucBack_Event target = new LuaFramework_LuaBehaviour_LuaFucBack_Event(func, self);
            LuaFramework.LuaBehaviour.LuaFucBack d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Action&lt;NotiData&gt;. The NotiData goes to Lua through PushObject.
    /// </summary>
    class System_Action_NotiData_Event : LuaDelegate
    {
        public System_Action_NotiData_Event(LuaFunction func) : base(func) 
        {
            
        }

        public System_Action_NotiData_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(NotiData param0)
        {
            func.BeginPCall();
            // PushObject passes the NotiData instance as an object.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(NotiData param0)
        {
            func.BeginPCall();
            // self goes first through Push, then the NotiData through PushObject.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate System_Action_NotiData(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an action that ignores the NotiData.
            Action<NotiData> fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            System_Action_NotiData_Event target = new System_Action_NotiData_Event(func);
            Action<NotiData> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_NotiData_Event target = new System_Action_NotiData_Event(func, self);
            Action<NotiData> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Target for TeldaRexBehaviour.LuaFucBack, a callback with no arguments.
    /// </summary>
    class LuaFramework_TeldaRexBehaviour_LuaFucBack_Event : LuaDelegate
    {
        public LuaFramework_TeldaRexBehaviour_LuaFucBack_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_TeldaRexBehaviour_LuaFucBack_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Calls the Lua function with no arguments; any return values are dropped.
            func.Call();
        }

        public void CallWithSelf()
        {
            // Opens a protected call whose only argument is self.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_TeldaRexBehaviour_LuaFucBack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty TeldaRexBehaviour.LuaFucBack.
            LuaFramework.TeldaRexBehaviour.LuaFucBack fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_TeldaRexBehaviour_LuaFucBack_Event target = new LuaFramework_TeldaRexBehaviour_LuaFucBack_Event(func);
            LuaFramework.TeldaRexBehaviour.LuaFucBack d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_TeldaRexBehaviour_LuaFucBack_Event target = new LuaFramework_TeldaRexBehaviour_LuaFucBack_Event(func, self);
            LuaFramework.TeldaRexBehaviour.LuaFucBack d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Joy.OnClick. A single Vector2 is passed.
    /// </summary>
    class Joy_OnClick_Event : LuaDelegate
    {
        public Joy_OnClick_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Joy_OnClick_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            // The Vector2 is pushed with Push as the only argument.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            // self first, then the Vector2.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Joy_OnClick(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a handler that ignores the vector.
            Joy.OnClick fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            Joy_OnClick_Event target = new Joy_OnClick_Event(func);
            Joy.OnClick d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Joy_OnClick_Event target = new Joy_OnClick_Event(func, self);
            Joy.OnClick d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Joy.OnDragType. Three Vector3 values are passed.
    /// </summary>
    class Joy_OnDragType_Event : LuaDelegate
    {
        public Joy_OnDragType_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Joy_OnDragType_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1, UnityEngine.Vector3 param2)
        {
            func.BeginPCall();
            // The three vectors are pushed in order, so Lua receives them as its first three
            // arguments.
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1, UnityEngine.Vector3 param2)
        {
            func.BeginPCall();
            // With self, the three vectors become the second to fourth Lua arguments.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Joy_OnDragType(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form accepts and ignores all three vectors.
            Joy.OnDragType fn = (param0, param1, param2) => { };
            return fn;
        }

        if (!flag)
        {
            Joy_OnDragType_Event target = new Joy_OnDragType_Event(func);
            Joy.OnDragType d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Joy_OnDragType_Event target = new Joy_OnDragType_Event(func, self);
            Joy.OnDragType d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Parameterless wrapper for Joy.simpleEvent.
    /// </summary>
    class Joy_simpleEvent_Event : LuaDelegate
    {
        public Joy_simpleEvent_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Joy_simpleEvent_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // No arguments are pushed and results are not read.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the only argument.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Joy_simpleEvent(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty simpleEvent.
            Joy.simpleEvent fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            Joy_simpleEvent_Event target = new Joy_simpleEvent_Event(func);
            Joy.simpleEvent d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Joy_simpleEvent_Event target = new Joy_simpleEvent_Event(func, self);
            Joy.simpleEvent d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Joy.JoyMove. A single Vector3 is passed.
    /// </summary>
    class Joy_JoyMove_Event : LuaDelegate
    {
        public Joy_JoyMove_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Joy_JoyMove_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            // The Vector3 is pushed with Push.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            // self goes before the vector.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Joy_JoyMove(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a handler that ignores the vector.
            Joy.JoyMove fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            Joy_JoyMove_Event target = new Joy_JoyMove_Event(func);
            Joy.JoyMove d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Joy_JoyMove_Event target = new Joy_JoyMove_Event(func, self);
            Joy.JoyMove d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for EventTriggerListener.VoidDelegate. The GameObject is the only argument.
    /// </summary>
    class EventTriggerListener_VoidDelegate_Event : LuaDelegate
    {
        public EventTriggerListener_VoidDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public EventTriggerListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            // The GameObject is pushed with Push.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            // self first, then the GameObject.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate EventTriggerListener_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the GameObject.
            EventTriggerListener.VoidDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            EventTriggerListener_VoidDelegate_Event target = new EventTriggerListener_VoidDelegate_Event(func);
            EventTriggerListener.VoidDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventTriggerListener_VoidDelegate_Event target = new EventTriggerListener_VoidDelegate_Event(func, self);
            EventTriggerListener.VoidDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for EventTriggerListener.DragDelegate. It passes a GameObject and a Vector2.
    /// </summary>
    class EventTriggerListener_DragDelegate_Event : LuaDelegate
    {
        public EventTriggerListener_DragDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public EventTriggerListener_DragDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
            func.BeginPCall();
            // GameObject first, then the Vector2, matching the delegate's parameter order.
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
            func.BeginPCall();
            // With self the Lua call is f(self, gameObject, vector).
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate EventTriggerListener_DragDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form ignores both arguments.
            EventTriggerListener.DragDelegate fn = (param0, param1) => { };
            return fn;
        }

        if (!flag)
        {
            EventTriggerListener_DragDelegate_Event target = new EventTriggerListener_DragDelegate_Event(func);
            EventTriggerListener.DragDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventTriggerListener_DragDelegate_Event target = new EventTriggerListener_DragDelegate_Event(func, self);
            EventTriggerListener.DragDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for EventTriggerListener.CollisionDelegate. The Collision is pushed with PushObject.
    /// </summary>
    class EventTriggerListener_CollisionDelegate_Event : LuaDelegate
    {
        public EventTriggerListener_CollisionDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public EventTriggerListener_CollisionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Collision param0)
        {
            func.BeginPCall();
            // Collision goes through PushObject, while the Collider wrappers below use Push.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Collision param0)
        {
            func.BeginPCall();
            // self through Push, then the Collision through PushObject.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate EventTriggerListener_CollisionDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the Collision.
            EventTriggerListener.CollisionDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            EventTriggerListener_CollisionDelegate_Event target = new EventTriggerListener_CollisionDelegate_Event(func);
            EventTriggerListener.CollisionDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventTriggerListener_CollisionDelegate_Event target = new EventTriggerListener_CollisionDelegate_Event(func, self);
            EventTriggerListener.CollisionDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for EventTriggerListener.Collision2DDelegate. It uses PushObject like the 3D
    /// version.
    /// </summary>
    class EventTriggerListener_Collision2DDelegate_Event : LuaDelegate
    {
        public EventTriggerListener_Collision2DDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public EventTriggerListener_Collision2DDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Collision2D param0)
        {
            func.BeginPCall();
            // The Collision2D is handed to Lua through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Collision2D param0)
        {
            func.BeginPCall();
            // self goes first, then the Collision2D.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate EventTriggerListener_Collision2DDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the Collision2D.
            EventTriggerListener.Collision2DDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            EventTriggerListener_Collision2DDelegate_Event target = new EventTriggerListener_Collision2DDelegate_Event(func);
            EventTriggerListener.Collision2DDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventTriggerListener_Collision2DDelegate_Event target = new EventTriggerListener_Collision2DDelegate_Event(func, self);
            EventTriggerListener.Collision2DDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for EventTriggerListener.ColliderDelegate. The Collider is the only argument.
    /// </summary>
    class EventTriggerListener_ColliderDelegate_Event : LuaDelegate
    {
        public EventTriggerListener_ColliderDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public EventTriggerListener_ColliderDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Collider param0)
        {
            func.BeginPCall();
            // The Collider goes through Push, while the Collision wrappers above use PushObject.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Collider param0)
        {
            func.BeginPCall();
            // self first, then the Collider.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate EventTriggerListener_ColliderDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the Collider.
            EventTriggerListener.ColliderDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            EventTriggerListener_ColliderDelegate_Event target = new EventTriggerListener_ColliderDelegate_Event(func);
            EventTriggerListener.ColliderDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventTriggerListener_ColliderDelegate_Event target = new EventTriggerListener_ColliderDelegate_Event(func, self);
            EventTriggerListener.ColliderDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for EventTriggerListener.Collider2DDelegate. The Collider2D is pushed with Push.
    /// </summary>
    class EventTriggerListener_Collider2DDelegate_Event : LuaDelegate
    {
        public EventTriggerListener_Collider2DDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public EventTriggerListener_Collider2DDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(UnityEngine.Collider2D param0)
        {
            func.BeginPCall();
            // Push is used for the Collider2D, as for the 3D collider.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Collider2D param0)
        {
            func.BeginPCall();
            // self goes before the Collider2D.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate EventTriggerListener_Collider2DDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the Collider2D.
            EventTriggerListener.Collider2DDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            EventTriggerListener_Collider2DDelegate_Event target = new EventTriggerListener_Collider2DDelegate_Event(func);
            EventTriggerListener.Collider2DDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventTriggerListener_Collider2DDelegate_Event target = new EventTriggerListener_Collider2DDelegate_Event(func, self);
            EventTriggerListener.Collider2DDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for SkeletonRenderer.SkeletonRendererDelegate. The renderer is the only argument.
    /// </summary>
    class Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(Spine.Unity.SkeletonRenderer param0)
        {
            func.BeginPCall();
            // The SkeletonRenderer is pushed with Push, unlike the other Spine arguments, which
            // use PushObject.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Spine.Unity.SkeletonRenderer param0)
        {
            func.BeginPCall();
            // self first, then the renderer.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the renderer.
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event target = new Spine_Unity_SkeletonRenderer_SkeletonRendererDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.SkeletonRendererDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for Spine.Unity.UpdateBonesDelegate. Its argument is typed as the ISkeletonAnimation
    /// interface.
    /// </summary>
    class Spine_Unity_UpdateBonesDelegate_Event : LuaDelegate
    {
        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Spine_Unity_UpdateBonesDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(Spine.Unity.ISkeletonAnimation param0)
        {
            func.BeginPCall();
            // The argument's static type is an interface, and it goes through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Spine.Unity.ISkeletonAnimation param0)
        {
            func.BeginPCall();
            // self goes through Push ahead of the animation object.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Spine_Unity_UpdateBonesDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the argument.
            Spine.Unity.UpdateBonesDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func);
            Spine.Unity.UpdateBonesDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_Unity_UpdateBonesDelegate_Event target = new Spine_Unity_UpdateBonesDelegate_Event(func, self);
            Spine.Unity.UpdateBonesDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for SkeletonRenderer.InstructionDelegate. The SmartMesh.Instruction is the only
    /// argument.
    /// </summary>
    class Spine_Unity_SkeletonRenderer_InstructionDelegate_Event : LuaDelegate
    {
        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(Spine.Unity.SkeletonRenderer.SmartMesh.Instruction param0)
        {
            func.BeginPCall();
            // The Instruction is passed through PushObject.
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Spine.Unity.SkeletonRenderer.SmartMesh.Instruction param0)
        {
            func.BeginPCall();
            // self first, then the Instruction.
            func.Push(self);
            func.PushObject(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Spine_Unity_SkeletonRenderer_InstructionDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a delegate that ignores the Instruction.
            Spine.Unity.SkeletonRenderer.InstructionDelegate fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func);
            Spine.Unity.SkeletonRenderer.InstructionDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_Unity_SkeletonRenderer_InstructionDelegate_Event target = new Spine_Unity_SkeletonRenderer_InstructionDelegate_Event(func, self);
            Spine.Unity.SkeletonRenderer.InstructionDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for AnimationState.StartEndDelegate. It passes the AnimationState and an int.
    /// </summary>
    class Spine_AnimationState_StartEndDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_StartEndDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Spine_AnimationState_StartEndDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(Spine.AnimationState param0, System.Int32 param1)
        {
            func.BeginPCall();
            // The AnimationState goes through PushObject and the int through Push, in parameter
            // order.
            func.PushObject(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Spine.AnimationState param0, System.Int32 param1)
        {
            func.BeginPCall();
            // With self the Lua call is f(self, state, n).
            func.Push(self);
            func.PushObject(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Spine_AnimationState_StartEndDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form ignores both arguments.
            Spine.AnimationState.StartEndDelegate fn = (param0, param1) => { };
            return fn;
        }

        if (!flag)
        {
            Spine_AnimationState_StartEndDelegate_Event target = new Spine_AnimationState_StartEndDelegate_Event(func);
            Spine.AnimationState.StartEndDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_AnimationState_StartEndDelegate_Event target = new Spine_AnimationState_StartEndDelegate_Event(func, self);
            Spine.AnimationState.StartEndDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for AnimationState.EventDelegate. It passes the AnimationState, an int and a
    /// Spine.Event.
    /// </summary>
    class Spine_AnimationState_EventDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_EventDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Spine_AnimationState_EventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(Spine.AnimationState param0, System.Int32 param1, Spine.Event param2)
        {
            func.BeginPCall();
            func.PushObject(param0);
            func.Push(param1);
            // Both Spine objects go through PushObject, and the int between them through Push.
            func.PushObject(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Spine.AnimationState param0, System.Int32 param1, Spine.Event param2)
        {
            func.BeginPCall();
            // self precedes all three delegate arguments.
            func.Push(self);
            func.PushObject(param0);
            func.Push(param1);
            func.PushObject(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Spine_AnimationState_EventDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form accepts and ignores all three arguments.
            Spine.AnimationState.EventDelegate fn = (param0, param1, param2) => { };
            return fn;
        }

        if (!flag)
        {
            Spine_AnimationState_EventDelegate_Event target = new Spine_AnimationState_EventDelegate_Event(func);
            Spine.AnimationState.EventDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_AnimationState_EventDelegate_Event target = new Spine_AnimationState_EventDelegate_Event(func, self);
            Spine.AnimationState.EventDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for AnimationState.CompleteDelegate. It passes the AnimationState followed by two
    /// ints.
    /// </summary>
    class Spine_AnimationState_CompleteDelegate_Event : LuaDelegate
    {
        public Spine_AnimationState_CompleteDelegate_Event(LuaFunction func) : base(func) 
        {
            
        }

        public Spine_AnimationState_CompleteDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(Spine.AnimationState param0, System.Int32 param1, System.Int32 param2)
        {
            func.BeginPCall();
            // The state goes through PushObject; the two ints follow through Push, in order.
            func.PushObject(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Spine.AnimationState param0, System.Int32 param1, System.Int32 param2)
        {
            func.BeginPCall();
            // With self the Lua function receives four arguments, self first.
            func.Push(self);
            func.PushObject(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate Spine_AnimationState_CompleteDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form ignores the state and both ints.
            Spine.AnimationState.CompleteDelegate fn = (param0, param1, param2) => { };
            return fn;
        }

        if (!flag)
        {
            Spine_AnimationState_CompleteDelegate_Event target = new Spine_AnimationState_CompleteDelegate_Event(func);
            Spine.AnimationState.CompleteDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Spine_AnimationState_CompleteDelegate_Event target = new Spine_AnimationState_CompleteDelegate_Event(func, self);
            Spine.AnimationState.CompleteDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Target for TeldaRexWebSocket.onMessage. The message string is the only event argument.
    /// </summary>
    class LuaFramework_TeldaRexWebSocket_onMessage_Event : LuaDelegate
    {
        public LuaFramework_TeldaRexWebSocket_onMessage_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_TeldaRexWebSocket_onMessage_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.String param0)
        {
            func.BeginPCall();
            // The string is the only argument when no self is used.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.String param0)
        {
            func.BeginPCall();
            // self first, then the message string.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_TeldaRexWebSocket_onMessage(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a handler that discards the message.
            LuaFramework.TeldaRexWebSocket.onMessage fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_TeldaRexWebSocket_onMessage_Event target = new LuaFramework_TeldaRexWebSocket_onMessage_Event(func);
            LuaFramework.TeldaRexWebSocket.onMessage d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_TeldaRexWebSocket_onMessage_Event target = new LuaFramework_TeldaRexWebSocket_onMessage_Event(func, self);
            LuaFramework.TeldaRexWebSocket.onMessage d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Target for TeldaRexWebSocket.onEvent, a callback with no arguments.
    /// </summary>
    class LuaFramework_TeldaRexWebSocket_onEvent_Event : LuaDelegate
    {
        public LuaFramework_TeldaRexWebSocket_onEvent_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_TeldaRexWebSocket_onEvent_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Runs the Lua function with no arguments and ignores what it returns.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the sole argument of the protected call.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_TeldaRexWebSocket_onEvent(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty onEvent delegate.
            LuaFramework.TeldaRexWebSocket.onEvent fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_TeldaRexWebSocket_onEvent_Event target = new LuaFramework_TeldaRexWebSocket_onEvent_Event(func);
            LuaFramework.TeldaRexWebSocket.onEvent d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_TeldaRexWebSocket_onEvent_Event target = new LuaFramework_TeldaRexWebSocket_onEvent_Event(func, self);
            LuaFramework.TeldaRexWebSocket.onEvent d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for TweenValue.ValueChange. Six floats are passed.
    /// </summary>
    class LuaFramework_TweenValue_ValueChange_Event : LuaDelegate
    {
        public LuaFramework_TweenValue_ValueChange_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_TweenValue_ValueChange_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.Single param0, System.Single param1, System.Single param2, System.Single param3, System.Single param4, System.Single param5)
        {
            func.BeginPCall();
            // The six values are pushed in parameter order, so Lua sees them as arguments one to
            // six.
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Single param0, System.Single param1, System.Single param2, System.Single param3, System.Single param4, System.Single param5)
        {
            func.BeginPCall();
            // With self the floats shift to Lua arguments two to seven.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.Push(param3);
            func.Push(param4);
            func.Push(param5);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_TweenValue_ValueChange(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form accepts and ignores all six floats.
            LuaFramework.TweenValue.ValueChange fn = (param0, param1, param2, param3, param4, param5) => { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_TweenValue_ValueChange_Event target = new LuaFramework_TweenValue_ValueChange_Event(func);
            LuaFramework.TweenValue.ValueChange d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_TweenValue_ValueChange_Event target = new LuaFramework_TweenValue_ValueChange_Event(func, self);
            LuaFramework.TweenValue.ValueChange d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for InputField.OnValidateInput. A string, an int and the typed char go to Lua, and
    /// the number Lua returns becomes the char the delegate returns.
    /// </summary>
    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func)
        {

        }

        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self)
        {

        }

        public System.Char Call(System.String param0, System.Int32 param1, System.Char param2)
        {
            char ret;
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // The char is pushed as its Int32 code, so Lua receives a number: typing 'a' passes
            // 97.
            func.Push((System.Int32)param2);
            func.PCall();
            // The number read back is cast to UInt16 and then to char, so a return of 65 yields
            // 'A' and a return of 0 yields '\0'. The read happens before EndPCall.
            ret = (System.Char)(UInt16)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Char CallWithSelf(System.String param0, System.Int32 param1, System.Char param2)
        {
            char ret;
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            // Same code-point conversion as Call; with self the Lua side sees f(self, param0,
            // param1, code).
            func.Push((System.Int32)param2);
            func.PCall();
            // Same UInt16-then-char conversion of the returned number as in Call.
            ret = (System.Char)(UInt16)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public static Delegate UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op validator returns default(char), the '\0' character, for every input.
            UnityEngine.UI.InputField.OnValidateInput fn = (param0, param1, param2) => { return default(System.Char); };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
            UnityEngine.UI.InputField.OnValidateInput d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Wrapper for PageView.PageChangeCallBack. A single int is passed.
    /// </summary>
    class LuaFramework_PageView_PageChangeCallBack_Event : LuaDelegate
    {
        public LuaFramework_PageView_PageChangeCallBack_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_PageView_PageChangeCallBack_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.Int32 param0)
        {
            func.BeginPCall();
            // The int reaches Lua as a number.
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Int32 param0)
        {
            func.BeginPCall();
            // self first, then the int.
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_PageView_PageChangeCallBack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives a callback that ignores the int.
            LuaFramework.PageView.PageChangeCallBack fn = (param0) => { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_PageView_PageChangeCallBack_Event target = new LuaFramework_PageView_PageChangeCallBack_Event(func);
            LuaFramework.PageView.PageChangeCallBack d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_PageView_PageChangeCallBack_Event target = new LuaFramework_PageView_PageChangeCallBack_Event(func, self);
            LuaFramework.PageView.PageChangeCallBack d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Target for TeldarexPingSearch.PingResult. Two integers reach Lua in parameter order.
    /// </summary>
    class LuaFramework_TeldarexPingSearch_PingResult_Event : LuaDelegate
    {
        public LuaFramework_TeldarexPingSearch_PingResult_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_TeldarexPingSearch_PingResult_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            // Without self the two integers are the Lua function's first and second arguments.
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.Int32 param0, System.Int32 param1)
        {
            func.BeginPCall();
            // self is pushed ahead of both integers.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_TeldarexPingSearch_PingResult(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The no-op form ignores both integers.
            LuaFramework.TeldarexPingSearch.PingResult fn = (param0, param1) => { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_TeldarexPingSearch_PingResult_Event target = new LuaFramework_TeldarexPingSearch_PingResult_Event(func);
            LuaFramework.TeldarexPingSearch.PingResult d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_TeldarexPingSearch_PingResult_Event target = new LuaFramework_TeldarexPingSearch_PingResult_Event(func, self);
            LuaFramework.TeldarexPingSearch.PingResult d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Target for TeldarexAndroidBackButton.BackEvent, a callback with no arguments.
    /// </summary>
    class LuaFramework_TeldarexAndroidBackButton_BackEvent_Event : LuaDelegate
    {
        public LuaFramework_TeldarexAndroidBackButton_BackEvent_Event(LuaFunction func) : base(func) 
        {
            
        }

        public LuaFramework_TeldarexAndroidBackButton_BackEvent_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // No arguments are passed and nothing is read back.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is the only pushed argument.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate LuaFramework_TeldarexAndroidBackButton_BackEvent(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty BackEvent.
            LuaFramework.TeldarexAndroidBackButton.BackEvent fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_TeldarexAndroidBackButton_BackEvent_Event target = new LuaFramework_TeldarexAndroidBackButton_BackEvent_Event(func);
            LuaFramework.TeldarexAndroidBackButton.BackEvent d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_TeldarexAndroidBackButton_BackEvent_Event target = new LuaFramework_TeldarexAndroidBackButton_BackEvent_Event(func, self);
            LuaFramework.TeldarexAndroidBackButton.BackEvent d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }
    /// <summary>
    /// Parameterless wrapper for UnityAdsHelper.adsAccton.
    /// </summary>
    class UnityAdsHelper_adsAccton_Event : LuaDelegate
    {
        public UnityAdsHelper_adsAccton_Event(LuaFunction func) : base(func) 
        {
            
        }

        public UnityAdsHelper_adsAccton_Event(LuaFunction func, LuaTable self) : base(func, self) 
        {
            
        }

        public void Call()
        {
            // Runs the function with no arguments; results are ignored.
            func.Call();
        }

        public void CallWithSelf()
        {
            // self is pushed as the single argument.
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public static Delegate UnityAdsHelper_adsAccton(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A null func gives an empty adsAccton delegate.
            UnityAdsHelper.adsAccton fn = delegate { };
            return fn;
        }

        if (!flag)
        {
            UnityAdsHelper_adsAccton_Event target = new UnityAdsHelper_adsAccton_Event(func);
            UnityAdsHelper.adsAccton d = target.Call;
            // Recorded so a cached wrapper can be rebound by CreateDelegate.
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityAdsHelper_adsAccton_Event target = new UnityAdsHelper_adsAccton_Event(func, self);
            UnityAdsHelper.adsAccton d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The signature every factory in dict shares. func is the Lua function, and null gives a no-op
    /// delegate. self is the table pushed first when flag is true, and flag selects CallWithSelf
    /// over Call.
    /// </summary>
    public delegate System.Delegate DelegateValue(LuaFunction func, LuaTable self, bool flag);
    
}
