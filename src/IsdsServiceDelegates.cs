using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void AuthenticateMessageCompletedEventHandler(object sender, AuthenticateMessageCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void ChangeISDSPasswordCompletedEventHandler(object sender, ChangeISDSPasswordCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void CheckDataBoxCompletedEventHandler(object sender, CheckDataBoxCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void ConfirmDeliveryCompletedEventHandler(object sender, ConfirmDeliveryCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void CreateMessageCompletedEventHandler(object sender, CreateMessageCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void CreateMultipleMessageCompletedEventHandler(object sender, CreateMultipleMessageCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void DTInfoCompletedEventHandler(object sender, DTInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void DataBoxCreditInfoCompletedEventHandler(object sender, DataBoxCreditInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void DummyOperationCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void EraseMessageCompletedEventHandler(object sender, EraseMessageCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void FindDataBox2CompletedEventHandler(object sender, FindDataBox2CompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void FindDataBoxCompletedEventHandler(object sender, FindDataBoxCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void FindPersonalDataBoxCompletedEventHandler(object sender, FindPersonalDataBoxCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetDataBoxActivityStatusCompletedEventHandler(object sender, GetDataBoxActivityStatusCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetDataBoxListCompletedEventHandler(object sender, GetDataBoxListCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetDeliveryInfoCompletedEventHandler(object sender, GetDeliveryInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetListOfReceivedMessagesCompletedEventHandler(object sender, GetListOfReceivedMessagesCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetListOfSentMessagesCompletedEventHandler(object sender, GetListOfSentMessagesCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetMessageAuthorCompletedEventHandler(object sender, GetMessageAuthorCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetMessageStateChangesCompletedEventHandler(object sender, GetMessageStateChangesCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetOwnerInfoFromLogin2CompletedEventHandler(object sender, GetOwnerInfoFromLogin2CompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetOwnerInfoFromLoginCompletedEventHandler(object sender, GetOwnerInfoFromLoginCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetPasswordInfoCompletedEventHandler(object sender, GetPasswordInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetSignedDeliveryInfoCompletedEventHandler(object sender, GetSignedDeliveryInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetUserInfoFromLogin2CompletedEventHandler(object sender, GetUserInfoFromLogin2CompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void GetUserInfoFromLoginCompletedEventHandler(object sender, GetUserInfoFromLoginCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void ISDSSearch2CompletedEventHandler(object sender, ISDSSearch2CompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void ISDSSearch3CompletedEventHandler(object sender, ISDSSearch3CompletedEventArgs e);

[Serializable]
[GeneratedCode("wsdl", "4.6.1055.0")]
[XmlType(Namespace = "http://isds.czechpoint.cz/v20", IncludeInSchema = false)]
public enum ItemsChoiceType
{
    ciDoneBy,
    ciNewCapacity,
    ciNewFrom,
    ciNewTo,
    ciOldCapacity,
    ciOldFrom,
    ciOldTo,
    ciPDZID,
    ciRecipientID,
    ciTransID,
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void MarkMessageAsDownloadedCompletedEventHandler(object sender, MarkMessageAsDownloadedCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void MessageDownloadCompletedEventHandler(object sender, MessageDownloadCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void MessageEnvelopeDownloadCompletedEventHandler(object sender, MessageEnvelopeDownloadCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void PDZInfoCompletedEventHandler(object sender, PDZInfoCompletedEventArgs e);

[GeneratedCode("wsdl", "4.6.1055.0")]
public delegate void PDZSendInfoCompletedEventHandler(object sender, PDZSendInfoCompletedEventArgs e);
