using System;

namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public class CommandResult
    {
        public bool Sucess { get; set; }

        public string Message { get; set; }

        public Exception Error { get; set; }
    }
}
