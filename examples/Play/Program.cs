// The host's part of the game: builds the game scene, then runs the commands of standard input, one a line.
// Arguments: width depth seed [enemy]
using System.Globalization;
using System.Linq;
using UnityEngine;
using static System.Console;

// Expects width, depth and seed as integers in that order. The enemy is on when any argument is
// the word "enemy". A missing or unparsable number prints the usage and ends with exit code 1.
if (args.Length < 3 || !int.TryParse(args[0], out int width) || !int.TryParse(args[1], out int depth) || !int.TryParse(args[2], out int seed))
{
    WriteLine("usage: Play WIDTH DEPTH SEED [enemy] < commands");
    return 1;
}
GameScene scene = GameScene.Build(width, depth, seed, args.Contains("enemy"));
string line;
// Reads one command a line until standard input ends. Runs of spaces split the words, so a blank
// line has no first word and falls to the default case.
while ((line = ReadLine()) != null)
{
    string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    switch (words.FirstOrDefault())
    {
        // The invariant culture makes "1.5" parse with a dot on any machine. Engine.Run turns it
        // into round(1.5 / 0.02) = 75 frames.
        case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
            Engine.Run(seconds);
            break;
        // The key name must match a KeyCode member exactly. Pressing and then running one frame
        // lets that frame's Update calls see the key as down, and the key is released when the
        // frame ends.
        case "key" when words.Length == 2 && System.Enum.TryParse(words[1], out KeyCode key):
            Engine.Press(key);
            Engine.Frame(Engine.Step);
            break;
        case "click" when words.Length == 2:
            // Click gives false when no pause menu exists, its panel is hidden, or no button has
            // that name.
            if (!scene.Click(words[1]))
                WriteLine($"no {words[1]} button on screen");
            break;
        case "enter" when words.Length == 3:
            // Before spawning there is no player or enemy. The mover is then null, and the target
            // is null with it, so one message covers both failures.
            GameObject mover = words[1] == "player" ? scene.Player : words[1] == "enemy" ? scene.Enemy : null;
            GameObject target = mover == null ? null : words[2] == "trap" ? scene.NearestTrap(mover) : words[2] == "exit" ? scene.Exit : null;
            if (target == null)
                WriteLine($"no {words[1]} or {words[2]} there");
            else
                GameScene.Enter(mover, target);
            break;
        // Before the player exists, the when clause fails and the command falls through to the
        // default case.
        case "gameover" when scene.Player != null:
            scene.GameOver();
            break;
        case "show":
            Show();
            break;
        default:
            WriteLine($"not understood, or not there: {line}");
            break;
    }
}
return 0;

// The loading camera's top view, one character a 5-unit square, far side first; then the state of the menus.
void Show()
{
    // A later mark in this string covers an earlier one. A player on the exit's node shows 'P'.
    // Blank and '\0' are not in the string, so both rank -1 and never overwrite anything.
    const string marks = "+#TEXP"; // pillar, wall, trap, exit, enemy, player: a later mark covers an earlier one
    // One character per node of the same (2w+1) by (2d+1) grid that GridMaker uses.
    char[,] view = new char[2 * MazeGenerator._mazeWidth + 1, 2 * MazeGenerator._mazeDepth + 1];
    foreach (Transform transform in Object.FindObjectsOfType<Transform>())
    {
        GameObject o = transform.gameObject;
        char mark = o.CompareTag("Player") ? 'P' : o.CompareTag("Enemy") ? 'X' : o.CompareTag("Finish") ? 'E'
            : o.GetComponent<Trap>() != null ? 'T' : o.GetComponent<Edge>() != null ? '#' : o.name.StartsWith("Pillar") ? '+' : ' ';
        Vector3 node = transform.position - scene.Maze.mazeOffset;
        // Example: an object at mazeOffset + (15, 0, 10) lands on node (3, 2), a wall slot.
        // Objects off the grid, such as the camera or prefabs placed elsewhere, fail the bounds
        // check and are skipped.
        int i = Mathf.RoundToInt(node.x / 5), j = Mathf.RoundToInt(node.z / 5);
        if (i >= 0 && j >= 0 && i < view.GetLength(0) && j < view.GetLength(1) && marks.IndexOf(mark) > marks.IndexOf(view[i, j]))
            view[i, j] = mark;
    }
    // Rows run from the highest j down, so +z is printed at the top and i runs left to right.
    for (int j = view.GetLength(1) - 1; j >= 0; j--)
        WriteLine(new string(Enumerable.Range(0, view.GetLength(0)).Select(i => view[i, j] == '\0' ? ' ' : view[i, j]).ToArray()));
    WriteLine($"pause panel shown: {scene.PausePanel.activeSelf}; game-over screen shown: {scene.GameOverScreen.activeSelf}");
    WriteLine($"cursor: {Cursor.lockState}, visible: {Cursor.visible}; time scale: {Time.timeScale}");
    if (scene.Player != null)
        WriteLine($"rotateCamera: {scene.Player.GetComponent<FirstPersonController>().rotateCamera}; "
            + $"paused: {scene.Player.GetComponent<PauseMenuController>().IsPaused()}; "
            + $"game over: {scene.Player.GetComponent<GameOverController>().IsGameOver()}; "
            + $"finished: {scene.Player.GetComponent<FinishStatsController>().IsFinished()}");
    if (scene.Enemy != null)
        WriteLine($"enemy speed: {Unit.speed}");
    // LoadScene and Quit only record their request in Engine, so the run goes on after either.
    if (Engine.SceneAsked != null)
        WriteLine($"scene asked for: {Engine.SceneAsked}");
    if (Engine.QuitAsked)
        WriteLine("quitting asked for");
}
