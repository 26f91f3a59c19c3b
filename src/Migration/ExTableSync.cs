using System;
using System.Collections.Generic;
using System.Linq;
using BaiduHelperV2.Common;
using BdCore.Core;
using log4net;

namespace BaiduHelperV2.Migration
{
    /// <summary>
    /// 扩展表同步: keeps the local tables that hang off WordInfo rows (folder membership
    /// Moniwords, group membership JustmentGroupDetails) in step with WordInfo.
    /// </summary>
    public class ExTableSync
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExTableSync));
        private readonly DirectSql directSql = new DirectSql();

        /// <summary>
        /// 删除关键词后，清除其扩展表记录。
        /// The keywords have already been deleted from WordInfo. Their rows in Moniwords and
        /// JustmentGroupDetails are deleted for the current user, and the keyword counts of the
        /// user's watch folders (Monifolders.Moniwordcount) and groups (JustmentGroup.KeywordCount)
        /// are counted again from what is left. The bid log (AdjustmentHistoryLog) is history and
        /// is kept.
        /// </summary>
        /// <param name="winfoids">Comma-joined winfoids, a trailing comma allowed, e.g. "11,12,".
        /// An empty string does nothing.</param>
        /// <returns>The number of extension rows deleted.</returns>
        public int InDeleteExtendRecord(string winfoids)
        {
            try
            {
                List<string> ids = (winfoids ?? "").Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => t.Trim()).Where(t => t != "").Distinct().ToList();
                if (ids.Count == 0)
                {
                    return 0;
                }
                // The ids are quoted as SQL text with single quotes doubled, because Winfoid is a
                // text column.
                string inList = string.Join(",", ids.Select(t => "'" + t.Replace("'", "''") + "'"));
                int count = 0;
                count += directSql.Execute(string.Format("delete from Moniwords where Userid={0} and Winfoid in ({1})", UserInfo.userid, inList));
                // Group rows are matched through their group, which belongs to the user.
                count += directSql.Execute(string.Format("delete from JustmentGroupDetails where Winfoid in ({1}) and GroupId in (select GroupId from JustmentGroup where Userid={0})", UserInfo.userid, inList));
                if (count > 0)
                {
                    directSql.Execute(string.Format("update Monifolders set Moniwordcount=(select count(*) from Moniwords where Moniwords.Folderid=Monifolders.Folderid and Moniwords.Userid={0}) where Userid={0}", UserInfo.userid));
                    directSql.Execute(string.Format("update JustmentGroup set KeywordCount=(select count(*) from JustmentGroupDetails where JustmentGroupDetails.GroupId=JustmentGroup.GroupId) where Userid={0}", UserInfo.userid));
                }
                return count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }
    }
}
