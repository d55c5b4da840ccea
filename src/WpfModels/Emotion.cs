/*
 * Stores an emotion's three texture slots (left, center and right). Each slot has a file path and
 * a horizontal-flip flag, and setting either raises property-change notifications through the
 * inherited OnPropertyChanged. The FileName and UnityFileNamePath properties are read-only and are
 * computed from the stored paths on every read. The UnityFileNamePath values also depend on the
 * project root from DialogueDirectory.GetInstance(). Clone makes an editable copy, while
 * CloneAsList flattens the emotion into the serializable Emotion model, taking a snapshot of the
 * computed paths at that moment.
 */
using System;
using System.IO;

namespace WpfModels
{
    [Serializable]
    public class Emotion : DialogueObject, ICloneable
    {
        #region Fields

        /// <summary>
        /// Paths start as empty strings rather than null. Until a path is set, the FileName getters
        /// return "" and the UnityFileNamePath getters return null.
        /// </summary>
        protected string leftTextureFilePath = string.Empty;
        protected string centerTextureFilePath = string.Empty;
        protected string rightTextureFilePath = string.Empty;
        protected bool leftTextureHorizontalFlipped = false;
        protected bool centerTextureHorizontalFlipped = false;
        protected bool rightTextureHorizontalFlipped = false;
        #endregion

        #region Properties

        /// <summary>
        /// Setting a path also raises the change for the matching FileName property, because that
        /// value is derived from the path; Center and Right do the same.
        /// </summary>
        public string LeftTextureFilePath
        {
            get { return leftTextureFilePath; }

            set
            {
                leftTextureFilePath = value;
                OnPropertyChanged("LeftTextureFilePath");
                OnPropertyChanged("LeftTextureFileName");
            }
        }

        public string CenterTextureFilePath
        {
            get { return centerTextureFilePath; }

            set
            {
                centerTextureFilePath = value;
                OnPropertyChanged("CenterTextureFilePath");
                OnPropertyChanged("CenterTextureFileName");
            }
        }

        public string RightTextureFilePath
        {
            get { return rightTextureFilePath; }

            set
            {
                rightTextureFilePath = value;
                OnPropertyChanged("RightTextureFilePath");
                OnPropertyChanged("RightTextureFileName");
            }
        }

        /// <summary>
        /// A null or empty path is returned unchanged; otherwise only the last segment is returned,
        /// e.g. "C:\Proj\faces\smile.png" gives "smile.png".
        /// </summary>
        public string LeftTextureFileName
        {
            get
            {
                if (!String.IsNullOrEmpty(leftTextureFilePath))
                    return Path.GetFileName(leftTextureFilePath);
                return leftTextureFilePath;
            }
        }

        public string CenterTextureFileName
        {
            get
            {
                if (!String.IsNullOrEmpty(centerTextureFilePath))
                    return Path.GetFileName(centerTextureFilePath);
                return centerTextureFilePath;
            }
        }

        public string RightTextureFileName
        {
            get
            {
                if (!String.IsNullOrEmpty(rightTextureFilePath))

                {
                    return Path.GetFileName(rightTextureFilePath);
                }
                return rightTextureFilePath;
            }
        }

        /// <summary>
        /// Turns the absolute path into a resource-relative name in three steps: remove the project
        /// root, remove the separator-Assets-separator-Resources-separator segment, then drop the
        /// file's extension. With root "C:\Proj" and path
        /// "C:\Proj\Assets\Resources\faces\smile.png" on Windows, the steps give
        /// "\Assets\Resources\faces\smile.png", then "faces\smile.png", then "faces\smile". Each
        /// Replace acts on every occurrence of its text. The root is read on each call, and a null
        /// or empty path yields null. Center and Right follow the same steps.
        /// </summary>
        public string LeftTextureUnityFileNamePath
        {
            get
            {
                if (!String.IsNullOrEmpty(leftTextureFilePath))
                {
                    string resourcePath = leftTextureFilePath.Replace(DialogueDirectory.GetInstance().ProjectDirectoryRoot, "");
                    resourcePath = resourcePath.Replace(Path.DirectorySeparatorChar + "Assets" + Path.DirectorySeparatorChar + "Resources" + Path.DirectorySeparatorChar, "");
                    resourcePath = resourcePath.Replace(LeftTextureFileName, Path.GetFileNameWithoutExtension(LeftTextureFilePath));
                    return resourcePath;
                }
                return null;
            }
        }
        public string CenterTextureUnityFileNamePath
        {
            get
            {
                if (!String.IsNullOrEmpty(centerTextureFilePath))
                {
                    string resourcePath = centerTextureFilePath.Replace(DialogueDirectory.GetInstance().ProjectDirectoryRoot, "");
                    resourcePath = resourcePath.Replace(Path.DirectorySeparatorChar + "Assets" + Path.DirectorySeparatorChar + "Resources" + Path.DirectorySeparatorChar, "");
                    resourcePath = resourcePath.Replace(CenterTextureFileName, Path.GetFileNameWithoutExtension(CenterTextureFilePath));
                    return resourcePath;
                }
                return null;
            }
        }
        public string RightTextureUnityFileNamePath
        {
            get 
            {
                if (!String.IsNullOrEmpty(rightTextureFilePath))
                {
                    string resourcePath = rightTextureFilePath.Replace(DialogueDirectory.GetInstance().ProjectDirectoryRoot, "");
                    resourcePath =resourcePath.Replace(Path.DirectorySeparatorChar + "Assets" + Path.DirectorySeparatorChar +"Resources" + Path.DirectorySeparatorChar, "");
                    resourcePath = resourcePath.Replace(RightTextureFileName, Path.GetFileNameWithoutExtension(RightTextureFilePath));
                    return resourcePath;
                }
                return null;
            
            }
        }
        /// <summary>
        /// Flip setters raise the change on every assignment, even when the value is unchanged.
        /// </summary>
        public bool LeftTextureHorizontalFlipped
        {
            get { return leftTextureHorizontalFlipped; }

            set
            {
                leftTextureHorizontalFlipped = value;
                OnPropertyChanged("LeftTextureHorizontalFlipped");
            }
        }

