/*
 * Holds one conversation screen as plain settable data: characters in left, center and right
 * slots, each with its own selected emotion, which slot is talking, a delay, and a background
 * texture and a sound, each stored as two paths. No property validates or links values, so
 * consistency between them rests on whoever assigns them.
 */
using System;
using WpfModels;

namespace pl.belrabex.vamptale.models
{
	/// <summary>
	/// [Serializable] exposes every private field below to runtime serialization, so renaming or
	/// retyping a field changes the serialized form.
	/// </summary>
	[Serializable]
    public class ConversationStage
    {
        private Character leftCharacter;
        public Character LeftCharacter
        {
            get { return this.leftCharacter; }
            set { this.leftCharacter = value; }
        }

        private Character centerCharacter;
        public Character CenterCharacter
        {
            get { return this.centerCharacter; }
            set { this.centerCharacter = value; }
        }

        private Character rightCharacter;
        public Character RightCharacter
        {
            get { return this.rightCharacter; }
            set { this.rightCharacter = value; }
        }

        /// <summary>
        /// Emotion is kept per slot, not per character, so replacing LeftCharacter leaves this
        /// value unchanged.
        /// </summary>
        private Emotion leftCharacterSelectedEmotion;
        public Emotion LeftCharacterSelectedEmotion
        {
            get { return this.leftCharacterSelectedEmotion; }
            set { this.leftCharacterSelectedEmotion = value; }
        }

        private Emotion centerCharacterSelectedEmotion;
        public Emotion CenterCharacterSelectedEmotion
        {
            get { return this.centerCharacterSelectedEmotion; }
            set { this.centerCharacterSelectedEmotion = value; }
        }

        private Emotion rightCharacterSelectedEmotion;
        public Emotion RightCharacterSelectedEmotion
        {
            get { return this.rightCharacterSelectedEmotion; }
            set { this.rightCharacterSelectedEmotion = value; }
        }

        /// <summary>
        /// Defaults to NONE, the enum's first member, until assigned.
        /// </summary>
        private CharacterPosition talkingCharacter;
        public CharacterPosition TalkingCharacter
        {
            get { return this.talkingCharacter; }
            set { this.talkingCharacter = value; }
        }

        /// <summary>
        /// Any double is stored as is, including zero or negative values, since the setter has no
        /// range check.
        /// </summary>
        private double delay;
        public double Delay
        {
            get { return this.delay; }
            set { this.delay = value; }
        }

        private string backgroundTextureFilePath;
        /// <summary>
        /// Absolute path.
        /// </summary>
        public string BackgroundTextureFilePath
        {
            get { return this.backgroundTextureFilePath; }
            set { this.backgroundTextureFilePath = value; }
        }

        /// <summary>
        /// A second form of the background path, kept apart from the absolute one; setting either
        /// does not update the other.
        /// </summary>
        private string backgroundTextureUnityFilePath;
        /// <summary>
        /// Unity-styled path. Like: "levels/level1/static/stage0/tex/AngryGuy_normal"
        /// </summary>
        public string BackgroundTextureUnityFilePath
        {
            get { return this.backgroundTextureUnityFilePath; }
            set { this.backgroundTextureUnityFilePath = value; }
        }

        private string soundFilePath;
        public string SoundFilePath
        {
            get { return this.soundFilePath; }
            set { this.soundFilePath = value; }
        }

        /// <summary>
        /// Mirrors the background pair: this and SoundFilePath are set independently.
        /// </summary>
        private string soundUnityFilePath;
        public string SoundUnityFilePath
        {
            get { return this.soundUnityFilePath; }
            set { this.soundUnityFilePath = value; }
        }
    }
}
