// The start: plays the Unity player's part and lays out the build list's two scenes in code; it also stands in
// for the native app that hosts the game, printing what that app would show.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Acts as the host app that ARController calls, printing each call as a Host line; Run feeds the
/// game text commands and prints one screen line after each.
/// </summary>
public class Program : IContact
{
	public void setBannerVisible(bool isVisible) { Console.WriteLine("Host banner visible: " + isVisible); }
	public void showInterstitialAd() { Console.WriteLine("Host interstitial shows"); }

	/// <summary>
	/// AddComponent runs Awake at once, so fields set after Add are not yet seen in Awake, only
	/// from Start on.
	/// </summary>
	static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

	static void Menu()
	{
		Add<AdController>();
		Add<AdMobAdsController>();
		Add<UnityAdsController>();
		var audio = Add<GlobalAudioPlayer>();
		audio.clips = new[] { new AudioClip { name = "click" } };
		audio.audioSource = audio.gameObject.AddComponent<AudioSource>();
		var menu = Add<MenuGame>();
		menu.ButtonSFXOnClick = "click";
		menu.gameMenuUI = new GameObject("MenuPanel");
		menu.ContinueButton = new GameObject("ContinueButton");
		menu.ContinueLabel = new GameObject("ContinueLabel");
	}

	static void Level1()
	{
		var pausePanel = new GameObject("PausePanel");
		var gameMenu = new GameObject("GameMenuPanel");
		pausePanel.SetActive(false);
		gameMenu.SetActive(false);
		var pause = Add<PauseMenu>();
		pause.ButtonSFXOnClick = "click";
		pause.pauseMenuUI = pausePanel;
		pause.gameMenuUI = gameMenu;
		var pauseUI = Add<PauseUI>();
		pauseUI.pauseMenuUI = pausePanel;
		pauseUI.gameMenuUI = gameMenu;
		pauseUI.pauseUI = new GameObject("PauseButton");
		Add<LevelNumber>().levelText = new GameObject("LevelLabel").AddComponent<Text>();
	}

	public static void Main() { Run(Console.In); }

	public static void Run(TextReader input)
	{
		// List order sets the build index (Menu 0, Level1 1); Apply builds Menu before any command
		// is read.
		SceneManager.buildList = new (string, Action)[] { ("Menu", Menu), ("Level1", Level1) };
		SceneManager.LoadScene("Menu");
		SceneManager.Apply();
		ARController.iContact = new Program();
		string line;
		while (!Application.quit && (line = input.ReadLine()) != null) {
			var word = line.Split(' ');
			// Each command runs one frame, except wait, which runs round(seconds / deltaTime)
			// frames: wait 0.2 with deltaTime 0.1 gives two.
			int frames = 1;
			if (word[0] == "Escape") {
				Input.down = KeyCode.Escape;
			} else if (word[0] == "wait") {
				frames = (int)Math.Round(float.Parse(word[1]) / Time.deltaTime);
			} else if (word[0] == "load") {
				// This only queues the scene, which is built at the start of the next frame.
				SceneManager.LoadScene(word[1]);
			} else {
				var name = word[0].Split('.');
				var method = typeof(Program).Assembly.GetType(name[0]).GetMethod(name[1]);
				// Any other line is Type.Method plus arguments; an instance method runs on the
				// first component of that type on a current object, and each argument is converted
				// to the first parameter's type.
				var target = method.IsStatic ? null : GameObject.all.SelectMany(g => g.components).First(method.DeclaringType.IsInstanceOfType);
				method.Invoke(target, word.Skip(1).Select(a => Convert.ChangeType(a, method.GetParameters()[0].ParameterType)).ToArray());
			}
			for (int i = 0; i < frames; i++) {
				PlayerLoop.Frame();
				// A key counts as down for a single frame.
				Input.down = null;
			}
			// Takes the active objects whose components are all Text, which includes empty ones
			// such as panels, and shows the Text's text or else the object's name.
			var screen = GameObject.all.Where(g => g.activeSelf && g.components.All(c => c is Text)).Select(g => g.GetComponent<Text>()?.text ?? g.name);
			Console.WriteLine(string.Join(" | ", screen.Prepend(Time.timeScale.ToString()).Prepend(SceneManager.GetActiveScene().name)));
		}
	}
}