        public bool CenterTextureHorizontalFlipped
        {
            get { return centerTextureHorizontalFlipped; }

            set
            {
                centerTextureHorizontalFlipped = value;
                OnPropertyChanged("CenterTextureHorizontalFlipped");
            }
        }

        public bool RightTextureHorizontalFlipped
        {
            get { return rightTextureHorizontalFlipped; }

            set
            {
                rightTextureHorizontalFlipped = value;
                OnPropertyChanged("RightTextureHorizontalFlipped");
            }
        }

        /// <summary>
        /// Clone shares this reference with the copy; CloneAsList does not carry it over.
        /// </summary>
        protected Character parent;

        public Character Parent
        {
            get { return parent; }

            set
            {
                parent = value;
                OnPropertyChanged("Parent");
            }
        }

        #endregion

        #region Constructors

        public Emotion()
        {
        }

        /// <summary>
        /// Sets the field directly, so no Parent change notification is raised during construction.
        /// </summary>
        public Emotion(Character parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Private and reached only through Clone. Copies the inherited id, name and description
        /// fields and every texture field. The parent reference is shared rather than cloned, so
        /// the copy belongs to the same character.
        /// </summary>
        private Emotion(Emotion emotion)
        {
            this.id = emotion.id;
            this.name = emotion.name;
            this.description = emotion.description;
            this.parent = emotion.parent;
            leftTextureFilePath = emotion.leftTextureFilePath;
            centerTextureFilePath = emotion.centerTextureFilePath;
            rightTextureFilePath = emotion.rightTextureFilePath;
            leftTextureHorizontalFlipped = emotion.leftTextureHorizontalFlipped;
            centerTextureHorizontalFlipped = emotion.centerTextureHorizontalFlipped;
            rightTextureHorizontalFlipped = emotion.rightTextureHorizontalFlipped;
        }

        #endregion

        #region Methods

        public object Clone()
        {
            return new Emotion(this);
        }

        /// <summary>
        /// Builds the serializable Emotion. Name, paths and flip flags are copied as they are. The
        /// three UnityFileNamePath getters run here, and their results are stored as plain strings,
        /// so later changes to the project root do not affect the result. Id, description and
        /// Parent are not carried over.
        /// </summary>
        public pl.belrabex.vamptale.models.Emotion CloneAsList()
        {
            pl.belrabex.vamptale.models.Emotion emotion = new pl.belrabex.vamptale.models.Emotion
            {
                Name = this.Name,
                LeftTextureFilePath = this.LeftTextureFilePath,
                CenterTextureFilePath = this.CenterTextureFilePath,
                RightTextureFilePath = this.RightTextureFilePath,
                LeftTextureHorizontalFlipped = this.LeftTextureHorizontalFlipped,
                CenterTextureHorizontalFlipped = this.CenterTextureHorizontalFlipped,
                RightTextureHorizontalFlipped = this.RightTextureHorizontalFlipped

            };
            emotion.LeftTextureUnityFileNamePath = this.LeftTextureUnityFileNamePath;
            emotion.CenterTextureUnityFileNamePath = this.CenterTextureUnityFileNamePath;
            emotion.RightTextureUnityFileNamePath = this.RightTextureUnityFileNamePath;
            return emotion;
        }
        /// <summary>
        /// Writes the three computed resource paths to the console; an unset slot prints only its
        /// label, since concatenating null adds nothing.
        /// </summary>
        public void PrintDetails()
        {
            System.Console.WriteLine("LTUP: " + this.LeftTextureUnityFileNamePath);
            System.Console.WriteLine("CTUP: " + this.CenterTextureUnityFileNamePath);
            System.Console.WriteLine("RTUP: " + this.RightTextureUnityFileNamePath);
        }
        #endregion
    }
}
