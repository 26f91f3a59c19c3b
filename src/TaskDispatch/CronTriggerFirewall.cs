/*
 * Creates a Quartz scheduler, registers three jobs, each with its own cron trigger, and then
 * starts it.
 */
using System.ServiceModel;

using Quartz;
using Quartz.Impl;
using ZGFirewallService.Models;
namespace BaiduHelperV2.TaskDispatch
{
    //计划任务类 定时防火墙
    public class CronTriggerFirewall : IJobFirewall
    {
        /// <summary>
        /// Static so other code can reach the running scheduler; each call to Run replaces it.
        /// </summary>
        public static IScheduler sched;
        /// <summary>
        /// 任务名称
        /// </summary>
        public string Name { get; private set; }

        public void Run()
        {
            ISchedulerFactory schedFact = new StdSchedulerFactory();

            // GetScheduler is asynchronous; .Result blocks until the scheduler exists.
            sched = schedFact.GetScheduler().Result;

            IJobDetail job = JobBuilder.Create<FirewallTaskJobImpl>()
            .WithIdentity("job1", "group1")
          .Build();
            ICronTrigger trigger = (ICronTrigger)TriggerBuilder.Create()
             .WithIdentity("trigger1", "group1")
               .WithCronSchedule("0/20 * * * * ?").Build();
            sched.ScheduleJob(job, trigger).Wait();

            job = JobBuilder.Create<OpenKeywordImpl>()
       .WithIdentity("job2", "group2")
     .Build();
            trigger = (ICronTrigger)TriggerBuilder.Create()
             .WithIdentity("trigger2", "group2")
            .WithCronSchedule("0 0/1 * * * ?").Build();
            sched.ScheduleJob(job, trigger).Wait();
            job = JobBuilder.Create<IpFilterImpl>()
    .WithIdentity("job3", "group3")
  .Build();
            trigger = (ICronTrigger)TriggerBuilder.Create()
             .WithIdentity("trigger3", "group3")
               .WithCronSchedule("0 0/1 * * * ?").Build();
            sched.ScheduleJob(job, trigger).Wait();
            // Jobs scheduled above begin firing only once Start is called.
            sched.Start().Wait();




        }

    }



}
