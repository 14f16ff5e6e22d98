/*
 * Runs a menu scene in which one object is turned toward a target rotation chosen by a static menu
 * state. Touches on invisible hit areas change that state, and ten achievement labels slide on and
 * off screen. Start runs once as a coroutine: it moves the labels off screen, shows a logo for
 * three seconds only when the state is still Idle, loads saved preferences, then plays a speech
 * and afterwards music, chosen by whether the state is Results or Title. After that, Update
 * handles touches each frame, then slides the labels, turns the object and refreshes the button
 * textures. The state, the sound flag and TowerRotateWithSwipe.bControlsReverse are statics that
 * other classes can read, and PlayerPrefs stores the sound and controls choices.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Multiplied by Time.deltaTime to give the Slerp fraction in RotateCube, so a larger value
	/// makes the object settle faster; with fTime 2 at 60 fps, each frame covers about 3.3% of the
	/// remaining angle.
	/// </summary>
	public float fTime;
	/// <summary>
	/// Target orientations for RotateCube; ControlsRotation is used for both the Achievements and
	/// Credits states.
	/// </summary>
	public Transform OptionsRotation;
	public Transform TitleRotation;
	public Transform ResultsRotation;
	
	public Transform ControlsRotation;

	/// <summary>
	/// Each speech clip plays first, and after it ends Start assigns the matching music clip to the
	/// same AudioSource.
	/// </summary>
	public AudioClip WelcomeToBogansRunSpeech;
	public AudioClip GameOverSpeech;
	public AudioClip TitleMusic;
	public AudioClip GameOverMusic;

	/// <summary>
	/// RotateCube swaps this object's material texture to the credits or achievements graphic every
	/// frame while that state is active.
	/// </summary>
	public GameObject OptionsMenu;
	public Texture2D OptionsMenuControlsGfx;
	public Texture2D OptionsMenuCreditsGfx;
	public Texture2D OptionsMenuAchievementsGfx;

	/// <summary>
	/// UpdateButtonTextures sets this texture every frame from bSoundEnabled.
	/// </summary>
	public GameObject SoundButton;
	public Texture2D SoundOnTexture;
	public Texture2D SoundOffTexture;

	public GameObject ControlsButton;
	public Texture2D ControlsStandardTexture;
	public Texture2D ControlsReverseTexture;

	/// <summary>
	/// Used only for HitTest against touch positions; SetButtons sizes their pixel insets from the
	/// screen size.
	/// </summary>
	public GUITexture PlayButtonDetectionArea;
	public GUITexture OptionsButtonDetectionArea;
	public GUITexture BackButtonDetectionArea;

	public GUITexture CreditsButtonDetectionArea;
	public GUITexture AchievementsButtonDetectionArea;
	public GUITexture ControlsButtonDetectionArea;
	public GUITexture SoundButtonDetectionArea;

	/// <summary>
	/// Filled and shown by DisplayResults, and hidden again on entering Title or leaving Results.
	/// </summary>
	public GUIText ScoreResults;
	public GUIText HighScoreResults;
	public GUIText TotalScoreResults;
	public GUIText TotalRunsResults;

	/// <summary>
	/// Each label uses WhiteFont if its PlayerPrefs key equals 1 and GreyFont otherwise, and its x
	/// slides between vTextPosition01 and vTextPosition02.
	/// </summary>
	public GUIText ISeeRedText;
	public GUIText IFeelBlueText;
	public GUIText IntoTheDarknessText;
	public GUIText OutForAJogText;
	public GUIText TrackStarText;
	public GUIText MarathonManText;
	public GUIText CenturionText;
	public GUIText DeterminationText;
	public GUIText HumptyText;
	public GUIText SuperGazText;
	public GameObject DordelinLogo;


	/// <summary>
	/// vTextPosition01 is the off-screen x where labels rest, and vTextPosition02 is the x they
	/// slide to while Achievements is shown.
	/// </summary>
	public float vTextPosition01 = -1;
	public float vTextPosition02 = 0.5f;
	public float fTextSpeed = 0.05f;

	public Font GreyFont;
	public Font WhiteFont;

	[System.NonSerialized]
	public static int g_iCurrentStage = 1;
	/// <summary>
	/// Static, so it keeps its value when the scene is loaded again; Start and Update both branch
	/// on it.
	/// </summary>
	[System.NonSerialized]
	public static MenuState g_eMenuState = MenuState.Idle;

	public GameObject LoadingScreen;

	/// <summary>
	/// Also static; LoadPlayerPrefs sets it from the "Sound" key, where 1 means muted.
	/// </summary>
	[System.NonSerialized]
	public static bool bSoundEnabled = true;

	// Use this for initialization
	public virtual IEnumerator Start () {
		Screen.showCursor = true;
		// Sized before any touch can be tested against the hit areas.
		SetButtons();

		// Every label starts at the off-screen x, so MoveAchievementText always slides them in
		// from the same place.
		Vector3 vPosition01 = ISeeRedText.transform.position;
		vPosition01.x = vTextPosition01;
		ISeeRedText.transform.position = vPosition01;
		Vector3 vPosition02 = IFeelBlueText.transform.position;
		vPosition02.x = vTextPosition01;
		IFeelBlueText.transform.position = vPosition02;
		Vector3 vPosition03 = IntoTheDarknessText.transform.position;
		vPosition03.x = vTextPosition01;
		IntoTheDarknessText.transform.position = vPosition03;
		Vector3 vPosition04 = OutForAJogText.transform.position;
		vPosition04.x = vTextPosition01;
		OutForAJogText.transform.position = vPosition04;
		Vector3 vPosition05 = TrackStarText.transform.position;
		vPosition05.x = vTextPosition01;
		TrackStarText.transform.position = vPosition05;
		Vector3 vPosition06 = MarathonManText.transform.position;
		vPosition06.x = vTextPosition01;
		MarathonManText.transform.position = vPosition06;
		Vector3 vPosition07 = CenturionText.transform.position;
		vPosition07.x = vTextPosition01;
		CenturionText.transform.position = vPosition07;
		Vector3 vPosition08 = DeterminationText.transform.position;
		vPosition08.x = vTextPosition01;
		DeterminationText.transform.position = vPosition08;
		Vector3 vPosition09 = HumptyText.transform.position;
		vPosition09.x = vTextPosition01;
		HumptyText.transform.position = vPosition09;
		Vector3 vPosition10 = SuperGazText.transform.position;
		vPosition10.x = vTextPosition01;
		SuperGazText.transform.position = vPosition10;

		// Idle holds only until the first pass through here, because the static then becomes
		// Title; later loads of the scene skip the logo. During the three-second wait Update still
		// runs, but no touch branch matches Idle and RotateCube leaves the rotation alone.
		if (g_eMenuState == MenuState.Idle) {

			DordelinLogo.active = true;
			yield return new WaitForSeconds(3.0f);
			DordelinLogo.active = false;

			g_eMenuState = MenuState.Title;
		}
		else {
			DordelinLogo.active = false;
		}
	
		// Hides the loading screen that Update shows just before it loads EndlessLevel.
		LoadingScreen.active = false;
	
		// Loaded before any audio starts, because bSoundEnabled decides whether each clip plays.
		LoadPlayerPrefs();

		if (g_eMenuState == MenuState.Results) 
		{
			// Snaps straight to the results view here, while every other move in RotateCube is
			// eased.
			transform.rotation = ResultsRotation.rotation;
			DisplayResults();

			audio.clip = GameOverSpeech;
			if (bSoundEnabled) 
			{
				audio.Play();
			}
			// The clip is swapped even when sound is off, so a later toggle to on plays the music
			// rather than the speech.
			yield return new WaitForSeconds(GameOverSpeech.length + 0.5f);
			audio.clip = GameOverMusic;
		}
		else if (g_eMenuState == MenuState.Title) {
			ScoreResults.enabled = false;
			HighScoreResults.enabled = false;
			TotalScoreResults.enabled = false;
			TotalRunsResults.enabled = false;

			audio.clip = WelcomeToBogansRunSpeech;
			if (bSoundEnabled) 
			{
				audio.Play();
			}
			yield return new WaitForSeconds(WelcomeToBogansRunSpeech.length + 0.5f);
			audio.clip = TitleMusic;
		}
		// With looping off, the music plays once and then stops.
		audio.loop = false;
		if (bSoundEnabled) 
		{
			audio.Play();
		}
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Unity reports the Android back button as the escape key.
		if (Input.GetKeyDown("escape"))
		{
			Application.Quit();
		}

		// One action at most per touch, because of the else-if chain. Each branch needs phase
		// Began and a matching state, and that state check lets Back share the Play and Options
		// hit area. Two touches in one frame can chain: a first touch that sets Options allows a
		// second touch to act on an Options button.
		foreach(Touch t in Input.touches) {
			if (PlayButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Title) {
				// Shown before LoadLevel so it stays up while the level loads.
				LoadingScreen.active = true;
				Application.LoadLevel("EndlessLevel");
			}
			else if (OptionsButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Title) {
				g_eMenuState = MenuState.Options;
			}
			else if (BackButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Options) {
				g_eMenuState = MenuState.Title;
				// Only leaving Options for Title writes preferences to disk; the sound and
				// controls toggles call only SetInt.
				PlayerPrefs.Save();
			}
			else if (BackButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Credits) {
				g_eMenuState = MenuState.Options;
			}
			else if (BackButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Achievements) {
				// Labels jump back off screen, so they slide in again the next time Achievements
				// is opened, rather than easing back out.
				Vector3 vPosition01 = ISeeRedText.transform.position;
				vPosition01.x = vTextPosition01;
				ISeeRedText.transform.position = vPosition01;
				Vector3 vPosition02 = IFeelBlueText.transform.position;
				vPosition02.x = vTextPosition01;
				IFeelBlueText.transform.position = vPosition02;
				Vector3 vPosition03 = IntoTheDarknessText.transform.position;
				vPosition03.x = vTextPosition01;
				IntoTheDarknessText.transform.position = vPosition03;
				Vector3 vPosition04 = OutForAJogText.transform.position;
				vPosition04.x = vTextPosition01;
				OutForAJogText.transform.position = vPosition04;
				Vector3 vPosition05 = TrackStarText.transform.position;
				vPosition05.x = vTextPosition01;
				TrackStarText.transform.position = vPosition05;
				Vector3 vPosition06 = MarathonManText.transform.position;
				vPosition06.x = vTextPosition01;
				MarathonManText.transform.position = vPosition06;
				Vector3 vPosition07 = CenturionText.transform.position;
				vPosition07.x = vTextPosition01;
				CenturionText.transform.position = vPosition07;
				Vector3 vPosition08 = DeterminationText.transform.position;
				vPosition08.x = vTextPosition01;
				DeterminationText.transform.position = vPosition08;
				Vector3 vPosition09 = HumptyText.transform.position;
				vPosition09.x = vTextPosition01;
				HumptyText.transform.position = vPosition09;
				Vector3 vPosition10 = SuperGazText.transform.position;
				vPosition10.x = vTextPosition01;
				SuperGazText.transform.position = vPosition10;

				g_eMenuState = MenuState.Options;
			}
			else if (BackButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Results)  {
				ScoreResults.active = false;
				HighScoreResults.active = false;
				TotalScoreResults.active = false;
				TotalRunsResults.active = false;
				g_eMenuState = MenuState.Title;
			}
			else if (CreditsButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Options) {
				g_eMenuState = MenuState.Credits;
			}
			else if (AchievementsButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Options) {
				g_eMenuState = MenuState.Achievements;
			}
			else if (SoundButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Options) {
				// The "Sound" key is stored inverted: 1 means muted and 0 means on. Because GetInt
				// returns 0 for a missing key, sound is on by default.
				if (bSoundEnabled) {
					bSoundEnabled = false;
					audio.Pause();
					PlayerPrefs.SetInt("Sound", 1);
				}
				else {
					bSoundEnabled = true;
					audio.Play();
					PlayerPrefs.SetInt("Sound", 0);
				}
			}
			else if (ControlsButtonDetectionArea.HitTest(t.position) && t.phase == TouchPhase.Began && g_eMenuState == MenuState.Options) {
				// "Controls" stores 1 for reversed; this static flag is shared with
				// TowerRotateWithSwipe.
				if (TowerRotateWithSwipe.bControlsReverse) {
					TowerRotateWithSwipe.bControlsReverse = false;
					PlayerPrefs.SetInt("Controls", 0);
				}
				else {
					TowerRotateWithSwipe.bControlsReverse = true;
					PlayerPrefs.SetInt("Controls", 1);
				}
			}
		}

		// Runs after touch handling, so a state change made this frame moves labels and the object
		// at once.
		MoveAchievementText();
		RotateCube();
		UpdateButtonTextures();
	}

	/// <summary>
	/// Slerp from the current rotation by a fixed fraction gives an ease-out that closes in on the
	/// target without a final snap. Idle and Loading leave the rotation unchanged.
	/// </summary>
	public virtual void RotateCube () {

		if (g_eMenuState == MenuState.Title)
		{
			transform.rotation = Quaternion.Slerp( transform.rotation, TitleRotation.rotation, (fTime*Time.deltaTime));
		}
		else if (g_eMenuState == MenuState.Options)
		{
			transform.rotation = Quaternion.Slerp( transform.rotation, OptionsRotation.rotation, (fTime*Time.deltaTime));
		}
		else if (g_eMenuState == MenuState.Results)
		{
			transform.rotation = Quaternion.Slerp( transform.rotation, ResultsRotation.rotation, (fTime*Time.deltaTime));
		}
		else if (g_eMenuState == MenuState.Achievements) {

			OptionsMenu.renderer.material.mainTexture = OptionsMenuAchievementsGfx;
	
			transform.rotation = Quaternion.Slerp( transform.rotation, ControlsRotation.rotation, (fTime*Time.deltaTime));
		}
		else if (g_eMenuState == MenuState.Credits) {

			OptionsMenu.renderer.material.mainTexture = OptionsMenuCreditsGfx;
	
			transform.rotation = Quaternion.Slerp( transform.rotation, ControlsRotation.rotation, (fTime*Time.deltaTime));
		}
		else if (g_eMenuState == MenuState.Loading)
		{
			
		}
	}

	public virtual void SetButtons () {

		// Each inset is centred on its GUITexture's position. On an 800×480 screen, Play gets
		// Rect(-200,-30,400,60), using integer division. Controls spans the full width;
		// Achievements and Sound span two thirds, about 533 pixels.
		PlayButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/4,-Screen.height/16, Screen.width/2, Screen.height/8);
		OptionsButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/4,-Screen.height/16, Screen.width/2, Screen.height/8);
		BackButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/4,-Screen.height/16, Screen.width/2, Screen.height/8);
		CreditsButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/4,-Screen.height/24, Screen.width/2, Screen.height/12);
		AchievementsButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/3,-Screen.height/24, Screen.width/1.5f, Screen.height/12);
		ControlsButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/2,-Screen.height/24, Screen.width, Screen.height/12);
		SoundButtonDetectionArea.guiTexture.pixelInset = new Rect(-Screen.width/3,-Screen.height/24, Screen.width/1.5f, Screen.height/12);
	}

	public virtual void LoadPlayerPrefs () {

		// GetInt returns 0 for missing keys, so a first run has sound on, standard controls and
		// every achievement label grey.
		if (PlayerPrefs.GetInt("Sound") == 1) 
		{
			bSoundEnabled = false;
		}
		else 
		{
			bSoundEnabled = true;
		}

		if (PlayerPrefs.GetInt("Controls") == 0) 
		{
			TowerRotateWithSwipe.bControlsReverse = false;
		}
		else 
		{
			TowerRotateWithSwipe.bControlsReverse = true;
		}

		// These keys are read here only; a value of 1 marks the achievement as earned and shows it
		// in WhiteFont.
		if (PlayerPrefs.GetInt("I See Red") == 1) 
		{
			ISeeRedText.font = WhiteFont;
		}
		else 
		{
			ISeeRedText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("I Feel Blue") == 1) 
		{
			IFeelBlueText.font = WhiteFont;
		}
		else 
		{
			IFeelBlueText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Into the Darkness") == 1) 
		{
			IntoTheDarknessText.font = WhiteFont;
		}
		else 
		{
			IntoTheDarknessText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Out for a Jog") == 1) 
		{
			OutForAJogText.font = WhiteFont;
		}
		else 
		{
			OutForAJogText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Track Star") == 1) 
		{
			TrackStarText.font = WhiteFont;
		}
		else 
		{
			TrackStarText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Marathon Man") == 1) 
		{
			MarathonManText.font = WhiteFont;
		}
		else 
		{
			MarathonManText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Centurion") == 1) 
		{
			CenturionText.font = WhiteFont;
		}
		else 
		{
			CenturionText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Determination") == 1) 
		{
			DeterminationText.font = WhiteFont;
		}
		else 
		{
			DeterminationText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Humpty") == 1) 
		{
			HumptyText.font = WhiteFont;
		}
		else 
		{
			HumptyText.font = GreyFont;
		}

		if (PlayerPrefs.GetInt("Super Gaz") == 1) 
		{
			SuperGazText.font = WhiteFont;
		}
		else 
		{
			SuperGazText.font = GreyFont;
		}
	}

	public virtual void UpdateButtonTextures () {

		// Runs every frame, so a toggle made in Update shows on the button in the same frame.
		if (bSoundEnabled) 
		{
			SoundButton.renderer.material.mainTexture = SoundOnTexture;
		}
		else 
		{
			SoundButton.renderer.material.mainTexture = SoundOffTexture;
		}

		if (!TowerRotateWithSwipe.bControlsReverse) 
		{
			ControlsButton.renderer.material.mainTexture = ControlsStandardTexture;
		}
		else 
		{
			ControlsButton.renderer.material.mainTexture = ControlsReverseTexture;
		}
	}

	/// <summary>
	/// Reads the run statistics from GazzaEndless statics; the three distance values get an "m"
	/// suffix, and the run count does not.
	/// </summary>
	public virtual void DisplayResults () {
	
		ScoreResults.active = true;
		HighScoreResults.active = true;
		TotalScoreResults.active = true;
		TotalRunsResults.active = true;

		ScoreResults.text = GazzaEndless.iScore + "m";
		HighScoreResults.text = GazzaEndless.iHighScore + "m";
		TotalScoreResults.text = GazzaEndless.iTotalMetresRun + "m";
		TotalRunsResults.text = GazzaEndless.iTotalGamesPlayed.ToString();
	}

	public virtual void MoveAchievementText () {

		// Each frame moves each label a share of its remaining distance: 5×deltaTime toward
		// vTextPosition02 in Achievements and 3×deltaTime back toward vTextPosition01 otherwise.
		// At 60 fps, the first step from -1 toward 0.5 moves 1.5×0.083 = 0.125. Only x changes; y
		// and z are kept.
		if (g_eMenuState == MenuState.Achievements) {

			float fPositionX01 = Mathf.Lerp(ISeeRedText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition01 = ISeeRedText.transform.position;
			vPosition01.x = fPositionX01;
			ISeeRedText.transform.position = vPosition01;

			float fPositionX02 = Mathf.Lerp(IFeelBlueText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition02 = IFeelBlueText.transform.position;
			vPosition02.x = fPositionX02;
			IFeelBlueText.transform.position = vPosition02;
	
			float fPositionX03 = Mathf.Lerp(IntoTheDarknessText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition03 = IntoTheDarknessText.transform.position;
			vPosition03.x = fPositionX03;
			IntoTheDarknessText.transform.position = vPosition03;

			float fPositionX04 = Mathf.Lerp(OutForAJogText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition04 = OutForAJogText.transform.position;
			vPosition04.x = fPositionX04;
			OutForAJogText.transform.position = vPosition04;

			float fPositionX05 = Mathf.Lerp(TrackStarText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition05 = TrackStarText.transform.position;
			vPosition05.x = fPositionX05;
			TrackStarText.transform.position = vPosition05;
	
			float fPositionX06 = Mathf.Lerp(MarathonManText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition06 = MarathonManText.transform.position;
			vPosition06.x = fPositionX06;
			MarathonManText.transform.position = vPosition06;

			float fPositionX07 = Mathf.Lerp(CenturionText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition07 = CenturionText.transform.position;
			vPosition07.x = fPositionX07;
			CenturionText.transform.position = vPosition07;
	
			float fPositionX08 = Mathf.Lerp(DeterminationText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition08 = DeterminationText.transform.position;
			vPosition08.x = fPositionX08;
			DeterminationText.transform.position = vPosition08;

			float fPositionX09 = Mathf.Lerp(HumptyText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition09 = HumptyText.transform.position;
			vPosition09.x = fPositionX09;
			HumptyText.transform.position = vPosition09;

			float fPositionX10 = Mathf.Lerp(SuperGazText.transform.position.x, vTextPosition02, 5*Time.deltaTime);
			Vector3 vPosition10 = SuperGazText.transform.position;
			vPosition10.x = fPositionX10;
			SuperGazText.transform.position = vPosition10;
		}
		else {
			float fPositionX01 = Mathf.Lerp(ISeeRedText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition01 = ISeeRedText.transform.position;
			vPosition01.x = fPositionX01;
			ISeeRedText.transform.position = vPosition01;

			float fPositionX02 = Mathf.Lerp(IFeelBlueText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition02 = IFeelBlueText.transform.position;
			vPosition02.x = fPositionX02;
			IFeelBlueText.transform.position = vPosition02;
	
			float fPositionX03 = Mathf.Lerp(IntoTheDarknessText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition03 = IntoTheDarknessText.transform.position;
			vPosition03.x = fPositionX03;
			IntoTheDarknessText.transform.position = vPosition03;

			float fPositionX04 = Mathf.Lerp(OutForAJogText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition04 = OutForAJogText.transform.position;
			vPosition04.x = fPositionX04;
			OutForAJogText.transform.position = vPosition04;

			float fPositionX05 = Mathf.Lerp(TrackStarText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition05 = TrackStarText.transform.position;
			vPosition05.x = fPositionX05;
			TrackStarText.transform.position = vPosition05;
	
			float fPositionX06 = Mathf.Lerp(MarathonManText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition06 = MarathonManText.transform.position;
			vPosition06.x = fPositionX06;
			MarathonManText.transform.position = vPosition06;

			float fPositionX07 = Mathf.Lerp(CenturionText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition07 = CenturionText.transform.position;
			vPosition07.x = fPositionX07;
			CenturionText.transform.position = vPosition07;
	
			float fPositionX08 = Mathf.Lerp(DeterminationText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition08 = DeterminationText.transform.position;
			vPosition08.x = fPositionX08;
			DeterminationText.transform.position = vPosition08;

			float fPositionX09 = Mathf.Lerp(HumptyText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition09 = HumptyText.transform.position;
			vPosition09.x = fPositionX09;
			HumptyText.transform.position = vPosition09;

			float fPositionX10 = Mathf.Lerp(SuperGazText.transform.position.x, vTextPosition01, 3*Time.deltaTime);
			Vector3 vPosition10 = SuperGazText.transform.position;
			vPosition10.x = fPositionX10;
			SuperGazText.transform.position = vPosition10;
		}
	}
}
