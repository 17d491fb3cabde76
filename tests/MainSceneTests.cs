/*
 * Builds the main or basic scene through Game, taps lines at it and reads the objects back: the
 * slot list, saved figures drawn and loaded into the editor, the shop preview, the top's layer,
 * lens choice, tabs, ad-removal buttons, texts by language, canvas matching, 2D animations and
 * click sounds. Several tests write game statics before tapping, so the scene then works from
 * those values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainSceneTests
{
	const string Slot = "Canvas/CharacterList/Slot";
	const string Editor = "Canvas/Main/Editor/Figure";
	const string Shop = "Canvas/Main/Shop/Figure";

	[Fact]
	public void SlotListShowsSavedEmptyAndTheFirstLockedSlot()
	{
		// Slots 1 and 2 hold saved figures, slot 3 is empty, slot 4 is locked and slot 5 stays
		// hidden.
		Game.Start("main");
		Assert.Equal("ClothTop_3", Game.Sprite(Slot + "1/Figure/ClothTop"));
		Assert.True(Game.Active(Slot + "2/Figure"));
		Assert.True(Game.Active(Slot + "3/Default"));
		Assert.False(Game.Active(Slot + "3/Figure"));
		Assert.True(Game.Active(Slot + "4/LockBG"));
		Assert.False(Game.Active(Slot + "5"));
	}

	[Fact]
	public void SlotListUnlocksOnceRewardAdsAreRemoved()
	{
		Game.Start("main");
		// The flag is set before InitCharacterList is tapped so that the rebuilt list reads it:
		// slot 4 becomes a plain empty slot and the list reaches slot 10.
		UIShopManager.ETC_NOADS_REWARD = 1;
		Game.Tap("Canvas/CharacterList InitCharacterList");
		Assert.False(Game.Active(Slot + "4/LockBG"));
		Assert.True(Game.Active(Slot + "4/Default"));
		Assert.True(Game.Active(Slot + "10"));
	}

	[Fact]
	public void SlotNameIsSavedAndReadBackWhenTheListOpens()
	{
		Game.Start("main");
		UICharacterListInfo.isSolyMoly = false;
		// Typed text stays only once SetCharacterName saves it: "unsaved" is gone after the list
		// is closed and reopened. The same name saved on slot 2 leaves isSolyMoly false, but saved
		// on slot 1 it sets it.
		Game.Tap("type " + Slot + "2/Name #0506#", Slot + "2 SetCharacterName", "type " + Slot + "2/Name unsaved",
			"Canvas/CharacterList SetActive false", "Canvas/CharacterList SetActive true");
		Assert.Equal("#0506#", Game.Get<InputField>(Slot + "2/Name").text);
		Assert.False(UICharacterListInfo.isSolyMoly);
		Game.Tap("type " + Slot + "1/Name #0506#", Slot + "1 SetCharacterName");
		Assert.True(UICharacterListInfo.isSolyMoly);
	}

	[Fact]
	public void SavedSlotIsDrawnWithItsPartsColoursLayerAndItems()
	{
		Game.Start("main");
		string f = Slot + "1/Figure";
		// Lens sprites are named by eyeline value, then lens value, as the lens check below builds
		// them: slot 1's eyeline 2 and lens 3 give "Lens_2_3", and its lens colours 2 and 5 pick
		// the color_Lens entries for Lens0 and Lens1.
		Assert.Equal("EyeLine_2", Game.Sprite(f + "/EyeLine"));
		Assert.Equal("Lens_2_3", Game.Sprite(f + "/Lens1"));
		Assert.Equal(SpriteInfo.color_Lens[2], Game.Color(f + "/Lens0"));
		Assert.Equal(SpriteInfo.color_Lens[5], Game.Color(f + "/Lens1"));
		Assert.Equal(SpriteInfo.color_Hair[4], Game.Color(f + "/BackHair"));
		Assert.Equal(SpriteInfo.color_SkinLine[1], Game.Color(f + "/Mouth"));
		Assert.Equal("ClothShoes_7", Game.Sprite(f + "/ClothShoes"));
		// A lower sibling index is drawn first, so slot 1's top lies under its pants.
		Assert.True(Game.Index(f + "/ClothTop") < Game.Index(f + "/ClothPants"));

		// Drawn again, the items are replaced, not added.
		Game.Get<CharacterImage>(f).SetCharacterImage(1);
		// The first 20 children are the part images (slot 2, which has no items, has exactly 20),
		// so the names from index 20 on are the items, each present once after the redraw.
		Transform figure = Game.Obj(f).transform;
		string[] items = Enumerable.Range(20, figure.childCount - 20).Select(i => figure.GetChild(i).name).ToArray();
		Assert.Equal(new[] { "Acc_1", "Acc_3", "Etc_2" }, items);
	}

	[Fact]
	public void SlotWithNoItemsAndTopDepthZeroDraws()
	{
		Game.Start("main");
		string f = Slot + "2/Figure";
		Assert.Equal(20, Game.Obj(f).transform.childCount);
		Assert.Equal(Game.Index(f + "/ClothOnepiece") - 1, Game.Index(f + "/ClothTop"));
		Assert.DoesNotContain("Error", Game.Log.ToString());
	}

	[Fact]
	public void LoadingASlotPutsItIntoTheEditor()
	{
		Game.Start("main");
		SpriteManager.m_iCurrentLensSelectNum = 0;
		Game.Tap(Editor + " SetLoadCharacterImage 1");
		// The 16 values follow PartsType from BODY_SKIN to CLOTH_SHOES: CLOTH_TOP at 8 holds 3,
		// CLOTH_OUTER at 13 holds 5 and CLOTH_SHOES at 15 holds 7, which match "ClothTop_3",
		// "ClothOuter_5" and "ClothShoes_7".
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 3, 2, 1, 0, 4, 5, 6, 7 }, SpriteManager.m_iCurrentBasePartsIndex);
		Assert.Equal(new[] { 2, 5 }, SpriteManager.m_iCurrentLensColor);
		Assert.Equal(4, SpriteManager.m_iCurrentHairColor);
		Assert.Equal(1, SpriteManager._incetance.iClothTopDepthState);
		Assert.Equal("Lens_2_3", Game.Sprite(Editor + "/Lens1"));
		Assert.Equal("ClothOuter_5", Game.Sprite(Editor + "/ClothOuter"));
		Assert.Equal(SpriteInfo.color_Hair[4], Game.Color(Editor + "/FrontHair"));
		Assert.NotNull(Game.Obj(Editor + "/Etc_2"));
	}

	[Fact]
	public void ShopPreviewShowsOnlyTheChosenItem()
	{
		Game.Start("main");
		// The preview draws only the chosen item. The accessory goes once a front hair is chosen,
		// the clothes and back hair are hidden while the body stays, and the part and item go into
		// AdManager's lock fields.
		Game.Tap(Shop + " SetCharacterImage ACC 4");
		Assert.NotNull(Game.Obj(Shop + "/Acc_4"));
		Game.Tap(Shop + " SetCharacterImage FRONT_HAIR 2");
		Assert.Null(Game.Obj(Shop + "/Acc_4"));
		Assert.Equal("FrontHair_2", Game.Sprite(Shop + "/FrontHair"));
		Assert.Equal(SpriteInfo.color_Hair[3], Game.Color(Shop + "/FrontHair"));
		Assert.False(Game.Active(Shop + "/ClothTop"));
		Assert.False(Game.Active(Shop + "/BackHair"));
		Assert.True(Game.Active(Shop + "/BodySkin"));
		Assert.Equal(UIPartsList.PartsType.FRONT_HAIR, AdManager._incetance._partsType_Lock);
		Assert.Equal(2, AdManager._incetance.iItemIndex_Lock);
	}

	[Fact]
	public void TopDepthButtonMovesTheTopToTheOtherLayer()
	{
		Game.Start("main");
		SpriteManager._incetance.iClothTopDepthState = 0;
		// From layer state 0, the first tap puts the top under the pants, and the second puts it
		// back between the skirt and the onepiece, as slot 2 at state 0 has it.
		Game.Tap("Canvas/Main/Editor SetClothTopDepth");
		Assert.True(Game.Index(Editor + "/ClothTop") < Game.Index(Editor + "/ClothPants"));
		Game.Tap("Canvas/Main/Editor SetClothTopDepth");
		Assert.True(Game.Index(Editor + "/ClothTop") > Game.Index(Editor + "/ClothSkirt"));
		Assert.True(Game.Index(Editor + "/ClothTop") < Game.Index(Editor + "/ClothOnepiece"));
	}

	[Fact]
	public void LensSelectCyclesTheEyeChoiceAndLensClicksDrawThatEye()
	{
		Game.Start("main");
		string[] images = { "Both", "Left", "Right" };
		SpriteManager.m_iCurrentLensSelectNum = 7;
		// Starting from 7, outside the three choices, the first tap gives 0; after that 0, 1 and 2
		// step on to 1, 2 and 0, and only the matching LensSelect image is shown.
		foreach (int choice in new[] { 0, 1, 2, 0 })
		{
			Game.Tap("Canvas/Main/Editor SetLensSelect");
			Assert.Equal(choice, SpriteManager.m_iCurrentLensSelectNum);
			for (int i = 0; i < 3; i++)
				Assert.Equal(i == choice, Game.Active("Canvas/Main/Editor/LensSelect/" + images[i]));
		}
		// One more tap moves the choice from 0 to 1, so lens 4 is drawn on Lens0 with the current
		// eyeline while Lens1 keeps "Lens_0_0".
		Game.Tap("Canvas/Main/Editor SetLensSelect", "Canvas/Manager SetClickItem LENS 4");
		Assert.Equal("Lens_" + SpriteManager.m_iCurrentBasePartsIndex[(int)UIPartsList.PartsType.EYELINE] + "_4", Game.Sprite(Editor + "/Lens0"));
		Assert.Equal("Lens_0_0", Game.Sprite(Editor + "/Lens1"));
	}

	[Fact]
	public void TabsShowTheirListAndHideTheOthers()
	{
		Game.Start("main");
		Assert.True(Game.Active("Canvas/Main/Lists/List1"));
		Game.Tap("Canvas/Main/Tabs/Tab2 SetClick");
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(i => Game.Active("Canvas/Main/Lists/List" + i)));
		Game.Start("basic");
		Game.Tap("Canvas/StudioBasic/Tabs/Tab2 SetClick_BasicStudio");
		Assert.False(Game.Active("Canvas/StudioBasic/Lists/List1"));
		Assert.True(Game.Active("Canvas/StudioBasic/Lists/List2"));
	}

	[Fact]
	public void HiddenWindowOpensAgainWithItsState()
	{
		Game.Start("main");
		Game.Tap("Canvas/Main/ShopEtc/Close HideWindow");
		Assert.False(Game.Active("Canvas/Main/ShopEtc"));
		Game.Tap("Canvas/Main/ShopEtc SetActive true");
		Assert.True(Game.Active("Canvas/Main/ShopEtc/BuyNoAdsReward"));
	}

	[Fact]
	public void AdRemovalShowsBuyButtonsUntilBought()
	{
		Game.Start("main");
		Assert.True(Game.Active("Canvas/Main/ShopEtc/BuyNoAdsReward"));
		Assert.True(Game.Active("Canvas/Main/ShopEtc/BuyNoAdsBanner"));
		Assert.False(Game.Active("Canvas/Main/ShopEtc/BoughtNoAdsBanner"));
		// The banner flag takes effect when InitBuyButton runs: only the banner's buy button gives
		// way to its bought mark, and the reward button stays.
		UIShopManager.ETC_NOADS_BANNER = 1;
		Game.Tap("Canvas/Main/ShopEtc InitBuyButton");
		Assert.True(Game.Active("Canvas/Main/ShopEtc/BuyNoAdsReward"));
		Assert.False(Game.Active("Canvas/Main/ShopEtc/BuyNoAdsBanner"));
		Assert.True(Game.Active("Canvas/Main/ShopEtc/BoughtNoAdsBanner"));
	}

	[Theory]
	[InlineData("ko_KR.UTF-8", "Name", "받기")]
	[InlineData("ja_JP.UTF-8", "キャラ名", "")]
	[InlineData("de_DE.UTF-8", "Name", "")]
	public void LabelsFollowTheDeviceLanguage(string lang, string name, string receive)
	{
		Game.Start("main", lang);
		Assert.Equal(name, Game.Get<Text>("Canvas/Main/NameLabel").text);
		Assert.Equal(receive, Game.Get<Text>("Canvas/Main/Receive").text);
	}

	[Fact]
	public void ChosenLanguagesEachHaveTheirOwnTexts()
	{
		string[] texts = new string[10];
		// No scene is built here; each of the ten chosen indices is set directly and gives its own
		// text for entry 4. Index 11, past the list, still gives Malaysia, and Game.Start later
		// resets the index to 0.
		for (int i = 1; i <= 10; i++)
		{
			UserInfo.m_iSelectLanguageIndex = i;
			LocalizationManager.SetLanguage();
			texts[i - 1] = Cs_Localization_UITEXT.GetGameText(4, null, null, null);
		}
		Assert.Equal(10, texts.Distinct().Count());
		Assert.Equal("Malaysia", UserInfo.m_szUserLanguage);
		UserInfo.m_iSelectLanguageIndex = 11;
		LocalizationManager.SetLanguage();
		Assert.Equal("Malaysia", UserInfo.m_szUserLanguage);
		Assert.Equal("", Cs_Localization_UITEXT.GetGameText(33, null, null, null));
		UserInfo.m_iSelectLanguageIndex = 7;
		LocalizationManager.SetLanguage();
		Assert.Contains("广告", Cs_Localization_UITEXT.GetGameText(17, null, null, null));
	}

	[Theory]
	[InlineData(1536, 2048, 0.75f)]
	[InlineData(1200, 2000, 0.6f)]
	[InlineData(1080, 1920, 0f)]
	public void CanvasMatchFollowsTheScreenRatio(int width, int height, float match)
	{
		// Match is width over height for 1536x2048 (0.75) and 1200x2000 (0.6), but 0 for
		// 1080x1920, whose ratio is 0.5625.
		Game.Start("main", width: width, height: height);
		Assert.Equal(match, Game.Get<CanvasScaler>("Canvas").matchWidthOrHeight);
	}

	[Fact]
	public void Animation2dPlaysOnceLoopsOrLeavesItsImages()
	{
		Game.Start("main");
		bool[] Shown(string name) => Enumerable.Range(0, 3).Select(i => Game.Active("Canvas/Main/" + name + "/Image" + i)).ToArray();
		// The waits add up, so the checks fall at 0.26, 0.74 and 1.52 seconds: Sparkle plays its
		// images once and ends with all hidden, while NewItem starts over at Image0.
		Game.Tap("wait 0.26");
		Assert.Equal(new[] { false, true, false }, Shown("Sparkle"));
		Assert.Equal(new[] { true, false, false }, Shown("NewItem"));
		Game.Tap("wait 0.48");
		Assert.Equal(new[] { false, false, false }, Shown("Sparkle"));
		Assert.Equal(new[] { false, true, false }, Shown("NewItem"));
		Game.Tap("wait 0.78");
		Assert.Equal(new[] { true, false, false }, Shown("NewItem"));

		// With type 1, an image switched on while the object is off is the only one shown a second
		// after the object is switched back on.
		Game.Get<Animation2d>("Canvas/Main/Sparkle").iAnimationType = 1;
		Game.Tap("Canvas/Main/Sparkle SetActive false", "Canvas/Main/Sparkle/Image2 SetActive true", "Canvas/Main/Sparkle SetActive true", "wait 1");
		Assert.Equal(new[] { false, false, true }, Shown("Sparkle"));
	}

	[Fact]
	public void ButtonsPlayTheirClickSound()
	{
		Game.Start("main");
		// The five taps give ButtonBase01 and ButtonBase02 by turns, in tap order.
		Game.Tap("Canvas/Main/Tabs/Tab2 SetClick", "Canvas/Main/Editor SetClothTopDepth", "Canvas/Main/ShopEtc/Close HideWindow",
			"Canvas/StudioSpecial/Lists/List11/Color02 SetClick", "Canvas/StudioSpecial/Frames/Frame1 ShowCharacterList 100");
		string[] clips = Game.Log.ToString().Split('\n').Where(l => l.StartsWith("PlayOneShot")).Select(l => l.Trim()).ToArray();
		Assert.Equal(new[] { "PlayOneShot ButtonBase01", "PlayOneShot ButtonBase02", "PlayOneShot ButtonBase01", "PlayOneShot ButtonBase02", "PlayOneShot ButtonBase01" }, clips);
	}
}
