/*
 * Shows one frame overlay at a time and controls the lock buttons on the second frame type. A
 * persisted flag decides whether those lock buttons are shown, and SetFrame hides every frame
 * panel from index 1 upward before asking the panel for the requested type to draw the chosen
 * frame. Four public static tables hold twenty colors each, built from 0–255 RGB components.
 * InitFrameButton runs once from Start, so a later change to the unlock flag needs another call to
 * refresh the lock buttons.
 */
using UnityEngine;

public class UIFrameManager : MonoBehaviour {

    /// <summary>
    /// Reads and writes go straight to EncryptedPlayerPrefs under the key "LOCK_FRAME02", so the
    /// value persists between sessions; InitFrameButton treats 0 as locked and any other value as
    /// unlocked.
    /// </summary>
    public static int LOCK_FRAME02
    {
        set { EncryptedPlayerPrefs.SetInt("LOCK_FRAME02", value); }
        get { return EncryptedPlayerPrefs.GetInt("LOCK_FRAME02"); }
    }

    public Camera _StudioCamera;
    public Transform t_FrameCharacterParent;
    /// <summary>
    /// Indexed by frame type: element 2 owns the lock buttons, SetFrame uses elements 1 and 2, and
    /// element 0 is never hidden by HideFrame.
    /// </summary>
    public UIFrameInfo[] _uiFrameInfo;
    public Sprite[] sprite_HaveFrame01, sprite_HaveFrame02;
    /// <summary>
    /// Static, so one value is shared by every instance of this component.
    /// </summary>
    public static int m_iCurrentFrameCharIndex = 0;


    /// <summary>
    /// Twenty entries, each made by SpriteManager.SetColor from three 0–255 components; (255, 255,
    /// 255) recurs for several indices.
    /// </summary>
    public static Color[] color_FrameText01 = new Color[]
        {
            SpriteManager.SetColor(144, 45, 45),
            SpriteManager.SetColor(241, 90, 116),
            SpriteManager.SetColor(200, 50, 124),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(129, 108, 218),
            SpriteManager.SetColor(129, 159, 236),
            SpriteManager.SetColor(89, 170, 226),
            SpriteManager.SetColor(89, 170, 226),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(96, 135, 73),
            SpriteManager.SetColor(255, 186, 0),
            SpriteManager.SetColor(220, 104, 44),
            SpriteManager.SetColor(0, 0, 0),
            SpriteManager.SetColor(117, 200, 185),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
        };

    /// <summary>
    /// Also twenty entries, so any index valid for color_FrameText01 is valid here too.
    /// </summary>
    public static Color[] color_FrameText02 = new Color[]
        {
            SpriteManager.SetColor(236, 130, 144),
            SpriteManager.SetColor(186, 121, 84),
            SpriteManager.SetColor(167, 15, 34),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(162, 96, 102),
            SpriteManager.SetColor(121, 125, 145),
            SpriteManager.SetColor(193, 78, 130),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(166, 118, 226),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(51, 89, 81),
            SpriteManager.SetColor(66, 87, 121),
            SpriteManager.SetColor(128, 169, 210),
            SpriteManager.SetColor(58, 60, 85),
            SpriteManager.SetColor(215, 102, 40),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(255, 255, 255),
            SpriteManager.SetColor(245, 96, 116)
        };


    /// <summary>
    /// The two twinkle tables each have twenty entries, matching the length of the text color
    /// tables.
    /// </summary>
    public static Color[] color_FrameTwinkle02_01 = new Color[]
        {
            SpriteManager.SetColor(206, 249, 255),
            SpriteManager.SetColor(255, 195, 189),
            SpriteManager.SetColor(255, 197, 207),
            SpriteManager.SetColor(241, 189, 255),
            SpriteManager.SetColor(255, 189, 198),
            SpriteManager.SetColor(229, 229, 229),
            SpriteManager.SetColor(255, 187, 223),
            SpriteManager.SetColor(173, 233, 255),
            SpriteManager.SetColor(200, 246, 117),
            SpriteManager.SetColor(255, 197, 211),
            SpriteManager.SetColor(255, 207, 148),
            SpriteManager.SetColor(243, 143, 141),
            SpriteManager.SetColor(255, 209, 227),
            SpriteManager.SetColor(208, 231, 241),
            SpriteManager.SetColor(255, 216, 216),
            SpriteManager.SetColor(222, 227, 246),
            SpriteManager.SetColor(255, 183, 175),
            SpriteManager.SetColor(203, 196, 217),
            SpriteManager.SetColor(255, 206, 199),
            SpriteManager.SetColor(255, 189, 216),
        };

    public static Color[] color_FrameTwinkle02_02 = new Color[]
        {
            SpriteManager.SetColor(255, 204, 212),
            SpriteManager.SetColor(255, 213, 194),
            SpriteManager.SetColor(255, 151, 163),
            SpriteManager.SetColor(222, 194, 255),
            SpriteManager.SetColor(255, 219, 114),
            SpriteManager.SetColor(206, 254, 255),
            SpriteManager.SetColor(255, 201, 206),
            SpriteManager.SetColor(204, 192, 255),
            SpriteManager.SetColor(255, 241, 146),
            SpriteManager.SetColor(229, 209, 255),
            SpriteManager.SetColor(255, 234, 156),
            SpriteManager.SetColor(255, 177, 170),
            SpriteManager.SetColor(208, 241, 237),
            SpriteManager.SetColor(255, 232, 158),
            SpriteManager.SetColor(239, 225, 255),
            SpriteManager.SetColor(231, 231, 231),
            SpriteManager.SetColor(255, 235, 144),
            SpriteManager.SetColor(241, 188, 191),
            SpriteManager.SetColor(213, 250, 255),
            SpriteManager.SetColor(255, 230, 151),
        };


	// Use this for initialization
	void Start()
    {
        InitFrameButton();
    }

    public void InitFrameButton()
    {
        // Both branches walk every lock button of _uiFrameInfo[2], so the array needs at least
        // three elements. Example: with LOCK_FRAME02 at 0 every button is activated, and after it
        // is set to 1 the next call deactivates them all.
        if (LOCK_FRAME02 == 0)
            for (int i = 0; i < _uiFrameInfo[2].g_FrameLockButton.Length; i++)
                _uiFrameInfo[2].g_FrameLockButton[i].SetActive(true);
        else
            for (int i = 0; i < _uiFrameInfo[2].g_FrameLockButton.Length; i++)
                _uiFrameInfo[2].g_FrameLockButton[i].SetActive(false);
    }

    public void HideFrame()
    {
        // Starts at 1, so element 0 stays active while every other frame panel is switched off.
        for (int i = 1; i < _uiFrameInfo.Length; i++)
            _uiFrameInfo[i].gameObject.SetActive(false);
    }

    public void SetFrame(int _frameType, int _frameIndex)
    {
        // Hiding first leaves only the requested panel active, even when the previous call showed
        // a different frame type.
        HideFrame();

        // Only types 1 and 2 draw anything, each passing the type and index to the element whose
        // position equals the type; any other value leaves every panel from index 1 hidden.
        switch (_frameType)
        {
            case 1:
                _uiFrameInfo[_frameType].Frame(_frameType, _frameIndex);
                break;

            case 2:
                _uiFrameInfo[_frameType].Frame(_frameType, _frameIndex);
                break;
        }
    }

}
