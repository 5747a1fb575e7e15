using System;

namespace Remote.Core.Helper
{
    /// <summary>
    /// 枚举成员的描述
    /// </summary>
    public class EnumDescriptAttribute : Attribute
    {
        private string descript;

        /// <summary>
        /// The text is kept exactly as given and cannot change afterwards.
        /// </summary>
        public EnumDescriptAttribute(string descript)
        {
            this.descript = descript;
        }

        public string Descript
        {
            get { return descript; }
        }
    }
}
