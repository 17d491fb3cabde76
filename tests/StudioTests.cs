/*
 * Drives the basic and special studio scenes through the Game helper: each test starts a scene,
 * sends tap commands that name an object path with a method and arguments, or a "wait" step, and
 * then checks sprites, colours, positions and active states. The basic studio tests cover
 * decoration animation and GIF recording. The special studio tests cover frame sprites, camera
 * size, the frame set two lock, character slots, the buy preview and text colours. One test sets
 * the static UIFrameManager.LOCK_FRAME02 field.
 */
using System.IO;
using System.Text.RegularExpressions;
using Sdcb.SimdCodecs.Gif;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StudioTests
{
	/// <summary>
	/// Decos ends in a slash, so child names append directly; Frames and Slot do not, so callers
	/// add "/Frame1" or a slot number.
	/// </summary>
	const string Decos = "Canvas/StudioBasic/Decos/";
	const string Frames = "Canvas/StudioSpecial/Frames";
	const string Slot = "Canvas/CharacterList/Slot";

	/// <summary>
	/// Deco1's local y shows the up-down motion: the tests expect 310 while it moves and 300 once
	/// stopped or while recording.
	/// </summary>
	static float DecoHeight()
	{
		return Game.Obj(Decos + "Deco1").transform.localPosition.y;
	}

	[Fact]
	public void DecorationsAnimateStopAndStartAgain()
	{
		Game.Start("basic");
		// Two 0.28 second waits step Deco0's sprite from Deco_0_1 to Deco_0_2.
		Game.Tap("wait 0.28");
		Assert.Equal("Deco_0_1", Game.Sprite(Decos + "Deco0"));
		Game.Tap("wait 0.28");
		Assert.Equal("Deco_0_2", Game.Sprite(Decos + "Deco0"));
		Assert.Equal(310f, DecoHeight());

		// Sprite animation and up-down motion are stopped by separate methods, so both are called
		// before checking that nothing moves for a second.
		Game.Tap("Canvas/StudioBasic StopDecoAnimation", "Canvas/StudioBasic StopDecoAnimation_UPDOWN", "wait 1");
		Assert.Equal("Deco_0_2", Game.Sprite(Decos + "Deco0"));
		Assert.Equal(300f, DecoHeight());

		Game.Tap("Canvas/StudioBasic PlayDecoAnimation", "Canvas/StudioBasic PlayDecoAnimation_UPDOWN");
		// Playing again restarts the sprite cycle at frame 0 rather than resuming at frame 2.
		Assert.Equal("Deco_0_0", Game.Sprite(Decos + "Deco0"));
		Game.Tap("wait 0.5");
		Assert.Equal(310f, DecoHeight());
	}

	[Fact]
	public void RecordingWritesAGifAndHidesTheLoadingPanel()
	{
		Game.Start("basic");
		Game.Tap("Canvas/Record StartRecord");
		Assert.Equal("0%", Game.Get<Text>("Canvas/GifLoading/Value").text);
		Game.Tap("wait 1.44");
		// While recording, decorations rest at 300 and the figure's eye line shows its blink
		// sprite.
		Assert.Equal("EyeLineBlink_0", Game.Sprite("Canvas/StudioBasic/Figure2/EyeLine"));
		Assert.Equal(300f, DecoHeight());

		Game.Tap("wait 3");
		Assert.Equal("100%", Game.Get<Text>("Canvas/GifLoading/Value").text);
		Game.Tap("wait 0.5");
		string log = Game.Log.ToString();
		Assert.Contains("Record Success!", log);
		string path = Regex.Match(log, @"parse\(file://(\S+\.gif)\)").Groups[1].Value;
		Assert.Contains("currentActivity.sendBroadcast", log);
		// More than one decoded frame shows the recording is animated; the file is deleted
		// afterwards.
		Assert.True(GifDecoder.ReadInfo(File.ReadAllBytes(path)).FrameCount > 1);
		File.Delete(path);
		Assert.False(Game.Active("Canvas/GifLoading"));
		Assert.Equal(310f, DecoHeight());
	}

	[Fact]
	public void RecordingInTheSpecialStudioBlinksTheFrameFigures()
	{
		Game.Start("special");
		// One Tap call runs its commands in order: show the list, place slot 2's figure, record,
		// then wait.
		Game.Tap(Frames + "/Frame1 ShowCharacterList 102", Slot + "2 SetFrameCharacter", "Canvas/Record StartRecord", "wait 1.44");
		Assert.Equal("EyeLineBlink_1", Game.Sprite(Frames + "/Frame1/Pos2/CharacterPrefab(Clone)/EyeLine"));
	}

	[Fact]
	public void FramesShowTheirSpriteCameraAndColours()
	{
		Game.Start("special");
		// SetFrame takes a frame type and an index: type 1, index 13 gives sprite Frame01_13,
		// camera size 8 and text colour entry 13, and hides Frame2.
		Game.Tap(Frames + " SetFrame 1 13");
		Assert.Equal("Frame01_13", Game.Sprite(Frames + "/Frame1"));
		Assert.Equal(8f, Game.Get<Camera>("StudioCamera").orthographicSize);
		Assert.Equal(UIFrameManager.color_FrameText01[13], Game.Color(Frames + "/Frame1/Text1"));
		Assert.False(Game.Active(Frames + "/Frame2"));

		Game.Tap(Frames + " SetFrame 2 5");
		Assert.Equal("Frame02_5", Game.Sprite(Frames + "/Frame2"));
		Assert.Equal(12f, Game.Get<Camera>("StudioCamera").orthographicSize);
		Assert.Equal(UIFrameManager.color_FrameText02[5], Game.Color(Frames + "/Frame2/Text0"));
		Assert.Equal(UIFrameManager.color_FrameTwinkle02_01[5], Game.Color(Frames + "/Frame2/Twinkle01"));
		Assert.Equal(UIFrameManager.color_FrameTwinkle02_02[5], Game.Color(Frames + "/Frame2/Twinkle02"));
		Assert.False(Game.Active(Frames + "/Frame1"));
		Assert.False(Game.Active("Canvas/StudioSpecial/Tabs/Tab12/New"));
	}

	[Fact]
	public void FrameTypesOtherThanOneAndTwoShowNoFrame()
	{
		Game.Start("special");
		// A type other than 1 or 2 hides both frames.
		Game.Tap(Frames + " SetFrame 3 0");
		Assert.False(Game.Active(Frames + "/Frame1"));
		Assert.False(Game.Active(Frames + "/Frame2"));
		// Calling Frame(0, 0) directly activates Frame1 but leaves its sprite null.
		Game.Get<UIFrameInfo>(Frames + "/Frame1").Frame(0, 0);
		Assert.True(Game.Active(Frames + "/Frame1"));
		Assert.Null(Game.Sprite(Frames + "/Frame1"));
	}

	[Fact]
	public void FrameSetTwoStaysLockedUntilBought()
	{
		Game.Start("special");
		Assert.True(Game.Active("Canvas/StudioSpecial/Lists/List11"));
		Assert.True(Game.Obj(Frames + "/Frame2/Lock0").activeSelf);
		// While locked, the tab opens BuyPreview instead of List12 and logs no sound.
		Game.Tap("Canvas/StudioSpecial/Tabs/Tab12 SetClick_SpecialStudio");
		Assert.True(Game.Active("Canvas/StudioSpecial/BuyPreview"));
		Assert.False(Game.Active("Canvas/StudioSpecial/Lists/List12"));
		Assert.DoesNotContain("PlayOneShot", Game.Log.ToString());

		UIFrameManager.LOCK_FRAME02 = 1;
		// InitFrameButton is tapped after unlocking so that Frame2's Lock0 is hidden.
		Game.Tap("Canvas/StudioSpecial/Tabs/Tab12 SetClick_SpecialStudio", Frames + " InitFrameButton");
		Assert.True(Game.Active("Canvas/StudioSpecial/Lists/List12"));
		Assert.False(Game.Active("Canvas/StudioSpecial/Lists/List11"));
		Assert.False(Game.Obj(Frames + "/Frame2/Lock0").activeSelf);
	}

	[Fact]
	public void FrameFigureIsDrawnFromASavedSlotAndReplaced()
	{
		Game.Start("special");
		Game.Tap(Frames + "/Frame1 ShowCharacterList 101");
		// Only slots 1 and 2 are shown in this scene, with slot 1 marked as selected.
		Assert.True(Game.Active(Slot + "1/CharSelect"));
		Assert.True(Game.Active(Slot + "2"));
		Assert.False(Game.Active(Slot + "3"));
		Assert.False(Game.Active(Slot + "4"));
		Game.Tap(Slot + "1 SetFrameCharacter");
		Assert.False(Game.Active("Canvas/CharacterList"));
		Assert.Equal("ClothTop_3", Game.Sprite(Frames + "/Frame1/Pos1/CharacterPrefab(Clone)/ClothTop"));
		Assert.NotNull(Game.Obj(Frames + "/Frame1/Pos1/CharacterPrefab(Clone)/Acc_3"));

		Game.Tap(Frames + "/Frame1 ShowCharacterList 101", Slot + "2 SetFrameCharacter");
		// A single child under Pos1 means the old figure was removed before the new one was added.
		Assert.Equal(1, Game.Obj(Frames + "/Frame1/Pos1").transform.childCount);
		Assert.Equal("ClothTop_6", Game.Sprite(Frames + "/Frame1/Pos1/CharacterPrefab(Clone)/ClothTop"));

		// Frame set two is chosen before its character list is opened, so the figure lands under
		// Frame2/Pos4.
		Game.Tap(Frames + " SetFrame 2 0", Frames + "/Frame2 ShowCharacterList 204", Slot + "2 SetFrameCharacter");
		Assert.Equal("ClothTop_6", Game.Sprite(Frames + "/Frame2/Pos4/CharacterPrefab(Clone)/ClothTop"));
	}

	[Fact]
	public void BuyPreviewCyclesFrameSetTwo()
	{
		Game.Start("special");
		Game.Tap("Canvas/StudioSpecial/Tabs/Tab12 SetClick_SpecialStudio");
		Assert.Equal("Frame02_0", Game.Sprite("Canvas/StudioSpecial/BuyPreview/Frame"));
		// After 0.5 seconds the preview moves from Frame02_0 to Frame02_1, with twinkle colours
		// taken from the same index.
		Game.Tap("wait 0.5");
		Assert.Equal("Frame02_1", Game.Sprite("Canvas/StudioSpecial/BuyPreview/Frame"));
		Assert.Equal(UIFrameManager.color_FrameTwinkle02_02[1], Game.Color("Canvas/StudioSpecial/BuyPreview/Twinkle02"));
	}

	[Fact]
	public void TextColourButtonsPaintTheFramesTexts()
	{
		Game.Start("special");
		// Button Color03 uses color_Text entry 2 and paints the texts of both frames.
		Game.Tap("Canvas/StudioSpecial/Lists/List11/Color03 SetClick");
		Assert.Equal(SpriteManager.color_Text[2], Game.Color(Frames + "/Frame1/Text0"));
		Assert.Equal(SpriteManager.color_Text[2], Game.Color(Frames + "/Frame2/Text1"));
	}
}
