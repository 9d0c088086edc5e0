// Stand-in for Pixel Crushers' PixelCrushers.Saver.
using UnityEngine;

namespace PixelCrushers
{
    /// <summary>
    /// A component whose data the save system records as a string and applies back.
    /// </summary>
    public abstract class Saver : MonoBehaviour
    {
        public abstract string RecordData();

        public abstract void ApplyData(string s);
    }
}
