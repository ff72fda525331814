/*
 * Program-wide state: the open forms to retranslate, and the debug log on standard error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string source)
        {
            Console.Error.WriteLine(source + ": " + message);
        }
    }
}
