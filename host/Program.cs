// The console host: does what Unity's player did. It registers the scenes, loads Menu and reads
// the player's commands, one a line, until quit or the end of input.
using System;
using System.Globalization;
using UnityEngine;

namespace Host
{
    static class Program
    {
        static void Main()
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Console.InputEncoding = System.Text.Encoding.UTF8;
            Scenes.Register();
            Engine.Load("Menu");
            // Load has already called each Start; this first frame runs Update and prints what
            // Start showed, hid or wrote.
            Engine.Frame();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "") continue;
                // Echoes a command only when input comes from a file or pipe, so a transcript
                // shows each command before its output; typed commands are already on screen.
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                // Splits off only the command word, so a click name may contain spaces; "type"
                // splits once more, so its field name cannot contain a space but its text can.
                var word = line.Split(' ', 2);
                var rest = word.Length > 1 ? word[1].Trim() : "";
                switch (word[0])
                {
                    case "click":
                        // A frame follows only a click or typing that took effect, so a rejected
                        // command does not advance game time.
                        if (Engine.Click(rest)) Engine.Frame();
                        break;
                    case "type":
                        var field = rest.Split(' ', 2);
                        if (Engine.Type(field[0], field.Length > 1 ? field[1] : "")) Engine.Frame();
                        break;
                    case "wait":
                        // The invariant culture makes "2.5" parse on any system locale; Run rounds
                        // to whole frames, so "wait 2" runs 60 frames.
                        if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Engine.Run(seconds);
                        else Console.WriteLine("wait takes seconds, as in: wait 2");
                        break;
                    case "buttons":
                        Console.WriteLine("buttons: " + string.Join(" ", Engine.Buttons()));
                        break;
                    case "quit":
                        return;
                    default:
                        Console.WriteLine("commands: click NAME, type NAME TEXT, wait SECONDS, buttons, quit");
                        break;
                }
            }
        }
    }
}
