/*
 * Enumerates stage slots; ConversationStage.TalkingCharacter uses it, with NONE as its default
 * value.
 */
using System;

namespace WpfModels
{
    [Serializable]
    public enum CharacterPosition
    {
        NONE,
        LEFT,
        CENTER,
        RIGHT
    }
}
