// Stand-in for Unity's UI and event system: a label holds its text, a button's click event calls
// its listeners. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> mListeners = new List<UnityAction>();

        public void AddListener(UnityAction rCall)
        {
            mListeners.Add(rCall);
        }

        public void RemoveAllListeners()
        {
            mListeners.Clear();
        }

        public void Invoke()
        {
            foreach (UnityAction rCall in mListeners.ToArray())
            {
                rCall();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }

    public class Button
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
