/*
 * Reads EnumDescriptAttribute text from enum members by reflection, either for one value or for
 * every described member of an enum type. Each method looks up fields and collects the attributes'
 * Descript strings, and the methods share no state.
 */
using System;
using System.Collections.Generic;

namespace Remote.Core.Helper
{
    //自定义枚举的类
    public static class EnumHelper
    {
        /// <summary>
        /// 获取枚举的描述
        /// </summary>
        public static string GetDescript(Enum descriptEnum)
        {
            string strDescript = string.Empty;
            Type tType = descriptEnum.GetType();

            // The lookup uses the value's name, so a number with no matching member name gives no
            // field and an empty result.
            System.Reflection.FieldInfo field = tType.GetField(descriptEnum.ToString());
            if (field == null)
            {
                return string.Empty;
            }
            object[] descripts = field.GetCustomAttributes(typeof(EnumDescriptAttribute), true);
            // If several attributes were present the last one read would win; with none, the empty
            // string is returned.
            foreach (EnumDescriptAttribute descript in descripts) //只有一个
            {
                strDescript = descript.Descript;
            }

            return strDescript;
        }

        /// <summary>
        /// 获取枚举类的Key:value和描述集合
        /// </summary>
        public static Dictionary<int, string> GetDescriptDictionary(Type descriptType)
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();

            // For the static member fields, GetValue ignores this instance.
            object obj = descriptType.Assembly.CreateInstance(descriptType.FullName);
            System.Reflection.FieldInfo[] fields = descriptType.GetFields();
            foreach (System.Reflection.FieldInfo field in fields)
            {
                //判断是否有描述属性的数组
                object[] descriptRet = field.GetCustomAttributes(
                                         typeof(EnumDescriptAttribute), true);
                foreach (EnumDescriptAttribute descript in descriptRet)
                {
                    // Add throws when two described members share a number, and Convert.ToInt32
                    // throws for values outside the int range.
                    dict.Add(Convert.ToInt32(field.GetValue(obj)), descript.Descript);
                }
            }

            return dict;
        }

        /// <summary>
        /// 获取枚举类的描述值集合
        /// </summary>
        public static List<string> GetDescriptList(Type descriptType) {

            List<string> descriptList = new List<string>();
            System.Reflection.FieldInfo[] fields = descriptType.GetFields();
            foreach (System.Reflection.FieldInfo field in fields){
                //判断是否有描述属性的数组
                object[] descriptRet = field.GetCustomAttributes(
                                         typeof(EnumDescriptAttribute), true);
                foreach (EnumDescriptAttribute descript in descriptRet){
                    // Members without the attribute add nothing, so the list can be shorter than
                    // the enum.
                    descriptList.Add(descript.Descript);
                }
            }
            return descriptList;
        }
    }
}
