/*
 * Declares a SOAP client built on System.Web.Services for four XML-returning operations, plus
 * delegate and event-argument types for asynchronous completions. Each operation method passes its
 * name and arguments to Invoke in an object array, then casts the first element of the reply array
 * to XmlNode. The Url set in the constructor selects the endpoint. Invoke blocks until the reply
 * arrives, which is why SkillsCenterActivity calls these methods from a background thread.
 */
namespace ToGoForAndroid.iPhoneService {
    using System.ComponentModel;
    
    [System.Web.Services.WebServiceBindingAttribute(Name="iPhoneSoap", Namespace="http://tempuri.org/")]
    public partial class iPhone : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The argument is the full .asmx endpoint; Global.GetIPhoneService and
        /// SkillsCenterActivity both supply one.
        /// </summary>
        public iPhone(string url) {
            this.Url = url;
        }
        
        /// <summary>
        /// The attribute supplies the SOAPAction header; the name given to Invoke must match this
        /// method's name, because Invoke finds the attribute-marked method by that name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AttemptLogin")]
        public System.Xml.XmlNode AttemptLogin(string username, string password) {
            object[] results = this.Invoke("AttemptLogin", new object[] {
                        username, password});
            // Invoke returns the response values as an array; element 0 is the operation's return
            // value, cast here to XmlNode, and a non-node value makes the cast throw.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Called with the numeric center Id from the top-level skill list (0, 1 or 2 there); the
        /// reply is read by a level-1 screen under a subjects root.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTopicsXMLByType")]
        public System.Xml.XmlNode GetTopicsXMLByType(int type) {
            object[] results = this.Invoke("GetTopicsXMLByType", new object[] {
                        type});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// The only operation here keyed by a string Id; its reply is read by a level-2 screen
        /// under a topic root.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSubTopicsXML")]
        public System.Xml.XmlNode GetSubTopicsXML(string topicId) {
            object[] results = this.Invoke("GetSubTopicsXML", new object[] {
                        topicId});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Its reply feeds a level-3 screen, which reads a resources root whose elements carry the
        /// URL opened on tap.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResourcesXML")]
        public System.Xml.XmlNode GetResourcesXML(int subTopicId) {
            object[] results = this.Invoke("GetResourcesXML", new object[] {
                        subTopicId});
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
    
    
    /// <summary>
    /// Each handler pairs with the event-argument class of the same operation name, and its sender
    /// is the object raising the completion.
    /// </summary>
    public delegate void AttemptLoginCompletedEventHandler(object sender, AttemptLoginCompletedEventArgs args);

    public delegate void AttemptLoginWithUuIdCompletedEventHandler(object sender, AttemptLoginWithUuIdCompletedEventArgs args);

    public delegate void CreateAccountCompletedEventHandler(object sender, CreateAccountCompletedEventArgs args);

    public delegate void CreateAccountWithUuIdCompletedEventHandler(object sender, CreateAccountWithUuIdCompletedEventArgs args);

    public delegate void DeleteImageFromLockerCompletedEventHandler(object sender, DeleteImageFromLockerCompletedEventArgs args);

    /// <summary>
    /// This handler and the LogResourceVisit, LogResourceVisitor and chunked-upload handlers take
    /// plain AsyncCompletedEventArgs, since no result type is declared for those operations.
    /// </summary>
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
    
    public partial class AttemptLoginCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The private constructor passes no error, a cancelled flag of false and no user state to
        /// the base class, and because it is private only code inside this partial class can create
        /// instances; each class below follows the same pattern.
        /// </summary>
        private AttemptLoginCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class AttemptLoginWithUuIdCompletedEventArgs : AsyncCompletedEventArgs {
        private AttemptLoginWithUuIdCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class CreateAccountCompletedEventArgs : AsyncCompletedEventArgs {
        private CreateAccountCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class CreateAccountWithUuIdCompletedEventArgs : AsyncCompletedEventArgs {
        private CreateAccountWithUuIdCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class DeleteImageFromLockerCompletedEventArgs : AsyncCompletedEventArgs {
        private DeleteImageFromLockerCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetLockerItemsXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private GetLockerItemsXMLCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetResourcesXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private GetResourcesXMLCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetSearchResourcesXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private GetSearchResourcesXMLCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetStudentSessionsCompletedEventArgs : AsyncCompletedEventArgs {
        private GetStudentSessionsCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetSubTopicsXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private GetSubTopicsXMLCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetTopicsXMLByTypeCompletedEventArgs : AsyncCompletedEventArgs {
        private GetTopicsXMLByTypeCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetTopicsXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private GetTopicsXMLCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class GetUserInfoXMLCompletedEventArgs : AsyncCompletedEventArgs {
        private GetUserInfoXMLCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class SendUsernamePasswordViaEmailCompletedEventArgs : AsyncCompletedEventArgs {
        private SendUsernamePasswordViaEmailCompletedEventArgs() : base(null, false, null) {
        }
    }
    
    public partial class UploadImageToLockerBase64CompletedEventArgs : AsyncCompletedEventArgs {
        private UploadImageToLockerBase64CompletedEventArgs() : base(null, false, null) {
        }
    }
}
