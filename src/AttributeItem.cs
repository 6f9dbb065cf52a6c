using System;
using System.IO;
using System.Xml.Serialization;

namespace AttributesEditor
{
    /// <summary>
    /// One file or folder of the listed folder: its attributes and timestamps as edited, and as
    /// first read from disk.
    /// </summary>
    public sealed class AttributeItem
    {
        // Only the four bits the form edits (0x27).
        internal const FileAttributes EDITABLE = FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System | FileAttributes.Archive;

        private FileAttributes fileAttributes;
        private FileAttributes originalAttributes;
        private DateTime originalModified;
        private DateTime originalCreation;

        /// <summary>
        /// Used by XmlSerializer when a snapshot is read.
        /// </summary>
        public AttributeItem()
        {
        }

        public AttributeItem(DirectoryInfo di) : this(di, true)
        {
        }

        public AttributeItem(FileInfo fi) : this(fi, false)
        {
        }

        private AttributeItem(FileSystemInfo fsi, bool fFolder)
        {
            this.Path = fsi.FullName;
            this.IsFolder = fFolder;
            this.FileAttributes = fsi.Attributes;
            this.DateModified = fsi.LastWriteTime;
            this.DateCreation = fsi.CreationTime;
            this.originalAttributes = this.FileAttributes;
            this.originalModified = this.DateModified;
            this.originalCreation = this.DateCreation;
        }

        public string Path { get; set; }

        public FileAttributes FileAttributes
        {
            get { return fileAttributes; }
            set { fileAttributes = value & EDITABLE; }
        }

        public DateTime DateModified { get; set; }

        public DateTime DateCreation { get; set; }

        public string Name { get { return System.IO.Path.GetFileName(this.Path); } }

        public bool IsFolder { get; }

        [XmlIgnore]
        public string FileType { get; set; }

        [XmlIgnore]
        public bool IsEdited_Attributes { get; set; }

        [XmlIgnore]
        public bool IsEdited_DateModified { get; set; }

        [XmlIgnore]
        public bool IsEdited_DateCreation { get; set; }

        public bool IsEdited { get { return IsEdited_Attributes || IsEdited_DateModified || IsEdited_DateCreation; } }

        /// <summary>
        /// True while a value differs from the one first read from disk.
        /// </summary>
        public bool IsChanged
        {
            get { return fileAttributes != originalAttributes || DateModified != originalModified || DateCreation != originalCreation; }
        }

        public bool IsReadOnly { get { return (fileAttributes & FileAttributes.ReadOnly) != 0; } }

        public bool IsHidden { get { return (fileAttributes & FileAttributes.Hidden) != 0; } }

        public bool IsSystem { get { return (fileAttributes & FileAttributes.System) != 0; } }

        public bool IsArchive { get { return (fileAttributes & FileAttributes.Archive) != 0; } }

        /// <summary>
        /// A folder with its own icon has a desktop.ini in it.
        /// </summary>
        public bool HasFolderIcon { get { return IsFolder && File.Exists(System.IO.Path.Combine(this.Path, "desktop.ini")); } }

        /// <summary>
        /// Programs, icons and shortcuts are their own icon.
        /// </summary>
        public bool HasFileIcon
        {
            get
            {
                string ext = System.IO.Path.GetExtension(this.Path).ToLowerInvariant();
                return !IsFolder && (ext == ".exe" || ext == ".ico" || ext == ".lnk");
            }
        }

        /// <summary>
        /// Puts back the values first read from disk; the edit flags stay as they are.
        /// </summary>
        public void RestoreOriginal()
        {
            this.fileAttributes = this.originalAttributes;
            this.DateModified = this.originalModified;
            this.DateCreation = this.originalCreation;
        }

        public void ClearEditFlag()
        {
            this.IsEdited_Attributes = this.IsEdited_DateModified = this.IsEdited_DateCreation = false;
        }
    }
}
