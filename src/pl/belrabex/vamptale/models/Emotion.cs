/*
 * Serializable, notification-free counterpart of the WpfModels Emotion: a name, three texture
 * paths, three flip flags and three stored resource paths, all plain get/set pairs. WpfModels
 * Emotion.CloneAsList fills every one of these properties. Unset strings are null and flags are
 * false.
 */
using System;

namespace pl.belrabex.vamptale.models
{
    [Serializable]
    public class Emotion
    {
        private String _name;
        /// <summary>
        /// These fields back the TextureFilePath properties and hold whatever full path was copied
        /// in, not just a file name.
        /// </summary>
        private String _leftFileName;
        private String _centerFileName;
        private String _rightFileName;
        private bool _lefthorizontalFlip;
        private bool _centerhorizontalFlip;
        private bool _righthorizontalFlip;

        /// <summary>
        /// Stored rather than derived, so changing a TextureFilePath here leaves the matching
        /// resource path as it was.
        /// </summary>
        private String _leftTextureUnityFileNamePath;
        private String _centerTextureUnityFileNamePath;
        private String _rightTextureUnityFileNamePath;

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String LeftTextureFilePath
        {
            get { return _leftFileName; }
            set { _leftFileName = value; }
        }
        public String CenterTextureFilePath
        {
            get { return _centerFileName; }
            set { _centerFileName = value; }
        }
        public String RightTextureFilePath
        {
            get { return _rightFileName; }
            set { _rightFileName = value; }
        }

        public bool LeftTextureHorizontalFlipped
        {
            get { return _lefthorizontalFlip; }
            set { _lefthorizontalFlip = value; }
        }
        public bool CenterTextureHorizontalFlipped
        {
            get { return _centerhorizontalFlip; }
            set { _centerhorizontalFlip = value; }
        }
        public bool RightTextureHorizontalFlipped
        {
            get { return _righthorizontalFlip; }
            set { _righthorizontalFlip = value; }
        }

        public String LeftTextureUnityFileNamePath
        {
            get { return _leftTextureUnityFileNamePath; }
            set { _leftTextureUnityFileNamePath = value; }
        }
        public String CenterTextureUnityFileNamePath
        {
            get { return _centerTextureUnityFileNamePath; }
            set { _centerTextureUnityFileNamePath = value; }
        }
        public String RightTextureUnityFileNamePath
        {
            get { return _rightTextureUnityFileNamePath; }
            set { _rightTextureUnityFileNamePath = value; }
        }


        public Emotion()
        {

        }



    }

}
