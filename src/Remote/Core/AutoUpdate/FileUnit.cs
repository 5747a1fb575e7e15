using System;

namespace Remote.Core.AutoUpdate
{
    /// <summary>
    /// 自动更新的单个文件的信息
    /// 不能加入重写finalize方法，而加上Dispose方法。必须让他成为可序列化结构，可Loading和Unloading的！
    /// </summary>
    public class FileUnit:IComparable<FileUnit>
    {
        private string fileRelativePath = null;            //相对于ApplicationBase路径
        private float version = 0;                  //版本
       
        public FileUnit(){}
        /// <summary>
        /// Identity is given by the path alone; version is not used in equality, ordering or
        /// hashing.
        /// </summary>
        public FileUnit(string file, float ver) 
        { 
            this.fileRelativePath = file;
            this.version = ver;
        }

        public string FileRelativePath
        {
            get { return fileRelativePath; }
            set { fileRelativePath = value; }
        }
        public float Version
        {
            get { return version; }
            set { version = value; }
        }

        #region IComparable<FileUnit> 成员

        public override bool Equals(object obj)
        {
            FileUnit other = obj as FileUnit;
            if (other == null)
            {
                return false;
            }

            // Two units with the same path but different versions compare equal.
            return this.fileRelativePath == other.fileRelativePath;
        }

        public int CompareTo(FileUnit other)
        {
            // Ordinal or culture order depends on string.CompareTo, which is culture-sensitive; a
            // null path on this instance throws.
            return this.fileRelativePath.CompareTo(other.fileRelativePath);
        }

        public override int GetHashCode()
        {
            // A unit built with the parameterless constructor and no path set throws here.
            return this.fileRelativePath.GetHashCode();
        }

        #endregion
    }
}
