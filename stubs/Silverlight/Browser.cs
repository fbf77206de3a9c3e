// Stand-in for the Silverlight runtime's bridge to the host page: the page's one JavaScript
// engine is Jint, and a script error shows on standard error, as in a browser's console.
using System;
using Jint;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public sealed class HtmlWindow
    {
        private readonly Engine engine = new Engine();

        public object Eval(string code)
        {
            try
            {
                return this.engine.Evaluate(code).ToObject();
            }
            catch (Exception ex) when (ex is Jint.Runtime.JavaScriptException || ex is Acornima.ParseErrorException)
            {
                Console.Error.WriteLine("Script error: " + ex.Message);
                throw new InvalidOperationException(ex.Message, ex);
            }
        }
    }
}
