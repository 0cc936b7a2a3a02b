/*
 * Exception that carries an ExceptionType value, so callers can tell failure kinds apart without
 * reading a message.
 */
using System;
using ZoomInsta.Code;

namespace ZoomInsta.Code.ExceptionHandlers
{
    class ZoomInstaException : Exception
    {
        public ExceptionType ExceptionType { get; set; }

        public ZoomInstaException(ExceptionType exceptionType)
        {
            this.ExceptionType = exceptionType;
        }
    }
}
