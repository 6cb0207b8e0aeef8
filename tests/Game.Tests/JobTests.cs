using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, played as the player plays it.</summary>
public class JobTests : Play
{
    /// <summary>
    /// GameObject.Find skips hidden and destroyed objects, so Shown is false for both.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name) != null; }
    /// <summary>
    /// If no active object has that name, Find returns null and this lookup throws.
    /// </summary>
    static string Text(string name) { return Find<Text>(name).text; }

    [Fact]
    public void Serial_code_a_wrong_code_is_refused_the_right_one_unlocks_once_and_back_closes_the_entry()
    {
        Engine.Load("Menu");
        Engine.Frame();
        var menu = Find<menu_script>("Canvas");
        var bgm = Find<bgm_script>("bgm");
        Click("輸入序號");
        Engine.Type("序號", "ABC");
        Click("輸入確認");
        Assert.True(menu.輸入錯誤頁面.gameObject.activeSelf);
        Assert.Equal(0, bgm.解鎖角色);
        Click("輸入錯誤確認");

        // The serial list is replaced with one known code so that the test can enter a valid one.
        menu.一堆序號 = new[] { "TEST-1" };
        Click("輸入序號");
        Engine.Type("序號", "TEST-1");
        Click("輸入確認");
        Assert.True(menu.輸入正確頁面.gameObject.activeSelf);
        Assert.Equal(1, bgm.解鎖角色);

        Click("輸入序號");
        Click("menu_script.返回");
        Assert.False(menu.輸入序號頁面.gameObject.activeSelf);
        Click("輸入正確確認");
        // Once the right code has been accepted, the entry button is no longer found, so the
        // unlock can happen only once.
        Assert.False(Shown("輸入序號"));
    }

    [Fact]
    public void Loading_screen_shows_its_progress_drops_the_music_and_loads_the_game()
    {
        Engine.Load("Menu");
        Engine.Frame();
        Click("start_btn");
        var loader = Find<levelLoader>("levelLoader");
        Click("開始遊戲");
        Assert.True(loader.loadingScreen.activeSelf);
        // The music object is already gone at the click that starts the game, before any frame
        // runs.
        Assert.Null(GameObject.Find("bgm"));
        Engine.Frame();
        // One frame in, the loader shows 25 %, and the slider agrees at 0.25 to three decimals.
        Assert.Equal("25 %", loader.loading趴數.text);
        Assert.Equal(0.25f, loader.slider.value, 3);
        // The game scene's GM must appear within 1 second, which is 30 frames.
        RunUntil(() => Shown("GM"), 1);
    }

    [Fact]
    public void A_whole_day_player_1_pays_and_rolls_player_2_and_the_npc_play_and_day_2_shows_on_player_1s_day_text()
    {
        // HP is set half a second in, before the day's step runs. Engine.Run(5) then takes the 200
        // daily cost off the starting 3000, leaving 2800, and raises HP from 40 to 45.
        NewGame("loli", 0.5f);
        P1.HP = 40;
        Engine.Run(5);
        Assert.Equal((2800, 45), (P1.money, P1.HP));
        // The check asks for a 6 on the die and then a 1 on the fork draw, in the order the game
        // takes them, which leaves player 1 at (6,0).
        Roll(6, r => r.Next(1, 3) == 1);
        Assert.Equal((6, 0), (Find<player_scrpit1>("玩家1").tileX, Find<player_scrpit1>("玩家1").tileY));
        // 回合 goes 1, 2, 3 for player 1, player 2 and the NPC, and returns to 1 as 天數 rises.
        RunUntil(() => GM.回合 == 2, 5);
        Engine.Frame();
        Assert.True(Find<player_state1>("玩家2").my_turn);
        RunUntil(() => GM.回合 == 3, 30);
        var npc = Find<npc_script>("NPC");
        int before = P1.money;
        // When the NPC reaches phase1, jobless player 1 has gained exactly 300.
        RunUntil(() => npc.phase1, 15);
        Assert.Equal(before + 300, P1.money);
        RunUntil(() => GM.回合 == 1, 30);
        Assert.Equal(2, GM.天數);
        Engine.Frame();
        Assert.True(P1.my_turn);
        Assert.Equal("Day 2", P1.天數文字.text);
        Assert.Equal(0, Engine.Errors);
    }

