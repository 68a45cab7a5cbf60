using UnityEngine;
using UnityEngine.UI;
using System.IO;

[RequireComponent(typeof(Text))]
public class DisfavouredDecisions : MonoBehaviour {
    public KeyCode nextKey;
    public int textIndex = 0;
    public int roundCount = 10;

    public TextAsset scenarioText;

    public string delimiter = ",,,,";
    public string endMessage = "That's it! All done! Tally up your scores.";

    public string[] scenarioList = null;
    Text myText;
    bool completed = false;
    // Use this for initialization
    void Start () {
        myText = GetComponent<Text>();
        LoadFile();
        Shuffle(ref scenarioList);
	}
	
	// Update is called once per frame
	void Update () {
        if (completed)
        {
            // Rewritten every frame so the end message stays once completed is set.
            myText.text = endMessage;
        }
        else if (textIndex < scenarioList.Length)
        {
            myText.text = scenarioList[textIndex];
        }

        if (Input.GetKeyDown(nextKey))
        {
            // The index stops at the last scenario or the last round, whichever comes first;
            // the next press after that shows the end message.
            if (textIndex < scenarioList.Length - 1 && textIndex < roundCount - 1)
            {
                textIndex++;
            }
            else
            {
                completed = true;
            }
        }
	}

    public void LoadFile()
    {
        string filePath = Application.dataPath + "/custom.txt";
        string textResult = string.Empty;
        // A custom.txt beside the game data takes priority over the assigned TextAsset; an empty
        // result leaves scenarioList as set in the inspector.
        if (File.Exists(filePath))
        {
            textResult = File.ReadAllText(filePath);
        }
        else if (scenarioText != null)
        {
            textResult = scenarioText.text;
        }

        if (textResult != string.Empty)
        {
            var delim = new string[] { delimiter };
            // RemoveEmptyEntries drops pieces from back-to-back or trailing delimiters; pieces
            // that hold only white space are dropped after Trim.
            scenarioList = textResult.Split(delim, System.StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < scenarioList.Length; i++)
            {
                scenarioList[i] = scenarioList[i].Trim();
            }
            scenarioList = System.Array.FindAll(scenarioList, s => s != string.Empty);
        }
    }

    public static void SwapEntries(int index1, int index2, ref string[] array)
    {
        var temp = array[index1];
        array[index1] = array[index2];
        array[index2] = temp;
    }

    public static void Shuffle(ref string[] array)
    {
        // Fisher-Yates: each slot i takes a random entry from i to the end (Random.Range int max
        // is exclusive), so every order is equally likely; the last slot is left as is.
        for (var i = 0; i < array.Length-1; i++)
        {
            var index = Random.Range(i, array.Length);
            SwapEntries(i, index, ref array);
        }
    }
}
