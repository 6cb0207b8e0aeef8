/*
 * Runs the main menu. Buttons wired in Start open and close panels, the start button loads the
 * "select" scene alone, and the code panel checks the entered 序號 text against every entry of 一堆序號.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu_script : MonoBehaviour {
    public Button start_btn;
    public Button 載入存檔;
    public Button 輸入序號;
    public Button 輸入確認;
    public Button 輸入正確確認;
    public Button 輸入錯誤確認;
    public Button 返回;
    public GameObject pass_value;
    public Image 輸入序號頁面;
    public Image 輸入正確頁面;
    public Image 輸入錯誤頁面;
    public Image 存檔頁面;
    public Text 序號;
    public string[] 一堆序號;
    public bool 已找到;
    

     // Use this for initialization
    void Start () {
        start_btn.onClick.AddListener(start_click);
        載入存檔.onClick.AddListener(load_data);
        輸入序號.onClick.AddListener(unlock);
        輸入確認.onClick.AddListener(解鎖確認);
        輸入正確確認.onClick.AddListener(解鎖成功);
        輸入錯誤確認.onClick.AddListener(解鎖失敗);
        返回.onClick.AddListener(返回主畫面);
    }
    public void 返回主畫面()
    {
        輸入序號頁面.gameObject.SetActive(false);
    }
    public void start_click()
    {
        SceneManager.LoadScene("select", LoadSceneMode.Single);
    }
    public void load_data()
    {
        存檔頁面.gameObject.SetActive(true);
    }
    public void unlock()
    {
        輸入序號頁面.gameObject.SetActive(true);
    }
    public void 解鎖確認()
    {
        // The loop does not stop at a match. Any match opens the success panel and sets 解鎖角色 to 1
        // on pass_value's bgm_script, and the entry panel closes either way.
        for(int i = 0; i< 一堆序號.Length; i++)
        {
            if(序號.text == 一堆序號[i])
            {
                輸入正確頁面.gameObject.SetActive(true);
                已找到 = true;
                pass_value.GetComponent<bgm_script>().解鎖角色 = 1;
            }
       
        }
        if (!已找到)
        {
            輸入錯誤頁面.gameObject.SetActive(true);
        }
        
        輸入序號頁面.gameObject.SetActive(false);
    }

    public void 解鎖成功()
    {
        // Also hides the 輸入序號 button, so the code panel cannot be reopened from this menu after a
        // success.
        輸入正確頁面.gameObject.SetActive(false);
        輸入序號.gameObject.SetActive(false);
    }
    public void 解鎖失敗()
    {
        輸入錯誤頁面.gameObject.SetActive(false);
    }

}
