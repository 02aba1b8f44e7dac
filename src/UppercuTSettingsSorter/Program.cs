/*
 * Rewrites each XML file named on the command line in place: it runs the file through Sorter.xslt,
 * loaded relative to the working directory, reparses the output and saves it back as UTF-8.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.IO;

namespace UppercuTSettingsSorter
{
    class Program
    {
        static void Main(string[] args)
        {
            if(args.Length < 1)
            {
                Console.WriteLine(" filename moeten als param gegeven worden");
                // With no arguments, the exit code is 1 and the loop below does nothing.
                Environment.ExitCode = 1;
            }
            foreach(string filename in args)
            {
                SortIt(filename);
            }
            
        }

        private static void SortIt(string filename)
        {
            StringBuilder output = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(output);

            XslCompiledTransform transform = new XslCompiledTransform(true);
            transform.Load("Sorter.xslt");
            transform.Transform(filename, writer);
            // Closing flushes the writer, so the builder holds the complete transform output
            // before it is parsed.
            writer.Close();

            XmlDocument document = new XmlDocument();
            document.LoadXml(output.ToString());

            StringWriter stringWriter = new Utf8StringWriter();
            document.Save(stringWriter);
            string result = stringWriter.ToString();

            File.WriteAllText(filename, result, Encoding.UTF8);
        }

        /// <summary>
        /// StringWriter reports UTF-16 by default, which would put "utf-16" in the saved XML
        /// declaration. Returning UTF-8 makes the declaration match the encoding File.WriteAllText
        /// uses.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