    [Theory]
    [InlineData("player_state.確定打工", 50, 3100, 1)]
    [InlineData("player_state.打工返回", 50, 2800, 0)]
    [InlineData(null, 3, 2800, 0)]
    public void Part_time_tile_pays_on_accepting_changes_nothing_on_declining_and_turns_away_the_tired(string answer, int hp, int money, int gain)
    {
        NewGame();
        P1.HP = hp;
        Roll(1);
        // With HP 3, the tiredness notice shows instead of the job offer.
        Assert.Equal(answer == null, P1.體力不足.gameObject.activeSelf);
        Assert.Equal(answer != null, P1.應徵打工.gameObject.activeSelf);
        if (answer != null) Click(answer);
        else Click("player_state.體力不足確認");
        Assert.True(P1.phase4);
        // Loli's ability[4] starts at 2, so subtracting 2 gives the gain. Accepting adds 300 to
        // the 2800, costs 5 HP, and adds one to ability[4] and to year[0].
        Assert.Equal((money, hp - 5 * gain, gain, gain), (P1.money, P1.HP, P1.ability[4].value - 2, P1.year[0].value));
    }

    [Fact]
    public void Full_time_tile_hires_a_strong_player_who_is_paid_the_next_day_and_a_weak_one_gets_no_offer()
    {
        NewGame();
        Roll(2);
        Assert.False(P1.應徵正職.gameObject.activeSelf);
        Assert.True(P1.phase4);

        // Fresh gives a new engine with the same save file, so the second case starts clean.
        Fresh();
        NewGame();
        // Abilities of 30 all round are enough for the game art job that the first case was not
        // offered.
        foreach (var a in P1.ability) a.value = 30;
        Roll(2);
        Click("player_state.確認應徵");
        Click("player_state.確認應徵2");
        Click("player_state.錄取成功確認");
        Assert.Equal(("遊戲美術設計", 1800, 2, 0), (P1.現職工作, P1.薪資, P1.job_tileX, P1.job_tile_Y));
        RunUntil(() => GM.天數 == 2 && P1.my_turn, 60);
        int before = P1.money;
        RunUntil(() => P1.phase2, 10);
        // On the next day, player 1 pays the 270 daily cost (15% of 1800) and receives the 1800
        // salary, and year[3] counts one year in that category.
        Assert.Equal(before - 270 + 1800, P1.money);
        Assert.Equal(1, P1.year[3].value);
    }

    [Fact]
    public void Vocational_course_starts_on_confirming_runs_the_next_day_and_back_starts_nothing()
    {
        NewGame();
        Roll(5, r => r.Next(1, 3) == 1);
        Assert.True(P1.職訓面板.gameObject.activeSelf);
        Click("train_select.返回");
        Assert.False(P1.上課中);
        Assert.True(P1.phase4);

        Fresh();
        NewGame();
        Roll(5, r => r.Next(1, 3) == 1);
        Click("選項0");
        Click("確定");
        Assert.Equal((true, 5, 300, 5), (P1.上課中, P1.上課天數, P1.上課費用, P1.上課消耗體力));
        // Option 0 adds these amounts to the abilities each turn for the 5 days of the course.
        Assert.Equal(new[] { 1, 0, 0, 3, 0, 0, 0, 2 }, P1.每回合增加能力.Select(a => a.value));
        RunUntil(() => GM.天數 == 2 && P1.my_turn, 60);
        int money = P1.money;
        RunUntil(() => P1.phase2, 10);
        // The first course day takes the 200 daily cost and the 300 fee, and leaves 4 days.
        Assert.Equal((money - 200 - 300, 4), (P1.money, P1.上課天數));
        // Loli's 7, 5, 3, 0, 2, 1, 1, 6 plus the per-turn 1, 0, 0, 3, 0, 0, 0, 2 gives 8, 5, 3, 3,
        // 2, 1, 1, 8.
        Assert.Equal(new[] { 8, 5, 3, 3, 2, 1, 1, 8 }, P1.ability.Select(a => a.value));
    }

