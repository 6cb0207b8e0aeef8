// The game's three scenes, built in code as Unity's scene loading built them: the real components
// of src/ on named objects, the Inspector's values and references set here, the rest by Loading.Fill.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static class Scenes
    {
        /// <summary>
        /// Index i of 年資 names year[i] of both players (set near the end of MainScene), so the job
        /// setup below relies on this order: 0 is 門市客服, 3 遊戲設計, 5 交通運輸, 8 廠房作業.
        /// </summary>
        public static readonly string[] 年資 = { "門市客服", "管理行政", "活動行銷", "遊戲設計", "文字", "交通運輸", "旅遊", "教育", "廠房作業", "軍警保全", "醫療", "建築工地" };
        /// <summary>
        /// Index i names ability[i] and 每回合增加能力[i], and the jobs index 增加能力 and 錄用門檻 by it: 3 is
        /// 細心, 4 溝通, 6 抗壓, 7 創造.
        /// </summary>
        public static readonly string[] 能力 = { "自信", "領導", "膽識", "細心", "溝通", "人脈", "抗壓", "創造" };
        /// <summary>Tile kinds by MapByhand index, repeating, so that each lies within a roll of (0,0).</summary>
        public static readonly string[] 格子 = { "空格", "打工", "正職", "事件", "商店", "課程" };

        /// <summary>
        /// Must run before Engine.Load, since loading a name that was never registered only reports
        /// an error and builds nothing.
        /// </summary>
        public static void Register()
        {
            Engine.Register("Menu", MenuScene);
            Engine.Register("select", SelectScene);
            Engine.Register("Main", MainScene);
        }

        static void MenuScene()
        {
            var menu = new GameObject("Canvas").AddComponent<menu_script>();
            var bgm = new GameObject("bgm").AddComponent<bgm_script>();
            var load = new GameObject("LoadData").AddComponent<load_data>();
            menu.pass_value = bgm.gameObject;
            // One hidden Image serves both menu and load. It is set before Fill, which fills only
            // null fields, so neither component gets a second object of its own.
            menu.存檔頁面 = load.存檔頁面 = Loading.Ui<Image>("存檔頁面");
            Loading.Fill(menu, bgm, load);
        }

        static void SelectScene()
        {
            var canvas = new GameObject("Canvas");
            canvas.AddComponent<Animator>();
            var select = canvas.AddComponent<player_select>();
            var loader = new GameObject("levelLoader").AddComponent<levelLoader>();
            loader.loadingScreen = new GameObject("loadingScreen");
            loader.loadingScreen.SetActive(false);
            // No component refers to this start button; clicking it asks levelLoader for the Main
            // scene.
            Loading.Ui<Button>("開始遊戲").onClick.AddListener(() => loader.Loadlevel("Main"));
            Loading.Fill(select, loader);
            // knight and loli stay null until Fill above makes them, so their Animator and
            // knight_ani can only be added after it.
            foreach (var button in new[] { select.knight, select.loli })
            {
                button.gameObject.AddComponent<Animator>();
                button.gameObject.AddComponent<knight_ani>();
            }
        }

        static void MainScene()
        {
            var gm = new GameObject("GM");
            var manager = gm.AddComponent<Game_Manager>();
            var save = gm.AddComponent<save_data>();
            var p1 = Piece("玩家1");
            var ps1 = p1.AddComponent<player_state>();
            var p2 = Piece("玩家2");
            var ps2 = p2.AddComponent<player_state1>();
            var npc = Piece("NPC");
            var ns = npc.AddComponent<npc_script>();

            var board = new GameObject("map_manager");
            var map = board.AddComponent<MapByhand>();
            map.mapSizeX = 19;
            map.mapSizeY = 12;
            map.map = new GameObject[112];
            for (int i = 0; i < map.map.Length; i++) map.map[i] = new GameObject("tile" + i);
            // Start is sent here, inside the build, so that map_pos already holds what Start
            // leaves in it when the loop below reads it; cells it leaves null are skipped.
            board.SendMessage("Start");
            var tiles = new List<Component>();
            for (int x = 0; x < map.mapSizeX; x++)
                for (int y = 0; y < map.mapSizeY; y++)
                {
                    var tile = map.map_pos[x, y];
                    if (tile == null) continue;
                    // i is the cell's index in map.map, and the kind cycles through 格子 by it: i =
                    // 7 gives 7 % 6 = 1, 打工, and i / 6 = 1 makes it the second part-time job,
                    // 搬貨工讀.
                    int i = System.Array.IndexOf(map.map, tile);
                    tile.name = "tile " + x + "," + y;
                    tile.transform.position = new Vector3(x * 2.245f, y * 2.24f, 0);
                    tile.tag = 格子[i % 格子.Length];
                    if (tile.tag == "打工") tiles.Add(PartTime(tile.AddComponent<parttime_script>(), i / 格子.Length));
                    if (tile.tag == "正職") tiles.Add(Company(tile.AddComponent<company_script>(), i / 格子.Length));
                    if (tile.tag == "課程") tiles.Add(tile.AddComponent<train_class>());
                    if (tile.tag == "事件") tiles.Add(tile.AddComponent<event_setting>());
                }
            // Every course tile gets 職訓, but train_select below targets only the first course tile
            // found.
            foreach (var course in tiles.FindAll(t => t is train_class)) ((train_class)course).職訓 = true;

            var dice = Loading.Ui<Button>("骰子");
            var roll = dice.gameObject.AddComponent<BtnOnclick>();
            roll.roll_btn = dice;
            roll.GM = gm;
            roll.dice = new GameObject("dice");
            roll.dice.AddComponent<Animator>();
            roll.dice.SetActive(false);

            var ui = new GameObject("Canvas").AddComponent<UI_Manager>();
            var bag = new GameObject("背包").AddComponent<bag_system>();
            var cards = new GameObject("卡片系統").AddComponent<card_system>();
            var shop = new GameObject("卡片商店").AddComponent<Card_shop>();
            var panel = Loading.Ui<Image>("職訓面板");
            var train = panel.gameObject.AddComponent<train_select>();
            var camera = new GameObject("Main Camera").AddComponent<FollowedCamera>();
            camera.transform.position = new Vector3(0, 0, -10);
            var ending = Loading.Ui<Image>("結局圖");
            ending.gameObject.AddComponent<Button>();
            ending.gameObject.AddComponent<touch_screen>();

            // Each chained line points all its fields at one object: player 1 is the one the
            // camera follows and the one train_select starts with.
            manager.玩家1 = save.玩家1 = ns.玩家1 = ui.player = bag.玩家 = train.現在玩家 = camera.player = p1;
            manager.玩家2 = save.玩家2 = ns.玩家2 = ui.player_k = bag.玩家2 = p2;
            manager.NPC = save.NPC = bag.NPC = npc;
            manager.map_manager = ps1.map_manager = ps2.map_manager = board;
            manager.卡片系統 = save.背包系統 = bag.卡片系統 = shop.卡片系統 = cards.gameObject;
            manager.骰子 = ps1.骰子 = ps2.骰子 = dice;
            manager.結局圖 = ending;
            manager.npc_ui = ns.自己的UI = Hidden("NPC_UI");
            ps1.自己的UI = Hidden("P1_UI");
            ps2.自己的UI = Hidden("P2_UI");
            ps1.檔板 = Hidden("檔板");
            save.存檔頁面 = Hidden("存檔頁面");
            ps1.GM = ps2.GM = ns.GM = camera.GM = gm;
            ps1.職訓面板 = panel;
            ps2.auto = true;
            ui.bag = bag.卡片包 = Loading.Ui<Image>("卡片包");
            bag.卡片包.gameObject.AddComponent<Animator>();
            foreach (var piece in new[] { p1, p2, npc })
            {
                var mover = piece.GetComponent<player_scrpit1>();
                mover.roll_btn = dice;
                mover.mapManger = board;
                mover.speed = 6f;
                piece.transform.position = map.map[0].transform.position + new Vector3(0, 0.5f, -1.06f);
            }
            var events = tiles.FindAll(t => t is event_setting).ConvertAll(t => (event_setting)t);
            // Only events[0] is given GM and the scene's other references here; Share copies them
            // to the other event tiles after the first Fill.
            events[0].GM = gm;
            train.target = tiles.Find(t => t is train_class).gameObject;

            var scene = new List<Component> { manager, save, p1.GetComponent<player_scrpit1>(), ps1, p2.GetComponent<player_scrpit1>(), ps2,
                npc.GetComponent<player_scrpit1>(), ns, roll, ui, bag, cards, shop, train, events[0] };
            // Event tiles other than events[0] stay out of this Fill. Filled together, each would
            // get its own UI objects, renamed after its object, instead of sharing one set.
            scene.AddRange(tiles.FindAll(t => !(t is event_setting)));
            Loading.Fill(scene.ToArray());
            // Share runs after the first Fill so that events[0]'s UI objects exist. The second
            // Fill then gives each event tile what Share does not copy, such as strings and
            // serializable class instances.
            foreach (var e in events) Share(events[0], e);
            Loading.Fill(events.ToArray());

            // The notices that each turn shows and hides itself start hidden, as the scene held them.
            foreach (var notice in new[] { ps1.扣錢加體, ps1.負債, ps1.破產, ps2.扣錢加體, ps2.負債, ps2.破產 }) notice.gameObject.SetActive(false);
            // Starting values: day 1, and 50 HP and 3000 money for each player.
            manager.天數 = 1;
            ps1.HP = ps2.HP = 50;
            ps1.money = ps2.money = 3000;
            // Fill sized year at 12 and ability and 每回合增加能力 at 8, the lengths of 年資 and 能力, so
            // these loops name every element.
            for (int i = 0; i < 年資.Length; i++) ps1.year[i].name = ps2.year[i].name = 年資[i];
            for (int i = 0; i < 能力.Length; i++)
                ps1.ability[i].name = ps2.ability[i].name = ps1.每回合增加能力[i].name = ps2.每回合增加能力[i].name = 能力[i];
            Cards(cards);
            shop.卡片名稱 = new[] { "加薪", "體力", "活力", "精神" };
        }

        static GameObject Piece(string name)
        {
            var piece = new GameObject(name);
            piece.AddComponent<player_scrpit1>();
            piece.AddComponent<Animator>();
            piece.AddComponent<SpriteRenderer>();
            return piece;
        }

        static GameObject Hidden(string name)
        {
            var g = new GameObject(name);
            g.SetActive(false);
            return g;
        }

        /// <summary>The event tiles share one set of event UI, as the scene held.</summary>
        static void Share(Component from, Component to)
        {
            // Copies each public field whose type is a UnityEngine.Object or an array of them;
            // array covariance lets Text[] or Button[] pass the Object[] test. Arrays are copied
            // by reference, so all event tiles share one array.
            foreach (var f in from.GetType().GetFields())
                if (typeof(Object).IsAssignableFrom(f.FieldType) || typeof(Object[]).IsAssignableFrom(f.FieldType))
                    f.SetValue(to, f.GetValue(from));
        }

        /// <summary>Two part-time jobs, taking turns along the board (n counts from (0,0) in MapByhand's order).</summary>
        static Component PartTime(parttime_script job, int n)
        {
            // Fill comes first so that 增加能力 (8) and 增加年資 (12) exist, with an instance in each
            // element, before they are indexed.
            Loading.Fill(job);
            // Even n gives 發傳單: base 300, 扣除體力 5, raising 溝通 (4) and 門市客服 (0). Odd n gives 搬貨工讀:
            // 400, 8, 抗壓 (6) and 廠房作業 (8).
            bool flyers = n % 2 == 0;
            job.工作名稱 = flyers ? "發傳單" : "搬貨工讀";
            job.基數 = flyers ? 300 : 400;
            job.扣除體力 = flyers ? 5 : 8;
            job.增加能力[flyers ? 4 : 6].value = 1;
            job.增加年資[flyers ? 0 : 8].value = 1;
            return job;
        }

        /// <summary>
        /// Three companies in different categories, taking turns along the board: the first asks
        /// 細心 and 創造 of 10, which neither heroine has at the start; the second asks nothing.
        /// </summary>
        static Component Company(company_script job, int n)
        {
            Loading.Fill(job);
            var kind = n % 3;
            job.工作名稱 = new[] { "遊戲美術設計", "便利商店店員", "物流司機" }[kind];
            // 錄用加成 and the 增加年資 name are the same 年資 entry: 遊戲設計, 門市客服 or 交通運輸.
            job.錄用加成 = job.增加年資.name = new[] { "遊戲設計", "門市客服", "交通運輸" }[kind];
            job.基數 = new[] { 1800, 900, 1200 }[kind];
            // 年資10, 年資20 and 年資30 are the base plus 200, 400 and 700: kind 1, with base 900, gives
            // 1100, 1300 and 1600.
            job.年資10 = job.基數 + 200;
            job.年資20 = job.基數 + 400;
            job.年資30 = job.基數 + 700;
            job.扣除體力 = new[] { 10, 8, 12 }[kind];
            job.增加能力[new[] { 7, 4, 6 }[kind]].value = 1;
            // Kind 0 asks 10 of 細心 (3) and 創造 (7), kind 2 asks 1 of 抗壓 (6), and kind 1 leaves 錄用門檻
            // as Fill made it.
            if (kind == 0) job.錄用門檻[3].value = job.錄用門檻[7].value = 10;
            if (kind == 2) job.錄用門檻[6].value = 1;
            return job;
        }

        /// <summary>card_system's cards: cards[i].功能 = i + 1, named as bag_system's prompts; cards[10] is the blank card.</summary>
        static void Cards(card_system system)
        {
            var names = new[] { "金錢", "年資", "加薪", "證明", "紅利", "體力", "活力", "精神", "召喚", "均富" };
            for (int i = 0; i < names.Length; i++)
            {
                // Ten cards are set, but Fill sized cards at 11, so cards[10] keeps what Fill gave
                // it. Prices rise by 100 per card: 證明, at i = 3, has 功能 4 and price 800.
                system.cards[i].name = names[i];
                system.cards[i].功能 = i + 1;
                system.cards[i].price = 500 + 100 * i;
                system.cards[i].card_image = new Sprite(names[i]);
            }
        }
    }
}
