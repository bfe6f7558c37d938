using System;

namespace NASM_Develop_IDE
{
    /// <summary>
    /// Logged For A Mistake The User Can Simply Correct, Such As A Project That Already Exists.
    /// </summary>
    public class NothingToWorryAboutException : Exception
    {
        public NothingToWorryAboutException(string message) : base(message)
        {
        }
    }
}