    [Fact]
    public void Event_tile_plays_a_plain_card_and_a_choice_card_waits_for_its_answer()
    {
        NewGame();
        // Seed finds the first seed whose System.Random draws pass the check, and the check must
        // take the draws in the game's own order: die first, then the card draw. Here that is a 3
        // to reach the event tile at (3,0), then a card from 31 to 38.
        Seed(r => r.Next(1, 7) == 3 && r.Next(0, 100) is >= 31 and <= 38);
        Click("骰子");
        Engine.Run(6);
        // 3800 is the 2800 left after the day's cost plus 1000 from the card.
        Assert.Equal(3800, P1.money);
        Assert.True(P1.phase4);

        Fresh();
        NewGame();
        Seed(r => r.Next(1, 7) == 3 && r.Next(0, 100) < 5);
        int before = P1.money;
        Click("骰子");
        Engine.Run(6);
        Assert.InRange(P1.money - before, 1000, 2500);

        Fresh();
        NewGame();
        // A card draw from 69 to 73 opens the choice card 事件[15], and phase4 stays false until it
        // is answered.
        Seed(r => r.Next(1, 7) == 3 && r.Next(0, 100) is >= 69 and <= 73);
        Click("骰子");
        Engine.Run(6);
        var events = GameObject.Find("tile 3,0").GetComponent<event_setting>();
        Assert.True(events.事件[15].gameObject.activeSelf);
        Assert.False(P1.phase4);
        // This reseed sets the draw that the answer takes: 75 or over, with 否1, leaves 3300, which
        // is 500 above 2800.
        Seed(r => r.Next(0, 100) >= 75);
        Click("否1");
        Assert.Equal(3300, P1.money);
        Assert.True(P1.phase4);
    }

    [Fact]
    public void Bag_holds_three_stamina_cards_on_day_1_sells_one_for_its_price_and_using_one_applies_it()
    {
        NewGame();
        P1.HP = 40;
        Click("bag_btn");
        var bag = Find<bag_system>("背包");
        int money = P1.money;
        // Selling with no card chosen changes neither the money nor the count.
        Click("販賣");
        Assert.Equal((money, "持有×03"), (P1.money, bag.持有數_文字[0].text));
        Click("bag_system.卡片0");
        Click("販賣");
        Assert.Equal((money + bag.cards[0].price, "持有×02"), (P1.money, bag.持有數_文字[0].text));
        Click("使用");
        // The stamina card raises HP from 40 to 48, and the count drops to 1.
        Assert.Equal((48, 1), (P1.HP, bag.cards[0].持有數));
        // Bag slot 0 holds the card system's cards[5], the card that was just used.
        Assert.Equal(Find<card_system>("卡片系統").cards[5], bag.cards[0]);
        Assert.True(bag.卡片提示[3].gameObject.activeSelf);
    }

    [Fact]
    public void Status_panel_lists_years_and_abilities_with_the_index_and_back_clears_them()
    {
        NewGame();
        Click("avator_btn");
        // The year text has twelve non-empty lines.
        Assert.Equal(12, Text("year_text").Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Equal("自信\n領導\n膽識\n細心\n溝通\n人脈\n抗壓\n創造\n", Text("ability_text"));
        // These are loli's starting ability values, one per line, in the order of the names above.
        Assert.Equal("7\n5\n3\n0\n2\n1\n1\n6\n", Text("ability_num"));
        Assert.Equal("綜合能力指數 0.5", Text("average_ability"));
        Click("return_btn");
        // Back empties all three texts.
        Assert.Equal("", Text("year_text") + Text("ability_text") + Text("ability_num"));
    }

    [Fact]
    public void Save_and_load_a_slot_brings_the_game_back_each_players_job_tile_included_and_player_1s_turn_writes_the_automatic_slot()
    {
        NewGame();
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.天數 == 2 && P1.my_turn, 60);
        Engine.Run(5);
        Click("bag_btn");
        Click("bag_system.卡片0");
        Click("使用");
        // The job tiles are set after the automatic save and before the manual save to slot 1, so
        // only the manual slot can bring them back.
        P1.job_tileX = 2;
        Find<player_state1>("玩家2").job_tileX = 8;
        var saved = (P1.money, P1.HP, Find<player_scrpit1>("玩家2").tileX, Find<player_scrpit1>("玩家2").tileY, P1.ability.Sum(a => a.value));
        // The game wrote the automatic slot at the start of player 1's day-2 turn, with no save
        // click.
        Assert.Equal(2, PlayerPrefs.GetInt("day_auto"));
        Assert.Equal(P1.money, PlayerPrefs.GetInt("money_1_auto"));
        Click("開啟存檔頁面");
        Click("存檔1");

        // Only the save file survives Fresh, so everything checked below must come from slot 1.
        Fresh();
        Engine.Load("Menu");
        Engine.Frame();
        Click("載入存檔");
        // The load page shows slot 1's money with digit grouping (N0) and the day out of 120.
        Assert.Equal((saved.money.ToString("N0"), "Day2/120"), (Text("money1"), Text("day1")));
        Click("存檔1");
        Click("確定");
        Engine.Run(2);
        Assert.Equal(2, GM.天數);
        Assert.Equal(saved, (P1.money, P1.HP, Find<player_scrpit1>("玩家2").tileX, Find<player_scrpit1>("玩家2").tileY, P1.ability.Sum(a => a.value)));
        Assert.Equal((6, 0), (Find<player_scrpit1>("玩家1").tileX, Find<player_scrpit1>("玩家1").tileY));
        // Three stamina cards less the one used leaves 2 after loading.
        Assert.Equal(2, Find<card_system>("卡片系統").cards[5].持有數);
        Assert.Equal((2, 8), (P1.job_tileX, Find<player_state1>("玩家2").job_tileX));
    }

