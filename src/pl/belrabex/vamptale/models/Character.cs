/*
 * Serializable character model with a name and a list of emotions; the constructor sets the list
 * to empty so emotions can be added directly.
 */
using System;
using System.Collections.Generic;

namespace pl.belrabex.vamptale.models
{
    [Serializable]
    public class Character
    {
        private String _name;

        private IList<Emotion> _emotions;

        public Character()
        {
            Emotions = new List<Emotion>();
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public IList<Emotion> Emotions
        {
            get { return _emotions; }
            set { _emotions = value; }
        }
    }
}
