/*
 * Makes the list box read its items from, and add them to, a DataSource that must be a
 * ClassGroups2List.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalviDex.WTTech.WTEntities;

namespace GalviDex.WTTech
{
    /// <summary>
    /// Erweiterter Klassen-Liste-Anzeige
    /// </summary>
    public class ClassGroups2ListBox : GalviDex.WTTech.ClassesGroupsListBox
    {
      
        override public IEnumerable<ClassBase> DataSourceAsList
        {
            get
            {
                // The Select wraps the list as an enumerable; a DataSource of another type makes
                // the as-cast null and Select throw.
                return (this.DataSource as ClassGroups2List).Select(cb => cb);
            }
        }
       
        /// <summary>
        /// An item that is not a ClassGroup2 reaches Add as null.
        /// </summary>
        override public void AddItem(ClassBase cb)
        {
            (this.DataSource as ClassGroups2List).Add(cb as ClassGroup2);
        }
    }
}
