/*
 * Build is registered for both scene names and runs after the engine has destroyed the old scene's
 * objects, so every load gets fresh components. The objects list records the activation order;
 * objects made with New and never added to it stay inactive and serve as prefabs to clone.
 * AddComponent on an inactive GameObject wakes nothing, so every field is set before any Awake
 * runs. The Text helper also enrols each text in the UI_Manager font-size list it is given, and
 * Panels is kept for the host to print.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the one layout of "HomeScreen" and "Run" as the editor wired it: each GameObject inactive
/// while its components are added and wired, then all but the prefabs activated in order, the
/// canvases and dialogs after the texts and panels they use, and UI_Manager last.
/// </summary>
public static class SceneBuilder
{
	/// <summary>
	/// Activation order for the closing loop; recreated on every Build.
	/// </summary>
	static List<GameObject> objects;
	//the panels and images that show prints when active
	public static List<GameObject> Panels;

	static GameObject New(string name, float x = 0)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(x, 0, 0);
		return go;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		T c = New(name).AddComponent<T>();
		objects.Add(c.gameObject);
		return c;
	}

	/// <summary>
	/// A null list, as for the jem and timer texts, leaves the text out of every size list.
	/// </summary>
	static Text Text(string name, List<Text> fontSizeList = null)
	{
		Text text = Add<Text>(name);
		fontSizeList?.Add(text);
		return text;
	}

	static GameObject Panel(string name, float x = 0)
	{
		GameObject go = New(name, x);
		objects.Add(go);
		return go;
	}

	public static void Build()
	{
		objects = new List<GameObject>();

		Player player = Add<Player>("Player");
		player.gameObject.tag = "Player";
		// A 1 by 2 box raised by 1: with the player at y 0, its centre is position.y + offset.y =
		// 1, so it spans y 0 to 2.
		BoxCollider2D box = player.gameObject.AddComponent<BoxCollider2D>();
		box.size = new Vector2(1, 2);
		box.offset = new Vector2(0, 1);

		Add<GameManager>("GameManager");
		Add<PlayerPrefManager>("PlayerPrefManager");
		Add<PointsManager>("PointsManager");
		Add<SoundManager>("SoundManager").ButtonClickAudio = Add<AudioSource>("ButtonClickSound");
		PluginManager plugins = Add<PluginManager>("PluginManager");
		plugins.LeaderBoardID = "best_scores";
		plugins.StoreURL = "https://play.google.com/store/apps/details?id=com.example.runner";
		plugins.FacebookShareURL = "https://www.facebook.com/sharer/sharer.php?u=";
		plugins.ShareURL = "https://www.addtoany.com/share#url=";
		ColorManager colors = Add<ColorManager>("ColorManager");
		colors.Background_Material = new Material { name = "Background" };
		colors.DummyColorList = new List<Color> { new Color(0.9f, 0.4f, 0.3f), new Color(0.3f, 0.6f, 0.9f), new Color(0.4f, 0.8f, 0.4f) };
		// The prefabs, inactive, of different lengths.
		Add<BlockManager>("BlockManager").m_Block_Set = new[] { 20f, 30f, 40f }.Select(length =>
		{
			// New without Add keeps each prefab out of objects, so it never wakes; ObjectManager
			// activates its own clones.
			MyBlock block = New("Block" + length).AddComponent<MyBlock>();
			block.length = length;
			return block;
		}).ToList();
		Add<ObjectManager>("ObjectManager").m_Object_Set = new[] { 50f, 30f }.Select(length =>
		{
			MyObject obj = New("Object" + length).AddComponent<MyObject>();
			obj.length = length;
			return obj;
		}).ToList();
		Add<PlayerFollower>("PlayerFollower");
		UI_GameOverAnimationController gameOverAnimation = Add<UI_GameOverAnimationController>("GameOverAnimationController");
		UI_GamePauseAnimationController pauseAnimation = Add<UI_GamePauseAnimationController>("GamePauseAnimationController");

		UI_Manager ui = New("UI_Manager").AddComponent<UI_Manager>();
		ui._ButtonTextFontSize = 40;
		ui._HeaderTextFontSize = 80;
		ui._SubHeaderTextFontSize = 60;
		Text("PlayButtonText", ui.m_ButtonText_Set);
		Text("HomeButtonText", ui.m_ButtonText_Set);
		Text("TitleText", ui.m_HeaderText_Set);

		// The game over canvas itself carries the score controller, so activating that canvas
		// wakes it.
		UI_ScoreDisplayController score = New("GameOverCanvas").AddComponent<UI_ScoreDisplayController>();
		score.Score_Text = Text("Score_Text", ui.m_HeaderText_Set);
		score.Star_Text = Text("Star_Text", ui.m_SubHeaderText_Set);
		score.Distance_Text = Text("Distance_Text", ui.m_SubHeaderText_Set);
		score.TotalJems_Text = Text("TotalJems_Text");
		score.MoveIn_TotalJems_Text = Text("MoveIn_TotalJems_Text");
		score.BestScore_Text = Text("BestScore_Text");
		score.BestScore_StampImage = Panel("BestScore_StampImage");
		ui.m_MyText_Set.Add(new UI_Manager.MyText { mText = score.TotalJems_Text, mSize = 35 });

		UI_UseJemsToPlayAgainController useGems = New("UseGemsDialog").AddComponent<UI_UseJemsToPlayAgainController>();
		useGems.requiredJemCount = Text("requiredJemCount");
		useGems.MoveInGem_A = Panel("UseGems_MoveInGem_A");
		useGems.DestinationPoint_B = Panel("UseGems_DestinationPoint_B", 100);
		UI_NoJems_WatchVideoOrWait noGems = New("NoGemsDialog").AddComponent<UI_NoJems_WatchVideoOrWait>();
		noGems.NoJems_WaitOverPlayAgainPanel = Panel("NoJems_WaitOverPlayAgainPanel");
		noGems.NoJems_StillWaitForAMinPanel = Panel("NoJems_StillWaitForAMinPanel");
		// The timer lives on the wait panel's own GameObject, so it wakes with that panel and its
		// coroutines stop when the panel is deactivated.
		UI_WaitForAMinTimer timer = noGems.NoJems_StillWaitForAMinPanel.AddComponent<UI_WaitForAMinTimer>();
		timer.WaitTimerText = Text("WaitTimerText");
		ui.m_MyText_Set.Add(new UI_Manager.MyText { mText = timer.WaitTimerText, mSize = 45 });
		UI_WatchOverCollectJems collect = New("CollectGemsDialog").AddComponent<UI_WatchOverCollectJems>();
		collect.MoveOut_TotalJems_Text = Text("MoveOut_TotalJems_Text");
		collect.MoveInGem_A = Panel("Collect_MoveInGem_A");
		collect.DestinationPoint_B = Panel("Collect_DestinationPoint_B", 100);

		// List positions are indices: canvas 0 is the game over canvas and canvas 2 is the pause
		// canvas used below.
		ui.m_UICanvasList = new List<GameObject> { score.gameObject, New("PlayerControlsCanvas"), New("PauseCanvas"), New("MainMenuCanvas") };
		// Dialog 3 is the collect-gems dialog, the index UnityAdWrapper passes to ShowDialog after
		// a finished video; 1 is use-gems and 2 is no-gems.
		ui.m_UIDialogList = new List<GameObject> { New("SettingsDialog"), useGems.gameObject, noGems.gameObject, collect.gameObject,
			New("UnusedDialog"), New("StoryboardDialog"), New("FreeGemsDialog") };
		// These Animators are added while their objects are still inactive, so they too wake only
		// in the closing loop.
		gameOverAnimation.GameOverAnimation = score.gameObject.AddComponent<Animator>();
		pauseAnimation.GamePauseAnimation = ui.m_UICanvasList[2].AddComponent<Animator>();
		useGems.UseJemsToPlayAgainAnimation = useGems.gameObject.AddComponent<Animator>();
		noGems.NoJems_WatchVideoOrWaitPanelAnimation = noGems.gameObject.AddComponent<Animator>();
		collect.WatchOverCollectJemsAnimation = collect.gameObject.AddComponent<Animator>();
		// Show prints which of these are active.
		Panels = new List<GameObject> { score.BestScore_StampImage, noGems.NoJems_StillWaitForAMinPanel, noGems.NoJems_WaitOverPlayAgainPanel };
		objects.AddRange(ui.m_UICanvasList);
		objects.AddRange(ui.m_UIDialogList);
		objects.Add(ui.gameObject);

		// Each SetActive(true) runs Awake then OnEnable at once, in list order; Start waits for
		// the next Engine.Frame, which Program.Start steps.
		foreach (GameObject go in objects)
			go.SetActive(true);
	}
}
