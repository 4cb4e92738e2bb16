/*
 * ReturnResult carries an error code and description whose setters return the same instance, so
 * calls chain. Create builds a fresh result on each call, while OK is one shared static instance.
 * AtLibraryFs adds type, symbol, caption and description to a library.
 */
namespace AtDataModel
{
    public class ReturnResult
    {
        public LibErrCodes ErrorCode { get; set; } = LibErrCodes.Ok;
        public string ErrorDescription { get; set; } = "";
        public static readonly ReturnResult OK = new ReturnResult { ErrorCode = LibErrCodes.Ok, ErrorDescription = "" };

        /// <summary>
        /// Returns this instance rather than a copy, which is what lets Create and Reset chain the
        /// setters.
        /// </summary>
        public ReturnResult SetErrorCode(LibErrCodes code)
        {
            ErrorCode = code;
            return this;
        }

        public ReturnResult SetErrorDescription(string errorDescription)
        {
            ErrorDescription = errorDescription;
            return this;
        }

        public ReturnResult Reset()
        {
            // Puts the same object back to LibErrCodes.Ok with an empty description, so it can be
            // reused.
            return SetErrorCode(LibErrCodes.Ok).SetErrorDescription("");
        }

        public static ReturnResult Create(LibErrCodes code, string description = "")
        {
            return new ReturnResult().SetErrorCode(code).SetErrorDescription(description);
        }
    }
    
    public class AtLibraryFs : AtLibrary
    {
        public LibTypes LibraryType {get; init;}
        public string Symbol {get; set;} = "";
        public string Caption {get; set;} = "";
        public string Description {get; set;} = "";

        /// <summary>
        /// Empty virtual hook: the base class does nothing on a culture change, and derived
        /// libraries can override it.
        /// </summary>
        public virtual void LanguageSet(System.Globalization.CultureInfo culture) {}
    }
}
