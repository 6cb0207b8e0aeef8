/*
 * Runs random event cards for whichever of the Game_Manager's two players is held in player. A
 * coroutine started in Start polls every frame. When 觸發 is true and that player's phase4 is false,
 * it draws an event number from the weighted 抽事件 table, shows the matching card image, and changes
 * money, abilities, HP, salary or job on player_state (玩家1) or player_state1 (玩家2). Events 1 to 15
 * resolve on their own after a 2-second display. Events 16 to 20 show a yes/no card, and the
 * coroutine waits until one of the ten button handlers rolls an outcome, applies it and clears 觸發.
 * After each card the coroutine sets player to null.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using System.Collections;
using System.Collections.Generic;

public class event_setting : MonoBehaviour {

	/// <summary>
	/// Start writes entries 0 to 20 without allocating the array, so the inspector must give it at
	/// least 21 slots. Entries 1, 5, 7, 11 and 15 are prefixes: an amount and "元。" are appended to
	/// them before display.
	/// </summary>
	public string[] 事件內容;
	/// <summary>
	/// Holds the last card text built by the coroutine. Only the cases that add an amount copy it
	/// into a 需調整文字 label.
	/// </summary>
	public string 事件文字;
	/// <summary>
	/// The last drawn event number, 1 to 20. The coroutine's wait loop also reads it to tell choice
	/// cards (16 and up) from cards that resolve on their own.
	/// </summary>
	public int 事件編號;
	/// <summary>
	/// 住院回合數, 補償金, 可否轉運卡 and 可否補償 are written by cases 1, 2, 5, 10 and 11 of the coroutine. This
	/// class never reads them back.
	/// </summary>
	public int 住院回合數;
	public int 補償金;
	public bool 可否轉運卡;
	/// <summary>
	/// Gate for a draw; nothing in this class sets it to true. It is cleared when a card resolves,
	/// when a handler answers, and every frame by Update while player is null.
	/// </summary>
	public bool 觸發;
	public bool 可否補償 ;

	/// <summary>
	/// Compared by reference with Game_Manager's 玩家1 and 玩家2 to decide whether player_state or
	/// player_state1 is read and written. If it matches neither, no effect is applied.
	/// </summary>
	public GameObject player;
	public GameObject 醫院;
	/// <summary>
	/// Card images are indexed by event number minus one: event 1 uses 事件[0], and choice events 16
	/// to 20 use 事件[15] to 事件[19]. The array therefore needs at least 20 entries.
	/// </summary>
	public Image[] 事件;
	/// <summary>
	/// Labels that receive texts with amounts: [0] for event 1, [1] for event 5, [2] for event 7,
	/// [3] for event 11, [4] for event 15.
	/// </summary>
	public Text[] 需調整文字;
	public int[] 抽事件;

	/// <summary>
	/// Button pair n answers choice event 15+n and hides 事件[14+n]. For example, pair 1 answers
	/// event 16 and hides 事件[15].
	/// </summary>
	public Button 是1;
	public Button 否1;
	public Button 是2;
	public Button 否2;
	public Button 是3;
	public Button 否3;
	public Button 是4;
	public Button 否4;
	public Button 是5;
	public Button 否5;

	/// <summary>
	/// The handlers show this box and set 訊息框開啟. On its next pass the coroutine sees the flag,
	/// waits 2 seconds, then hides the box and clears the flag.
	/// </summary>
	public Image 事件訊息框;
	public Text 事件訊息文字;
	public bool 訊息框開啟;

	/// <summary>
	/// Must carry a Game_Manager component. It is fetched with GetComponent on every player
	/// comparison.
	/// </summary>
	public GameObject GM;

	/// <summary>
	/// The texts and the draw table are filled before the coroutine starts, so its first draw
	/// already has them.
	/// </summary>
	void Start () {
		事件內容 [0] = "";
		事件內容 [1] = "走路被掉落的看板砸傷，住院3回合\n並獲得賠償";
		事件內容 [2] = "被狗咬傷，住院1回合。";
		事件內容 [3] = "走路看地上，撿到道具卡1張。";
		事件內容 [4] = "遺失道具卡1張。";
		事件內容 [5] = "公司以營運不善將你裁員\n並獲遣散費";
		事件內容 [6] = "檢舉公司非法行為，獲獎金5000元；但被老闆得知而開除。";
		事件內容 [7] = "拾金不昧、送交警局\n獲失主報酬";
		事件內容 [8] = "熱心幫忙抓小偷，獲表揚獎金1000元。";
		事件內容 [9] = "工作表現佳，獲得老闆紅包一個。";
		事件內容 [10] = "上班摸魚被抓到，扣薪500元。";
		事件內容 [11] = "遭遇扒手行竊\n被偷";
		事件內容 [12] = "工作表現優異，獲得老闆加薪。";
		事件內容 [13] = "感覺神清氣爽，體力恢復全滿。";
		事件內容 [14] = "無意間救了嘯天犬，二郎神展神力送你去任意地方。";
		事件內容 [15] = "加班2小時\n獲得加班費";

		事件內容 [16] = "你見到一隻幼犬正被一隻惡犬攻擊。要幫忙趕跑惡犬嗎？";
		事件內容 [17] = "看見小偷偷竊，要出手幫忙抓嗎？";
		事件內容 [18] = "路上發現一個寶箱吔！要打開嗎？";
		事件內容 [19] = "你發現主管盜用公款，要檢舉嗎他？";
		事件內容 [20] = "陌生人來電說老闆車禍住院，要你趕快匯錢去。該相信嗎？";
		// Each event number fills as many of the 100 slots as its percent chance per draw. For
		// example, event 19 has 8 slots, so an 8% chance. The choice events 16 to 20 together hold
		// 31 slots. The table must stay exactly 100 long, because the draw index is
		// Random.Range(0, 100).
		抽事件 = new int [100] {
			01,01,01,01,01,
			02,02,02,
			03,03,03,03,03,03,03,03,
			04,04,
			05,05,05,05,
			06,06,06,
			07,07,07,07,07,07,
			08,08,08,08,08,08,08,08,
			09,09,09,09,09,09,09,09,
			10,10,10,10,
			11,11,11,11,
			12,12,12,
			13,13,13,13,13,13,
			14,14,
			15,15,15,16,16,16,16,16,17,17,17,17,17,17,18,18,18,18,18,18,19,19,19,19,19,19,19,19,20,20,20,20,20,20
			};

		// Each button is wired to its own handler. No handler checks which card is showing; it
		// only checks that player is still set.
		是1.onClick.AddListener (是1事件);
		是2.onClick.AddListener (是2事件);
		是3.onClick.AddListener (是3事件);
		是4.onClick.AddListener (是4事件);
		是5.onClick.AddListener (是5事件);

		否1.onClick.AddListener (否1事件);
		否2.onClick.AddListener (否2事件);
		否3.onClick.AddListener (否3事件);
		否4.onClick.AddListener (否4事件);
		否5.onClick.AddListener (否5事件);

		// The coroutine loops for the life of this component. It is the only place where cards are
		// drawn.
		StartCoroutine (事件觸發 ());
	}

	/// <summary>
	/// Keeps a tile with no player from drawing. It also clears 觸發 after the coroutine releases
	/// player.
	/// </summary>
	void Update () {
		if (player == null) {
			觸發 = false;
		}
	}

	/// <summary>
	/// Handlers share one shape. They roll an int in 0..99, write the outcome text, open the
	/// message box, apply effects to whichever state component matches player, set phase4, clear 觸發
	/// (which frees the coroutine's wait loop), and hide their choice card. For this card a roll
	/// under 60 gives +500 money and +1 to ability entries 0 and 2. Otherwise it gives +2000 money
	/// and +2 to ability entry 0.
	/// </summary>
	public void 是1事件(){
		if (player != null) {
			// Random.Range with int bounds excludes the maximum, so the roll is 0..99 and "< 60"
			// covers exactly 60 of 100 values.
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 60) {
				事件訊息文字.text = "趕跑惡犬，獲狗主感謝。膽識+1、自信+1、金錢+500";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 500;
					player.GetComponent<player_state> ().ability [0].value++;
					player.GetComponent<player_state> ().ability [2].value++;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 500;
					player.GetComponent<player_state1> ().ability [0].value++;
					player.GetComponent<player_state1> ().ability [2].value++;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					事件訊息文字.text = "趕跑惡犬卻受傷住院3回合；獲狗主感謝。自信+2、金錢+2000";
					事件訊息框.gameObject.SetActive (true);
					訊息框開啟 = true;
					player.GetComponent<player_state> ().money += 2000;
					player.GetComponent<player_state> ().ability [0].value += 2;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					事件訊息文字.text = "趕跑惡犬卻受傷住院3回合；獲狗主感謝。自信+2、金錢+2000";
					事件訊息框.gameObject.SetActive (true);
					訊息框開啟 = true;
					player.GetComponent<player_state1> ().money += 2000;
					player.GetComponent<player_state1> ().ability [0].value += 2;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			// Hidden whichever branch ran, even if player matched neither 玩家1 nor 玩家2.
			事件 [15].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 75 gives +500 money and +1 to ability entries 0 and 2. Otherwise it gives +500
	/// money, +2 to ability entry 0 and −10 HP.
	/// </summary>
	public void 是2事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 75) {
				事件訊息文字.text = "抓住小偷，獲失主感謝。膽識+1、自信+1、金錢+500";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 500;
					player.GetComponent<player_state> ().ability [0].value++;
					player.GetComponent<player_state> ().ability [2].value++;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 500;
					player.GetComponent<player_state1> ().ability [0].value++;
					player.GetComponent<player_state1> ().ability [2].value++;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "幫忙抓住小偷，雖受傷但無大礙，獲失主感謝。體力-10、自信+2、金錢+500";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 500;
					player.GetComponent<player_state> ().ability [0].value += 2;
					player.GetComponent<player_state> ().HP -= 10;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 500;
					player.GetComponent<player_state1> ().ability [0].value += 2;
					player.GetComponent<player_state1> ().HP -= 10;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [16].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 75 gives +2000 money and +1 to ability entries 0 and 6. Otherwise it gives +1
	/// to entries 0 and 6 and a raise.
	/// </summary>
	public void 是3事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 75) {
				事件訊息文字.text = "公司嘉獎你的義行，發給獎金。自信+1、抗壓+1、金錢+2000";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 2000;
					player.GetComponent<player_state> ().ability [0].value++;
					player.GetComponent<player_state> ().ability [6].value++;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 2000;
					player.GetComponent<player_state1> ().ability [0].value++;
					player.GetComponent<player_state1> ().ability [6].value++;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "害主管被開除，因而遭打傷住院3回合；但獲公司嘉獎調薪。抗壓+1~2、自信+1~2、加薪10%";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().ability [0].value++;
					player.GetComponent<player_state> ().ability [6].value++;
					// The raise is 10% of 薪資, added to 加薪 and truncated by the int cast. For
					// example, 薪資 25005 gives 2500.5, so 2500 is added.
					player.GetComponent<player_state> ().加薪 += (int)(player.GetComponent<player_state> ().薪資 * 0.1f);
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().ability [0].value++;
					player.GetComponent<player_state1> ().ability [6].value++;
					player.GetComponent<player_state1> ().加薪 += (int)(player.GetComponent<player_state1> ().薪資 * 0.1f);
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [17].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 75 picks the first text and 75 or more picks the second. Neither branch changes
	/// money or abilities; both only set phase4 and clear 觸發.
	/// </summary>
	public void 是4事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 75) {
				事件訊息文字.text = "隨機獲得道具卡1張";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().phase4 = true;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().phase4 = true;
				}
				StartCoroutine (等待 (2f));
				觸發 = false;
			} else {
				事件訊息文字.text = "被彈出的機關射傷，住院1回合，但拾獲箱底道具卡1張。";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				StartCoroutine (等待 (2f));
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().phase4 = true;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().phase4 = true;
				}
				觸發 = false;
			}
			事件 [18].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 75 takes 3000 money and adds a 10% raise to 加薪. Otherwise it adds 3000 money.
	/// </summary>
	public void 是5事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 75) {
				事件訊息文字.text = "雖遭詐騙，但老闆得知很感動而幫你調薪。金錢-3000、調薪10%";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money -= 3000;
					player.GetComponent<player_state> ().加薪 += (int)(player.GetComponent<player_state> ().薪資 * 0.1f);
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money -= 3000;
					player.GetComponent<player_state1> ().加薪 += (int)(player.GetComponent<player_state1> ().薪資 * 0.1f);
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "果然是真的！老闆出院後包了個大紅包給你。金錢+3000";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 3000;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 3000;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [19].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 75 lowers ability entry 0 by 1. Otherwise it adds 500 money.
	/// </summary>
	public void 否1事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 75) {
				事件訊息文字.text = "低頭快步走過，狗主大罵冷血。自信-1";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().ability [0].value -= 1;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().ability [0].value -= 1;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "低頭快步走過，意外撿到錢。金錢+500";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 500;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 500;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [15].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 60 lowers ability entry 0 by 1. Otherwise it adds 500 money.
	/// </summary>
	public void 否2事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 60) {
				事件訊息文字.text = "假裝沒看見、轉身就走。自信-1";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().ability [0].value -= 1;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().ability [0].value -= 1;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "跑到鄰近派出所報案，警察適時逮捕小偷，獲失主感謝。金錢+500";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 500;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 500;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [16].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// A roll under 80 lowers ability entry 0 by 1. Otherwise it adds 1000 money.
	/// </summary>
	public void 否3事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 80) {
				事件訊息文字.text = "良心不安。自信-1";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().ability [0].value -= 1;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().ability [0].value -= 1;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "不知道為什麼，辦公桌抽屜裡居然出現一個大紅包！金錢+1000";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 1000;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 1000;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [17].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// No roll: this answer always adds 500 money. The card is hidden inside each player branch, so
	/// it stays visible if player matches neither.
	/// </summary>
	public void 否4事件(){
		if (player != null) {
			事件訊息文字.text = "原來是有人掉的箱子啊！失主出現領回寶鄉，並獲報酬500元。";
			事件訊息框.gameObject.SetActive (true);
			訊息框開啟 = true;
			if (player == GM.GetComponent<Game_Manager> ().玩家1) {
				player.GetComponent<player_state> ().money += 500;
				StartCoroutine (等待 (2f));
				player.GetComponent<player_state> ().phase4 = true;
				觸發 = false;
				事件 [18].gameObject.SetActive (false);
			}
			if (player == GM.GetComponent<Game_Manager> ().玩家2) {
				player.GetComponent<player_state1> ().money += 500;
				StartCoroutine (等待 (2f));
				player.GetComponent<player_state1> ().phase4 = true;
				觸發 = false;
				事件 [18].gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// A roll under 80 adds 2000 money. Otherwise the player is dismissed with severance and loses
	/// the job.
	/// </summary>
	public void 否5事件(){
		if (player != null) {
			int ran1 = Random.Range (0, 100);
			Debug.Log (ran1);
			if (ran1 < 80) {
				事件訊息文字.text = "趕快打電話報警，因而破獲詐騙集團，獲獎金2000元。";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					player.GetComponent<player_state> ().money += 2000;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					player.GetComponent<player_state1> ().money += 2000;
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			} else {
				事件訊息文字.text = "居然是真的！老闆出院後把你開除了！被資遣，並獲遣散費";
				事件訊息框.gameObject.SetActive (true);
				訊息框開啟 = true;
				if (player == GM.GetComponent<Game_Manager> ().玩家1) {
					// 連續上班天數 / 12 is integer division and runs before the multiply. For example,
					// 薪資 20000 with 30 days gives 20000 × 2 = 40000, and any count under 12 pays
					// 0.
					int 資遣費 = player.GetComponent<player_state> ().薪資 * (player.GetComponent<player_state> ().連續上班天數 / 12);
					player.GetComponent<player_state> ().money += 資遣費;
					player.GetComponent<player_state> ().is_working = false;
					player.GetComponent<player_state> ().現職工作 = "";
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state> ().phase4 = true;
					觸發 = false;
				}
				if (player == GM.GetComponent<Game_Manager> ().玩家2) {
					int 資遣費 = player.GetComponent<player_state1> ().薪資 * (player.GetComponent<player_state1> ().連續上班天數 / 12);
					player.GetComponent<player_state1> ().money += 資遣費;
					player.GetComponent<player_state1> ().is_working = false;
					player.GetComponent<player_state1> ().現職工作 = "";
					StartCoroutine (等待 (2f));
					player.GetComponent<player_state1> ().phase4 = true;
					觸發 = false;
				}
			}
			事件 [19].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Yields a single WaitForSeconds and ends. The handlers start it without waiting on it, so
	/// their following lines run at once in the same frame.
	/// </summary>
	IEnumerator 等待(float 時間){
		yield return new WaitForSeconds (時間);
	}
		
	/// <summary>
	/// Each pass first closes a pending message box, then tries a draw for 玩家1, then for 玩家2, and
	/// finally yields to the next frame.
	/// </summary>
	IEnumerator 事件觸發(){
		while (true) {
			// While this 2-second wait runs, no draw happens, so a new card never appears under an
			// open outcome box.
			if (訊息框開啟) {
				yield return new WaitForSeconds (2f);
				訊息框開啟 = false;
				事件訊息框.gameObject.SetActive (false);
			}
			// The && checks go left to right. When player is null or is another object, the
			// comparison fails before GetComponent is called on it.
			if (player == GM.GetComponent<Game_Manager> ().玩家1 && 觸發 && player.GetComponent<player_state> ().phase4 == false) {
				// The roll is 0..99 and indexes the 100-slot table directly.
				int ran = Random.Range (0, 100);
				事件編號 = 抽事件 [ran];
				// These seven events need a job. For a jobless player the number is redrawn, but
				// nothing runs in this pass. Because 觸發 and phase4 are unchanged, the next frame
				// draws again, so these events never resolve for a jobless player.
				if (player.GetComponent<player_state> ().is_working == false && (事件編號 == 5 || 事件編號 == 6 || 事件編號 == 10 || 事件編號 == 12 || 事件編號 == 15 || 事件編號 == 18 || 事件編號 == 20)) {
					ran = Random.Range (0, 100);
					事件編號 = 抽事件 [ran];
				} else {
					// Each card that resolves shows its image for 2 seconds, applies its effect
					// after the wait, then clears 觸發 and sets phase4.
					switch (事件編號) {
					case 1: 
						// Random.Range(1000, 2501) gives 1000..2500. The amount is written into
						// the card text and then added to money.
						int ran賠償 = Random.Range (1000, 2501);
						// Adds the amount to the text, so the card shows the same value that goes
						// into money.
						事件文字 = 事件內容 [1] + ran賠償 + "元。";
						需調整文字 [0].text = 事件文字;
						事件 [0].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [0].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money += ran賠償;
						// Leaves 3 in 住院回合數 and a second amount of 600..1200 in 補償金; this class
						// does not read either one.
						住院回合數 = 3;
						可否轉運卡 = true;
						可否補償 = true;
						補償金 = Random.Range (600, 1201);
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 2:
						事件文字 = 事件內容 [2];
						事件 [1].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [1].gameObject.SetActive (false);
						住院回合數 = 1;
						可否轉運卡 = true;
						可否補償 = true;
						補償金 = Random.Range (600, 1201);
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					// Cases 3, 4 and 14 show no image and end the turn at once, with no change to
					// the player.
					case 3:
						事件文字 = 事件內容 [3];
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 4:
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;


					case 5:
						if(player.GetComponent<player_state> ().is_working == false){
							事件編號 = Random.Range(1,16);
						}else{
							// Severance uses the same integer formula as 否5事件. For example, 15000
							// with 11 days gives 15000 × 0 = 0. The job is then cleared, and the
							// day count is reset to 0.
							int 資遣費 = player.GetComponent<player_state> ().薪資 * (player.GetComponent<player_state> ().連續上班天數 / 12);
							事件文字 = 事件內容 [5] + 資遣費 + "元。";
							需調整文字 [1].text = 事件文字;
							事件 [4].gameObject.SetActive (true);
							yield return new WaitForSeconds (2f);
							事件 [4].gameObject.SetActive (false);
							player.GetComponent<player_state> ().money += 資遣費;
							player.GetComponent<player_state> ().現職工作 = null;
							player.GetComponent<player_state> ().連續上班天數 = 0;
							player.GetComponent<player_state> ().is_working = false;
							可否轉運卡 = true;
							可否補償 = true;
							觸發 = false;
							player.GetComponent<player_state> ().phase4 = true;
						}
						break;
					// Pays a flat 5000 and then removes the job, the same way case 5 does.
					case 6:
						事件文字 = 事件內容 [6];
						事件 [5].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [5].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money += 5000;
						player.GetComponent<player_state> ().現職工作 = null;
						player.GetComponent<player_state> ().連續上班天數 = 0;
						player.GetComponent<player_state> ().is_working = false;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 7:
						// The bounds give 100..1000.
						int 獎金 = Random.Range (100, 1001);
						事件文字 = 事件內容 [7] + 獎金 + "元。";
						需調整文字 [2].text = 事件文字;
						事件 [6].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [6].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money += 獎金;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 8:
						事件文字 = 事件內容 [8];
						事件 [7].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [7].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money += 1000;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 9:
						// Half of 薪資, truncated. For example, 30001 × 0.5 = 15000.5 becomes 15000.
						int 紅包 = (int)(player.GetComponent<player_state> ().薪資 * 0.5);
						事件文字 = 事件內容 [9];
						事件 [8].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [8].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money += 紅包;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 10:
						事件文字 = 事件內容 [10];
						事件 [9].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [9].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money -= 500;
						可否轉運卡 = true;
						可否補償 = true;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 11:
						// The bounds give 100..500; this amount is subtracted from money.
						int 偷竊金額 = Random.Range (100, 501);
						事件文字 = 事件內容 [11] + 偷竊金額 + "元。";
						需調整文字 [3].text = 事件文字;
						事件 [10].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [10].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money -= 偷竊金額;
						可否轉運卡 = true;
						可否補償 = true;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 12:
						事件文字 = 事件內容 [12];
						事件 [11].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [11].gameObject.SetActive (false);
						// The 10% raise is kept in 加薪, on top of the company tier, and truncates
						// toward zero, so 30000 becomes 33000.
						player.GetComponent<player_state> ().加薪 += (int)(player.GetComponent<player_state> ().薪資 * 0.1f);
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 13:
						事件文字 = 事件內容 [13];
						事件 [12].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [12].gameObject.SetActive (false);
						// HP is set to 100 outright, not raised by an amount.
						player.GetComponent<player_state> ().HP = 100;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 14:
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					case 15:
						// Integer division runs before the multiply. For example, 30004 / 8 = 3750
						// and 3750 × 4 = 15000, so any remainder below 8 is dropped.
						int 加班費 = player.GetComponent<player_state> ().薪資 / 8 * 4;
						事件文字 = 事件內容 [15] + 加班費 + "元。";
						需調整文字 [4].text = 事件文字;
						事件 [14].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [14].gameObject.SetActive (false);
						player.GetComponent<player_state> ().money += 加班費;
						觸發 = false;
						player.GetComponent<player_state> ().phase4 = true;
						break;
					// Choice cases only show their card and leave 觸發 true. The button handler
					// applies the outcome.
					case 16:
						事件 [15].gameObject.SetActive (true);
						break;
					case 17:
						事件 [16].gameObject.SetActive (true);
						break;
					case 18:
						事件 [17].gameObject.SetActive (true);
						break;
					case 19:
						事件 [18].gameObject.SetActive (true);
						break;
					case 20:
						事件 [19].gameObject.SetActive (true);
						break;
					}
					// A choice card waits here, with no new draw, until its 是/否 handler clears 觸發.
					// The played tile then lets go of the player, so a later answer skips its handlers.
					while (事件編號 >= 16 && 觸發) {
						yield return null;
					}
					// This also runs after cards that resolved on their own. Once player is null,
					// Update keeps 觸發 false until a new player is assigned.
					player = null;
				}
			}
			// Same flow as the 玩家1 block, but it reads and writes player_state1.
			if (player == GM.GetComponent<Game_Manager> ().玩家2 && 觸發 && player.GetComponent<player_state1> ().phase4 == false) {
				int ran = Random.Range (0, 100);
				事件編號 = 抽事件 [ran];
				if (player.GetComponent<player_state1> ().is_working == false && (事件編號 == 5 || 事件編號 == 6 || 事件編號 == 10 || 事件編號 == 12 || 事件編號 == 15 || 事件編號 == 18 || 事件編號 == 20)) {
					ran = Random.Range (0, 100);
					事件編號 = 抽事件 [ran];
				} else {
					switch (事件編號) {
					case 1: 
						int ran賠償 = Random.Range (1000, 2501);
						事件文字 = 事件內容 [1] + ran賠償 + "元。";
						需調整文字 [0].text = 事件文字;
						事件 [0].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [0].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money += ran賠償;
						住院回合數 = 3;
						可否轉運卡 = true;
						可否補償 = true;
						補償金 = Random.Range (600, 1201);
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 2:
						事件文字 = 事件內容 [2];
						事件 [1].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [1].gameObject.SetActive (false);
						住院回合數 = 1;
						可否轉運卡 = true;
						可否補償 = true;
						補償金 = Random.Range (600, 1201);
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 3:
						事件文字 = 事件內容 [3];
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 4:
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;


					case 5:
						if(player.GetComponent<player_state1> ().is_working == false){
							事件編號 = Random.Range(1,16);
						}else{
							int 資遣費 = player.GetComponent<player_state1> ().薪資 * (player.GetComponent<player_state1> ().連續上班天數 / 12);
							事件文字 = 事件內容 [5] + 資遣費 + "元。";
							需調整文字 [1].text = 事件文字;
							事件 [4].gameObject.SetActive (true);
							yield return new WaitForSeconds (2f);
							事件 [4].gameObject.SetActive (false);
							player.GetComponent<player_state1> ().money += 資遣費;
							player.GetComponent<player_state1> ().現職工作 = null;
							player.GetComponent<player_state1> ().連續上班天數 = 0;
							player.GetComponent<player_state1> ().is_working = false;
							可否轉運卡 = true;
							可否補償 = true;
							觸發 = false;
							player.GetComponent<player_state1> ().phase4 = true;
						}
						break;
					case 6:
						事件文字 = 事件內容 [6];
						事件 [5].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [5].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money += 5000;
						player.GetComponent<player_state1> ().現職工作 = null;
						player.GetComponent<player_state1> ().連續上班天數 = 0;
						player.GetComponent<player_state1> ().is_working = false;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 7:
						int 獎金 = Random.Range (100, 1001);
						事件文字 = 事件內容 [7] + 獎金 + "元。";
						需調整文字 [2].text = 事件文字;
						事件 [6].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [6].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money += 獎金;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 8:
						事件文字 = 事件內容 [8];
						事件 [7].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [7].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money += 1000;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 9:
						int 紅包 = (int)(player.GetComponent<player_state1> ().薪資 * 0.5);
						事件文字 = 事件內容 [9];
						事件 [8].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [8].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money += 紅包;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 10:
						事件文字 = 事件內容 [10];
						事件 [9].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [9].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money -= 500;
						可否轉運卡 = true;
						可否補償 = true;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 11:
						int 偷竊金額 = Random.Range (100, 501);
						事件文字 = 事件內容 [11] + 偷竊金額 + "元。";
						需調整文字 [3].text = 事件文字;
						事件 [10].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [10].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money -= 偷竊金額;
						可否轉運卡 = true;
						可否補償 = true;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 12:
						事件文字 = 事件內容 [12];
						事件 [11].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [11].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().加薪 += (int)(player.GetComponent<player_state1> ().薪資 * 0.1f);
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 13:
						事件文字 = 事件內容 [13];
						事件 [12].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [12].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().HP = 100;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 14:
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 15:
						int 加班費 = player.GetComponent<player_state1> ().薪資 / 8 * 4;
						事件文字 = 事件內容 [15] + 加班費 + "元。";
						需調整文字 [4].text = 事件文字;
						事件 [14].gameObject.SetActive (true);
						yield return new WaitForSeconds (2f);
						事件 [14].gameObject.SetActive (false);
						player.GetComponent<player_state1> ().money += 加班費;
						觸發 = false;
						player.GetComponent<player_state1> ().phase4 = true;
						break;
					case 16:
						事件 [15].gameObject.SetActive (true);
						break;
					case 17:
						事件 [16].gameObject.SetActive (true);
						break;
					case 18:
						事件 [17].gameObject.SetActive (true);
						break;
					case 19:
						事件 [18].gameObject.SetActive (true);
						break;
					case 20:
						事件 [19].gameObject.SetActive (true);
						break;
					}
					// Waits for a 是/否 answer, as in the 玩家1 block.
					while (事件編號 >= 16 && 觸發) {
						yield return null;
					}
					player = null;
				}
			}
			// Gives up the frame on every pass, so the endless loop never blocks the game.
			yield return new WaitForEndOfFrame ();
		}
	}
}
