/*
 * Tests mission lookup, emotion paths and export against the single shared DialogueDirectory.
 * Every test starts from the same state. The constructor resets the root and empties the
 * conversation list, and AddConversation is the only way these tests register conversations.
 * Resource builds portrait paths under that root, so the expected engine paths follow from where
 * the files sit relative to the project.
 */
using System;
using System.IO;
using System.Linq;
using WpfModels;
using Xunit;

namespace DialogueModels.Tests
{
    /// <summary>
    /// Every test that touches the one DialogueDirectory stays in this class, so they never run in
    /// parallel with each other.
    /// </summary>
    public class DirectoryTests
    {
        /// <summary>
        /// Every test uses this root, so Resource paths and the directory's root always agree.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "game");

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; without
        /// Clear, conversations from earlier tests would appear in a mission's lists.
        /// </summary>
        public DirectoryTests()
        {
            DialogueDirectory.GetInstance().ProjectDirectoryRoot = root;
            DialogueDirectory.GetInstance().Conversations.Clear();
        }

        private Conversation AddConversation(string name, Mission mission)
        {
            // The mission is set before the conversation joins the directory, so it is never
            // listed without an owner.
            Conversation conversation = new Conversation { Name = name, Mission = mission };
            DialogueDirectory.GetInstance().Conversations.Add(conversation);
            return conversation;
        }

        private string Resource(string file)
        {
            return Path.Combine(root, "Assets", "Resources", "Portraits", file);
        }

        [Fact]
        public void MissionListsOnlyItsOwnConversationsInDirectoryOrder()
        {
            // These missions have no chapter, which shows that the lookup depends only on each
            // conversation's Mission reference.
            Mission first = new Mission();
            Mission other = new Mission();
            Conversation a = AddConversation("a", first);
            // "b" belongs to the other mission, so it must be skipped, which leaves a then c in
            // directory order.
            AddConversation("b", other);
            Conversation c = AddConversation("c", first);
            Assert.Equal(new[] { a, c }, first.Conversations);
            Assert.Equal(new[] { a, c }, first.Children);
        }

        [Fact]
        public void EmotionGivesFileNamesAndEnginePaths()
        {
            // The center texture is never set, which is why the test expects an empty file name
            // but a null engine path for it.
            Emotion emotion = new Emotion { LeftTextureFilePath = Resource("hero.png"), RightTextureFilePath = Resource("right.png") };
            Assert.Equal("hero.png", emotion.LeftTextureFileName);
            Assert.Equal(string.Empty, emotion.CenterTextureFileName);
            // The file "hero.png" under Resources/Portraits is expected to give "Portraits/hero":
            // the path after Resources, without its extension.
            Assert.Equal(Path.Combine("Portraits", "hero"), emotion.LeftTextureUnityFileNamePath);
            Assert.Null(emotion.CenterTextureUnityFileNamePath);

            // Console output is redirected to capture PrintDetails; it is restored in finally so a
            // throw does not leave other tests writing into this StringWriter.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                emotion.PrintDetails();
            }
            finally
            {
                Console.SetOut(console);
            }
            // The unset center prints as "CTUP: " with nothing after it, matching its null engine
            // path.
            string[] expected = { "LTUP: " + Path.Combine("Portraits", "hero"), "CTUP: ", "RTUP: " + Path.Combine("Portraits", "right") };
            // Only the first three lines are compared, so anything PrintDetails writes after them
            // does not matter.
            Assert.Equal(expected, output.ToString().Split(Environment.NewLine).Take(3));
        }

        [Fact]
        public void ExportKeepsTheTreeAndTheEnginePathsOfItsTime()
        {
            Chapter chapter = new Chapter { Name = "Chapter" };
            Mission first = new Mission(chapter) { Name = "First" };
            Mission second = new Mission(chapter) { Name = "Second" };
            chapter.Missions.Add(first);
            chapter.Missions.Add(second);
            AddConversation("a", first);
            AddConversation("b", second);

            pl.belrabex.vamptale.models.Chapter export = chapter.CloneAsList();
            Assert.Equal("Chapter", export.Name);
            Assert.Equal(new[] { "First", "Second" }, export.Missions.Select(m => m.Name));
            // Single also checks that each mission received exactly one conversation, its own.
            Assert.Equal("a", export.Missions[0].Conversations.Single().Name);
            Assert.Equal("b", export.Missions[1].Conversations.Single().Name);

            Emotion emotion = new Emotion { Name = "Calm", CenterTextureFilePath = Resource("calm.png") };
            pl.belrabex.vamptale.models.Emotion exported = emotion.CloneAsList();
            // The root moves after the export, yet the exported paths stay as they were, so the
            // export fixes its paths when CloneAsList runs.
            DialogueDirectory.GetInstance().ProjectDirectoryRoot = Path.Combine(root, "moved");
            Assert.Equal(Path.Combine("Portraits", "calm"), exported.CenterTextureUnityFileNamePath);
            Assert.Equal(Resource("calm.png"), exported.CenterTextureFilePath);
        }
    }
}
