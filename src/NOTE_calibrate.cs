/*
 * Shows a calibration hint texture that fades out and then removes its object. Start sizes the
 * texture for a few exact screen widths and for widths below 1024, leaving the inset unchanged for
 * others, then fades alpha from 1 to 0. The object is destroyed once
 * helicopter_script.calibratePressed is true, or else about 5 s after the first frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NOTE_calibrate : MonoBehaviour
{
    public Texture2D tex;
    public IEnumerator Start()
    {
        if (Screen.width == 2560)
        {
            guiTexture.pixelInset = new Rect(0, 0, 600, 200);
        }
        else if (Screen.width == 1920)
        {
            guiTexture.pixelInset = new Rect(-5, 0, 450f, 150f);
        }
        else if (Screen.width == 1280)
        {
            guiTexture.pixelInset = new Rect(-10, 0, 300, 100);
        }
        else if (Screen.width == 1440)
        {
            guiTexture.pixelInset = new Rect(-15, 0, 300, 100);
        }
        else if (Screen.width == 1024)
        {
            guiTexture.pixelInset = new Rect(-20, 0, 300, 100);
        }
        else if (Screen.width < 1024)
        {
            guiTexture.pixelInset = new Rect(-20, 0, 300, 100);
        }
        guiTexture.texture = tex;
        yield return StartCoroutine(Fade(1f, 0f, 2f));
    }

    public void Update()
    {
        if (helicopter_script.calibratePressed == true)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else
        {
        	// A new Wait starts on every frame the button is not pressed; the first to finish
        	// destroys the object, which also stops the rest.
        	this.StartCoroutine(this.Wait());
        }
    }

    public IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        // With duration 2, speed is 0.25 per second, so the fade takes about 4 s and ends before
        // Wait's 5 s destruction.
        float speed = 0.5f / duration;
        float t = 0;
        while (t < 1f)
        {
            float alpha = Mathf.Lerp(startLevel, endLevel, t);
            Color guiTextureColor = guiTexture.color;
            guiTextureColor.a = alpha;
            guiTexture.color = guiTextureColor;
            yield return null;
            t += Time.deltaTime * speed;
        }
    }


    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(5);
        UnityEngine.Object.Destroy(this.gameObject);
    }
   
}
