using System.Collections.Generic;

namespace AttributesEditor
{
    /// <summary>
    /// A snapshot of one folder: its path and the items listed in it.
    /// </summary>
    public sealed class AttributesTable
    {
        /// <summary>
        /// Used by XmlSerializer when a snapshot is read.
        /// </summary>
        public AttributesTable()
        {
            this.TableList = new List<AttributeItem>();
        }

        public AttributesTable(string path, List<AttributeItem> items)
        {
            this.Path = path;
            this.TableList = items;
        }

        public string Path { get; set; }

        public List<AttributeItem> TableList { get; set; }
    }
}
