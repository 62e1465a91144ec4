/*
 * Holds a fixed number of subitem strings plus an arbitrary tag object for one list row.
 */
using System.Windows.Forms;

namespace PrinoVik
{
    public class ListViewItemData
    {
        private string[] subitems;
        /// <summary>
        /// Starts as a fresh object, so Tag is never null unless set so.
        /// </summary>
        private object tag = new object();

        public ListViewItemData(int sizeOfSubitems)
        {
            subitems = new string[sizeOfSubitems];
        }

        public string[] SubItems 
        {
            get { return subitems; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
    }
}
