// The build settings: scene 0, the race screen, and scene 1, the game, built the way the Unity editor
// would hold them, with each button wired to its handler as an On Click list would wire it.
using UnityEngine;

/// <summary>
/// Register puts the scene builders into Engine.scenes by index, and Engine.Load runs one after
/// clearing the objects, so each builder only creates objects and never runs a frame.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Clearing first lets Register run again, as every Program.Start does, and keeps
		// RaceScreen at index 0 and Game at 1 instead of appending a second pair.
		Engine.scenes.Clear();
		Engine.scenes.Add(RaceScreen);
		Engine.scenes.Add(Game);
	}

	/// <summary>
	/// SetActive runs before any component is added, so components put on an inactive object, or
	/// under one, get no Awake from AddComponent and are skipped by frames and clicks until every
	/// parent is active.
	/// </summary>
	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static UILabel Label(GameObject parent, string name, string text, bool active = true)
	{
		UILabel label = Child(parent, name, active).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UIButton Button(GameObject parent, string name, string text, UIEventListener.VoidDelegate onClick)
	{
		// With null text the button gets a plain object and no UILabel, as startbtn does beside
		// its child startlbl; assigning onClick replaces any handler already on the listener.
		GameObject go = text == null ? Child(parent, name) : Label(parent, name, text).gameObject;
		UIButton button = go.AddComponent<UIButton>();
		UIEventListener.Get(go).onClick = onClick;
		return button;
	}

	static void RaceScreen()
	{
		// Every object here is top level; the manager's object is active, so any Awake it has runs
		// now, before the fields below are set, while its Start waits for the first frame.
		GameManager manager = Child(null, "GameManager").AddComponent<GameManager>();
		manager.terranPic = Child(null, "terranPic").AddComponent<UITexture>();
		manager.protossPic = Child(null, "protossPic").AddComponent<UITexture>();
		manager.zergPic = Child(null, "zergPic").AddComponent<UITexture>();
		manager.terran = Button(null, "terran", "人族", go => manager.Clickterran());
		manager.protoss = Button(null, "protoss", "神族", go => manager.Clickprotoss());
		manager.zerg = Button(null, "zerg", "虫族", go => manager.Clickzerg());
		manager.dialoglbl = Label(null, "dialoglbl", "请选择你的种族");
		manager.startbtn = Button(null, "startbtn", null, go => manager.LoadGame());
		manager.startlbl = Label(manager.startbtn.gameObject, "startlbl", "开始游戏");
	}

	static void Game()
	{
		// NewPlayer's object is created first, and Engine runs behaviours in Engine.objects order,
		// so each frame it starts and updates before the behaviours on UI Root.
		GameObject newplayer = Child(null, "NewPlayer");
		newplayer.AddComponent<NewPlayer>();
		GameObject root = Child(null, "UI Root");
		Guanliqi guanliqi = root.AddComponent<Guanliqi>();
		FullSreenTween story = root.AddComponent<FullSreenTween>();

		// Prefabs: assets outside the running scene.
		GameObject prefabs = Child(null, "prefabs", false);
		// Under the inactive prefabs object this label never plays; a copy made by
		// Object.Instantiate keeps its own active flag, which is set.
		GameObject message = Label(prefabs, "message", "收到一条新消息").gameObject;
		// Left enabled, this tween grows a copy from zero to full size over 15 frames at 50 a
		// second, starting with the copy's first frame.
		message.AddComponent<TweenScale>().duration = 0.3f;
		TweenPosition move = message.AddComponent<TweenPosition>();
		move.to = new Vector3(0, 100, 0);
		move.enabled = false;
		TweenAlpha fade = message.AddComponent<TweenAlpha>();
		fade.to = 0f;
		fade.enabled = false;
		MessageControl control = message.AddComponent<MessageControl>();
		// The callback targets the prefab's MessageControl; Instantiate remaps it to the copy's
		// own, so each fade's end acts on its copy and the prefab stays.
		EventDelegate.Add(fade.onFinished, control.MessageDestroy);
		guanliqi.message = message;
		story.clickContinueTips = Label(prefabs, "clickContinueTips", "点击继续").gameObject;

		GameObject panel = Child(root, "FullScreenTween");
		story.FullScreenTween = panel;
		story.label1 = Label(panel, "label1", "").gameObject;
		// Left enabled, this fade runs from the scene's first frame: 2 s is 100 frames at 50 a
		// second.
		TweenAlpha fadeOut = story.label1.AddComponent<TweenAlpha>();
		fadeOut.to = 0f;
		fadeOut.duration = 2f;
		story.label2 = Label(panel, "label2", "").gameObject;
		story.label3 = Typed(panel, "label3");
		story.label4 = Typed(panel, "label4");
		story.go_newplayer = newplayer;

		story.bg = guanliqi.bg = Child(root, "bg", false);
		guanliqi.bg.AddComponent<UITexture>();
		story.charinfo = Child(root, "charinfo", false);
		guanliqi.shuijinglbl = Label(story.charinfo, "shuijinglbl", "");
		guanliqi.youchonglbl = Label(story.charinfo, "youchonglbl", "");

		GameObject home = story.homepanel = Child(root, "homepanel", false);
		guanliqi.dramalbl = Label(home, "dramalbl", "");
		guanliqi.dramalbl.gameObject.AddComponent<UITextList>();
		story.textlist = guanliqi.dramalbl.gameObject;
		guanliqi.yearinfo = Child(home, "yearinfo");
		guanliqi.titlebtnpanel = Label(home, "titlebtnpanel", "控制中枢", false).gameObject;
		guanliqi.fazhanpanel = Label(home, "fazhanpanel", "发展", false).gameObject;
		// menupanel is active but homepanel is not, so these buttons take no click until homepanel
		// is shown, since activeInHierarchy checks every parent.
		guanliqi.menupanel = Child(home, "menupanel");
		Button(guanliqi.menupanel, "shuijingbtn", "水晶", go => guanliqi.ShuijingClick());
		Button(guanliqi.menupanel, "kuozhangbtn", "扩张", go => guanliqi.KuozhangClick());
		Button(guanliqi.menupanel, "chongchaobtn", "虫巢", go => guanliqi.ChongchaoClick());
		Button(guanliqi.menupanel, "msgbtn", "消息", go => guanliqi.ShowMsg());

		guanliqi.shuijing = Child(home, "shuijing", false);
		guanliqi.shuijingshengchanlbl = Label(guanliqi.shuijing, "shuijingshengchanlbl", "");
		guanliqi.shuijingkuanglbl = Label(guanliqi.shuijing, "shuijingkuanglbl", "");
		Button(guanliqi.shuijing, "shuijingkuangbtn", "开采", go => guanliqi.ShuijingkuangClick());
		Button(guanliqi.shuijing, "shuijingback", "返回", go => guanliqi.BackClick());
		guanliqi.lingtu = Child(home, "lingtu", false);
		Button(guanliqi.lingtu, "lingtuback", "返回", go => guanliqi.BackClick());
		guanliqi.chongchao = Child(home, "chongchao", false);
		guanliqi.chongchaoshengchanlbl = Label(guanliqi.chongchao, "chongchaoshengchanlbl", "");
		guanliqi.chongchaokuanglbl = Label(guanliqi.chongchao, "chongchaokuanglbl", "");
		Button(guanliqi.chongchao, "chongchaokuangbtn", "建造", go => guanliqi.ChongchaokuangClick());
		Button(guanliqi.chongchao, "chongchaoback", "返回", go => guanliqi.BackClick());

		ViewportCamera();
	}

	// A label with a button that takes no click until its typing ends.
	static GameObject Typed(GameObject parent, string name)
	{
		GameObject go = Label(parent, name, "").gameObject;
		// The UIButton makes UICamera.Click check isEnabled; TypewriterEffect copies the label's
		// text on its first Update while active and shows two more characters each frame.
		go.AddComponent<UIButton>();
		go.AddComponent<TypewriterEffect>();
		return go;
	}

	// The main camera shows one world unit a pixel on the 800x600 screen; the viewport camera's two
	// corners project to (100, 500) and (500, 200).
	public static Camera ViewportCamera()
	{
		// With rect height 1 on a 600-pixel screen, size 300 gives a scale of 600 / 600 = 1; the
		// eye stays at the origin, so world (x, y) lands at (400 + x, 300 + y): (-300, 200) gives
		// (100, 500) and (100, -100) gives (500, 200).
		Child(null, "Main Camera").AddComponent<Camera>().orthographicSize = 300;
		GameObject go = Child(null, "Viewport Camera");
		Camera camera = go.AddComponent<Camera>();
		UIViewport viewport = go.AddComponent<UIViewport>();
		viewport.topLeft = Child(go, "topLeft").transform;
		viewport.topLeft.position = new Vector3(-300, 200, 0);
		viewport.bottomRight = Child(go, "bottomRight").transform;
		viewport.bottomRight.position = new Vector3(100, -100, 0);
		return camera;
	}
}
