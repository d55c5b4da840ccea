using System;

/// <summary>
/// The order of members follows a level from start to finish, and the underlying values are set by
/// position, so inserting or reordering members changes the meaning of any stored value.
/// </summary>
[Serializable]
public enum LevelStatus
{
    LEVEL_NOT_STARTED, // Level wasn't started.
    LEVEL_STARTED, // Level is started OR we're in the middle of a non-stage part.
    STATIC_STARTED, // We're in the middle of a stage
    STATIC_FINISHED, // Stage finished (and return to the values state), but no choice was yet made
    DYNAMIC_STARTED, // Chose an option and started playing it out
    DYNAMIC_COMPLETED, // Dynamic state completed successfully
    DYNAMIC_FAILED, // Dynamic state failed
    DYNAMIC_FINISHED, // Dynamic state completed either successfully or not, the resulting state was substituted to the models
    LEVEL_COMPLETED, // Level has completed successfully and is finished
    LEVEL_FAILED, // Level has finished unsuccessfully
    LEVEL_FINISHED // Level has been completed or failed, either way the game state is stopped while this occurs.
}
