namespace BaiduHelperV2.BaiduHelperService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BaiduHelperServiceClient : System.ServiceModel.ClientBase<BaiduHelperV2.BaiduHelperService.IBaiduHelperService>, BaiduHelperV2.BaiduHelperService.IBaiduHelperService {
        
        public BaiduHelperServiceClient() {
        }
        
        public BaiduHelperServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BaiduHelperServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BaiduHelperServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BaiduHelperServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public byte[] SelUserModel(string bdaccount) {
            return base.Channel.SelUserModel(bdaccount);
        }

        public byte[] IsSelUserModel(string bdaccount) {
            return base.Channel.IsSelUserModel(bdaccount);
        }

        public byte[] InsertUserManager(byte[] by) {
            return base.Channel.InsertUserManager(by);
        }
        
        public string InsertTrialUserManager(string BaiduAN, string Contacts, string Telephone, string QQ, string Email) {
            return base.Channel.InsertTrialUserManager(BaiduAN, Contacts, Telephone, QQ, Email);
        }
        
        public void InsertUserInfo(string bdaccount, string email, string phonenumber, string qq) {
            base.Channel.InsertUserInfo(bdaccount, email, phonenumber, qq);
        }
        
        public int LoginUserInfo(string UserInfo, string Password) {
            return base.Channel.LoginUserInfo(UserInfo, Password);
        }
        
        public byte[] SelectUserInfo() {
            return base.Channel.SelectUserInfo();
        }
        
        public int UpdateUserEndTime(string userid, string EndTime) {
            return base.Channel.UpdateUserEndTime(userid, EndTime);
        }
        
        public string SendTheCerification(string Telephone) {
            return base.Channel.SendTheCerification(Telephone);
        }
        
        public int UpdateUserManager(string userid, string bdpwd) {
            return base.Channel.UpdateUserManager(userid, bdpwd);
        }
        
        public bool UpdateUserManagerM(byte[] by) {
            return base.Channel.UpdateUserManagerM(by);
        }
        
        public byte[] SelWordList(int pageCount, int WordListCount, string where) {
            return base.Channel.SelWordList(pageCount, WordListCount, where);
        }
        
        public int SelWordListCount() {
            return base.Channel.SelWordListCount();
        }
        
        public int SelWordListCountWhere(string where) {
            return base.Channel.SelWordListCountWhere(where);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertWordsBatchResponse BaiduHelperV2.BaiduHelperService.IBaiduHelperService.InsertWordsBatch(ResultInfo request) {
            return base.Channel.InsertWordsBatch(request);
        }
        
        public void InsertWordsBatch(string FileName, long Length, byte[] FileByteStream) {
            ResultInfo inValue = new ResultInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            ((BaiduHelperV2.BaiduHelperService.IBaiduHelperService)(this)).InsertWordsBatch(inValue);
        }
        
        public void DeleteWords(string _Userid) {
            base.Channel.DeleteWords(_Userid);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertIdeasBatchResponse BaiduHelperV2.BaiduHelperService.IBaiduHelperService.InsertIdeasBatch(ResultInfo request) {
            return base.Channel.InsertIdeasBatch(request);
        }
        
        public void InsertIdeasBatch(string FileName, long Length, byte[] FileByteStream) {
            ResultInfo inValue = new ResultInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            ((BaiduHelperV2.BaiduHelperService.IBaiduHelperService)(this)).InsertIdeasBatch(inValue);
        }
        
        public void DeleteIdeas(string userid) {
            base.Channel.DeleteIdeas(userid);
        }

        public byte[] SelAnnouncementLst() {
            return base.Channel.SelAnnouncementLst();
        }

        public bool InsertAnnouncement(byte[] by) {
            return base.Channel.InsertAnnouncement(by);
        }

        public int DelAnnouncement(string id) {
            return base.Channel.DelAnnouncement(id);
        }

        public byte[] SelStatisticaCode() {
            return base.Channel.SelStatisticaCode();
        }
        
        public byte[] SelJustmentBackup(string userid) {
            return base.Channel.SelJustmentBackup(userid);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertJustmentBackupResponse BaiduHelperV2.BaiduHelperService.IBaiduHelperService.InsertJustmentBackup(ResultInfo request) {
            return base.Channel.InsertJustmentBackup(request);
        }
        
        public void InsertJustmentBackup(string FileName, long Length, byte[] FileByteStream) {
            ResultInfo inValue = new ResultInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            ((BaiduHelperV2.BaiduHelperService.IBaiduHelperService)(this)).InsertJustmentBackup(inValue);
        }
        
        public int DeleteJustmentBackup(string userid) {
            return base.Channel.DeleteJustmentBackup(userid);
        }
        
        public byte[] SelJustMentDetail(string userid) {
            return base.Channel.SelJustMentDetail(userid);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InserJustMentDetailResponse BaiduHelperV2.BaiduHelperService.IBaiduHelperService.InserJustMentDetail(ResultInfo request) {
            return base.Channel.InserJustMentDetail(request);
        }
        
        public void InserJustMentDetail(string FileName, long Length, byte[] FileByteStream) {
            ResultInfo inValue = new ResultInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            ((BaiduHelperV2.BaiduHelperService.IBaiduHelperService)(this)).InserJustMentDetail(inValue);
        }
        
        public int DelJustMentDetail(string userid) {
            return base.Channel.DelJustMentDetail(userid);
        }
        
        public byte[] SelJustmentGroup(string userid) {
            return base.Channel.SelJustmentGroup(userid);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InserJustmentGroupResponse BaiduHelperV2.BaiduHelperService.IBaiduHelperService.InserJustmentGroup(ResultInfo request) {
            return base.Channel.InserJustmentGroup(request);
        }
        
        public void InserJustmentGroup(string FileName, long Length, byte[] FileByteStream) {
            ResultInfo inValue = new ResultInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            ((BaiduHelperV2.BaiduHelperService.IBaiduHelperService)(this)).InserJustmentGroup(inValue);
        }
        
        public int DelJustmentGroup(string userid) {
            return base.Channel.DelJustmentGroup(userid);
        }
        
        public byte[] SelJustmentGroupDetails(string userid) {
            return base.Channel.SelJustmentGroupDetails(userid);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InserJustmentGroupDetailsResponse BaiduHelperV2.BaiduHelperService.IBaiduHelperService.InserJustmentGroupDetails(ResultInfo request) {
            return base.Channel.InserJustmentGroupDetails(request);
        }
        
        public void InserJustmentGroupDetails(string FileName, long Length, byte[] FileByteStream) {
            ResultInfo inValue = new ResultInfo();
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.FileByteStream = FileByteStream;
            ((BaiduHelperV2.BaiduHelperService.IBaiduHelperService)(this)).InserJustmentGroupDetails(inValue);
        }
        
        public int DeleteJustmentGroupDetails(string userid) {
            return base.Channel.DeleteJustmentGroupDetails(userid);
        }
        
        public void UpLoadData(string userid, string tmp) {
            base.Channel.UpLoadData(userid, tmp);
        }
        
        public string DownLoadData(string userid) {
            return base.Channel.DownLoadData(userid);
        }

        public void InsertFeedBook(byte[] opinionFeedback) {
            base.Channel.InsertFeedBook(opinionFeedback);
        }
    }
}
