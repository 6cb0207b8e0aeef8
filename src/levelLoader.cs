/*
 * Loads a scene by name in the background while a loading screen shows progress on a slider and as
 * percent text. Loadlevel starts the coroutine and destroys the object named "bgm" at once, and
 * the coroutine refreshes the display each frame until loading finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class levelLoader : MonoBehaviour {
    public GameObject loadingScreen;
    public GameObject char_slect;
    public Slider slider;
    public Text loading趴數;
    
   public void Loadlevel (string index)
    {
        StartCoroutine(LoadAsynchronously(index));
        Destroy(GameObject.Find("bgm"));
    }
    IEnumerator LoadAsynchronously(string index)
    {
        // The string overload loads the scene by its name or path.
        AsyncOperation operation = SceneManager.LoadSceneAsync(index);
       
        loadingScreen.SetActive(true);
        
        while (!operation.isDone)
        {
           
           // Unity reports async loading up to 0.9 until activation, so dividing by 0.9 fills the
           // slider and the percent text.
           float progress = Mathf.Clamp01(operation.progress / .9f);
            loading趴數.text = (progress*100f).ToString("0")+" %";
            slider.value = progress;
            yield return null;
        }
    }
}
