using System;

namespace WpfModels
{
    /// <summary>
    /// A character as edited in the tool; its emotions point to it as their parent.
    /// </summary>
    [Serializable]
    public class Character : DialogueObject
    {
    }
}
