/*
 * Shows a studio frame and styles it by frame type. Types 1 and 2 take their sprite from
 * UIFrameManager's owned-frame arrays, set the studio camera's zoom and recolor the frame texts.
 * Type 2 also tints both twinkle image groups and hides the new tab badge. ShowCharacterList opens
 * the character list and records which character position in the frame is being filled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFrameInfo : MonoBehaviour
{
    public GameObject[] g_CurrentCharacter = new GameObject[5];
    public Transform[] t_CharacterParent_Frame = new Transform[5];
    public UIFrameManager _uiFrameManager;
    public Image _image_Frame;
    public GameObject[] g_FrameLockButton;
    public GameObject g_TabNew;

    public Text[] _text;
    public Image[] image_Twinkle01;
    public Image[] image_Twinkle02;


    public void Frame(int _frameType, int _frameIndex)
    {
        // Stays null for any type other than 1 or 2, so such a call clears the frame image.
        Sprite _changedSprite = null;

        gameObject.SetActive(true);

        switch (_frameType)
        {
            case 1:
                // _frameIndex must be in range for this sprite array and for every color array of
                // the same type, or the lookup throws.
                _changedSprite = _uiFrameManager.sprite_HaveFrame01[_frameIndex];
                // A larger orthographic size shows more of the scene, so type 2 frames zoom out
                // compared with type 1 (12 versus 8).
                _uiFrameManager._StudioCamera.orthographicSize = 8f;

                for (int i = 0; i < _text.Length; i++)
                {
                    _text[i].color = UIFrameManager.color_FrameText01[_frameIndex];	//기본스튜디오 프레임 컬러.
                }

                break;
            case 2:
                _changedSprite = _uiFrameManager.sprite_HaveFrame02[_frameIndex];
                _uiFrameManager._StudioCamera.orthographicSize = 12f;

                for (int i = 0; i < _text.Length; i++)
                {
                    _text[i].color = UIFrameManager.color_FrameText02[_frameIndex];	//글리터 프레임 컬러.
                }

                for (int i = 0; i < image_Twinkle01.Length; i++)
                {
                    image_Twinkle01[i].color = UIFrameManager.color_FrameTwinkle02_01[_frameIndex];
                }
                for (int i = 0; i < image_Twinkle02.Length; i++)
                {
                    image_Twinkle02[i].color = UIFrameManager.color_FrameTwinkle02_02[_frameIndex];
                }


                if (g_TabNew.activeSelf)
                {
                    g_TabNew.SetActive(false);
                }

                break;
        }

        _image_Frame.sprite = _changedSprite;
    }

    public void ShowCharacterList(int _frameCharacterIndex)
    {
        Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase01);
        UIManager._uiManager.g_uiCharacterList.SetActive(true);
        // The chosen frame position is stored in a static field on UIFrameManager rather than on
        // this component.
        UIFrameManager.m_iCurrentFrameCharIndex = _frameCharacterIndex;
    }
}
