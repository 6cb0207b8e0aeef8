// What Unity's scene loading gives every component, for the scenes the host builds in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Host
{
    public static class Loading
    {
        /// <summary>The sizes the code indexes, by "type.field" or by field name. Arrays not listed load empty.</summary>
        static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
        {
            ["year"] = 12, ["ability"] = 8, ["每回合增加能力"] = 8, ["is_added"] = 8,
            ["bag_system.cards"] = 7, ["is_select"] = 7, ["is_count"] = 7, ["卡片"] = 7, ["持有數_文字"] = 7,
            ["卡片提示"] = 8, ["卡片提示確定"] = 8, ["card_system.cards"] = 11,
            ["存檔"] = 4, ["slect_bar"] = 4, ["avator"] = 4, ["money"] = 4, ["day"] = 4, ["工作icon"] = 4, ["工作文字"] = 4,
            ["Money"] = 4, ["Day"] = 4, ["char_number"] = 4, ["tileX"] = 3, ["tile_Y"] = 3, ["unit_dir"] = 3,
            ["hp"] = 2, ["moneyy"] = 2, ["salary"] = 2, ["minius"] = 2, ["minius_cnt"] = 2, ["hp_cost_work"] = 2,
            ["hp_cost_class"] = 2, ["work_combo"] = 2, ["passwork_combo"] = 2, ["classday"] = 2, ["class_cost"] = 2,
            ["year_1"] = 12, ["year_2"] = 12, ["ability_1"] = 8, ["ability_2"] = 8, ["card_record"] = 10,
            ["事件內容"] = 21, ["事件"] = 20, ["需調整文字"] = 5, ["增加能力"] = 8, ["錄用門檻"] = 8,
            ["parttime_script.增加年資"] = 12, ["選項"] = 12, ["選項文字"] = 12, ["ability_slider"] = 8,
            ["ability_slider_k"] = 8, ["K_結局"] = 8, ["L_結局"] = 8, ["卡片圖案"] = 4, ["所持數量"] = 4, ["卡片名稱"] = 4,
        };

        static readonly Type[] ui = { typeof(Button), typeof(Text), typeof(Image), typeof(Slider) };

        /// <summary>A UI object of that name: a Button gets an Image beside it, an Image starts hidden.</summary>
        public static T Ui<T>(string name) where T : Component, new()
        {
            var g = new GameObject(name);
            var c = g.AddComponent<T>();
            if (c is Button) g.AddComponent<Image>();
            if (c is Image) g.SetActive(false);
            return c;
        }

        /// <summary>
        /// Fills what the scene file left to Unity: "" for a null string, a new instance for a null
        /// serializable class, a blank sprite, arrays at the sizes the code indexes, and a new UI
        /// object for each null Button, Text, Image or Slider, named after its field (and index);
        /// names two components would share become "type.field", then "object.field".
        /// </summary>
        public static void Fill(params Component[] scene)
        {
            var slots = new List<(Component c, FieldInfo f, int i, string name)>();
            foreach (var c in scene)
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                    var type = f.FieldType;
                    if (type.IsArray)
                    {
                        var array = (Array)f.GetValue(c);
                        if (array == null) f.SetValue(c, array = Array.CreateInstance(type.GetElementType(), Size(c, f)));
                        for (int i = 0; i < array.Length; i++)
                            if (array.GetValue(i) == null)
                            {
                                if (ui.Contains(type.GetElementType())) slots.Add((c, f, i, f.Name + i));
                                else array.SetValue(New(type.GetElementType(), f.Name + i, true), i);
                            }
                    }
                    else if (f.GetValue(c) == null)
                    {
                        if (ui.Contains(type)) slots.Add((c, f, -1, f.Name));
                        else f.SetValue(c, New(type, f.Name, true));
                    }
                }
            var taken = slots.GroupBy(s => s.name).Where(g => g.Select(s => (s.c, s.f)).Distinct().Count() > 1).SelectMany(g => g).ToList();
            var byType = taken.Select(s => (s.c, s.f)).Distinct()
                .GroupBy(s => s.c.GetType().Name + "." + s.f.Name).ToDictionary(g => g.Key, g => g.Count());
            foreach (var s in slots)
            {
                var name = s.name;
                if (taken.Any(t => t.c == s.c && t.f == s.f))
                    name = (byType[s.c.GetType().Name + "." + s.f.Name] > 1 ? s.c.gameObject.name : s.c.GetType().Name) + "." + s.name;
                var type = s.f.FieldType.IsArray ? s.f.FieldType.GetElementType() : s.f.FieldType;
                var made = (Component)typeof(Loading).GetMethod(nameof(Ui)).MakeGenericMethod(type).Invoke(null, new object[] { name });
                if (s.i < 0) s.f.SetValue(s.c, made);
                else ((Array)s.f.GetValue(s.c)).SetValue(made, s.i);
            }
        }

        static int Size(Component c, FieldInfo f)
        {
            return sizes.TryGetValue(c.GetType().Name + "." + f.Name, out var n) || sizes.TryGetValue(f.Name, out n) ? n : 0;
        }

        /// <summary>What Unity loads for an unset value: "", a blank sprite (top level), a new serializable instance.</summary>
        static object New(Type type, string name, bool topLevel)
        {
            if (type == typeof(string)) return "";
            if (type == typeof(Sprite)) return topLevel ? new Sprite(name) : null;
            if (!type.IsClass || typeof(Object).IsAssignableFrom(type) || !type.IsDefined(typeof(SerializableAttribute), false)) return null;
            var made = Activator.CreateInstance(type);
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType.IsArray && f.GetValue(made) is Array array)
                {
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) == null) array.SetValue(New(f.FieldType.GetElementType(), f.Name + i, false), i);
                }
                else if (f.GetValue(made) == null) f.SetValue(made, New(f.FieldType, f.Name, false));
            }
            return made;
        }
    }
}
