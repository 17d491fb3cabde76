/*
 * Captures a GIF of the current scene and reports its progress. StartRecord shows a progress
 * panel, starts the Recorder, hooks its callbacks, and runs a coroutine that restarts the scene's
 * animations and then calls Save. The callbacks write m_Progress and m_LastFile, and Update polls
 * them each frame. While no path is set, Update shows the percent; once a path arrives, it clears
 * the recording flag, asks Android to scan the file and starts delayPercent to finish the panel.
 */
using System.Collections;
using UnityEngine;
using Moments;
using UnityEngine.UI;

[AddComponentMenu("")]
[RequireComponent(typeof(Recorder))]
// Script that illustrates how you can control the Recorder to make a recording.
public class Record : MonoBehaviour
{
       public SpriteManager   _spriteManager;
	public Text 		_textLog;

    /// <summary>
    /// Assigned in Start, so StartRecord works only after Start has run.
    /// </summary>
    private Recorder m_Recorder;
    /// <summary>
    /// Percent from 0 to 100 shown by Update.
    /// </summary>
    private float m_Progress;
    private bool m_IsSaving;
    /// <summary>
    /// A non-empty path is a one-shot signal to Update; it is reset to empty after the scan
    /// broadcast, so each saved file is handled once.
    /// </summary>
    private string m_LastFile = string.Empty;

    /// <summary>
    /// Static flag, set true in StartRecord and false once Update sees a saved file path.
    /// </summary>
    public static bool m_bRecording = false;
    public Text lbl_loadingValue;
    public GameObject g_GifLoading;
    public ProGifManager _gifManager;

    private void Start()
    {
        m_Recorder = GetComponent<Recorder>();
    }


    public void StartRecord()
    {
        lbl_loadingValue.text = 0.ToString() + "%";
        g_GifLoading.SetActive(true);
        m_Recorder.Record();
        m_bRecording = true;
        // Callbacks are assigned after Record starts; they fire only once Save runs later in the
        // coroutine.
        m_Recorder.OnPreProcessingDone = OnProcessingDone;
        m_Recorder.OnFileSaveProgress = OnFileSaveProgress;
        m_Recorder.OnFileSaved = OnFileSaved;
        StartCoroutine(StartGifSave());
    }

    IEnumerator StartGifSave()
    {
        UIManager._uiManager._gameManager.StopDecoAnimation();
        UIManager._uiManager._gameManager.StopDecoAnimation_UPDOWN();
        // Decorations stay stopped for 1.3 seconds before this scene's animations are triggered.
        yield return new WaitForSeconds(1.3f);

        // MIRINAE GAMESCENE.... 
        if (_spriteManager.e_GameScene == SpriteManager.E_GAMESCENE.STUDIO_MIRINAE_BASIC)
        {

        }
        // NORMAL GAMESCENE...
        else if (_spriteManager.e_GameScene == SpriteManager.E_GAMESCENE.STUDIO_BASIC)
        {
            for (int i = 0; i < _spriteManager.lst_CurrentCharacter_StudioBasic.Count; i++)
            {
                _spriteManager.lst_CurrentCharacter_StudioBasic[i]._eyeLineAniamtion.GifAnimation();
            }
            UIManager._uiManager._gameManager.PlayDecoAnimation();
            UIManager._uiManager._gameManager.PlayDecoAnimation_UPDOWN();
        }
        // WEBTOON GAMESCENE...
        else if (_spriteManager.e_GameScene == SpriteManager.E_GAMESCENE.STUDIO_SPECIAL)
        {
            UIFrameInfo uiFrameInfo =  null;
            // 1프레임.. 
            if (UIFrameManager.m_iCurrentFrameCharIndex < 200)
            {
                uiFrameInfo = _spriteManager._uiFrameManager._uiFrameInfo[1];
                for (int i = 0; i < uiFrameInfo.g_CurrentCharacter.Length; i++)
                {
                    // Empty character slots hold null and are skipped.
                    if (uiFrameInfo.g_CurrentCharacter[i] != null)
                    {
                        uiFrameInfo.g_CurrentCharacter[i].GetComponent<CharacterImage>()._eyeLineAniamtion.GifAnimation();
                    }
                }
            }
            // 2프레임..
            else if (UIFrameManager.m_iCurrentFrameCharIndex < 300)
            {
                uiFrameInfo = _spriteManager._uiFrameManager._uiFrameInfo[2];
                for (int i = 0; i < uiFrameInfo.g_CurrentCharacter.Length; i++)
                {
                    if (uiFrameInfo.g_CurrentCharacter[i] != null)
                    {
                        uiFrameInfo.g_CurrentCharacter[i].GetComponent<CharacterImage>()._eyeLineAniamtion.GifAnimation();
                    }
                }
            }

        }

        // After 1.1 more seconds of capture, Save processes the recorded frames; progress restarts
        // at 0.
        yield return new WaitForSeconds(1.1f);
        m_Recorder.Save();
        m_Progress = 0f;

    }

    private void OnProcessingDone()
    {
        m_IsSaving = true;
    }

    private void OnFileSaveProgress(int id, float percent)
    {
        // The callback gives a fraction, so 0.42 becomes 42.
        m_Progress = percent * 100;
    }

    private void OnFileSaved(int id, string filepath)
    {
        m_LastFile = filepath;
        m_IsSaving = false;
        // Recording restarts as soon as the file is written.
        m_Recorder.Record();
    }

    private void OnDestroy()
    {
    }

    private void Update()
    {
        if (!string.IsNullOrEmpty(m_LastFile))
        {
            Debug.Log("Record Success!");

            m_bRecording = false;

            StartCoroutine(delayPercent());
            using AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            string ACTION_MEDIA_SCANNER_SCAN_FILE = intentClass.GetStatic<string>("ACTION_MEDIA_SCANNER_SCAN_FILE");
            using AndroidJavaObject scanIntent = new AndroidJavaObject("android.content.Intent", ACTION_MEDIA_SCANNER_SCAN_FILE);
            using AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            using AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + m_LastFile);

            // setData returns the same intent, so its extra wrapper is disposed at once while
            // scanIntent keeps the Java object.
            scanIntent.Call<AndroidJavaObject>("setData", uriObject).Dispose();
            using AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("sendBroadcast", scanIntent);

            m_LastFile = string.Empty;


        }
        else
        {
            // The raw float is printed, so a fractional value such as 42.5 appears with its
            // decimals.
            lbl_loadingValue.text = m_Progress.ToString() + "%";
        }
    }

    IEnumerator delayPercent()
    {
        // Shows 100% 1.5 seconds after the save. The panel is hidden one second later, and
        // progress is reset.
        yield return new WaitForSeconds(1.5f);
        m_Progress = 100;
        lbl_loadingValue.text = m_Progress.ToString() + "%";

        yield return new WaitForSeconds(1);
        g_GifLoading.SetActive(false);
        m_Progress = 0f;

    }

}
