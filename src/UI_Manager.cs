/*
 * Shows one canvas and one dialog at a time, chosen by index into the two lists. It scales text to
 * the screen at Start and handles the pause and game-over buttons. When GameManager reports no
 * authenticated player, ShowUI and ShowDialog ignore the index and turn on every entry. Pause sets
 * Time.timeScale to 0 and resume sets it back to 1. Scene changes run through coroutines that
 * wait, reset the point and object managers, and then load the scene by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class UI_Manager : MonoBehaviour 
{
	#region variables - UI Header Texts
	[System.Serializable]
	public class MyText 
	{
		public Text mText;
		public int mSize;
	}

	public int _ButtonTextFontSize;
	public int _HeaderTextFontSize;
	public int _SubHeaderTextFontSize;

	public List<MyText> m_MyText_Set = new List<MyText>();
	public List<Text> m_HeaderText_Set = new List<Text>();
	public List<Text> m_SubHeaderText_Set = new List<Text>();
	public List<Text> m_ButtonText_Set = new List<Text>();
	
	public List<GameObject> m_UICanvasList = new List<GameObject>();
	public List<GameObject> m_UIDialogList = new List<GameObject>();

	  
	 /* 0 - Game Over Canvas
		* 1 - PlayerUI Canvas
		* 2 - Pause Canvas
		* */
	public bool Is_GamePaused;
	public static UI_Manager Instance = null;	
	#endregion
	//static fiedls
		
	private static bool IsIntroShown = false;

	#region UnityEngine Methods
	public void Awake() 
	{
		Instance = this;
	}

	//script enabled 
	private void OnEnable()
	{
		// Activating every canvas and dialog here runs Awake on their scripts the first time,
		// which is where the dialog classes set Instance. Start then hides the dialogs and leaves
		// only canvas 3 shown.
		for(int i = 0; i < m_UICanvasList.Count; ++i)
		{
			m_UICanvasList[i].SetActive(true);
		}
		for(int i = 0; i < m_UIDialogList.Count; ++i)
		{
			m_UIDialogList[i].SetActive(true);
		}
	}

	//Script Disabled
	private void OnDisable()
	{
		StopAllCoroutines();
	}

	void Start () 
	{
		Time.timeScale = 1;

		for(int i = 0; i < m_ButtonText_Set.Count; ++i)
			m_ButtonText_Set[i].fontSize = Mathf.Min( Mathf.FloorToInt((Screen.width * _ButtonTextFontSize) / 1000), Mathf.FloorToInt((Screen.height * _ButtonTextFontSize) / 1000));

		for(int i = 0; i < m_HeaderText_Set.Count; ++i)
			m_HeaderText_Set[i].fontSize = Mathf.Min( Mathf.FloorToInt((Screen.width * _HeaderTextFontSize) / 1000), Mathf.FloorToInt((Screen.height * _HeaderTextFontSize) / 1000));

		for(int i = 0; i < m_SubHeaderText_Set.Count; ++i)
			m_SubHeaderText_Set[i].fontSize = Mathf.Min( Mathf.FloorToInt((Screen.width * _SubHeaderTextFontSize) / 1000), Mathf.FloorToInt((Screen.height * _SubHeaderTextFontSize) / 1000));

		for(int i = 0; i < m_MyText_Set.Count; ++i) {
			var data = m_MyText_Set[i];
			data.mText.fontSize = Mathf.Min( Mathf.FloorToInt((Screen.width * data.mSize) / 1000), Mathf.FloorToInt((Screen.height * data.mSize) / 1000));
		}
		//need to disable all dialogs to show the normal UI
		DisableAllDialog();
		//show main menu
		ShowUI(3);
		// IsIntroShown is static and survives scene loads, so dialog 5 opens at most once per run
		// of the app, and only on the first launch.
		if (PlayerPrefManager.Instance.GetGameLaunches() == 1 && IsIntroShown == false) {
			IsIntroShown = true;
			Invoke("MakeaDelaytoShowStoryBoard", 2.0f);
		}
	} 

	public void Update()
	{
		//back button
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			DisableAllDialog();
		}	
	}

	#endregion

	void DisableAllUI()
	{
		for(int i = 0; i < m_UICanvasList.Count; ++i)
		{
			m_UICanvasList[i].SetActive(false);
		}

	}

	void ShowUI(int index)
	{
		if(!GameManager.Instance.isPlayerAuth())
		{
			for(int i = 0; i < m_UICanvasList.Count; ++i)
			{
				m_UICanvasList[i].SetActive(true);
			}
			return;
		}

		DisableAllUI();
		// The index must be inside m_UICanvasList; nothing checks it.
		m_UICanvasList[index].SetActive(true);
	} 

	
	void DisableAllDialog()
	{
		for(int i = 0; i < m_UIDialogList.Count; ++i)
		{
			m_UIDialogList[i].SetActive(false);
		}
	}

	public void ShowDialog(int index)
	{ 
		if(!GameManager.Instance.isPlayerAuth())
		{
			for(int i = 0; i < m_UIDialogList.Count; ++i)
			{
				m_UIDialogList[i].SetActive(true);
			}
			return;
		} 
		
		DisableAllDialog();
		// The dialog is activated before its ShowDialog runs because Unity will not start a
		// coroutine on an inactive object, and several dialogs start one there.
		m_UIDialogList[index].SetActive(true);
		MyDialog showDialog = m_UIDialogList[index].GetComponent<MyDialog>();
		if(showDialog)
			showDialog.ShowDialog();
	}

	public void DisableDialog(int index)
	{
		m_UIDialogList[index].SetActive(false);
	}

	public void ShowPlayerControls()
	{
		//player controls for run
		ShowUI(1);
	}

	public void ShowGameOverScreen()
	{
		ShowUI(0);
		UI_GameOverAnimationController.Instance.PlayGameOverSlideInAnimation();
	}

	public void ShowGamePauseScreen ()
	{
		ShowUI(2);		
	}
	
	//Playing
	public void Playing_OnClickPause()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		Is_GamePaused = true;
		// A time scale of 0 also stops WaitForSeconds and Invoke, which both use scaled time.
		Time.timeScale = 0;
		ShowGamePauseScreen();
		UI_GamePauseAnimationController.Instance.PlayGamePauseAnimation();
	}

  
	//Gameover
	public void GameOver_OnClickPlayAgain()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		ShowDialog(1);
	}
	
	//if watch video or wait then same should load
	public void PlayAgain()
	{
		DisableAllDialog();
		UI_GameOverAnimationController.Instance.PlayGameOverSlideOutAnimation();
		// Resetting the wait timer clears its static countdown, so the next wait for gems starts
		// from the full time.
		if(UI_WaitForAMinTimer.Instance != null)
			UI_WaitForAMinTimer.Instance.Reset_Dialog();
		PointsManager.Instance.incrementJemsPlayingAgain();
		// This path calls PointsManager.Reset_For_PlayAgain, while the other reload path calls the
		// static Reset_SO methods.
		StartCoroutine (MakeADelayToResetPrefabsAndReloadTheSceneForPlayAgain("Run", 0.5f));
	}

	public void GameOver_OnClickNewGame()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		UI_GameOverAnimationController.Instance.PlayGameOverSlideOutAnimation();
		StartCoroutine (MakeADelayToResetPrefabsAndReloadTheScene ("Run", 0.5f));
	}
	
	public void GameOver_OnClickHome()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		StartCoroutine (MakeADelayToResetPrefabsAndReloadTheScene ("HomeScreen", 0.5f));
	}
	
	public void GameOver_OnClickLeaderBoard()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		PluginManager.Instance.OnClickLeaderBoard();
	}
	
	public void GameOver_OnClickReview()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		PluginManager.Instance.RateApp();
	}
	
	public void GameOver_OnClickFacebookScoreShare()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		PluginManager.Instance.Share_GameScore_OnFB(PlayerPrefManager.Instance.GetBestScore());
	}

	public void GameOver_OnClickShare() {
		SoundManager.Instance.PlayButtonClickAudio();
		PluginManager.Instance.shareGame();
	}
	
	public void GameOver_OnClickSetting()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		ShowDialog(0);
	}
	
	public void GameOver_OnClickFreeJems()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		ShowDialog(6);
	}


	//GamePause
	public void GamePause_OnClickReload()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		UI_GamePauseAnimationController.Instance.PlayGameUnPauseAnimation ();
		// Time is unpaused before the coroutine starts, because its WaitForSeconds would never
		// finish at a time scale of 0.
		Time.timeScale = 1;
		StartCoroutine (MakeADelayToResetPrefabsAndReloadTheScene ("Run", 0.5f));
	}
	
	public void GamePause_OnClickHome()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		UI_GamePauseAnimationController.Instance.PlayGameUnPauseAnimation ();
		Time.timeScale = 1;
		StartCoroutine (MakeADelayToResetPrefabsAndReloadTheScene ("HomeScreen", 0.5f));
	}
	
	public void GamePause_OnClickResume()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		UI_GamePauseAnimationController.Instance.PlayGameUnPauseAnimation ();
		Is_GamePaused = false;
		Time.timeScale = 1;

		// The Invoke needs the time scale of 1 set just above, or it would not fire.
		Invoke ("MakeADealyToShowUI", 0.5f);
	}
	
	public void GamePause_OnClickSettings()
	{
		SoundManager.Instance.PlayButtonClickAudio();
		ShowDialog (0);
	}
	
	//Supporting functions 

	void MakeADealyToShowUI()
	{
		// CancelInvoke drops every pending Invoke on this component, including a storyboard dialog
		// still waiting to open.
		CancelInvoke();
		ShowPlayerControls();
	}

	IEnumerator MakeADelayToResetPrefabsAndReloadTheSceneForPlayAgain(string sceneName, float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		PointsManager.Instance.Reset_For_PlayAgain ();
		Application.LoadLevel (sceneName);
	}

	IEnumerator MakeADelayToResetPrefabsAndReloadTheScene(string sceneName, float delayTime)
	{
		yield return new WaitForSeconds (delayTime);
		PointsManager.Reset_SO();
		ObjectManager.Instance.Reset_SO ();
		Application.LoadLevel (sceneName);
	}

	public void MakeaDelaytoShowStoryBoard() {
		ShowDialog(5);
	}
}
