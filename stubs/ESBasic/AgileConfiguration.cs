// Stand-in for the outside ESBasic library, which no package registry here serves:
// only the member that Remote.Core calls.
using System.IO;
using System.Runtime.Serialization;

namespace ESBasic.Serialization
{
    /// <summary>
    /// A configuration that saves itself as XML.
    /// </summary>
    public abstract class AgileConfiguration
    {
        /// <summary>
        /// Writes this object, of its real type, to the path as XML.
        /// </summary>
        public void Save(string path)
        {
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                new DataContractSerializer(this.GetType()).WriteObject(file, this);
            }
        }
    }
}
