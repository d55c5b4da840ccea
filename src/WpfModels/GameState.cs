/*
 * A serializable DialogueObject subtype that adds nothing beyond a call to the base constructor.
 */
using System;
using pl.belrabex.vamptale.models;

namespace WpfModels
{
    [Serializable]
    public class GameState : DialogueObject
    {
        public GameState() : base()
        {
            
        }
    }
}
