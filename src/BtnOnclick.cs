/*
 * Rolls a die value from 1 to 6 for the player the Game_Manager marks as now_play, either when the
 * roll button is pressed or automatically in Update when a player's auto and auto_dice flags or
 * the NPC's auto_dice flag are set. Each roll shows the dice, writes the value into the current
 * player's steps, updates the label, disables the button and sets a phase flag on the current
 * player. The roll_ani coroutine, started in Start, watches temp_step and hides the dice about 1.8
 * seconds after a nonzero roll. ClickableTile reads rdm_num while is_click is true and clears
 * is_click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class BtnOnclick : MonoBehaviour {

    public Button roll_btn;
    public Text roll_text;
    public int rdm_num;
    public bool is_click;
    public Text dir_text;
    public GameObject dice;
    public GameObject player;

    /// <summary>
    /// Pending roll fed to the dice animator; 0 means no roll, which roll_ani treats as idle.
    /// </summary>
    public int temp_step;

    Animator dice_ani;

    public GameObject GM;

    // Use this for initialization
    void Start () {
        // The dice object needs an Animator, or dice_ani stays null and Update fails when it sets
        // the step parameter.
        dice_ani = dice.GetComponent<Animator>();
        Button btn = roll_btn.GetComponent<Button>();
        btn.onClick.AddListener(RollBtnOnclick);
        StartCoroutine(roll_ani());
    }

    // Update is called once per frame
    void Update() {
        if (GM.GetComponent<Game_Manager>().now_play != null)
        {
            if (GM.GetComponent<Game_Manager>().now_play.GetComponent<player_scrpit1>().steps == 0)
            {
                dice.SetActive(false);
            }
        }
        // For a roll of 4, the animator's step parameter stays 4 every frame until roll_ani hides
        // the dice.
        if (dice.activeSelf == true)
        {
            dice_ani.SetInteger("step", temp_step);
        }
        // Clearing auto_dice at the end of this block limits the automatic roll for 玩家1 to one
        // frame; otherwise it would reroll each frame.
        if (GM.GetComponent<Game_Manager>().玩家1.GetComponent<player_state>().auto == true && GM.GetComponent<Game_Manager>().玩家1.GetComponent<player_state>().auto_dice == true)
        {
            dice.SetActive(true);
            // The integer overload excludes the upper bound, so the results run from 1 to 6.
            temp_step = Random.Range(1, 7);
            rdm_num = temp_step;
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_scrpit1>().steps = rdm_num;
            roll_text.text = "步數: " + temp_step + " 步";

            is_click = true;
            roll_btn.interactable = false;
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_state>().phase3 = true;
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_state1>().phase3 = true;
            GM.GetComponent<Game_Manager>().玩家1.GetComponent<player_state>().auto_dice = false;
        }
        if (GM.GetComponent<Game_Manager>().玩家2.GetComponent<player_state1>().auto == true && GM.GetComponent<Game_Manager>().玩家2.GetComponent<player_state1>().auto_dice == true)
        {
            dice.SetActive(true);
            temp_step = Random.Range(1, 7);
            rdm_num = temp_step;
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_scrpit1>().steps = rdm_num;
            roll_text.text = "步數: " + temp_step + " 步";

            is_click = true;
            roll_btn.interactable = false;

            // Only the state component that matches the current player gets phase3.
            if (GM.GetComponent<Game_Manager>().now_play == GM.GetComponent<Game_Manager>().玩家1)
            {
                GM.GetComponent<Game_Manager>().now_play.GetComponent<player_state>().phase3 = true;
            }
            if (GM.GetComponent<Game_Manager>().now_play == GM.GetComponent<Game_Manager>().玩家2)
            {
                GM.GetComponent<Game_Manager>().now_play.GetComponent<player_state1>().phase3 = true;
            }
            if (GM.GetComponent<Game_Manager>().now_play == GM.GetComponent<Game_Manager>().玩家2 && GM.GetComponent<Game_Manager>().玩家2.GetComponent<player_state1>().auto_dice == true)
            {
                GM.GetComponent<Game_Manager>().玩家2.GetComponent<player_state1>().auto_dice = false;
            }
        }
        // The NPC's auto_dice is cleared only when the NPC is now_play, so until then this block
        // rolls again every frame.
        if (GM.GetComponent<Game_Manager>().NPC.GetComponent<npc_script>().auto_dice == true)
        {

            dice.SetActive(true);
            temp_step = Random.Range(1, 7);
            rdm_num = temp_step;
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_scrpit1>().steps = rdm_num;
            roll_text.text = "步數: " + temp_step + " 步";

            is_click = true;
            roll_btn.interactable = false;

            if (GM.GetComponent<Game_Manager>().now_play == GM.GetComponent<Game_Manager>().NPC)
            {
                GM.GetComponent<Game_Manager>().now_play.GetComponent<npc_script>().phase2 = true;
                GM.GetComponent<Game_Manager>().NPC.GetComponent<npc_script>().auto_dice = false;
            }
        }
    }

    /// <summary>
    /// Registered as the button's click listener in Start; it does the same steps as the automatic
    /// rolls but clears no auto flags.
    /// </summary>
    public void RollBtnOnclick()
    {
        dice.SetActive(true);
        temp_step = Random.Range(1, 7);
        rdm_num = temp_step;
        GM.GetComponent<Game_Manager>().now_play.GetComponent<player_scrpit1>().steps = rdm_num;
        roll_text.text = "步數: " + temp_step + " 步";

        is_click = true;
        roll_btn.interactable = false;
        if (GM.GetComponent<Game_Manager>().now_play == GM.GetComponent<Game_Manager>().玩家1)
        {
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_state>().phase3 = true;
        }
        if (GM.GetComponent<Game_Manager>().now_play == GM.GetComponent<Game_Manager>().玩家2)
        {
            GM.GetComponent<Game_Manager>().now_play.GetComponent<player_state1>().phase3 = true;
        }
    }

    IEnumerator roll_ani()
    {
        while (true) {
            if (temp_step != 0) {
                // If another roll lands during the wait, the newer temp_step is the value copied
                // into rdm_num.
                yield return new WaitForSeconds(1.8f);
                rdm_num = temp_step;
                temp_step = 0;

                dice.SetActive(false);
            }
            // Polls once per frame while no roll is pending.
            yield return new WaitForEndOfFrame();
        }
    }

}
