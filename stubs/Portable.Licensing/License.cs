// Stand-in for Portable.Licensing, which no registry here serves: only the types and members
// that Project Creator calls. It reads a licence's XML, but VerifySignature always refuses: no
// licence of the maker's can be made or checked here, so the program stays in its expired trial.
using System;
using System.IO;
using System.Xml.Linq;

namespace Portable.Licensing
{
    public enum LicenseType
    {
        Trial,
        Standard
    }

    public class License
    {
        private readonly XElement xml;

        private License(XElement xml)
        {
            this.xml = xml;
        }

        public Guid Id => Guid.Parse((string)xml.Element("Id"));

        public LicenseType Type => (LicenseType)Enum.Parse(typeof(LicenseType), (string)xml.Element("Type"));

        public DateTime Expiration => DateTime.Parse((string)xml.Element("Expiration"));

        /// <summary>
        /// Throws on text that is not an XML document whose root is a License element.
        /// </summary>
        public static License Load(TextReader reader)
        {
            var root = XDocument.Load(reader).Root;
            if (root.Name.LocalName != "License")
                throw new FormatException("Not a license document");
            return new License(root);
        }

        /// <summary>
        /// Always false: the maker's signature can't be checked here, so every licence is refused.
        /// </summary>
        public bool VerifySignature(string publicKey)
        {
            return false;
        }
    }
}
