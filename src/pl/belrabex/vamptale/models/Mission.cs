/*
 * Serializable mission model holding a name and its conversations. The constructor sets an empty
 * list, which WpfModels Mission.CloneAsList replaces with the converted conversations.
 */
using System;
using System.Collections.Generic;

namespace pl.belrabex.vamptale.models
{
    [Serializable]
    public class Mission
    {
        private String _name;
        private IList<Conversation> _conversations;
        public Mission()
        {
            Conversations = new List<Conversation>();
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        public IList<Conversation> Conversations
        {
            get { return _conversations; }
            set { _conversations = value; }
        }
        

    }
}
