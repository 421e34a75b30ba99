/*
 * Carries a tag and a type string as event data; both are set once in the constructor and exposed
 * read-only, so handlers cannot change them.
 */
using System;

namespace TallaLor
{
    public class BalloonEventArgs : EventArgs
    {
        private readonly string balloonTag;
        private readonly string balloonType;

        public string BalloonTag
        {
            get { return balloonTag; }
        }

        public string BalloonType
        {
            get { return balloonType; }
        }

        public BalloonEventArgs(string tag, string type)
        {
            this.balloonTag = tag;
            this.balloonType = type;
        }

    }
}
