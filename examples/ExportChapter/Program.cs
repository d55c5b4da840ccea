/*
 * Builds a chapter in memory as the editor would, exports it and prints the exported tree. The
 * shared DialogueDirectory gets a project root first, and the portrait paths below are built under
 * that root. Conversations are not added to a mission. Each one points at its mission and is
 * registered in the directory, which DirectoryTests shows is where a mission finds its
 * conversations. The export is then walked chapter, mission, conversation.
 */
using System;
using System.IO;
using WpfModels;

namespace ExportChapter
{
    /// <summary>
    /// Does the editor's part: builds a chapter, its missions, conversations and one character's
    /// emotion, then exports the chapter and prints the export tree. Nothing touches the disk.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            DialogueDirectory directory = DialogueDirectory.GetInstance();
            // The root is set before any emotion path is built from it, so the portraits folder
            // below sits inside the project.
            directory.ProjectDirectoryRoot = Path.Combine(Path.GetTempPath(), "Game");

            Chapter chapter = new Chapter { ID = "chapter1", Name = "The Night Begins" };
            Mission arrival = new Mission(chapter) { ID = "mission1", Name = "Arrival" };
            Mission hunt = new Mission(chapter) { ID = "mission2", Name = "The Hunt" };
            chapter.Missions.Add(arrival);
            chapter.Missions.Add(hunt);
            // Only the Mission reference ties a conversation to "Arrival", and only the order of
            // these adds decides the order within a mission.
            directory.Conversations.Add(new Conversation { Name = "Meeting the Elder", Mission = arrival });
            directory.Conversations.Add(new Conversation { Name = "A Warning", Mission = arrival });
            directory.Conversations.Add(new Conversation { Name = "On the Rooftops", Mission = hunt });

            // This is the same Assets/Resources/Portraits layout that DirectoryTests uses when it
            // checks engine paths.
            string portraits = Path.Combine(directory.ProjectDirectoryRoot, "Assets", "Resources", "Portraits");
            Character hero = new Character { ID = "hero", Name = "Hero" };
            Emotion angry = new Emotion(hero)
            {
                ID = "hero_angry",
                Name = "Angry",
                LeftTextureFilePath = Path.Combine(portraits, "hero_angry_left.png"),
                RightTextureFilePath = Path.Combine(portraits, "hero_angry_right.png")
            };
            angry.PrintDetails();

            // Each conversation's CloneAsList also writes a "Cloning Conversation" line, so that
            // output comes before the tree printed below.
            pl.belrabex.vamptale.models.Chapter export = chapter.CloneAsList();
            Console.WriteLine("Exported chapter: " + export.Name);
            foreach (pl.belrabex.vamptale.models.Mission mission in export.Missions)
            {
                Console.WriteLine("  Mission: " + mission.Name);
                // Conversation exports carry only a name, so this loop prints names and nothing
                // else.
                foreach (pl.belrabex.vamptale.models.Conversation conversation in mission.Conversations)
                {
                    Console.WriteLine("    Conversation: " + conversation.Name);
                }
            }
        }
    }
}
