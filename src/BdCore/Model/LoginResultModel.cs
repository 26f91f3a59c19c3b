namespace BdCore.Model
{
    /// <summary>
    /// Reply of the login page (cas.baidu.com) to a login or to the answer of the security
    /// question: an error number and the platform's message.
    /// </summary>
    public class LoginResultModel
    {
        /// <summary>
        /// 0 success (the token cookies are set), 6 the security question must be answered
        /// first; any other number is an error described by msg.
        /// </summary>
        public int errno { get; set; }

        /// <summary>
        /// The platform's message, shown to the user as it is (e.g. 验证码错误).
        /// </summary>
        public string msg { get; set; }
    }
}
