using System;
using System.CodeDom.Compiler;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace UctoDSWin
{
    [GeneratedCode("wsdl", "4.6.1055.0")]
    [WebServiceBinding(Name = "ISDSBinding", Namespace = "http://isds.czechpoint.cz/v20")]
    public partial class ISDSService
    {
        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetOwnerInfoFromLoginResponse", Namespace = "http://isds.czechpoint.cz/v20")]
        public tGetOwnInfoOutput GetOwnerInfoFromLogin([XmlElement(Namespace = "http://isds.czechpoint.cz/v20")] tDummyInput GetOwnerInfoFromLogin)
        {
            object[] results = this.Invoke("GetOwnerInfoFromLogin", new object[] { GetOwnerInfoFromLogin });
            return ((tGetOwnInfoOutput)(results[0]));
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateMessageResponse", Namespace = "http://isds.czechpoint.cz/v20")]
        public tMessageCreateOutput CreateMessage([XmlElement(Namespace = "http://isds.czechpoint.cz/v20")] tMessageCreateInput CreateMessage)
        {
            object[] results = this.Invoke("CreateMessage", new object[] { CreateMessage });
            return ((tMessageCreateOutput)(results[0]));
        }
    }
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tDummyInput
{
    public string dbDummy;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tGetOwnInfoOutput
{
    public tDbOwnerInfo dbOwnerInfo;
    public tDbReqStatus dbStatus;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tDbOwnerInfo
{
    public string dbID;
    public string firmName;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tDbReqStatus
{
    public string dbStatusCode;
    public string dbStatusMessage;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tMessageCreateInput
{
    public tMessageEnvelopeSub dmEnvelope;

    [XmlArrayItem("dmFile", IsNullable = false)]
    public tFilesArrayDmFile[] dmFiles;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tMessageEnvelopeSub
{
    public string dbIDRecipient;
    public string dmAnnotation;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(AnonymousType = true, Namespace = "http://isds.czechpoint.cz/v20")]
public class tFilesArrayDmFile
{
    [XmlElement(DataType = "base64Binary")]
    public byte[] dmEncodedContent;

    [XmlAttribute]
    public string dmMimeType;

    [XmlAttribute]
    public string dmFileMetaType;

    [XmlAttribute]
    public string dmFileDescr;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tMessageCreateOutput
{
    public string dmID;
    public tStatus dmStatus;
}

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20")]
public class tStatus
{
    public string dmStatusCode;
    public string dmStatusMessage;
}
