/*
 * Serializable statement model pairing a text with its list of ConversationStage entries. The
 * constructor creates the list empty, and Text stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace pl.belrabex.vamptale.models
{
    [Serializable]
    public class ConversationStatement
    {
        private String _text;
        private IList<ConversationStage> _stages;
        public ConversationStatement()
        {
            ConversationStages = new List<ConversationStage>();
        }

        public String Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public IList<ConversationStage> ConversationStages
        {
            get { return _stages; }
            set { _stages = value; }
        }


    }

}
