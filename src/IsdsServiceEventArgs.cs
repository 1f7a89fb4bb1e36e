using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

[GeneratedCode("wsdl", "4.6.1055.0")]
public class AuthenticateMessageCompletedEventArgs : AsyncCompletedEventArgs
{
    internal AuthenticateMessageCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class ChangeISDSPasswordCompletedEventArgs : AsyncCompletedEventArgs
{
    internal ChangeISDSPasswordCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class CheckDataBoxCompletedEventArgs : AsyncCompletedEventArgs
{
    internal CheckDataBoxCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class ConfirmDeliveryCompletedEventArgs : AsyncCompletedEventArgs
{
    internal ConfirmDeliveryCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class CreateMessageCompletedEventArgs : AsyncCompletedEventArgs
{
    internal CreateMessageCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class CreateMultipleMessageCompletedEventArgs : AsyncCompletedEventArgs
{
    internal CreateMultipleMessageCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class DTInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal DTInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class DataBoxCreditInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal DataBoxCreditInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class EraseMessageCompletedEventArgs : AsyncCompletedEventArgs
{
    internal EraseMessageCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class FindDataBox2CompletedEventArgs : AsyncCompletedEventArgs
{
    internal FindDataBox2CompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class FindDataBoxCompletedEventArgs : AsyncCompletedEventArgs
{
    internal FindDataBoxCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class FindPersonalDataBoxCompletedEventArgs : AsyncCompletedEventArgs
{
    internal FindPersonalDataBoxCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetDataBoxActivityStatusCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetDataBoxActivityStatusCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetDataBoxListCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetDataBoxListCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetDeliveryInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetDeliveryInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetListOfReceivedMessagesCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetListOfReceivedMessagesCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetListOfSentMessagesCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetListOfSentMessagesCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetMessageAuthorCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetMessageAuthorCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetMessageStateChangesCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetMessageStateChangesCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetOwnerInfoFromLogin2CompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetOwnerInfoFromLogin2CompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetOwnerInfoFromLoginCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetOwnerInfoFromLoginCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetPasswordInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetPasswordInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetSignedDeliveryInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetSignedDeliveryInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetUserInfoFromLogin2CompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetUserInfoFromLogin2CompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class GetUserInfoFromLoginCompletedEventArgs : AsyncCompletedEventArgs
{
    internal GetUserInfoFromLoginCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class ISDSSearch2CompletedEventArgs : AsyncCompletedEventArgs
{
    internal ISDSSearch2CompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class ISDSSearch3CompletedEventArgs : AsyncCompletedEventArgs
{
    internal ISDSSearch3CompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class MarkMessageAsDownloadedCompletedEventArgs : AsyncCompletedEventArgs
{
    internal MarkMessageAsDownloadedCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class MessageDownloadCompletedEventArgs : AsyncCompletedEventArgs
{
    internal MessageDownloadCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class MessageEnvelopeDownloadCompletedEventArgs : AsyncCompletedEventArgs
{
    internal MessageEnvelopeDownloadCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class PDZInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal PDZInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}

[GeneratedCode("wsdl", "4.6.1055.0")]
public class PDZSendInfoCompletedEventArgs : AsyncCompletedEventArgs
{
    internal PDZSendInfoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
    }
}
