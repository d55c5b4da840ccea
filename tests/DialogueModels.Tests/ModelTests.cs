/*
 * Checks change notification, cloning, RefreshAll and saving of the editor and export models.
 * Record subscribes to PropertyChanged and returns the list it fills, so each assertion reads the
 * names raised since subscription. SaveAndRestore round-trips an object graph through
 * BinaryFormatter in memory. It is used to show that an exported chapter keeps its nested
 * statements, stages and shared references, and that a game state saves even with a handler
 * attached.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using WpfModels;
using Xunit;
using Export = pl.belrabex.vamptale.models;

namespace DialogueModels.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// The returned list stays live; later property changes on the model keep appending to it.
        /// </summary>
        private static List<string> Record(INotifyPropertyChanged model)
        {
            List<string> raised = new List<string>();
            model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            return raised;
        }

        [Fact]
        public void EditsRaisePropertyChangedForBoundViews()
        {
            Chapter chapter = new Chapter();
            List<string> raised = Record(chapter);
            chapter.ID = "c1";
            chapter.Name = "Chapter";
            chapter.Description = "text";
            chapter.Missions = new System.Collections.ObjectModel.ObservableCollection<Mission>();
            chapter.IsExpanded = true;
            // Setting IsExpanded to the same value again raises nothing, which is why "IsExpanded"
            // appears once in the expected list; ID, Name and Description raise on every set.
            chapter.IsExpanded = true;
            Assert.Equal(new[] { "ID", "Name", "Description", "Missions", "IsExpanded" }, raised);

            Mission mission = new Mission();
            raised = Record(mission);
            // Nothing is raised here, so a new mission starts with IsExpanded false; only the
            // change to true is recorded.
            mission.IsExpanded = false;
            mission.IsExpanded = true;
            Assert.Equal(new[] { "IsExpanded" }, raised);

            Emotion emotion = new Emotion();
            raised = Record(emotion);
            // Each texture path raises two names, the path and then its derived file name, which
            // gives six entries for three sets.
            emotion.LeftTextureFilePath = "a.png";
            emotion.CenterTextureFilePath = "b.png";
            emotion.RightTextureFilePath = "c.png";
            Assert.Equal(new[] { "LeftTextureFilePath", "LeftTextureFileName", "CenterTextureFilePath", "CenterTextureFileName",
                "RightTextureFilePath", "RightTextureFileName" }, raised);
        }

        [Fact]
        public void ClonesCopyMissionsAndShareIdAndParent()
        {
            Chapter chapter = new Chapter { Name = "Chapter" };
            chapter.Missions.Add(new Mission(chapter) { ID = "m1", Name = "First" });
            // Renaming the copy's mission leaves the original untouched, so missions are copied,
            // while ID is copied and Parent still refers to the original chapter.
            Chapter copy = (Chapter)chapter.Clone();
            copy.Missions[0].Name = "Renamed";
            Assert.Equal("First", chapter.Missions[0].Name);
            Assert.Equal("m1", copy.Missions[0].ID);
            Assert.Same(chapter, copy.Missions[0].Parent);

            Character hero = new Character();
            Emotion emotion = new Emotion(hero) { ID = "e1", LeftTextureFilePath = "a.png" };
            Emotion emotionCopy = (Emotion)emotion.Clone();
            Assert.NotSame(emotion, emotionCopy);
            Assert.Equal("e1", emotionCopy.ID);
            // The clone keeps the same parent character object rather than a copy.
            Assert.Same(hero, emotionCopy.Parent);
            Assert.Equal("a.png", emotionCopy.LeftTextureFilePath);
        }

        [Fact]
        public void RefreshAllRaisesEachPublicPropertyOnce()
        {
            Mission mission = new Mission();
            List<string> raised = Record(mission);
            mission.RefreshAll();
            // Sorted because only the set of names raised is checked, not their order; each of the
            // seven appears once.
            raised.Sort();
            Assert.Equal(new[] { "Children", "Conversations", "Description", "ID", "IsExpanded", "Name", "Parent" }, raised);
        }

#pragma warning disable SYSLIB0011 // the game's saves are written with BinaryFormatter
        private static T SaveAndRestore<T>(T value)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                // Serialize leaves the stream at its end, so without rewinding, Deserialize would
                // have nothing to read.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
#pragma warning restore SYSLIB0011

        [Fact]
        public void ExportAndGameStateSurviveSaveAndRestore()
        {
            Export.Emotion angry = new Export.Emotion { Name = "Angry", LeftTextureUnityFileNamePath = "Portraits/angry" };
            Export.Character hero = new Export.Character { Name = "Hero" };
            // The same emotion object is referenced by both the character's list and the stage's
            // selected emotion.
            hero.Emotions.Add(angry);
            Export.ConversationStage stage = new Export.ConversationStage
            {
                LeftCharacter = hero,
                LeftCharacterSelectedEmotion = angry,
                TalkingCharacter = CharacterPosition.LEFT,
                Delay = 1.5,
                BackgroundTextureFilePath = "bg.png",
                BackgroundTextureUnityFilePath = "levels/bg",
                SoundFilePath = "hello.ogg",
                SoundUnityFilePath = "sounds/hello"
            };
            Export.ConversationStatement statement = new Export.ConversationStatement { Text = "Hello" };
            statement.ConversationStages.Add(stage);
            Export.Conversation conversation = new Export.Conversation { Name = "Talk", GameState = LevelStatus.STATIC_FINISHED };
            conversation.ConversationStatements.Add(statement);
            Export.Mission mission = new Export.Mission { Name = "Mission" };
            mission.Conversations.Add(conversation);
            Export.Chapter chapter = new Export.Chapter { Name = "Chapter" };
            chapter.Missions.Add(mission);

            Export.Conversation restored = SaveAndRestore(chapter).Missions[0].Conversations[0];
            Assert.Equal(LevelStatus.STATIC_FINISHED, restored.GameState);
            Assert.Equal("Hello", restored.ConversationStatements[0].Text);
            Export.ConversationStage restoredStage = restored.ConversationStatements[0].ConversationStages[0];
            Assert.Equal("Hero", restoredStage.LeftCharacter.Name);
            // Assert.Same checks that the shared reference survives the round trip as one object,
            // not two equal copies.
            Assert.Same(restoredStage.LeftCharacter.Emotions[0], restoredStage.LeftCharacterSelectedEmotion);
            Assert.Equal("Portraits/angry", restoredStage.LeftCharacterSelectedEmotion.LeftTextureUnityFileNamePath);
            Assert.Equal(CharacterPosition.LEFT, restoredStage.TalkingCharacter);
            Assert.Equal(1.5, restoredStage.Delay);
            Assert.Equal(new[] { "bg.png", "levels/bg", "hello.ogg", "sounds/hello" }, new[] {
                restoredStage.BackgroundTextureFilePath, restoredStage.BackgroundTextureUnityFilePath,
                restoredStage.SoundFilePath, restoredStage.SoundUnityFilePath });

            GameState state = new GameState { Name = "Save 1" };
            // A handler is attached before saving, so the round trip shows that a subscribed view
            // does not prevent the state from being serialized.
            Record(state);
            Assert.Equal("Save 1", SaveAndRestore(state).Name);
        }
    }
}
