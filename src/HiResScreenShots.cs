/*
 * Captures the scene at several resolutions from one persistent instance. A key press in
 * LateUpdate starts a coroutine that freezes time and renders every camera into an offscreen
 * texture for each listed size, saving each as a PNG. It then restores each camera's aspect and
 * target and the old time scale.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;

public class HiResScreenShots : MonoBehaviour
{
    public KeyCode shotKey = KeyCode.Tab;
	public bool bFlipResolutions;
    public Vector2[] resolutions = new [] {
			new Vector2(640,960), //3.5" portrait
			new Vector2(640,1136),
			new Vector2(768, 1024), //ipad
			new Vector2(750,1334),
			new Vector2(1242,2208) // 5.5" 
    };

    /// <summary>
    /// The first object to wake stores itself here and survives scene loads; any later one destroys
    /// itself.
    /// </summary>
    static GameObject inst = null;

    /// <summary>
    /// Builds a path in a screenshots folder under the data path, creating it if needed. Names hold
    /// size and time to the second, so two same-size shots in one second share a name.
    /// </summary>
    public static string ScreenShotName(int width, int height) 
    {
        string strPath = string.Format("{0}/screenshots", Application.dataPath);
        Directory.CreateDirectory(strPath);

        return string.Format("{0}/screen_{1}x{2}_{3}.png", 
                                  strPath, 
                                  width, height,
                                  DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

	void Awake()
	{
		if(inst == null)
		{
			inst = this.gameObject;
		    DontDestroyOnLoad(this.gameObject);	
		}
		else
		{
			Destroy(this.gameObject);
		}

		if(bFlipResolutions)
		{
			for(int i = 0; i< resolutions.Length; i++)
			{
				float fTemp = resolutions[i].x;
				resolutions[i].x = resolutions[i].y;
				resolutions[i].y = fTemp;
			}
		}
	}

	void LateUpdate()
	{
        if (Input.GetKeyDown(shotKey))
		{
			TakeSS();
		}
	}

	void TakeSS()
	{
		StartCoroutine(ITakeShot());
	}

    /// <summary>
    /// Parallel lists: entry i of each holds one camera and its aspect and target before capture,
    /// so the restore pairs them by index.
    /// </summary>
    List<float> _oldAspect = new List<float>();
    List<RenderTexture> _oldRT = new List<RenderTexture>();
    List<Camera> _cams = new List<Camera>();
 
    IEnumerator ITakeShot()
    {
        float _oldTimescale = Time.timeScale;
        // Game time stops so the scene holds still across resolutions; WaitForEndOfFrame ignores
        // time scale, so the coroutine still advances.
        Time.timeScale = 0;
 
        _oldAspect.Clear();
        _oldRT.Clear();
        _cams.Clear();
 
        // record old value
        foreach (Camera c in Camera.allCameras)
        {
            _oldAspect.Add(c.aspect);
            _oldRT.Add(c.targetTexture);
            _cams.Add(c);
        }

        for(int i =0; i< resolutions.Length; i++)
        {
            yield return new WaitForEndOfFrame();

            Vector2 res = resolutions[i];
    
            RenderTexture rt = RenderTexture.GetTemporary((int)res.x, (int)res.y, 24);
    
            // set to new width, height, and aspect
            foreach (Camera c in Camera.allCameras)
            {
                // The aspect follows the target size, e.g. 640/960 gives about 0.667, so the image
                // isn't stretched.
                c.aspect = res.x / res.y;
                c.targetTexture = rt;
            }
    
            // Two more frames pass so the cameras have rendered into the new texture before it is
            // read.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
    
            RenderTexture oldActive = RenderTexture.active;
            RenderTexture dest = Camera.main.targetTexture;
            // ReadPixels copies from the active render texture, so the main camera's target is
            // made active for the read and the old one put back after.
            RenderTexture.active = dest;
            Texture2D screenShot = new Texture2D(dest.width, dest.height, TextureFormat.RGB24, false);
            screenShot.ReadPixels(new Rect(0, 0, dest.width, dest.height), 0, 0);
            byte[] bytes = screenShot.EncodeToPNG();
            string filename = ScreenShotName(dest.width, dest.height);
            File.WriteAllBytes(filename, bytes);
            Destroy(screenShot);
            RenderTexture.active = oldActive;

            rt.DiscardContents();
        }

        for(int i = 0; i< _cams.Count; i++)
        {
            Camera c = _cams[i];
            c.aspect = _oldAspect[i];
            c.targetTexture = _oldRT[i];
        }    

        // clean up
        _oldAspect.Clear();
        _oldRT.Clear();
        _cams.Clear();
 
        Time.timeScale = _oldTimescale;
    }
}//HiResScreenShots
