using System;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using System.Reflection;


namespace StyleEditorClassLib
{
    /// <summary>
    /// Validates an XML file against a schema embedded as a manifest resource in this assembly.
    /// Results from the last call stay readable through ValidationError.
    /// </summary>
    [Serializable]
    public class XmlValidator
    {
        private Exception _error;
        private bool _isDocumentValid;

        public Exception ValidationError
        {
            get { return _error; }
        }
        /// <summary>
        /// Returns true if validation is successful. Otherwise, the ValidationError property will contain additional info.
        /// </summary>
        /// <param name="resourceName">The class name of the resource</param>
        public bool ValidateAgainstSchema(string xmlFileName, string resourceName)
        {
            // Reset per call so that a previous failure does not leak into this result.
            _error = null;
            _isDocumentValid = true;

            try
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                // The resource name must match the embedded name exactly, including its namespace
                // prefix; otherwise the stream is null and the read below throws, which lands in
                // the catch.
                Stream s = asm.GetManifestResourceStream(resourceName);
                XmlSchema schema = XmlSchema.Read(s, null);

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(schema);
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += new ValidationEventHandler(settingsValidationEventHandler);

                // Reading to the end is what drives validation; the handler flips _isDocumentValid
                // as errors or warnings arrive. The reader is closed so the file can be saved over.
                using (XmlReader reader = XmlReader.Create(xmlFileName, settings))
                {
                    while (reader.Read())
                    {
                    }
                }

                return _isDocumentValid;
            }
            catch (Exception e)
            {
                _error = e;
                return false;
            }
        }

        /// <summary>
        /// Any warning also marks the document invalid, and only the last reported problem is kept
        /// in _error.
        /// </summary>
        private void settingsValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Warning)
            {
                Console.Write("WARNING: ");
                Console.WriteLine("Line " + e.Exception.LineNumber + ": " + e.Message + "\n" + e.Exception.StackTrace);
            }
            else if (e.Severity == XmlSeverityType.Error)
            {
                Console.Write("ERROR: ");
                Console.WriteLine("Line " + e.Exception.LineNumber + ": " + e.Message + "\n" + e.Exception.StackTrace);
            }

            _error = e.Exception;
            _isDocumentValid = false;
        }
    }
}
