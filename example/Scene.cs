// The host's part of the start: builds the game's one Unity scene as the scene file would hold it
// (objects, components, the references between them, blank placeholder sprites named after their
// part and index, the device's stored slots) and carries out taps. Tests build their scene here too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Moments;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Part names in draw order. Figure turns each into the CharacterImage field "sprite_" + name.
	/// Lens0 and Lens1 have no such field and go into its sprite_Lens array instead.
	/// FrontHair_OutLIne reads its art from SpriteInfo's sprite_FrontHairOutLine.
	/// </summary>
	static readonly string[] s_FigureParts =
	{
		"BackHair", "BodySkin", "EyeBG", "Lens0", "Lens1", "EyeLine", "Brow", "Mouth", "MouthLose", "MakeUp",
		"ClothSocks", "ClothShoes", "ClothPants", "ClothSkirt", "ClothTop", "ClothOnepiece", "ClothVest",
		"ClothOuter", "FrontHair_OutLIne", "FrontHair"
	};

	/// <summary>
	/// Shared with the helpers below. Build sets both before the first Figure call, because Figure
	/// reads the SpriteInfo tables to give each image its sprite.
	/// </summary>
	static SpriteManager s_SpriteManager;
	static SpriteInfo s_SpriteInfo;

	/// <summary>Builds the scene for "main", "basic" or "special" and runs its first frame.</summary>
	public static void Build(string mode)
	{
		Player.Clear();
		// The stored slots are reset and refilled before any object of the scene is built.
		StoreSlots();

		Camera camera = Add<Camera>(null, "StudioCamera");
		GameObject canvas = new GameObject("Canvas");
		// The canvas stays inactive while the tree under it is built and wired. Unity runs Awake
		// and OnEnable of its components only when the canvas is activated near the end of Build,
		// after every reference is set.
		canvas.SetActive(false);
		// A null name adds the component to the given parent's own object, here the canvas.
		Add<CanvasSizeMaker>(canvas.transform, null)._canvasScaler = canvas.AddComponent<CanvasScaler>();

		Transform manager = Add(canvas.transform, "Manager").transform;
		s_SpriteManager = manager.gameObject.AddComponent<SpriteManager>();
		s_SpriteInfo = manager.gameObject.AddComponent<SpriteInfo>();
		manager.gameObject.AddComponent<AdManager>();
		UIManager ui = manager.gameObject.AddComponent<UIManager>();
		s_SpriteManager._spriteInfo = s_SpriteInfo;
		// Any mode other than "basic" or "special" falls back to MAIN.
		s_SpriteManager.e_GameScene = mode == "basic" ? SpriteManager.E_GAMESCENE.STUDIO_BASIC : mode == "special" ? SpriteManager.E_GAMESCENE.STUDIO_SPECIAL : SpriteManager.E_GAMESCENE.MAIN;
		// Every Sprite[] field of SpriteInfo gets a table. Substring(7) drops the "sprite_"
		// prefix, so sprite_ClothTop is filled with ClothTop_0 to ClothTop_9. sprite_BodySkin gets
		// only 5, the same count as SpriteInfo.color_SkinLine.
		foreach (FieldInfo f in typeof(SpriteInfo).GetFields())
			if (f.FieldType == typeof(Sprite[]))
				f.SetValue(s_SpriteInfo, Sprites(f.Name.Substring(7), f.Name == "sprite_BodySkin" ? 5 : 10));
		// One lens table for each of the 10 eyelines, each holding 10 lens sprites.
		s_SpriteInfo.c_LensShape = new SpriteInfo.LensShape[10];
		for (int i = 0; i < 10; i++)
			s_SpriteInfo.c_LensShape[i] = new SpriteInfo.LensShape { sprite_Lens = Sprites("Lens_" + i, 10) };
		// Two decorations with 3 animation frames each. The decos below show frame 0 of their own
		// row.
		s_SpriteManager.c_HaveBackDeco = new SpriteManager.HaveBackDeco[2];
		for (int i = 0; i < 2; i++)
			s_SpriteManager.c_HaveBackDeco[i] = new SpriteManager.HaveBackDeco { sprite_HaveBackDeco = Sprites("Deco_" + i, 3) };

		Sound_EffectManager sound = Add<Sound_EffectManager>(canvas.transform, "Sound");
		sound._audioSource = sound.gameObject.AddComponent<AudioSource>();
		sound._ButtonBase01 = new AudioClip { name = "ButtonBase01" };
		sound._ButtonBase02 = new AudioClip { name = "ButtonBase02" };

		// Main: the editor, its tabs and lists, the shop preview, the ad-removal shop, labels, animations.
		Transform main = Add(canvas.transform, "Main", mode == "main").transform;
		UIButtonManager buttons = Add<UIButtonManager>(main, "Editor");
		buttons._spriteManager = s_SpriteManager;
		// The editor figure's top, pants and skirt images are also handed to SpriteManager as its
		// own fields.
		CharacterImage editor = Figure(buttons.transform, "Figure");
		s_SpriteManager._characterImage = editor;
		s_SpriteManager.sprite_ClothTop = editor.sprite_ClothTop;
		s_SpriteManager.sprite_ClothPants = editor.sprite_ClothPants;
		s_SpriteManager.sprite_ClothSkirt = editor.sprite_ClothSkirt;
		Transform lensSelect = Add(buttons.transform, "LensSelect").transform;
		// Only "Both" starts active, matching lens select 0, which draws both eyes.
		ui.g_LensSelectButtonImage = new[] { Add(lensSelect, "Both"), Add(lensSelect, "Left", false), Add(lensSelect, "Right", false) };
		// The editor's tabs are numbered 1 to 3, with lists List1 to List3, all hidden.
		ui.g_BeautyList = Tabs(main, ui, 1, 3);
		Figure(Add(main, "Shop").transform, "Figure");

		UIShopEtc shopEtc = Add<UIShopEtc>(main, "ShopEtc");
		shopEtc._uiManager = ui;
		// The buy and bought arrays use the same order, reward first and banner second.
		shopEtc.g_BuyBTN = new[] { Add(shopEtc.transform, "BuyNoAdsReward"), Add(shopEtc.transform, "BuyNoAdsBanner") };
		shopEtc.g_BuyCompleteBTN = new[] { Add(shopEtc.transform, "BoughtNoAdsReward"), Add(shopEtc.transform, "BoughtNoAdsBanner") };
		Add<ButtonHide>(shopEtc.transform, "Close").g_Window = shopEtc.gameObject;

		ui._uiLocalizationText = new[] { Label(main, "Title", 2), Label(main, "NameLabel", 3), Label(main, "Receive", 26) };
		Animation(main, "NewItem", 2, 0.5f);
		Animation(main, "Sparkle", 0, 0.2f);

		// The character list of the editor, also opened by the special studio's frames.
		UICharacterList list = Add<UICharacterList>(canvas.transform, "CharacterList");
		list.gameObject.SetActive(mode == "main");
		list._spriteManager = s_SpriteManager;
		// SLOT_COUNT is 11. Entry 0 stays null and the loop builds slots 1 to 10.
		list._uiCharacterListInfo = new UICharacterListInfo[SpriteData.SLOT_COUNT];
		for (int i = 1; i < SpriteData.SLOT_COUNT; i++)
		{
			// Hidden until the list shows it.
			UICharacterListInfo slot = Add<UICharacterListInfo>(list.transform, "Slot" + i);
			slot.gameObject.SetActive(false);
			slot.g_LockBG = Add(slot.transform, "LockBG");
			// SelectBG starts hidden, while the slot's other backgrounds start active.
			slot.g_SelectBG = Add(slot.transform, "SelectBG", false);
			slot.g_SlotCommon = Add(slot.transform, "SlotCommon");
			slot.g_CharSelect_SpecialStudio = Add(slot.transform, "CharSelect");
			slot.g_DefaultCharacter = Add(slot.transform, "Default");
			slot._characterImage = Figure(slot.transform, "Figure");
			slot._charName = Add<InputField>(slot.transform, "Name");
			list._uiCharacterListInfo[i] = slot;
		}
		ui.g_uiCharacterList = list.gameObject;

		// Basic studio: decorations, figures; GameManager starts the decorations when it opens.
		Transform basic = Add(canvas.transform, "StudioBasic", mode == "basic").transform;
		// Tabs -1 and -2. Tabs shows List1, since it is the first list when first is -1.
		ui.g_BeautyList_BasicStudio = Tabs(basic, ui, -1, 2);
		// GameManager sits on the basic panel. Its OnEnable starts the deco animations only when
		// that panel becomes active.
		GameManager game = basic.gameObject.AddComponent<GameManager>();
		ui._gameManager = game;
		Transform decos = Add(basic, "Decos").transform;
		game._decoObject = new DecoObject[2];
		for (int i = 0; i < 2; i++)
		{
			DecoObject deco = Add<DecoObject>(decos, "Deco" + i);
			// Deco 0 gets type 1 and deco 1 gets type 2, so one of each animation kind is built.
			// Their positions are (0,300) and (100,300).
			deco.iDecoType = i + 1;
			deco.iDecoIndex = i;
			deco.t_transform = deco.transform;
			deco.t_transform.localPosition = new Vector3(100f * i, 300f, 0f);
			deco.sprite_Image = deco.gameObject.AddComponent<Image>();
			deco.sprite_Image.sprite = s_SpriteManager.c_HaveBackDeco[i].sprite_HaveBackDeco[0];
			game._decoObject[i] = deco;
		}
		s_SpriteManager.lst_CurrentCharacter_StudioBasic.Add(Figure(basic, "Figure1"));
		s_SpriteManager.lst_CurrentCharacter_StudioBasic.Add(Figure(basic, "Figure2"));

		// Special studio: frame sets 1 and 2, text colours, the buy preview of set 2.
		Transform special = Add(canvas.transform, "StudioSpecial", mode == "special").transform;
		// Tabs -11 and -12, named Tab11 and Tab12, with List11 and List12.
		ui.g_BeautyList_SpecialStudio = Tabs(special, ui, -11, 2);
		// Transform.Find follows the slash path below the special panel. The New badge is handed
		// to frame set 2 below.
		GameObject tabNew = Add(special.Find("Tabs/Tab12"), "New");
		for (int i = 0; i < 8; i++)
		{
			// Color01 to Color08 go under the first special list, List11, with colour types 0 to
			// 7.
			BeautyButtonTextColor color = Add<BeautyButtonTextColor>(ui.g_BeautyList_SpecialStudio[0].transform, "Color0" + (i + 1));
			color._colorType = (BeautyButtonTextColor.ColorType)i;
			color._spriteManager = s_SpriteManager;
		}
		UIFrameManager frames = Add<UIFrameManager>(special, "Frames");
		s_SpriteManager._uiFrameManager = frames;
		frames._StudioCamera = camera;
		frames.t_FrameCharacterParent = frames.transform;
		frames.sprite_HaveFrame01 = Sprites("Frame01", 20);
		frames.sprite_HaveFrame02 = Sprites("Frame02", 20);
		// Entry 0 is null, so a set number indexes this array directly, as
		// SetCharacterCopy_SpecialStudio does with m_iCurrentFrameCharIndex / 100. Set 1 has no
		// lock buttons and set 2 has three.
		frames._uiFrameInfo = new[] { null, Frame(frames, 1, 0), Frame(frames, 2, 3) };
		frames._uiFrameInfo[1]._image_Frame.sprite = frames.sprite_HaveFrame01[0];
		frames._uiFrameInfo[2].g_TabNew = tabNew;
		// Frame set 2 starts hidden, and set 1 starts shown.
		frames._uiFrameInfo[2].gameObject.SetActive(false);

		UIFramePreview preview = Add<UIFramePreview>(special, "BuyPreview");
		preview.gameObject.SetActive(false);
		ui.g_FrameBuyPreviewPopup = preview.gameObject;
		preview._uiFrameManager = frames;
		preview._image_Frame = Add<Image>(preview.transform, "Frame");
		preview.image_Twinkle01 = new[] { Add<Image>(preview.transform, "Twinkle01") };
		preview.image_Twinkle02 = new[] { Add<Image>(preview.transform, "Twinkle02") };
		preview.fAnimationGapTime = 0.5f;
		Add<ButtonHide>(preview.transform, "Close").g_Window = preview.gameObject;

		// GIF recording, for both studios.
		Record record = Add<Record>(canvas.transform, "Record");
		record._spriteManager = s_SpriteManager;
		record._gifManager = record.gameObject.AddComponent<ProGifManager>();
		record.g_GifLoading = Add(canvas.transform, "GifLoading", false);
		record.lbl_loadingValue = Add<Text>(record.g_GifLoading.transform, "Value");
		record._textLog = Add<Text>(record.g_GifLoading.transform, "Log");

		// The figure that the special studio copies into its frames, kept off the canvas as a prefab.
		GameObject prefab = Figure(null, "CharacterPrefab").gameObject;
		prefab.SetActive(false);
		s_SpriteManager.g_CharacterPrefab = prefab;

		canvas.SetActive(true);
		// Runs the first frame once the canvas is active.
		Player.Step();
	}

	/// <summary>The device's stored data: two saved slots, one empty, the rest locked.</summary>
	static void StoreSlots()
	{
		PlayerPrefs.DeleteAll();
		// Every slot starts locked (2), slot 0 included. Slots 1 and 2 are then saved (1) and slot
		// 3 is left empty (0).
		Array.Fill(SpriteData.m_iCharacterSaveSlot, 2);
		// Slot 1 holds 16 base indices, lens colours 2 and 5, hair colour 4 and top depth 1.
		Slot(1, "1,2,3,4,5,6,7,8,3,2,1,0,4,5,6,7", "2,5", 4, 1, "1,3", "2", "Mina");
		Slot(2, "2,1,0,1,2,3,4,5,6,7,8,9,0,1,2,3", "0,1", 1, 0, "", "", "Sora");
		SpriteData.m_iCharacterSaveSlot[3] = 0;
	}

	static void Slot(int slot, string parts, string lensColor, int hairColor, int topDepth, string acc, string etc, string name)
	{
		SpriteData.m_iCharacterSaveSlot[slot] = 1;
		SpriteData.m_PartsBaseSave[slot] = parts;
		SpriteData.m_PartsSave_LensColor[slot] = lensColor;
		SpriteData.m_PartsAccSave[slot] = acc;
		SpriteData.m_PartsEtcSave[slot] = etc;
		// These keys are the ones SpriteData.GetHairColorData and GetTopDepthData read.
		PlayerPrefs.SetInt("HairColor_" + slot, hairColor);
		PlayerPrefs.SetInt("TopDepth_" + slot, topDepth);
		SpriteData.SetNameData(slot, name);
	}

	static Sprite[] Sprites(string part, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
			sprites[i] = new Sprite { name = part + "_" + i };
		return sprites;
	}

	static GameObject Add(Transform parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		// Passing false keeps the new object's local transform. A null parent leaves it a root
		// object.
		go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	static T Add<T>(Transform parent, string name) where T : Component
	{
		// With a null name the parent cannot be null, since the component goes on
		// parent.gameObject.
		return (name == null ? parent.gameObject : Add(parent, name)).AddComponent<T>();
	}

	/// <summary>A figure: its part images in draw order, each showing sprite 0 of its part.</summary>
	static CharacterImage Figure(Transform parent, string name)
	{
		CharacterImage figure = Add<CharacterImage>(parent, name);
		figure._spriteManager = s_SpriteManager;
		foreach (string part in s_FigureParts)
		{
			Image image = Add<Image>(figure.transform, part);
			FieldInfo field = typeof(CharacterImage).GetField("sprite_" + part);
			// Any part without a CharacterImage field ends up here. The digit at index 4 picks the
			// eye: "Lens1"[4] is '1', so index 1.
			if (field == null)
			{
				figure.sprite_Lens[part[4] - '0'] = image;
				image.sprite = s_SpriteInfo.c_LensShape[0].sprite_Lens[0];
				continue;
			}
			field.SetValue(figure, image);
			// "FrontHair_OutLIne" becomes "sprite_FrontHairOutLine", the name of the matching
			// SpriteInfo table.
			image.sprite = ((Sprite[])typeof(SpriteInfo).GetField("sprite_" + part.Replace("_OutLIne", "OutLine")).GetValue(s_SpriteInfo))[0];
		}
		figure.sprite_MouthLose.gameObject.SetActive(false);
		figure._eyeLineAniamtion = figure.sprite_EyeLine.gameObject.AddComponent<eyeLineAnimation>();
		// The blink pair starts as frame 0 of the eyeline and eyeline-blink tables.
		figure._eyeLineAniamtion.sprite_EyeLineAni = new[] { s_SpriteInfo.sprite_EyeLine[0], s_SpriteInfo.sprite_EyeLineBlink[0] };
		figure._dragCharacter = figure.gameObject.AddComponent<Draggable_Character>();
		figure._canvasGroup = figure.gameObject.AddComponent<CanvasGroup>();
		return figure;
	}

	/// <summary>
	/// Tabs numbered from first (negative in the studios) and their item lists, hidden until a tab
	/// shows one; the basic studio's first list, which no tab opens, is shown.
	/// </summary>
	static GameObject[] Tabs(Transform panel, UIManager ui, int first, int count)
	{
		Transform tabs = Add(panel, "Tabs").transform;
		Transform lists = Add(panel, "Lists").transform;
		GameObject[] listObjects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// A negative first counts down and a positive one counts up. With first -11, i = 1
			// gives -12, named "Tab12". With first 1, i = 2 gives 3.
			int number = first < 0 ? first - i : first + i;
			TabButton tab = Add<TabButton>(tabs, "Tab" + Math.Abs(number));
			tab.iTabNumber = number;
			tab._uiManager = ui;
			// Only the basic studio's first list, List1, starts active.
			listObjects[i] = Add(lists, "List" + Math.Abs(number), i == 0 && first == -1);
		}
		return listObjects;
	}

	static UI_Localization_UITEXT Label(Transform parent, string name, int index)
	{
		UI_Localization_UITEXT label = Add<UI_Localization_UITEXT>(parent, name);
		label.lbl_Text = label.gameObject.AddComponent<Text>();
		label.index = index;
		return label;
	}

	static void Animation(Transform parent, string name, int type, float gapTime)
	{
		Animation2d animation = Add<Animation2d>(parent, name);
		animation.iAnimationType = type;
		animation.fAnimationGapTime = gapTime;
		// Three images, all hidden at start.
		animation.g_AnimationImage = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			animation.g_AnimationImage[i] = Add<Image>(animation.transform, "Image" + i).gameObject;
			animation.g_AnimationImage[i].SetActive(false);
		}
	}

	static UIFrameInfo Frame(UIFrameManager frames, int set, int locks)
	{
		UIFrameInfo frame = Add<UIFrameInfo>(frames.transform, "Frame" + set);
		frame._uiFrameManager = frames;
		frame._image_Frame = frame.gameObject.AddComponent<Image>();
		frame._text = new[] { Add<Text>(frame.transform, "Text0"), Add<Text>(frame.transform, "Text1") };
		foreach (Text text in frame._text)
			text.text = "Hello";
		// Fills as many positions as the UIFrameInfo field's array holds, named Pos0 and up.
		for (int i = 0; i < frame.t_CharacterParent_Frame.Length; i++)
			frame.t_CharacterParent_Frame[i] = Add(frame.transform, "Pos" + i).transform;
		// Only set 2 gets twinkle images. Set 1 gets empty arrays.
		frame.image_Twinkle01 = set == 2 ? new[] { Add<Image>(frame.transform, "Twinkle01") } : new Image[0];
		frame.image_Twinkle02 = set == 2 ? new[] { Add<Image>(frame.transform, "Twinkle02") } : new Image[0];
		frame.g_FrameLockButton = new GameObject[locks];
		for (int i = 0; i < locks; i++)
			frame.g_FrameLockButton[i] = Add(frame.transform, "Lock" + i);
		return frame;
	}

	/// <summary>
	/// One line of input: "&lt;object path&gt; &lt;Method&gt; [args]" on the object's component or the
	/// object itself, "type &lt;object path&gt; &lt;text&gt;", "wait &lt;seconds&gt;" or "show [object path]".
	/// </summary>
	public static void Tap(string line, TextWriter output)
	{
		// Runs of spaces split as one, and a blank line does nothing.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "wait")
		{
			// Invariant culture means "0.5" always parses with a dot.
			Player.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		}
		if (words[0] == "show")
		{
			Player.Show(words.Length > 1 ? words[1] : null, output);
			return;
		}
		// For "type" the path is the second word. Otherwise it is the first.
		GameObject target = Find(words[words[0] == "type" ? 1 : 0]);
		if (target == null)
		{
			output.WriteLine("not found: " + line);
			return;
		}
		if (words[0] == "type")
		{
			// Splitting into at most 3 pieces keeps the spaces in the typed text, so "type
			// CharacterList/Slot1/Name New name" sets "New name". A target without an InputField
			// throws to the caller.
			target.GetComponent<InputField>().text = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries)[2];
			return;
		}
		string[] args = words[2..];
		// The object's components are searched before the GameObject itself. The first method that
		// matches and converts wins.
		List<object> targets = new List<object>(target.GetComponents<Component>()) { target };
		foreach (object o in targets)
		{
			foreach (MethodInfo method in o.GetType().GetMethods())
			{
				ParameterInfo[] parameters = method.GetParameters();
				// Candidates need the same name and parameter count. An overload whose arguments
				// do not convert is skipped for the next one.
				if (method.Name != words[1] || parameters.Length != args.Length)
					continue;
				object[] values = new object[args.Length];
				try
				{
					for (int i = 0; i < args.Length; i++)
					{
						Type type = parameters[i].ParameterType;
						// Enums are parsed by member name. Other types go through
						// Convert.ChangeType, so "3" becomes an int and "true" a bool.
						values[i] = type.IsEnum ? Enum.Parse(type, args[i]) : Convert.ChangeType(args[i], type, CultureInfo.InvariantCulture);
					}
				}
				catch (Exception)
				{
					continue;
				}
				try
				{
					method.Invoke(o, values);
				}
				catch (TargetInvocationException e)
				{
					// An exception thrown inside the invoked method is printed, and the tap still
					// counts as handled.
					output.WriteLine("Error: " + e.InnerException);
				}
				return;
			}
		}
		// Reached when no component or the object itself has a matching, convertible method.
		output.WriteLine("no method: " + line);
	}

	/// <summary>An object by its path from a root, active or not.</summary>
	public static GameObject Find(string path)
	{
		// Splits at the first slash only. "StudioSpecial/Tabs/Tab12" finds the root
		// "StudioSpecial", then "Tabs/Tab12" below it through Transform.Find.
		string[] parts = path.Split('/', 2);
		GameObject root = GameObject.Find(parts[0]);
		return root == null || parts.Length == 1 ? root : root.transform.Find(parts[1])?.gameObject;
	}
}
