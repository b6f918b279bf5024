namespace ToGoForAndroid.iPhoneService {
    using System.ComponentModel;
    
    
    public delegate void AttemptLoginCompletedEventHandler(object sender, AttemptLoginCompletedEventArgs args);

    public delegate void AttemptLoginWithUuIdCompletedEventHandler(object sender, AttemptLoginWithUuIdCompletedEventArgs args);

    public delegate void CreateAccountCompletedEventHandler(object sender, CreateAccountCompletedEventArgs args);

    public delegate void CreateAccountWithUuIdCompletedEventHandler(object sender, CreateAccountWithUuIdCompletedEventArgs args);

    public delegate void DeleteImageFromLockerCompletedEventHandler(object sender, DeleteImageFromLockerCompletedEventArgs args);

    public delegate void FinishUploadImageToLockerByBase64ChunksCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs args);

    public delegate void GetLockerItemsXMLCompletedEventHandler(object sender, GetLockerItemsXMLCompletedEventArgs args);

    public delegate void GetResourcesXMLCompletedEventHandler(object sender, GetResourcesXMLCompletedEventArgs args);

    public delegate void GetSearchResourcesXMLCompletedEventHandler(object sender, GetSearchResourcesXMLCompletedEventArgs args);

    public delegate void GetStudentSessionsCompletedEventHandler(object sender, GetStudentSessionsCompletedEventArgs args);

    public delegate void GetSubTopicsXMLCompletedEventHandler(object sender, GetSubTopicsXMLCompletedEventArgs args);

    public delegate void GetTopicsXMLByTypeCompletedEventHandler(object sender, GetTopicsXMLByTypeCompletedEventArgs args);

    public delegate void GetTopicsXMLCompletedEventHandler(object sender, GetTopicsXMLCompletedEventArgs args);

    public delegate void GetUserInfoXMLCompletedEventHandler(object sender, GetUserInfoXMLCompletedEventArgs args);

    public delegate void LogResourceVisitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs args);

    public delegate void LogResourceVisitorCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs args);

    public delegate void SendUsernamePasswordViaEmailCompletedEventHandler(object sender, SendUsernamePasswordViaEmailCompletedEventArgs args);

    public delegate void UploadImageToLockerBase64CompletedEventHandler(object sender, UploadImageToLockerBase64CompletedEventArgs args);

    public delegate void UploadImageToLockerByBase64ChunksCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs args);
}
