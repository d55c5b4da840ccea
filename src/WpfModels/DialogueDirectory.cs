/*
 * Holds the single shared directory, meaning the project root and the project's conversations,
 * reached through GetInstance.
 */
using System.Collections.ObjectModel;

namespace WpfModels
{
    /// <summary>
    /// The editor's one directory: the project's root folder and every conversation of the project.
    /// </summary>
    public class DialogueDirectory
    {
        private static DialogueDirectory instance;

        protected string projectDirectoryRoot;
        /// <summary>
        /// Created with the instance and exposed without a setter, so callers change its contents
        /// but never replace it; tests clear it instead.
        /// </summary>
        protected ObservableCollection<Conversation> conversations = new ObservableCollection<Conversation>();

        public static DialogueDirectory GetInstance()
        {
            // Created on the first call; later calls return the same object.
            if (instance == null)
                instance = new DialogueDirectory();
            return instance;
        }

        public string ProjectDirectoryRoot
        {
            get { return projectDirectoryRoot; }
            set { projectDirectoryRoot = value; }
        }

        public ObservableCollection<Conversation> Conversations
        {
            get { return conversations; }
        }
    }
}
