// Stand-in for the maker's IBaiduHelperService. It keeps in memory what it is sent (customer
// records, uploaded keywords and creatives, pricing settings, feedback, trial applications) and
// answers from that. Every customer's licence has run out and every trial application is
// refused: the stand-in never lets a login past the program's licence check.
using System;
using System.Collections.Generic;
using System.Linq;
using BaiduHelper.Models;
using BaiduHelperV2.BaiduHelperService;
using BaiduHelperV2.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HelperService
{
    public class HelperServiceImpl : IBaiduHelperService
    {
        private static readonly object Sync = new object();
        private static readonly Random Random = new Random();

        /// <summary>Customer records by account name.</summary>
        public static readonly Dictionary<string, UserManager> Users = new Dictionary<string, UserManager>();
        /// <summary>Uploaded rows by table ("WordInfo", "Ideainfo"), each row as sent.</summary>
        public static readonly Dictionary<string, List<JObject>> Uploads = new Dictionary<string, List<JObject>>();
        public static readonly List<OpinionFeedback> Feedback = new List<OpinionFeedback>();
        public static readonly List<string[]> TrialApplications = new List<string[]>();
        /// <summary>Verification codes by phone number.</summary>
        public static readonly Dictionary<string, string> Codes = new Dictionary<string, string>();
        /// <summary>Pricing settings by user id.</summary>
        public static readonly Dictionary<string, string> PricingData = new Dictionary<string, string>();

        private static UserManager User(string bdaccount)
        {
            UserManager user;
            if (!Users.TryGetValue(bdaccount, out user))
            {
                user = new UserManager { userid = Users.Count + 1, bdaccount = bdaccount, openingtime = DateTime.Today.AddMonths(-3) };
                Users[bdaccount] = user;
            }
            return user;
        }

        public byte[] SelUserModel(string bdaccount)
        {
            lock (Sync)
            {
                var user = User(BdHelperEncrypt.DecryptDES(bdaccount));
                // The licence of every account has run out.
                user.endtime = DateTime.Today.AddDays(-1);
                return CommonString.CompressString(JsonConvert.SerializeObject(user));
            }
        }

        public byte[] IsSelUserModel(string bdaccount)
        {
            lock (Sync)
            {
                UserManager user;
                Users.TryGetValue(BdHelperEncrypt.DecryptDES(bdaccount), out user);
                return CommonString.CompressString(JsonConvert.SerializeObject(user));
            }
        }

        public bool UpdateUserManagerM(byte[] by)
        {
            var sent = JsonConvert.DeserializeObject<UserManager>(CommonString.ExtractString(by));
            lock (Sync)
            {
                var user = User(sent.bdaccount);
                user.Balance = sent.Balance;
                user.region = sent.region;
                user.siteurl = sent.siteurl;
                user.phonenumber = sent.phonenumber;
                user.Company = sent.Company;
                user.Heat = sent.Heat;
                user.lasttime = DateTime.Now;
                return true;
            }
        }

        public string InsertTrialUserManager(string BaiduAN, string Contacts, string Telephone, string QQ, string Email)
        {
            lock (Sync)
            {
                TrialApplications.Add(new[] { BaiduAN, Contacts, Telephone, QQ, Email }.Select(BdHelperEncrypt.DecryptDES).ToArray());
            }
            return "试用名额已满，申请未通过。";
        }

        public string SendTheCerification(string Telephone)
        {
            lock (Sync)
            {
                // No message is sent; the code is only kept.
                var code = Random.Next(100000, 1000000).ToString();
                Codes[BdHelperEncrypt.DecryptDES(Telephone)] = code;
                return code;
            }
        }

        private static void Upload(ResultInfo request)
        {
            var rows = JArray.Parse(CommonString.ExtractString(request.FileByteStream)).Cast<JObject>();
            lock (Sync)
            {
                var table = BdHelperEncrypt.DecryptDES(request.FileName);
                if (!Uploads.ContainsKey(table)) Uploads[table] = new List<JObject>();
                Uploads[table].AddRange(rows);
            }
        }

        private static void DeleteUploads(string table, string userid)
        {
            lock (Sync)
            {
                if (Uploads.ContainsKey(table))
                {
                    Uploads[table].RemoveAll(r => (string)r["Userid"] == BdHelperEncrypt.DecryptDES(userid));
                }
            }
        }

        public InsertWordsBatchResponse InsertWordsBatch(ResultInfo request)
        {
            Upload(request);
            return new InsertWordsBatchResponse();
        }

        public void DeleteWords(string _Userid)
        {
            DeleteUploads("WordInfo", _Userid);
        }

        public InsertIdeasBatchResponse InsertIdeasBatch(ResultInfo request)
        {
            Upload(request);
            return new InsertIdeasBatchResponse();
        }

        public void DeleteIdeas(string userid)
        {
            DeleteUploads("Ideainfo", userid);
        }

        public void UpLoadData(string userid, string tmp)
        {
            lock (Sync)
            {
                PricingData[userid] = tmp;
            }
        }

        public string DownLoadData(string userid)
        {
            lock (Sync)
            {
                string data;
                return PricingData.TryGetValue(userid, out data) ? data : "";
            }
        }

        /// <summary>
        /// The tracking code a customer puts on the landing pages; {0} stands for the user id.
        /// </summary>
        public const string TrackingCode = "<script type=\"text/javascript\" src=\"http://count.example-helper.com/count.js?uid={0}\"></script>";

        public byte[] SelStatisticaCode()
        {
            return CommonString.CompressString(TrackingCode);
        }

        public void InsertFeedBook(byte[] opinionFeedback)
        {
            var entry = JsonConvert.DeserializeObject<OpinionFeedback>(CommonString.ExtractString(opinionFeedback));
            lock (Sync)
            {
                Feedback.Add(entry);
            }
        }

        // The program calls none of the operations below; the stand-in does not offer them.
        public byte[] InsertUserManager(byte[] by) { throw NotOffered(); }
        public void InsertUserInfo(string bdaccount, string email, string phonenumber, string qq) { throw NotOffered(); }
        public int LoginUserInfo(string UserInfo, string Password) { throw NotOffered(); }
        public byte[] SelectUserInfo() { throw NotOffered(); }
        public int UpdateUserEndTime(string userid, string EndTime) { throw NotOffered(); }
        public int UpdateUserManager(string userid, string bdpwd) { throw NotOffered(); }
        public byte[] SelWordList(int pageCount, int WordListCount, string where) { throw NotOffered(); }
        public int SelWordListCount() { throw NotOffered(); }
        public int SelWordListCountWhere(string where) { throw NotOffered(); }
        public byte[] SelAnnouncementLst() { throw NotOffered(); }
        public bool InsertAnnouncement(byte[] by) { throw NotOffered(); }
        public int DelAnnouncement(string id) { throw NotOffered(); }
        public byte[] SelJustmentBackup(string userid) { throw NotOffered(); }
        public InsertJustmentBackupResponse InsertJustmentBackup(ResultInfo request) { throw NotOffered(); }
        public int DeleteJustmentBackup(string userid) { throw NotOffered(); }
        public byte[] SelJustMentDetail(string userid) { throw NotOffered(); }
        public InserJustMentDetailResponse InserJustMentDetail(ResultInfo request) { throw NotOffered(); }
        public int DelJustMentDetail(string userid) { throw NotOffered(); }
        public byte[] SelJustmentGroup(string userid) { throw NotOffered(); }
        public InserJustmentGroupResponse InserJustmentGroup(ResultInfo request) { throw NotOffered(); }
        public int DelJustmentGroup(string userid) { throw NotOffered(); }
        public byte[] SelJustmentGroupDetails(string userid) { throw NotOffered(); }
        public InserJustmentGroupDetailsResponse InserJustmentGroupDetails(ResultInfo request) { throw NotOffered(); }
        public int DeleteJustmentGroupDetails(string userid) { throw NotOffered(); }

        private static Exception NotOffered()
        {
            return new NotSupportedException("The stand-in does not offer this operation.");
        }
    }
}
