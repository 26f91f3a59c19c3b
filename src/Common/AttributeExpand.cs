using System;

namespace BaiduHelperV2.Common
{
    public static class AttributeExpand
    {
        /// <summary>
        /// A text carried by an enum member, such as the SMTP host of an EmailServer.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class EnumDescriptionAttribute : Attribute
        {
            public EnumDescriptionAttribute(string description)
            {
                Description = description;
            }

            public string Description { get; private set; }
        }
    }
}
