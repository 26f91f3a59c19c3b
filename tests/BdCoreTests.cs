/*
 * Drives the program's SQLite storage through TableAdapter's Where, OrderBy and TakePage chain,
 * CreateUpdate, InsertBatch and Delete, through DirectSql for raw text and DbTransaction for
 * grouped writes, and through one settings control's save handler. Rows can stay in the database
 * file from earlier runs, so three tests first delete their user's rows, and every assertion
 * filters on its own user or id. The raw statements are checked only for running without an error;
 * the other tests read rows back and compare values.
 */
using System;
using System.Linq;
using System.Reflection;
using BaiduHelperV2.Common;
using BaiduHelperV2.Setup;
using BdCore.Core;
using BdCore.Extensions;
using BdCore.Model;
using Xunit;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The local database layer, through the program's own callers where they compile.
    /// Each test keeps to its own user id in the database beside the test assembly.
    /// </summary>
    public class BdCoreTests
    {
        /// <summary>
        /// Saves twice through the control's private click handler, called by reflection with a
        /// null sender, first with 5 clicks and then with 9. A save that inserted instead of
        /// updating would leave two rows and fail the Single check. UserInfo.userid is set before
        /// any control is built, and the delete and the final count filter on that same value, once
        /// spelled Userid and once userid, which SQLite treats as one column name.
        /// </summary>
        [Fact]
        public void SavedDefenceSettingsAreUpdatedNotDuplicated()
        {
            UserInfo.userid = 93001;
            using (var ta = TableAdapter<SystemSetting>.Open()) ta.Delete(Where.Equal("Userid", UserInfo.userid));
            foreach (var clicks in new[] { 5, 9 })
            {
                using (var form = new DefendClickControl())
                {
                    form.Ss.ClickCount = clicks;
                    typeof(DefendClickControl).GetMethod("btSave_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                }
            }
            using (var form = new DefendClickControl())
            {
                Assert.Equal(9, form.Ss.ClickCount);
            }
            using (var ta = TableAdapter<SystemSetting>.Open())
            {
                Assert.Single(ta.Select().Where(Where.Equal("userid", UserInfo.userid)));
            }
        }

        /// <summary>
        /// New objects must get different ids. Calling again with the first object must return its
        /// first id and change its row, so CreateUpdate has to leave the assigned id on the object
        /// it was given. The last assertion checks that Delete removed every row of the user.
        /// </summary>
        [Fact]
        public void NewPlanGetsItsOwnIdAndAnUpdateKeepsIt()
        {
            using (var ta = TableAdapter<JustmentBackup>.Open())
            {
                var first = new JustmentBackup { Userid = 93002, MorningLeftRank = 3 };
                var id = ta.CreateUpdate(first);
                var second = ta.CreateUpdate(new JustmentBackup { Userid = 93002 });
                Assert.NotEqual(id, second);
                first.MorningLeftRank = 5;
                Assert.Equal(id, ta.CreateUpdate(first));
                Assert.Equal(5, ta.Select().Where(Where.Equal("ProgramId", id)).Single().MorningLeftRank);
                ta.Delete(Where.Equal("Userid", 93002));
                Assert.Empty(ta.Select().Where(Where.Equal("Userid", 93002)));
            }
        }

        /// <summary>
        /// Five rows, one per day from day to day+4: even i give 鲜花速递 with bids 1, 3 and 5, odd i
        /// give 蛋糕. The range day+1 to day+4, both ends included, keeps i 1 to 4, and the Like
        /// filter keeps i 2 and 4, bids 3 and 5. With OrderBy(..., true) giving newest first, page
        /// 0 of size 1 must hold bid 5 and page 1 bid 3, so TakePage counts pages from 0.
        /// </summary>
        [Fact]
        public void PricingLogIsFilteredByDateAndWordNewestFirstInPages()
        {
            using (var adapt = TableAdapter<AdjustmentHistoryLog>.Open())
            {
                adapt.Delete(Where.Equal("Userid", 93003));
                var day = new DateTime(2026, 5, 10, 9, 0, 0);
                adapt.InsertBatch(Enumerable.Range(0, 5).Select(i => new AdjustmentHistoryLog
                {
                    Userid = 93003, showword = i % 2 == 0 ? "鲜花速递" : "蛋糕", bid = (1 + i).ToString(), justtime = day.AddDays(i)
                }).ToList());
                var page = adapt.Select().Where(Where.And(Where.Equal("Userid", 93003),
                        Where.GreaterOrEqual("justtime", day.AddDays(1)), Where.LessOrEqual("justtime", day.AddDays(4)),
                        Where.Like("showword", "%鲜花%")))
                    .OrderBy(x => x.justtime, true).TakePage(0, 1).ToList();
                Assert.Equal("5", Assert.Single(page).bid);
                var rest = adapt.Select().Where(Where.And(Where.Equal("Userid", 93003),
                        Where.GreaterOrEqual("justtime", day.AddDays(1)), Where.LessOrEqual("justtime", day.AddDays(4)),
                        Where.Like("showword", "%鲜花%")))
                    .OrderBy(x => x.justtime, true).TakePage(1, 1).ToList();
                Assert.Equal("3", Assert.Single(rest).bid);
            }
        }

        /// <summary>
        /// 鲜花 has an empty bid, so newbid falls back to its unitbid 1.2, and its plan's ranks 13
        /// and 2 with prices 1000 and 3.5 give 上午左1-3 | 不限价 - 右2 | 3.5元. 蛋糕 keeps its bid 2.5. It
        /// has no plan, so the left join leaves ProgramId1 empty, which is read back as 0. Its
        /// Oldprice is not set, and 0 or null both fall back to the unitbid, 1.2.
        /// </summary>
        [Fact]
        public void PricingGridRowsShowTheUnitBidAndThePlanTactics()
        {
            const int user = 93004;
            new DirectSql().Execute("delete from WordInfo where Userid=" + user);
            long plan;
            using (var ta = TableAdapter<JustmentBackup>.Open())
            {
                plan = ta.CreateUpdate(new JustmentBackup { Userid = user, MorningLeftRank = 13, MorningLeftHighPrice = 1000, MorningRightRank = 2, MorningRightHighPrice = 3.5 });
            }
            using (var ta = TableAdapter<WordInfo>.Open())
            {
                ta.InsertBatch(new[]
                {
                    new WordInfo { winfoid = "93004001", showword = "鲜花", Userid = user, bid = "", unitbid = "1.2", wordstat = "0", wmatch = "63", ProgramId = (int)plan },
                    new WordInfo { winfoid = "93004002", showword = "蛋糕", Userid = user, bid = "2.5", unitbid = "1.2", wordstat = "1", wmatch = "15" },
                }.ToList());
            }
            var rows = new DirectSql().ExecuteDataTable(string.Format(SmartPricingSql, user)).DatatableToBindingList<WordAndJustment>();
            var flowers = rows.Single(r => r.winfoid == "93004001");
            Assert.Equal("1.2", flowers.newbid);
            Assert.Equal("有效", flowers.newwordstat);
            Assert.Equal("精确", flowers.newwmatch);
            Assert.Equal((int)plan, flowers.ProgramId1);
            Assert.StartsWith("上午左1-3 | 不限价 - 右2 | 3.5元", flowers.juestmentTactics);
            var cake = rows.Single(r => r.winfoid == "93004002");
            Assert.Equal("2.5", cake.newbid);
            Assert.Equal(0, cake.ProgramId1);
            Assert.Equal(1.2, cake.Oldprice1);
        }

        /// <summary>
        /// The first pass ends the transaction without Commit and must still find ProgramId null.
        /// The second pass commits and must find 8. The order matters: with the committed pass
        /// first, the other would read 8.
        /// </summary>
        [Fact]
        public void KeywordPlanUpdateIsKeptOnlyWhenCommitted()
        {
            const int user = 93005;
            using (var ta = TableAdapter<WordInfo>.Open())
            {
                ta.CreateUpdate(new WordInfo { winfoid = "93005001", showword = "花篮", Userid = user });
            }
            foreach (var commit in new[] { false, true })
            {
                using (var st = DbTransaction.Open(SqliteTransactionType.ReplaceInto))
                {
                    // The command runs on DbTransaction.Conn, the connection the transaction was
                    // opened on, so its write belongs to that transaction, as the null result of
                    // the uncommitted pass requires.
                    var cmd = new System.Data.SQLite.SQLiteCommand("update WordInfo set ProgramId=@ProgramId,Updatetime = datetime('now', 'localtime') where Userid=@Userid and winfoid=@winfoid", DbTransaction.Conn);
                    cmd.Parameters.AddWithValue("@ProgramId", commit ? 8 : 7);
                    cmd.Parameters.AddWithValue("@Userid", user);
                    cmd.Parameters.AddWithValue("@winfoid", "93005001");
                    cmd.ExecuteNonQuery();
                    if (commit) st.Commit();
                }
                using (var ta = TableAdapter<WordInfo>.Open())
                {
                    // The cast to int? gives the conditional a type that both the null branch and
                    // the nullable ProgramId fit.
                    Assert.Equal(commit ? 8 : (int?)null, ta.Select().Where(Where.Equal("winfoid", "93005001")).Single().ProgramId);
                }
            }
        }

        /// <summary>
        /// The raw SQL of the first commit, with its placeholders filled: each runs against the
        /// schema, so a table or column the models lack fails it.
        /// </summary>
        [Theory]
        [InlineData("select * from JustmentGroupDetails where GroupId=1")]
        [InlineData("update JustmentGroup set KeywordCount=2,CreateTime='2026-01-01 10:00:00' where Userid=93006 and GroupId=1")]
        [InlineData("delete from Moniwords where Folderid='1' and Winfoid='2' and Userid=93006")]
        [InlineData("update Monifolders set Moniwordcount=1 where Folderid='1' ")]
        [InlineData("delete from JustmentGroupDetails where GroupId='1' and Winfoid='2'")]
        [InlineData("update JustmentGroup set KeywordCount=1 where GroupId=1")]
        [InlineData("select Winfoid from justmentGroupDetails left join (select GroupId,GroupName from justmentGroup Where justmentGroup.[Userid]=93006 and justmentGroup.[GroupName]='g') as b where justmentGroupDetails.[GroupId]=b.GroupId")]
        [InlineData("delete from justmentGroupDetails where GroupId=1 and Winfoid='2'")]
        [InlineData("update justmentGroup set KeywordCount=1 where GroupId='1'")]
        [InlineData("update WordInfo set ProgramId=1,Updatetime='2026-01-01 10:00:00' where WordInfo.[Userid]=93006 ")]
        [InlineData("update WordInfo set ProgramId=1,Updatetime='2026-01-01 10:00:00' where WordInfo.[Userid]=93006 and (WordInfo.[ProgramId]=='' or WordInfo.[ProgramId] is null) ")]
        [InlineData("select bid,justtime from AdjustmentHistoryLog where winfoid=1 and Userid=93006 order by justtime desc limit 5")]
        [InlineData("select planname||'[' || count(*) ||']',planid from WordInfo Where Userid=93006 group by planname ")]
        [InlineData("select  Foldername||'['||Moniwordcount||']',Folderid from Monifolders Where Userid=93006 group by Foldername ")]
        [InlineData("select GroupName||'[' || KeywordCount ||']',GroupId from JustmentGroup Where Userid=93006 group by GroupName ")]
        [InlineData("select distinct(url) from ideainfo where userid = '93006' and ideastat = 0")]
        [InlineData("select * from unitinfo where userid = 93006 and planid =1 and unitid not in (select unitid from Sublink  where userid = 93006)")]
        [InlineData(SmartPricingSql)]
        public void RawSqlOfTheProgramRunsAgainstTheSchema(string sql)
        {
            // Passes whenever the statement runs without an error. Each string goes through
            // string.Format with 93006, which fills {0} in SmartPricingSql and leaves the others
            // unchanged, so a literal brace in a new case must be doubled. Spellings such as
            // justmentGroup and JustmentGroup both work because SQLite matches names regardless of
            // case.
            new DirectSql().ExecuteDataTable(string.Format(sql, 93006));
        }

        /// <summary>
        /// Word rows with display columns, left-joined to their plan. An empty or null bid shows
        /// the unitbid, and an Oldprice or Historyprice of 0 or null becomes the unitbid as a
        /// double. The codes in wordstat, showqstat and wmatch become labels. Only the morning
        /// ranks and prices make the tactics text: a rank over 8 shows as 1-3 when it is 13 and as
        /// 1-5 otherwise, and a price of 1000 shows as 不限价. {0} limits both words and plans to one
        /// user, and rows are ordered by ProgramId, then Updatetime, both descending.
        /// </summary>
        private const string SmartPricingSql = @"select * ,
            case when bid='' then WordInfo.[unitbid] when bid is null then WordInfo.[unitbid] else bid end newbid,
            case when wordstat='0' then '有效' when wordstat='1' then '暂停推广' end newwordstat ,
            case when showqstat='11' then '一绿星' end newshowqstat ,
            case when wmatch='15' then '广泛' when wmatch='31' then '短语' when wmatch='63' then '精确' end newwmatch,
            case when Oldprice=0 then cast(WordInfo.[unitbid] as double) when Oldprice is null then cast(WordInfo.[unitbid] as double) else Oldprice end Oldprice1,
            case when Historyprice=0 then cast(WordInfo.[unitbid] as double) when Historyprice is null then cast(WordInfo.[unitbid] as double) else Historyprice end Historyprice1
            from WordInfo left join
            (select '上午左'||(case when MorningLeftRank>8 then (case when MorningLeftRank=13 then '1-3' else '1-5' end) else MorningLeftRank end)||' | '||
            ( case when MorningLeftHighPrice=1000 then '不限价' else MorningLeftHighPrice ||'元' end )
             || ' - 右'||(case when MorningRightRank>8 then (case when MorningRightRank=13 then '1-3' else '1-5' end) else MorningRightRank end)||
            ' | ' || ( case when  MorningRightHighPrice=1000 then '不限价' else  MorningRightHighPrice || '元' end) as juestmentTactics,
            MorningLeftRank,MorningRightRank,MorningLeftHighPrice,MorningRightHighPrice,MorningStartTime,MorningEndTime,
            AfternoonLeftRank,AfternoonRightRank,AfternoonLeftHighPrice,AfternoonRightHighPrice,AfternoonStartTime,AfternoonEndTime,
            NightLeftRank,NightRightRank,NightLeftHighPrice,NightRightHighPrice,NightStartTime,NightEndTime,
            Region ,Autoregion ,ExceedHighPrice,ProgramId ProgramId1,Userid Userid1
            from  JustmentBackup) A on Wordinfo.ProgramId=A.ProgramId1 and A.Userid1={0}
            where WordInfo.Userid={0} order by WordInfo.ProgramId desc , WordInfo.[Updatetime] desc";
    }
}
