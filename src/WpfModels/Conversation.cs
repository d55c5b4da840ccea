using System;

namespace WpfModels
{
    /// <summary>
    /// A conversation as edited in the tool. It is kept in the dialogue directory and belongs to
    /// the mission it points to.
    /// </summary>
    [Serializable]
    public class Conversation : DialogueObject
    {
        protected Mission mission;

        public Mission Mission
        {
            get { return mission; }

            set
            {
                mission = value;
                OnPropertyChanged("Mission");
            }
        }

        /// <summary>
        /// Builds the export copy with this conversation's name. No statements are held here, so
        /// the export has none.
        /// </summary>
        public pl.belrabex.vamptale.models.Conversation CloneAsList()
        {
            System.Console.WriteLine("         Cloning Conversation: " + this.Name);
            return new pl.belrabex.vamptale.models.Conversation
            {
                Name = this.Name
            };
        }
    }
}