    [Theory]
    [InlineData(61, 0, "低下結局 - 流落街頭的遊民", 0)]
    [InlineData(0, 35, "高階結局 - 分店經理", 5)]
    [InlineData(0, 45, "人上人結局 - 企業老闆", 6)]
    public void Ending_on_day_121_names_player_1s_ending_and_its_picture_returns_to_the_menu(int idle, int contacts, string ending, int picture)
    {
        NewGame();
        GM.天數 = 120;
        P1.無業次數 = idle;
        // Only the contacts cases raise every ability to 30, and ability[5] is then set on its
        // own. The idle case keeps loli's other abilities with contacts at 0.
        if (contacts > 0) foreach (var a in P1.ability) a.value = 30;
        P1.ability[5].value = contacts;
        P1.money = 250000;
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.天數 == 121, 60);
        Engine.Frame();
        // Day 121 brings up the game-over panel. Its button leads to the ending text, and its
        // confirm button to the picture.
        Assert.True(GM.遊戲結束.gameObject.activeSelf);
        Click("遊戲結束_BTN");
        Assert.True(GM.結局提示框.gameObject.activeSelf);
        Assert.Equal(ending, GM.結局提示框文字.text);
        Click("結局確認");
        // L_結局 holds one picture per ending: 0 for the idle case, 5 and 6 for contacts of 35 and
        // 45.
        Assert.Equal(GM.L_結局[picture], GM.結局圖.sprite);
        Click("結局圖");
        Engine.Frame();
        // Clicking the picture and running one frame brings back the menu's start button.
        Assert.NotNull(GameObject.Find("start_btn"));
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void Npc_stopping_on_player_1s_tile_pays_player_1_a_bonus()
    {
        NewGame();
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.回合 == 3, 40);
        // r.Next(0, 48) >= 0 passes for every seed, but it uses up the draw the game takes before
        // the NPC's die, so the 6 and the fork draw that follow line up.
        Seed(r => r.Next(0, 48) >= 0 && r.Next(1, 7) == 6 && r.Next(1, 3) == 1);
        var npc = Find<npc_script>("NPC");
        RunUntil(() => npc.phase1, 15);
        int before = P1.money;
        RunUntil(() => npc.phase3, 15);
        Assert.InRange(P1.money - before, 1000, 2000);
        // The message repeats the exact amount that player 1 gained.
        Assert.Equal("給予零用金" + (P1.money - before) + "元\n請繼續加油!", Text("給錢2_文字"));
    }

    [Fact]
    public void Camera_follows_the_piece_whose_turn_it_is()
    {
        NewGame();
        var camera = GameObject.Find("Main Camera").transform;
        // The camera's offset from player 1 is taken before anything moves, and both later checks
        // use that same offset.
        var offset = camera.position - GameObject.Find("玩家1").transform.position;
        Roll(2, r => r.Next(1, 7) == 1);
        // Vector3 == allows a distance under 1e-5, so small float error in following does not fail
        // the check.
        Assert.True(camera.position == GameObject.Find("玩家1").transform.position + offset);
        RunUntil(() => Find<player_scrpit1>("玩家2").tileX == 1, 15);
        Engine.Run(1);
        var p2 = GameObject.Find("玩家2").transform.position;
        // This makes sure the two pieces stand apart, so the camera check can tell which piece it
        // follows.
        Assert.True(p2 != GameObject.Find("玩家1").transform.position);
        Assert.True(camera.position == p2 + offset);
    }
}
