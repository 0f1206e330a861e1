// Stand-in for NGUI's UILabel: instead of drawing its text, it prints "[object name] text" to the
// console whenever the text is set.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
    private string m_text;

    public string text {
        get { return m_text; }
        set {
            m_text = value;
            Console.WriteLine("[" + name + "] " + value);
        }
    }
}
