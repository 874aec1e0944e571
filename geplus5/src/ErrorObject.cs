/*
 * Holds one error report: its category, numeric code, the class and function where it arose, and a
 * message. The two constructors differ only in whether the caller supplies a category, which sets
 * the code to -1, or an engine code, which sets the category to ErrorType.EditEngine.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;


namespace geplus5
{
    public class ErrorObject
    {
        public ErrorType errorType;
        public Int32 errorCode;
        public String className;
        public String funcName;
        public String errorMessage;

        // Constructors
        public ErrorObject(ErrorType type, String class_name, String func_name, String message)
        {
            errorType = type;
            errorCode = -1;
            className = class_name;
            funcName = func_name;
            errorMessage = message;
        }
        public ErrorObject(Int32 code, String class_name, String func_name, String message)
        {
            errorType = ErrorType.EditEngine;
            errorCode = code;
            className = class_name;
            funcName = func_name;
            errorMessage = message;
        }
    }
    

}
