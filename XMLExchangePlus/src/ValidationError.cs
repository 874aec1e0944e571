using System;
using CSharpXMLInterface;

namespace XMLExchangePlus
{
    /// <summary>
    /// An item that failed a length or data type check, with the check's message.
    /// </summary>
    public class ValidationError
    {
        public NAACCRItem Item { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// What NAACCRXmlNavigator.OnValidationError reports: the item, the check that failed
    /// ("datatype" or "length") and its message.
    /// </summary>
    public class ValidationErrorArgument : EventArgs
    {
        public string NaaccrId { get; set; }
        public string ErrorType { get; set; }
        public string ErrorMessage { get; set; }
    }
}
