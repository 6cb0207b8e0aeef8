/*
 * Loads the Menu scene, replacing the current one, when the Button on this object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class touch_screen : MonoBehaviour {

    Button btn;


    private void Start()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(touch);
    }

    public void touch()
    {
        SceneManager.LoadScene("Menu", LoadSceneMode.Single);
    }
}
