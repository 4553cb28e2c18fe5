/// <summary>
/// Exposes managed types and delegate constructors to a Lua state. Bind walks a fixed tree of Lua
/// modules, calls each wrapper's Register while the right chain of modules is open, and adds
/// delegate constructors by name; it then records thirteen UnityEngine types whose registration is
/// put off to loader functions. Every BeginModule in Bind has a matching EndModule, 34 of each, so
/// each Register and RegFunction runs inside a known module path. The private delegate constructors
/// let Lua build a .NET delegate of one fixed type from a Lua function, with an optional table as a
/// second argument. The LuaOpen_ loaders run later, each registering one type when its preload
/// entry is invoked.
/// </summary>
public static class LuaBinder {
	public static void Bind(LuaInterface.LuaState L) {
		// Start time for the cost log at the end. realtimeSinceStartup is in seconds and is not
		// affected by Time.timeScale, so the logged figure is real elapsed time.
		float t = UnityEngine.Time.realtimeSinceStartup;
		// Opens the outermost module with a null name. The wrappers listed directly below register
		// at that top level, and every named module opened later sits beneath it until the
		// matching EndModule that closes the module tree.
		L.BeginModule(null);
		LuaInterface_DebuggerWrap.Register(L);
		AppConstWrap.Register(L);
		PanelManagerWrap.Register(L);
		CommonUtilsWrap.Register(L);
		NativeUtilsWrap.Register(L);
		UIToolsWrap.Register(L);
		IMOWrap.Register(L);
		LoggerWrap.Register(L);
		PersistentDataMgrWrap.Register(L);
		NativeToolkitWrap.Register(L);
		FBToolKitWrap.Register(L);
		IAPManagerWrap.Register(L);
		PokerConstWrap.Register(L);
		AppDataWrap.Register(L);
		LocalChannelDataWrap.Register(L);
		HotUpdateDataWrap.Register(L);
		InputManagerWrap.Register(L);
		UISliderWrap.Register(L);
		UIProgressBarWrap.Register(L);
		UIWidgetWrap.Register(L);
		UIInputWrap.Register(L);
		UILabelWrap.Register(L);
		UISpriteWrap.Register(L);
		UIGridWrap.Register(L);
		UIScrollViewWrap.Register(L);
		TweenAlphaWrap.Register(L);
		TweenPositionWrap.Register(L);
		TweenScaleWrap.Register(L);
		TweenRotationWrap.Register(L);
		UIButtonWrap.Register(L);
		UIToggleWrap.Register(L);
		UITableWrap.Register(L);
		UIPanelWrap.Register(L);
		UICenterOnChildWrap.Register(L);
		SpringPanelWrap.Register(L);
		UICameraWrap.Register(L);
		NGUIToolsWrap.Register(L);
		UITextureWrap.Register(L);
		NGUIMathWrap.Register(L);
		SDKMgrWrap.Register(L);
		SDKUtilsWrap.Register(L);
		MicrophoneManagerWrap.Register(L);
		VoiceDataWrap.Register(L);
		LuaGameObjectBridgeWrap.Register(L);
		WWWFileUtilWrap.Register(L);
		TweenUtilWrap.Register(L);
		GameLogUtilWrap.Register(L);
		ADLocalLogWrap.Register(L);
		MultiLanguageUtilWrap.Register(L);
		GuestureCheckWrap.Register(L);
		DateUtilsWrap.Register(L);
		FrameAnimPlayerWrap.Register(L);
		TestFollowWrap.Register(L);
		UIRootWrap.Register(L);
		UIWidgetContainerWrap.Register(L);
		UIRectWrap.Register(L);
		UIBasicSpriteWrap.Register(L);
		UITweenerWrap.Register(L);
		UIButtonColorWrap.Register(L);
		SingletonMonoBehaviour_SDKMgrWrap.Register(L);
		SingletonMonoBehaviour_GuestureCheckWrap.Register(L);
		// From here until the double EndModule after the RectTransform block, every call runs
		// inside UnityEngine. The wrappers below, and the nested UI, EventSystems, Events, Camera,
		// Application, AudioClip and RectTransform modules, all hang under that name.
		L.BeginModule("UnityEngine");
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_LightWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_ShaderWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_WWWWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_AssetBundleWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_ParticleSystemRendererWrap.Register(L);
		UnityEngine_AsyncOperationWrap.Register(L);
		UnityEngine_LightTypeWrap.Register(L);
		UnityEngine_SleepTimeoutWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_SkinnedMeshRendererWrap.Register(L);
		UnityEngine_SpaceWrap.Register(L);
		UnityEngine_AnimationBlendModeWrap.Register(L);
		UnityEngine_QueueModeWrap.Register(L);
		UnityEngine_PlayModeWrap.Register(L);
		UnityEngine_WrapModeWrap.Register(L);
		UnityEngine_QualitySettingsWrap.Register(L);
		UnityEngine_RenderSettingsWrap.Register(L);
		UnityEngine_ResourcesWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_RuntimePlatformWrap.Register(L);
		UnityEngine_ScreenOrientationWrap.Register(L);
		UnityEngine_Collider2DWrap.Register(L);
		// UI is opened while UnityEngine is still open, so these three wrappers register under
		// UnityEngine.UI. The module is closed again before the next sibling opens.
		L.BeginModule("UI");
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		L.EndModule();
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		L.EndModule();
		// Events holds no wrapper, only one delegate constructor, so Lua reaches it as
		// UnityEngine.Events.UnityAction.
		L.BeginModule("Events");
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.EndModule();
		// Camera, Application, AudioClip and RectTransform share their names with classes wrapped
		// above. Each block holds only delegate constructors, for example
		// UnityEngine.Camera.CameraCallback.
		L.BeginModule("Camera");
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		L.BeginModule("Application");
		L.RegFunction("LowMemoryCallback", UnityEngine_Application_LowMemoryCallback);
		L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.EndModule();
		L.BeginModule("AudioClip");
		L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
		L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
		L.EndModule();
		L.BeginModule("RectTransform");
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		L.EndModule();
		// Second EndModule in a row: the one above closes RectTransform and this one closes
		// UnityEngine. Dropping either would leave LuaFramework and every later module nested one
		// level too deep.
		L.EndModule();
		// LuaFramework, NGUIText and Telvirex are siblings of UnityEngine, directly under the
		// top-level module.
		L.BeginModule("LuaFramework");
		LuaFramework_UtilWrap.Register(L);
		LuaFramework_LuaHelperWrap.Register(L);
		L.EndModule();
		L.BeginModule("NGUIText");
		NGUIText_AlignmentWrap.Register(L);
		L.EndModule();
		// Net is nested inside Telvirex, so its wrappers and delegate constructors appear as
		// Telvirex.Net.X. The two EndModule calls after the Net block close Net first and then
		// Telvirex.
		L.BeginModule("Telvirex");
		Telvirex_ResourceManagerWrap.Register(L);
		L.BeginModule("Net");
		Telvirex_Net_PacketWrap.Register(L);
		Telvirex_Net_InputPacketWrap.Register(L);
		Telvirex_Net_TcpClientWrap.Register(L);
		Telvirex_Net_FriendPokerHttpClientWrap.Register(L);
		Telvirex_Net_FriendPokerHttpArgumentWrap.Register(L);
		L.RegFunction("TcpOutputDelegate", Telvirex_Net_TcpOutputDelegate);
		L.RegFunction("TcpInputDelegate", Telvirex_Net_TcpInputDelegate);
		L.RegFunction("TcpEventDelegate", Telvirex_Net_TcpEventDelegate);
		L.RegFunction("HttpErrorDelegate", Telvirex_Net_HttpErrorDelegate);
		L.RegFunction("HttpEventHandler", Telvirex_Net_HttpEventHandler);
		L.EndModule();
		L.EndModule();
		// From here on, modules named after classes registered at the top level collect those
		// classes' nested types and delegate constructors. Lua therefore sees names such as
		// UIWidget.Pivot and UIWidget.HitCheck beside the class itself.
		L.BeginModule("UIWidget");
		UIWidget_PivotWrap.Register(L);
		L.RegFunction("OnDimensionsChanged", UIWidget_OnDimensionsChanged);
		L.RegFunction("OnPostFillCallback", UIWidget_OnPostFillCallback);
		L.RegFunction("HitCheck", UIWidget_HitCheck);
		L.EndModule();
		L.BeginModule("UIInput");
		UIInput_KeyboardTypeWrap.Register(L);
		L.RegFunction("OnValidate", UIInput_OnValidate);
		L.EndModule();
		L.BeginModule("UILabel");
		UILabel_OverflowWrap.Register(L);
		L.RegFunction("ModifierFunc", UILabel_ModifierFunc);
		L.EndModule();
		L.BeginModule("UITable");
		UITable_DirectionWrap.Register(L);
		L.RegFunction("OnReposition", UITable_OnReposition);
		L.EndModule();
		L.BeginModule("UIScrollView");
		UIScrollView_SpringDirectionWrap.Register(L);
		UIScrollView_MovementWrap.Register(L);
		L.RegFunction("OnSpringDirectionNotification", UIScrollView_OnSpringDirectionNotification);
		L.RegFunction("OnDragNotification", UIScrollView_OnDragNotification);
		L.EndModule();
		// Largest nested block: one nested wrapper and eighteen delegate constructors, each
		// reached from Lua as a member of UICamera.
		L.BeginModule("UICamera");
		UICamera_MouseOrTouchWrap.Register(L);
		L.RegFunction("GetKeyStateFunc", UICamera_GetKeyStateFunc);
		L.RegFunction("GetAxisFunc", UICamera_GetAxisFunc);
		L.RegFunction("GetAnyKeyFunc", UICamera_GetAnyKeyFunc);
		L.RegFunction("GetMouseDelegate", UICamera_GetMouseDelegate);
		L.RegFunction("GetTouchDelegate", UICamera_GetTouchDelegate);
		L.RegFunction("RemoveTouchDelegate", UICamera_RemoveTouchDelegate);
		L.RegFunction("OnScreenResize", UICamera_OnScreenResize);
		L.RegFunction("OnCustomInput", UICamera_OnCustomInput);
		L.RegFunction("OnSchemeChange", UICamera_OnSchemeChange);
		L.RegFunction("VoidDelegate", UICamera_VoidDelegate);
		L.RegFunction("BoolDelegate", UICamera_BoolDelegate);
		L.RegFunction("FloatDelegate", UICamera_FloatDelegate);
		L.RegFunction("VectorDelegate", UICamera_VectorDelegate);
		L.RegFunction("ObjectDelegate", UICamera_ObjectDelegate);
		L.RegFunction("KeyCodeDelegate", UICamera_KeyCodeDelegate);
		L.RegFunction("MoveDelegate", UICamera_MoveDelegate);
		L.RegFunction("GetTouchCountCallback", UICamera_GetTouchCountCallback);
		L.RegFunction("GetTouchCallback", UICamera_GetTouchCallback);
		L.EndModule();
		// UIRect adds two nested wrappers and no delegate constructors.
		L.BeginModule("UIRect");
		UIRect_AnchorPointWrap.Register(L);
		UIRect_AnchorUpdateWrap.Register(L);
		L.EndModule();
		// System holds the DateTime wrapper and constructors for standard delegate types. Generic
		// arguments are spelled into the registered name, so Predicate<int> is exposed as
		// System.Predicate_int and Comparison<Transform> as
		// System.Comparison_UnityEngine_Transform.
		L.BeginModule("System");
		System_DateTimeWrap.Register(L);
		L.RegFunction("Action", System_Action);
		L.RegFunction("Predicate_int", System_Predicate_int);
		L.RegFunction("Action_int", System_Action_int);
		L.RegFunction("Comparison_int", System_Comparison_int);
		L.RegFunction("Action_string", System_Action_string);
		L.RegFunction("Action_bool", System_Action_bool);
		L.RegFunction("Comparison_UnityEngine_Transform", System_Comparison_UnityEngine_Transform);
		L.RegFunction("Action_UnityEngine_GameObject", System_Action_UnityEngine_GameObject);
		// Globalization and Reflection open inside System, giving names such as
		// System.Reflection.TypeFilter. The EndModule after the Reflection block closes System
		// itself.
		L.BeginModule("Globalization");
		System_Globalization_DateTimeFormatInfoWrap.Register(L);
		System_Globalization_CultureInfoWrap.Register(L);
		L.EndModule();
		L.BeginModule("Reflection");
		L.RegFunction("MemberFilter", System_Reflection_MemberFilter);
		L.RegFunction("TypeFilter", System_Reflection_TypeFilter);
		L.EndModule();
		L.EndModule();
		// Two-level module with a single wrapper, registered while DaikonForge and VoIP are both
		// open.
		L.BeginModule("DaikonForge");
		L.BeginModule("VoIP");
		DaikonForge_VoIP_VoiceControllerBaseWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// Holds only delegate constructors, and its name is not one of the classes wrapped above.
		L.BeginModule("FriendPokerDelegates");
		L.RegFunction("ObjectDelegate", FriendPokerDelegates_ObjectDelegate);
		L.RegFunction("MultiArgsDelegate", FriendPokerDelegates_MultiArgsDelegate);
		L.EndModule();
		// The remaining blocks each open a module and add only delegate constructors, with no
		// nested wrappers.
		L.BeginModule("UIProgressBar");
		L.RegFunction("OnDragFinished", UIProgressBar_OnDragFinished);
		L.EndModule();
		L.BeginModule("UIDrawCall");
		L.RegFunction("OnRenderCallback", UIDrawCall_OnRenderCallback);
		L.RegFunction("OnCreateDrawCall", UIDrawCall_OnCreateDrawCall);
		L.EndModule();
		L.BeginModule("UIGrid");
		L.RegFunction("OnReposition", UIGrid_OnReposition);
		L.EndModule();
		L.BeginModule("EventDelegate");
		L.RegFunction("Callback", EventDelegate_Callback);
		L.EndModule();
		L.BeginModule("UIToggle");
		L.RegFunction("Validate", UIToggle_Validate);
		L.EndModule();
		L.BeginModule("UIPanel");
		L.RegFunction("OnGeometryUpdated", UIPanel_OnGeometryUpdated);
		L.RegFunction("OnClippingMoved", UIPanel_OnClippingMoved);
		L.RegFunction("OnCreateMaterial", UIPanel_OnCreateMaterial);
		L.EndModule();
		L.BeginModule("SpringPanel");
		L.RegFunction("OnFinished", SpringPanel_OnFinished);
		L.EndModule();
		L.BeginModule("UICenterOnChild");
		L.RegFunction("OnCenterCallback", UICenterOnChild_OnCenterCallback);
		L.EndModule();
		// Closes the null-named module opened at the start. After this call no module opened in
		// Bind is still open, and the preload section runs at that level.
		L.EndModule();
		// Preload entries pair a dotted Lua name with a loader and the managed type. The loaders
		// are only passed here, not called, so their Register calls are put off, and the cost
		// logged below leaves them out.
		L.BeginPreLoad();
		// Each name is the module that its loader reopens plus the type name. For example,
		// LuaOpen_UnityEngine_MeshRenderer opens UnityEngine and registers MeshRenderer, matching
		// the name UnityEngine.MeshRenderer.
		L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
		L.AddPreLoad("UnityEngine.BoxCollider", LuaOpen_UnityEngine_BoxCollider, typeof(UnityEngine.BoxCollider));
		L.AddPreLoad("UnityEngine.BoxCollider2D", LuaOpen_UnityEngine_BoxCollider2D, typeof(UnityEngine.BoxCollider2D));
		L.AddPreLoad("UnityEngine.MeshCollider", LuaOpen_UnityEngine_MeshCollider, typeof(UnityEngine.MeshCollider));
		L.AddPreLoad("UnityEngine.SphereCollider", LuaOpen_UnityEngine_SphereCollider, typeof(UnityEngine.SphereCollider));
		L.AddPreLoad("UnityEngine.CharacterController", LuaOpen_UnityEngine_CharacterController, typeof(UnityEngine.CharacterController));
		L.AddPreLoad("UnityEngine.CapsuleCollider", LuaOpen_UnityEngine_CapsuleCollider, typeof(UnityEngine.CapsuleCollider));
		L.AddPreLoad("UnityEngine.Animation", LuaOpen_UnityEngine_Animation, typeof(UnityEngine.Animation));
		L.AddPreLoad("UnityEngine.AnimationClip", LuaOpen_UnityEngine_AnimationClip, typeof(UnityEngine.AnimationClip));
		L.AddPreLoad("UnityEngine.AnimationState", LuaOpen_UnityEngine_AnimationState, typeof(UnityEngine.AnimationState));
		L.AddPreLoad("UnityEngine.BlendWeights", LuaOpen_UnityEngine_BlendWeights, typeof(UnityEngine.BlendWeights));
		L.AddPreLoad("UnityEngine.RenderTexture", LuaOpen_UnityEngine_RenderTexture, typeof(UnityEngine.RenderTexture));
		L.AddPreLoad("UnityEngine.Rigidbody", LuaOpen_UnityEngine_Rigidbody, typeof(UnityEngine.Rigidbody));
		// Pairs with BeginPreLoad; all thirteen AddPreLoad calls sit between the two.
		L.EndPreLoad();
		// Logs the elapsed seconds since t. For example, with t at 2.50 and realtimeSinceStartup
		// at 2.56 here, the message shows about 0.06; float subtraction may print extra digits
		// such as 0.05999994.
		LuaInterface.Debugger.Log("Register lua type cost time: {0}", UnityEngine.Time.realtimeSinceStartup - t);
	}

