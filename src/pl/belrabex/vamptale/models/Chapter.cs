/*
 * Serializable chapter model holding a name and its missions. The constructor starts Missions as
 * an empty list, so it is null only if a caller assigns null.
 */
using System;
using System.Collections.Generic;

namespace pl.belrabex.vamptale.models
{
    [Serializable]
    public class Chapter
    {
        private String _name;

        private IList<Mission> _missions;

        public Chapter()
        {
            Missions = new List<Mission>();
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public IList<Mission> Missions
        {
            get { return _missions; }
            set { _missions = value; }
        }
    }
}
