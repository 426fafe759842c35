/*
 * Defines an exception type, derived from ApplicationException, whose three constructors only pass
 * an optional message and inner exception on to the base class.
 */
using System;
namespace Lichtsteuerung
{
    public class MCIPlaybackException : System.ApplicationException
    {
        public MCIPlaybackException()
            : base()
        {
        }
        public MCIPlaybackException(string text)
            : base(text)
        {
        }
        public MCIPlaybackException(string text, Exception exc)
            : base(text, exc)
        {
        }
    }
}