	/// <summary>
	/// Lua-callable constructor registered as UnityEngine.Events.UnityAction. Called as
	/// UnityAction(fn) or UnityAction(fn, tbl), it pushes a managed UnityAction wrapping the Lua
	/// function. The attribute names LuaCSFunction as the callback type, so the static method can
	/// be handed to native Lua code under ahead-of-time compilation. Every constructor and loader
	/// below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(System.IntPtr L) {
		try {
			// Number of arguments Lua passed. It is used only to choose between the one-argument
			// and two-argument forms.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Argument 1 is read as a Lua function before the branch, so both forms need a
			// function in that slot.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// Exactly one argument binds the function alone. Any other count, including three or
			// more, takes the else branch, which reads only argument 2 and ignores the rest.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction), func);
				// Leaves the new delegate on top of the Lua stack; each branch pushes exactly one
				// value.
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				// Argument 2 is read as a table and handed, with the function, to the
				// three-argument CreateDelegate overload, so the table goes into the delegate
				// together with the function.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			// Tells Lua that one result is returned: the delegate pushed above.
			return 1;
		}
		catch (System.Exception e) {
			// Any managed exception from the steps above is passed to toluaL_exception, and its
			// return value becomes this function's result. This keeps the exception from unwinding
			// through the native Lua caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Registered in the Camera block inside UnityEngine, so Lua calls
	/// UnityEngine.Camera.CameraCallback(fn) or UnityEngine.Camera.CameraCallback(fn, tbl). Unity's
	/// CameraCallback takes one Camera and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// A call such as CameraCallback(fn, nil) still counts two arguments, because an
			// explicit nil occupies a stack slot. It takes the table branch, not the one-argument
			// form.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Camera.CameraCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Camera.CameraCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.Application.LowMemoryCallback. Unity's delegate of this type takes no
	/// arguments, so the Lua function has nothing to receive when it fires.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LowMemoryCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LowMemoryCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LowMemoryCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Second of three constructors in the Application block. Unity's AdvertisingIdentifierCallback
	/// takes an identifier string, a tracking-enabled flag and an error message string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Builds Application.LogCallback, whose Unity signature is (string condition, string
	/// stackTrace, LogType type). The result can be used wherever that delegate type is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// The same Lua function passed here and to another constructor yields delegates of
			// different types, because typeof fixes the type in each constructor.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LogCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LogCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UnityEngine.AudioClip.PCMReaderCallback. Unity's delegate takes the float array
	/// of samples to be filled.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMReaderCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMReaderCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Second constructor in the AudioClip block. Unity's PCMSetPositionCallback takes one int
	/// position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The only constructor in the RectTransform block. Unity's ReapplyDrivenProperties takes the
	/// RectTransform being driven.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With fn, tbl and a third value, count is 3 and the else branch runs; the third value
			// is never read.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// First of five constructors registered while Net is open inside Telvirex, beside the Packet,
	/// TcpClient and HTTP wrappers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Telvirex_Net_TcpOutputDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpOutputDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpOutputDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as Telvirex.Net.TcpInputDelegate. It follows the same one-or-two-argument rule as
	/// the other constructors, with the delegate type fixed by typeof.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Telvirex_Net_TcpInputDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpInputDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				// Only argument 2 is read as a table. With more than two arguments, the extras are
				// left on the stack unread.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpInputDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Constructor for Telvirex.Net.TcpEventDelegate, the last of the three Tcp delegate types
	/// registered in the Net block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Telvirex_Net_TcpEventDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpEventDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpEventDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as Telvirex.Net.HttpErrorDelegate; registered just after the three Tcp constructors
	/// and before HttpEventHandler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Telvirex_Net_HttpErrorDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.HttpErrorDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.HttpErrorDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Last constructor in the Net block, reached as Telvirex.Net.HttpEventHandler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Telvirex_Net_HttpEventHandler(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// A single argument means no table is involved, so the two-argument CreateDelegate
			// overload gets only the type and the function.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.HttpEventHandler), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.HttpEventHandler), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Registered in the UIWidget block, which also holds the Pivot wrapper, so Lua sees
	/// UIWidget.OnDimensionsChanged beside UIWidget.Pivot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnDimensionsChanged(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.OnDimensionsChanged), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.OnDimensionsChanged), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIWidget.OnPostFillCallback, the second of three UIWidget constructors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_OnPostFillCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.OnPostFillCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.OnPostFillCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIWidget.HitCheck, the last constructor in the UIWidget block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIWidget_HitCheck(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.HitCheck), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIWidget.HitCheck), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The only constructor in the UIInput block, next to the KeyboardType wrapper; reached as
	/// UIInput.OnValidate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIInput_OnValidate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIInput.OnValidate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIInput.OnValidate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UILabel.ModifierFunc, registered after the Overflow wrapper in the same block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UILabel_ModifierFunc(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UILabel.ModifierFunc), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UILabel.ModifierFunc), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UITable.OnReposition. UIGrid has a constructor of the same short name further
	/// down; the two stay apart because they live under different modules and build different
	/// delegate types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UITable_OnReposition(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UITable.OnReposition), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UITable.OnReposition), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// First of two constructors in the UIScrollView block, after its SpringDirection and Movement
	/// wrappers; reached as UIScrollView.OnSpringDirectionNotification.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_OnSpringDirectionNotification(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIScrollView.OnSpringDirectionNotification), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIScrollView.OnSpringDirectionNotification), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIScrollView.OnDragNotification, the second constructor in that block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollView_OnDragNotification(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIScrollView.OnDragNotification), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIScrollView.OnDragNotification), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// First of the eighteen UICamera constructors, reached as UICamera.GetKeyStateFunc.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetKeyStateFunc(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetKeyStateFunc), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetKeyStateFunc), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.GetAxisFunc; the delegate type comes from typeof, never from the
	/// arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetAxisFunc(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetAxisFunc), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetAxisFunc), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.GetAnyKeyFunc. The one-argument form binds the function alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetAnyKeyFunc(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetAnyKeyFunc), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetAnyKeyFunc), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.GetMouseDelegate, in the same block as the MouseOrTouch wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetMouseDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetMouseDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetMouseDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.GetTouchDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetTouchDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// Passing a table that is not the function's owner is not checked here; the table is
			// read only as a table and passed on.
			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetTouchDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetTouchDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.RemoveTouchDelegate, registered right after GetTouchDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_RemoveTouchDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.RemoveTouchDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.RemoveTouchDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.OnScreenResize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_OnScreenResize(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.OnScreenResize), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.OnScreenResize), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.OnCustomInput.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_OnCustomInput(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.OnCustomInput), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.OnCustomInput), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.OnSchemeChange, the last of the UICamera constructors whose names start
	/// with On.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_OnSchemeChange(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.OnSchemeChange), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.OnSchemeChange), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.VoidDelegate, the first in a run of seven UICamera delegate types ending
	/// in MoveDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_VoidDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.VoidDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.VoidDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.BoolDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_BoolDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.BoolDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.BoolDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.FloatDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_FloatDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.FloatDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.FloatDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.VectorDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_VectorDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.VectorDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.VectorDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.ObjectDelegate. FriendPokerDelegates registers a constructor of the same
	/// short name; the module path tells them apart.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_ObjectDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.ObjectDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.ObjectDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.KeyCodeDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_KeyCodeDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.KeyCodeDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.KeyCodeDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.MoveDelegate, closing the run of seven delegate types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_MoveDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.MoveDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.MoveDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.GetTouchCountCallback, the second-to-last constructor in the UICamera
	/// block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetTouchCountCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetTouchCountCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetTouchCountCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICamera.GetTouchCallback, the last of the eighteen UICamera constructors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICamera_GetTouchCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetTouchCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICamera.GetTouchCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Action. Action takes no arguments and returns nothing, so this is the
	/// simplest constructor in the System block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Predicate_int. Predicate&lt;int&gt; takes an int and returns a bool, so
	/// the Lua function backs a delegate that must yield a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_int(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<int>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<int>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Action_int; Action&lt;int&gt; takes one int and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_int(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<int>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<int>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Comparison_int. Comparison&lt;int&gt; takes two ints and returns an int
	/// whose sign orders them, as used by sorting.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_int(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<int>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<int>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Action_string; Action&lt;string&gt; takes one string and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<string>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<string>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Action_bool; Action&lt;bool&gt; takes one bool and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_bool(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<bool>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<bool>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Comparison_UnityEngine_Transform. Comparison&lt;Transform&gt; compares two
	/// Transforms and returns an int whose sign orders them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_UnityEngine_Transform(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<UnityEngine.Transform>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<UnityEngine.Transform>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Action_UnityEngine_GameObject, the last constructor registered directly in
	/// System; Action&lt;GameObject&gt; takes one GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.GameObject>), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.GameObject>), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Reflection.MemberFilter. MemberFilter takes a MemberInfo and a
	/// filter-criteria object and returns a bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Reflection_MemberFilter(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Reflection.MemberFilter), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Reflection.MemberFilter), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as System.Reflection.TypeFilter. TypeFilter takes a Type and a filter-criteria
	/// object and returns a bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Reflection_TypeFilter(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Reflection.TypeFilter), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Reflection.TypeFilter), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as FriendPokerDelegates.ObjectDelegate, the first of the two constructors in that
	/// module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FriendPokerDelegates_ObjectDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(FriendPokerDelegates.ObjectDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(FriendPokerDelegates.ObjectDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as FriendPokerDelegates.MultiArgsDelegate, the second constructor in that module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FriendPokerDelegates_MultiArgsDelegate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(FriendPokerDelegates.MultiArgsDelegate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(FriendPokerDelegates.MultiArgsDelegate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The only constructor in the UIProgressBar block, reached as UIProgressBar.OnDragFinished.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIProgressBar_OnDragFinished(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIProgressBar.OnDragFinished), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIProgressBar.OnDragFinished), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIDrawCall.OnRenderCallback. No UIDrawCall wrapper is registered in Bind, so this
	/// module holds only its two delegate constructors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIDrawCall_OnRenderCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIDrawCall.OnRenderCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIDrawCall.OnRenderCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIDrawCall.OnCreateDrawCall, the second constructor in that block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIDrawCall_OnCreateDrawCall(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIDrawCall.OnCreateDrawCall), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIDrawCall.OnCreateDrawCall), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIGrid.OnReposition; a different delegate type from UITable.OnReposition despite
	/// the shared short name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIGrid_OnReposition(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIGrid.OnReposition), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIGrid.OnReposition), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as EventDelegate.Callback. EventDelegate is not among the wrappers registered in
	/// Bind, so the module holds only this constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EventDelegate_Callback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(EventDelegate.Callback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(EventDelegate.Callback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIToggle.Validate, the only constructor in that block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIToggle_Validate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIToggle.Validate), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIToggle.Validate), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// First of three UIPanel constructors, reached as UIPanel.OnGeometryUpdated.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPanel_OnGeometryUpdated(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIPanel.OnGeometryUpdated), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIPanel.OnGeometryUpdated), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIPanel.OnClippingMoved.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPanel_OnClippingMoved(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIPanel.OnClippingMoved), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIPanel.OnClippingMoved), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UIPanel.OnCreateMaterial, the last UIPanel constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UIPanel_OnCreateMaterial(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIPanel.OnCreateMaterial), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIPanel.OnCreateMaterial), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as SpringPanel.OnFinished; the SpringPanel class wrapper itself is registered at the
	/// top level.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SpringPanel_OnFinished(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SpringPanel.OnFinished), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SpringPanel.OnFinished), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Reached as UICenterOnChild.OnCenterCallback, the last delegate constructor registered in
	/// Bind.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UICenterOnChild_OnCenterCallback(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICenterOnChild.OnCenterCallback), func);
				LuaInterface.ToLua.Push(L, arg0);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UICenterOnChild.OnCenterCallback), func, self);
				LuaInterface.ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for the UnityEngine.MeshRenderer preload entry. It runs only when that entry is
	/// invoked: it reopens UnityEngine as a pre-module, registers the wrapper, looks up the
	/// metatable reference for MeshRenderer and closes the pre-module with that reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshRenderer(System.IntPtr L) {
		try
		{
			// Gets the managed LuaState for the raw pointer, because the loader receives only the
			// native handle.
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			// UnityEngine has to be opened again here, because Bind closed it long before any
			// loader can run.
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshRendererWrap.Register(state);
			// Looked up after Register has run for the same type, and passed, together with the
			// raw pointer, to EndPreModule.
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshRenderer));
			state.EndPreModule(L, reference);
			// By the Lua calling rule, the one value on top of the stack is returned to whoever
			// invoked the loader.
			return 1;
		}
		catch(System.Exception e)
		{
			// A failure anywhere in the loader, including Register, goes through the same
			// exception handling as the delegate constructors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.BoxCollider. The wrapper, the typeof passed to GetMetaReference and
	/// the typeof given to AddPreLoad all name BoxCollider; keeping them in step keeps the entry,
	/// loader and type together.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_BoxCollider(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_BoxColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.BoxCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.BoxCollider2D. It follows the same order as the MeshRenderer loader:
	/// reopen UnityEngine, Register, metatable reference, close.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_BoxCollider2D(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_BoxCollider2DWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.BoxCollider2D));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.MeshCollider; nothing else is registered when it runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshCollider(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.SphereCollider; it reopens UnityEngine exactly as the other loaders
	/// do.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_SphereCollider(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_SphereColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.SphereCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.CharacterController, the only preload entry in the collider group
	/// whose name does not end in Collider.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_CharacterController(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_CharacterControllerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.CharacterController));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.CapsuleCollider, the last collider-type entry in the preload list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_CapsuleCollider(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_CapsuleColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.CapsuleCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.Animation, first of three animation-related preload entries.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_Animation(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Animation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.AnimationClip; its metatable reference is looked up by
	/// typeof(AnimationClip) after the wrapper registers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationClip(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationClipWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimationClip));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.AnimationState, the last of the three animation entries.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationState(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationStateWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimationState));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.BlendWeights; it is also registered with UnityEngine opened as a
	/// pre-module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_BlendWeights(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_BlendWeightsWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.BlendWeights));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.RenderTexture. Until its entry is invoked, no wrapper for this type
	/// exists in the Lua state.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_RenderTexture(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RenderTextureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RenderTexture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Loader for UnityEngine.Rigidbody, the last of the thirteen preload entries added in Bind.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_Rigidbody(System.IntPtr L) {
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RigidbodyWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Rigidbody));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
