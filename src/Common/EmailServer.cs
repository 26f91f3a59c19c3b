/*
 * Maps each supported mail provider to its SMTP host name. The host is attached to the member as
 * an EnumDescription attribute, so adding a provider means adding a member and its host together.
 */
namespace BaiduHelperV2.Common
{
    public enum EmailServer
    {
        [AttributeExpand.EnumDescription("smtp.qq.com")]
        腾讯,
        [AttributeExpand.EnumDescription("smtp.163.com")]
        网易163,
        [AttributeExpand.EnumDescription("smtp.126.com")]
        网易126,
        [AttributeExpand.EnumDescription("smtp.sina.com")]
        新浪,
        [AttributeExpand.EnumDescription("smtp.mail.yahoo.com")]
        雅虎,
        [AttributeExpand.EnumDescription("smtp.sohu.com")]
        搜狐,
        [AttributeExpand.EnumDescription("smtp.tom.com")]
        Tom,
        [AttributeExpand.EnumDescription("smtp.gmail.com")]
        Gmail,
    }
}
