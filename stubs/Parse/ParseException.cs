// Part of the Parse SDK stand-in (see ParseClient.cs).
using System;

namespace Parse
{
    public class ParseException : Exception
    {
        /// <summary>
        /// Parse Server's error codes; other codes keep their number.
        /// </summary>
        public enum ErrorCode
        {
            ObjectNotFound = 101
        }

        public ParseException(ErrorCode code, string message) : base(message)
        {
            Code = code;
        }

        public ErrorCode Code { get; }
    }
}
