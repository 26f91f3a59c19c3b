namespace BaiduHelperV2.BaiduHelperService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BaiduHelperService.IBaiduHelperService")]
    public interface IBaiduHelperService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelUserModel", ReplyAction="http://tempuri.org/IBaiduHelperService/SelUserModelResponse")]
        byte[] SelUserModel(string bdaccount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/IsSelUserModel", ReplyAction="http://tempuri.org/IBaiduHelperService/IsSelUserModelResponse")]
        byte[] IsSelUserModel(string bdaccount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertUserManager", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertUserManagerResponse")]
        byte[] InsertUserManager(byte[] by);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertTrialUserManager", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertTrialUserManagerResponse")]
        string InsertTrialUserManager(string BaiduAN, string Contacts, string Telephone, string QQ, string Email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertUserInfo", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertUserInfoResponse")]
        void InsertUserInfo(string bdaccount, string email, string phonenumber, string qq);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/LoginUserInfo", ReplyAction="http://tempuri.org/IBaiduHelperService/LoginUserInfoResponse")]
        int LoginUserInfo(string UserInfo, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelectUserInfo", ReplyAction="http://tempuri.org/IBaiduHelperService/SelectUserInfoResponse")]
        byte[] SelectUserInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/UpdateUserEndTime", ReplyAction="http://tempuri.org/IBaiduHelperService/UpdateUserEndTimeResponse")]
        int UpdateUserEndTime(string userid, string EndTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SendTheCerification", ReplyAction="http://tempuri.org/IBaiduHelperService/SendTheCerificationResponse")]
        string SendTheCerification(string Telephone);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/UpdateUserManager", ReplyAction="http://tempuri.org/IBaiduHelperService/UpdateUserManagerResponse")]
        int UpdateUserManager(string userid, string bdpwd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/UpdateUserManagerM", ReplyAction="http://tempuri.org/IBaiduHelperService/UpdateUserManagerMResponse")]
        bool UpdateUserManagerM(byte[] by);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelWordList", ReplyAction="http://tempuri.org/IBaiduHelperService/SelWordListResponse")]
        byte[] SelWordList(int pageCount, int WordListCount, string where);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelWordListCount", ReplyAction="http://tempuri.org/IBaiduHelperService/SelWordListCountResponse")]
        int SelWordListCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelWordListCountWhere", ReplyAction="http://tempuri.org/IBaiduHelperService/SelWordListCountWhereResponse")]
        int SelWordListCountWhere(string where);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertWordsBatch", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertWordsBatchResponse")]
        BaiduHelperV2.BaiduHelperService.InsertWordsBatchResponse InsertWordsBatch(BaiduHelperV2.BaiduHelperService.ResultInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DeleteWords", ReplyAction="http://tempuri.org/IBaiduHelperService/DeleteWordsResponse")]
        void DeleteWords(string _Userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertIdeasBatch", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertIdeasBatchResponse")]
        BaiduHelperV2.BaiduHelperService.InsertIdeasBatchResponse InsertIdeasBatch(BaiduHelperV2.BaiduHelperService.ResultInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DeleteIdeas", ReplyAction="http://tempuri.org/IBaiduHelperService/DeleteIdeasResponse")]
        void DeleteIdeas(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelAnnouncementLst", ReplyAction="http://tempuri.org/IBaiduHelperService/SelAnnouncementLstResponse")]
        byte[] SelAnnouncementLst();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertAnnouncement", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertAnnouncementResponse")]
        bool InsertAnnouncement(byte[] by);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DelAnnouncement", ReplyAction="http://tempuri.org/IBaiduHelperService/DelAnnouncementResponse")]
        int DelAnnouncement(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelStatisticaCode", ReplyAction="http://tempuri.org/IBaiduHelperService/SelStatisticaCodeResponse")]
        byte[] SelStatisticaCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelJustmentBackup", ReplyAction="http://tempuri.org/IBaiduHelperService/SelJustmentBackupResponse")]
        byte[] SelJustmentBackup(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertJustmentBackup", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertJustmentBackupResponse")]
        BaiduHelperV2.BaiduHelperService.InsertJustmentBackupResponse InsertJustmentBackup(BaiduHelperV2.BaiduHelperService.ResultInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DeleteJustmentBackup", ReplyAction="http://tempuri.org/IBaiduHelperService/DeleteJustmentBackupResponse")]
        int DeleteJustmentBackup(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelJustMentDetail", ReplyAction="http://tempuri.org/IBaiduHelperService/SelJustMentDetailResponse")]
        byte[] SelJustMentDetail(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InserJustMentDetail", ReplyAction="http://tempuri.org/IBaiduHelperService/InserJustMentDetailResponse")]
        BaiduHelperV2.BaiduHelperService.InserJustMentDetailResponse InserJustMentDetail(BaiduHelperV2.BaiduHelperService.ResultInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DelJustMentDetail", ReplyAction="http://tempuri.org/IBaiduHelperService/DelJustMentDetailResponse")]
        int DelJustMentDetail(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelJustmentGroup", ReplyAction="http://tempuri.org/IBaiduHelperService/SelJustmentGroupResponse")]
        byte[] SelJustmentGroup(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InserJustmentGroup", ReplyAction="http://tempuri.org/IBaiduHelperService/InserJustmentGroupResponse")]
        BaiduHelperV2.BaiduHelperService.InserJustmentGroupResponse InserJustmentGroup(BaiduHelperV2.BaiduHelperService.ResultInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DelJustmentGroup", ReplyAction="http://tempuri.org/IBaiduHelperService/DelJustmentGroupResponse")]
        int DelJustmentGroup(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/SelJustmentGroupDetails", ReplyAction="http://tempuri.org/IBaiduHelperService/SelJustmentGroupDetailsResponse")]
        byte[] SelJustmentGroupDetails(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InserJustmentGroupDetails", ReplyAction="http://tempuri.org/IBaiduHelperService/InserJustmentGroupDetailsResponse")]
        BaiduHelperV2.BaiduHelperService.InserJustmentGroupDetailsResponse InserJustmentGroupDetails(BaiduHelperV2.BaiduHelperService.ResultInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DeleteJustmentGroupDetails", ReplyAction="http://tempuri.org/IBaiduHelperService/DeleteJustmentGroupDetailsResponse")]
        int DeleteJustmentGroupDetails(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/UpLoadData", ReplyAction="http://tempuri.org/IBaiduHelperService/UpLoadDataResponse")]
        void UpLoadData(string userid, string tmp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/DownLoadData", ReplyAction="http://tempuri.org/IBaiduHelperService/DownLoadDataResponse")]
        string DownLoadData(string userid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBaiduHelperService/InsertFeedBook", ReplyAction="http://tempuri.org/IBaiduHelperService/InsertFeedBookResponse")]
        void InsertFeedBook(byte[] opinionFeedback);
    }
}
