// Plays Unity's part: builds scene 0 and clicks what each typed line names: 1 to 9 or r (retry).
using System;
using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;

// Stays null until LoadScene runs BuildBoard, which must happen before the loop reads it.
Controller controller = null;
SceneManager.scenes = new Action[] { BuildBoard };
SceneManager.LoadScene(0);
// Plays until input ends; an ignored line still reprints the board.
for (string line; (line = Console.ReadLine()) != null;)
{
    if (line == "r")
    {
        controller.retry();
    }
    else if (line is [>= '1' and <= '9'] && controller.buttons[line[0] - '1'])
    {
        // Only a single digit 1 to 9 whose button is neither null nor destroyed gets here. The
        // button index is 0-based and the pressed number 1-based: "5" checks buttons[4] and
        // presses 5.
        controller.buttonPress(line[0] - '0');
    }
    for (int i = 0; i < 9; i++)
    {
        string mark = ".";
        // A square shows the name of the last X or O child of the canvas at its position, else a
        // dot.
        foreach (Transform child in controller.canvas)
        {
            if (child.localPosition == Square(i) && child.gameObject.name is "X" or "O")
            {
                mark = child.gameObject.name;
            }
        }
        Console.Write(i % 3 == 2 ? mark + "\n" : mark);
    }
    foreach (GameObject panel in new[] { controller.xWinPanel, controller.yWinPanel, controller.noWinPanel })
    {
        if (panel.activeSelf)
        {
            Console.WriteLine(panel.name);
        }
    }
}

// Index 5 gives (2, -1, 0): column i % 3, with rows going down as negative y.
Vector3 Square(int i) => new Vector3(i % 3, -(i / 3), 0);

void BuildBoard()
{
    RectTransform canvas = new GameObject("Canvas").GetComponent<RectTransform>();
    GameObject[] buttons = new GameObject[9];
    for (int i = 0; i < 9; i++)
    {
        buttons[i] = new GameObject("Button " + (i + 1));
        buttons[i].transform.SetParent(canvas, false);
        buttons[i].transform.localPosition = Square(i);
    }
    controller = new Controller
    {
        x = new GameObject("X"),
        o = new GameObject("O"),
        canvas = canvas,
        buttons = buttons,
        xWinPanel = Panel("X wins"),
        yWinPanel = Panel("O wins"),
        noWinPanel = Panel("Draw")
    };
}

GameObject Panel(string name)
{
    GameObject panel = new GameObject(name);
    panel.SetActive(false);
    return panel;
}

public partial class Program
{
}
