// Runs the scripts as the engine would, reading the engine's events from standard input, one a line:
//   load NAME | frames N | touch X Y PHASE | release | hit NAME
// and printing the state after each. The argument is the save folder (else the current folder).
using System;

Engine engine = new Engine(args.Length > 0 ? args[0] : ".");
Console.WriteLine(engine.State());
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (word[0])
        {
            case "load": engine.Load(word[1]); break;
            case "frames": engine.Frames(int.Parse(word[1])); break;
            case "touch": engine.Touch(float.Parse(word[1]), float.Parse(word[2]), Enum.Parse<UnityEngine.TouchPhase>(word[3])); break;
            case "release": engine.Release(); break;
            case "hit": engine.Hit(word[1]); break;
            default: throw new FormatException("no such event");
        }
        Console.WriteLine(engine.State());
    }
    catch (Exception error)
    {
        Console.WriteLine($"skipped '{line}': {error.Message}");
    }
}
