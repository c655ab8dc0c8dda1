// Stand-in for the Aspose.Email library (see README.md): its licence check. No key exists for
// this program, so the stand-in refuses every licence and the program stays in demo mode.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The licence is refused.");
        }
    }
}
