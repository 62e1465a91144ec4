/*
 * Defines a SOAP header that carries a user name and password, serialized as XML in the
 * user-service namespace, for attaching to web service calls.
 */
namespace AutoUpdater.WSUserServices {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.userservice.example/UMS/UserService")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.userservice.example/UMS/UserService", IsNullable=false)]
    public partial class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        public string UserName;
        
        public string Password;
    }
}
