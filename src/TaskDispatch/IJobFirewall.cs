using Quartz;

namespace BaiduHelperV2.TaskDispatch
{
    /// <summary>
    /// 防火墙任务接口
    /// </summary>
    public interface IJobFirewall
    {
        /// <summary>
        /// 获取任务器名称
        /// </summary>
        string Name
        {
            // Implementations should return a fixed name, so the scheduler can tell firewall jobs
            // apart by it.
            get;
        }

        /// <summary>
        /// 执行任务
        /// </summary>
        void Run();
    }
}
