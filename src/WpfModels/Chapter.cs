/*
 * Holds a chapter's missions in an observable collection and raises change notifications for the
 * collection and the expanded state. Clone copies the chapter within this model set, cloning each
 * mission through its own Clone. CloneAsList instead builds a pl.belrabex.vamptale.models.Chapter
 * and converts each mission with Mission.CloneAsList, so the conversion recurses down the mission
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WpfModels
{
    [Serializable]
    public class Chapter : DialogueObject, ICloneable
    {
        protected ObservableCollection<Mission> missions = new ObservableCollection<Mission>();
        public ObservableCollection<Mission> Missions
        {
            get
            {
                return this.missions;
            }
            set
            {
                // Replacing the collection raises Missions so bindings move to the new instance;
                // edits inside the collection notify through ObservableCollection itself.
                this.missions = value;
                OnPropertyChanged("Missions");
            }
        }
        public IList<pl.belrabex.vamptale.models.Mission> MissionsAsList()
        {
            System.Console.WriteLine("   Preparing for recursive Mission cloning");
            IList<pl.belrabex.vamptale.models.Mission> missions = new List<pl.belrabex.vamptale.models.Mission>();
            foreach (Mission missionWpf in Missions)
            {
                missions.Add(missionWpf.CloneAsList());
            }
            return missions;
        }

        /// <summary>
        /// Returns the same collection as Missions, but the Missions setter never raises Children.
        /// </summary>
        public ObservableCollection<Mission> Children
        {
            get { return Missions; }
        }

        protected bool isExpanded = false;
        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set
            {
                // Notifies only on a real change, so setting the current value raises nothing.
                if (isExpanded != value)
                {
                    this.isExpanded = value;
                    OnPropertyChanged("IsExpanded");
                }
            }
        }

        public static Chapter Empty
        {
            get
            {
                // Builds a new instance on each access, so callers never share one empty chapter.
                return new Chapter();
            }
        }
        public object Clone()
        {
            // Calling Clone on id, name and description requires all three to be non-null; a null
            // field throws here.
            var newChapter = new Chapter
                {ID = id.Clone() as string, Name = name.Clone() as string, Description = description.Clone() as string};
            var newMissions = new ObservableCollection<Mission>();
            foreach (Mission missionWpf in missions)
            {
                newMissions.Add(missionWpf.Clone() as Mission);
            }
            newChapter.Missions = newMissions;
            return newChapter;
        }

        public pl.belrabex.vamptale.models.Chapter CloneAsList()
        {
            System.Console.WriteLine("   Cloning Chapter: " + this.Name);
            // Only Name is copied here; ID and Description are not carried over.
            var newChapter = new pl.belrabex.vamptale.models.Chapter
            {
                Name = Name
            };
            newChapter.Missions = MissionsAsList();
            return newChapter;
        }
    }
}
