/*
 * Runs a tic-tac-toe round on a UI canvas. Each buttonPress places the current side's marker
 * prefab over the pressed button, records that cell in the side's array, checks the eight lines
 * for a win, then flips the turn and removes the button. Results are shown by activating panels,
 * and gameOver blocks later presses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Controller : MonoBehaviour
{
    public GameObject x, o;
    public RectTransform x2, canvas;
    /// <summary>
    /// Starts false, so the o marker is placed on the first press.
    /// </summary>
    bool nowX;
    public GameObject[] points;

    /// <summary>
    /// Indexed by btn - 1, giving cells 0 to 8 in rows of three as the line checks assume.
    /// </summary>
    bool[] allx = new bool[9];
    bool[] ally = new bool[9];

    public GameObject xWinPanel;
    public GameObject yWinPanel;
    public GameObject noWinPanel;

    public GameObject[] buttons;

    int clicks;
    bool gameOver;
    
    /// <summary>
    /// btn is 1-based; 0 or anything above the buttons array length throws an index error.
    /// </summary>
    public void buttonPress(int btn)
    {
        if (gameOver)
        {
            return;
        }
        if (nowX)
        {
            GameObject obj = Instantiate(x);
            obj.transform.SetParent(canvas.transform, false);
            // Copying the button's local position puts the marker exactly over its cell on the
            // canvas.
            obj.GetComponent<RectTransform>().localPosition = buttons[btn-1].GetComponent<RectTransform>().localPosition;

            allx[btn - 1] = true;
            checkX();
            
        }
        else
        {
            GameObject obj = Instantiate(o, buttons[btn-1].transform.position, Quaternion.identity);
            obj.transform.SetParent(canvas.transform, false);
            obj.GetComponent<RectTransform>().localPosition = buttons[btn - 1].GetComponent<RectTransform>().localPosition;
            ally[btn - 1] = true;
            checkY();

        }

        nowX = !nowX;
        clicks++;
        // A win on the ninth press has already set gameOver, so only the win panel appears, not
        // the draw panel.
        if (clicks >= 9 && !gameOver)
        {
            noWinPanel.SetActive(true);
        }
        // Removing the button means the same cell cannot be pressed twice.
        Destroy(buttons[btn - 1]);
    }

    public void fuckoff()
    {
    }

    /// <summary>
    /// Checks three rows, three columns and both diagonals; several matches just call xWin
    /// repeatedly.
    /// </summary>
    void checkX()
    {
        if (allx[0] && allx[1] && allx[2])
        {
            xWin();
        }
        if (allx[3] && allx[4] && allx[5])
        {
            xWin();
        }
        if (allx[6] && allx[7] && allx[8])
        {
            xWin();
        }
        if (allx[0] && allx[3] && allx[6])
        {
            xWin();
        }
        if (allx[1] && allx[4] && allx[7])
        {
            xWin();
        }
        if (allx[2] && allx[5] && allx[8])
        {
            xWin();
        }
        if (allx[0] && allx[4] && allx[8])
        {
            xWin();
        }
        if (allx[6] && allx[4] && allx[2])
        {
            xWin();
        }
    }
    
    void checkY()
    {
        if (ally[0] && ally[1] && ally[2])
        {
            yWin();
        }
        if (ally[3] && ally[4] && ally[5])
        {
            yWin();
        }
        if (ally[6] && ally[7] && ally[8])
        {
            yWin();
        }
        if (ally[0] && ally[3] && ally[6])
        {
            yWin();
        }
        if (ally[1] && ally[4] && ally[7])
        {
            yWin();
        }
        if (ally[2] && ally[5] && ally[8])
        {
            yWin();
        }
        if (ally[0] && ally[4] && ally[8])
        {
            yWin();
        }
        if (ally[6] && ally[4] && ally[2])
        {
            yWin();
        }
    }

    private void xWin()
    {
        xWinPanel.SetActive(true);
        gameOver = true;
        noWinPanel.SetActive(false);
    }
    private void yWin()
    {
        yWinPanel.SetActive(true);
        gameOver = true;
        noWinPanel.SetActive(false);
    }

    public void retry()
    {
        // Reloading scene 0 resets every field and the board.
        SceneManager.LoadScene(0);
    }
}
