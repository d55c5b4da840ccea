/*
 * Serializable conversation model holding a name, an ordered list of statements and a GameState
 * value.
 */
using System;
using System.Collections.Generic;

namespace pl.belrabex.vamptale.models
{
    [Serializable]
    public class Conversation
    {
        private String _name;
        private IList<ConversationStatement> _statements;
        private LevelStatus _gameState;
        public Conversation()
        {
            // Only the statements list is initialized; Name stays null and GameState keeps its
            // type's default until set.
            ConversationStatements = new List<ConversationStatement>();
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public IList<ConversationStatement> ConversationStatements
        {
            get { return _statements; }
            set { _statements = value; }
        }
        public LevelStatus GameState
        {
            get { return _gameState; }
            set { _gameState = value; }
        }
    }

}
