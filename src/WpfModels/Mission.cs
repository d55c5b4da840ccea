/*
 * Links a mission to its parent Chapter and derives its conversations rather than keeping a list
 * of its own. It does this by scanning the conversation list in DialogueDirectory.GetInstance()
 * for entries whose Mission equals this object. Children, ConversationsAsList and CloneAsList all
 * go through that scan. IsExpanded and RefreshAll serve bindings; RefreshAll re-raises change
 * notifications for every public property.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

namespace WpfModels
{
    [Serializable]
    public class Mission : DialogueObject, ICloneable
    {

        #region Fields

        protected Chapter parent;
        protected bool isExpanded = false;
        #endregion
        #region Constructors

        public Mission()
        {
        }

        public Mission(Chapter parent)
        {
            this.parent = parent;
        }

        protected Mission(Mission mission)
        {
            this.id = mission.id;
            this.name = mission.name;
            this.description = mission.description;
            this.parent = mission.parent;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets all conversations which are children in this mission.
        /// </summary>
        public ReadOnlyCollection<Conversation> Conversations
        {
            // Builds a new list on every read, so the result is a snapshot in directory order, and
            // each access is a full pass over all conversations.
            get 
            {
                IList<Conversation> cons = new List<Conversation>();
                foreach (Conversation con in DialogueDirectory.GetInstance().Conversations)
                {
                    if (con.Mission == this)
                        cons.Add(con);
                }
                return new ReadOnlyCollection<Conversation>(cons); 
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts each child conversation through its own CloneAsList in directory order; a
        /// mission with no conversations yields an empty list.
        /// </summary>
        public IList<pl.belrabex.vamptale.models.Conversation> ConversationsAsList()
        {
            System.Console.WriteLine("      Preparing for recursive Conversations Cloning");
            IList<pl.belrabex.vamptale.models.Conversation> convs = new List<pl.belrabex.vamptale.models.Conversation>();
            foreach (Conversation c in this.Conversations)
            {
                convs.Add(c.CloneAsList());
            }
            return convs;
        }
        #endregion

        /// <summary>
        /// Same as Conversations property.
        /// </summary>
        public ReadOnlyCollection<Conversation> Children
        {
            get { return Conversations; }
        }

        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set
            {
                // Raises the change only when the value differs, so assigning the same value again
                // stays silent.
                if (this.isExpanded != value)
                {
                    this.isExpanded = value;
                    this.OnPropertyChanged("IsExpanded");
                }
            }
        }

        public Chapter Parent
        {
            get { return parent; }

            set
            {
                parent = value;
                OnPropertyChanged("Parent");
            }
        }

        #region Methods

        /// <summary>
        /// The copy constructor copies id, name, description and parent but not isExpanded, so the
        /// clone starts collapsed.
        /// </summary>
        public object Clone()
        {
            return new Mission(this);
        }
        /// <summary>
        /// Produces the serializable Mission with only the name and the converted conversations;
        /// id, description and parent are dropped.
        /// </summary>
        public pl.belrabex.vamptale.models.Mission CloneAsList()
        {
            System.Console.WriteLine("      Cloning Mission: " + this.Name);
            return new pl.belrabex.vamptale.models.Mission
            {
                Name = this.Name,
                Conversations = this.ConversationsAsList()
            };
        }
        /// <summary>
        /// Refresh all properties, needed in case of using Binding with Listview which
        /// is stored in other ListView's gridViewColumn row.
        /// </summary>
        public void RefreshAll()
        {
            // GetType returns the runtime type, so properties declared by subclasses are notified
            // too, and bound getters such as Conversations run again.
            Type type = GetType();
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo pi in properties)
            {
                OnPropertyChanged(pi.Name);
            }
        }

        #endregion
    }
}
