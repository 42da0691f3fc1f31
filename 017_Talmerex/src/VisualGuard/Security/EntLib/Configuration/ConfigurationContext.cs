/*
 * Reads and writes named sections of an XML configuration file whose root element holds one child
 * element per section. GetConfiguration loads the file on every call, finds the section under the
 * root and deserializes it with a serializer rooted at the section's name. WriteConfiguration
 * serializes a value on its own and splices its root into the file in place of the old section,
 * leaving the other sections as they were.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Configuration;

namespace Talmerex.VisualGuard.Security.EntLib.Configuration
{
    /// <summary>
    /// One configuration file: a &lt;configuration&gt; element whose children are named sections
    /// (the runtime's is "VisualGuardConfiguration", read as <see cref="VGSecuritySettings"/>).
    /// </summary>
    public class ConfigurationContext : IDisposable
    {
        public ConfigurationContext(string configurationFile)
        {
            if (string.IsNullOrEmpty(configurationFile))
            {
                throw new ArgumentNullException("configurationFile");
            }
            // Resolved once against the current directory, so later changes of the current
            // directory don't move the file.
            ConfigurationFile = Path.GetFullPath(configurationFile);
        }

        public string ConfigurationFile { get; }

        /// <summary>The section read from the file, or null when the file or the section is missing.</summary>
        public object GetConfiguration(string sectionName)
        {
            return GetConfiguration(sectionName, new Type[0]);
        }

        public object GetConfiguration(string sectionName, Type[] includedTypes)
        {
            if (!File.Exists(ConfigurationFile))
            {
                return null;
            }
            XDocument document = XDocument.Load(ConfigurationFile);
            // A document with no root, or no child of that name, gives null, the same answer as a
            // missing file.
            XElement section = document.Root == null ? null : document.Root.Element(sectionName);
            if (section == null)
            {
                return null;
            }
            // SectionType accepts only the runtime settings section and throws
            // NotSupportedException for any other name, so only that section can be read, although
            // any name can be written.
            XmlSerializer serializer = CreateSerializer(SectionType(sectionName), sectionName, includedTypes);
            using (XmlReader reader = section.CreateReader())
            {
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>True when the file holds the section and it reads as its settings.</summary>
        public bool IsValidSection(string sectionName)
        {
            // Only unreadable content (InvalidOperationException from the serializer) and a
            // malformed file (XmlException) become false; NotSupportedException for an unknown
            // section name and I/O errors still propagate.
            try
            {
                return GetConfiguration(sectionName) != null;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>Writes the section into the file (created when missing), keeping its other sections.</summary>
        public void WriteConfiguration(string sectionName, object value, Type[] includedTypes)
        {
            XDocument document = File.Exists(ConfigurationFile) ? XDocument.Load(ConfigurationFile) : new XDocument(new XElement("configuration"));
            if (document.Root == null)
            {
                document.Add(new XElement("configuration"));
            }
            XElement existing = document.Root.Element(sectionName);
            // The value goes into its own document first, so its root can be moved into the file's
            // document as a single element.
            XDocument written = new XDocument();
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            using (XmlWriter writer = written.CreateWriter())
            {
                // The serializer is built from the value's runtime type rather than from
                // SectionType, so writing does not depend on the section name being known.
                CreateSerializer(value.GetType(), sectionName, includedTypes).Serialize(writer, value, namespaces);
            }
            if (existing == null)
            {
                document.Root.Add(written.Root);
            }
            else
            {
                existing.ReplaceWith(written.Root);
            }
            string folder = Path.GetDirectoryName(ConfigurationFile);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            document.Save(ConfigurationFile);
        }

        private static Type SectionType(string sectionName)
        {
            if (sectionName == VGSecuritySettings.SectionName)
            {
                return typeof(VGSecuritySettings);
            }
            throw new NotSupportedException("unknown configuration section '" + sectionName + "'");
        }

        private static XmlSerializer CreateSerializer(Type type, string sectionName, Type[] includedTypes)
        {
            // The XmlRootAttribute makes the section name the element name on both read and write;
            // null included types become an empty array.
            return new XmlSerializer(type, null, includedTypes ?? new Type[0], new XmlRootAttribute(sectionName), null);
        }

        /// <summary>
        /// Holds no resources, because every read and write opens and closes the file itself.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
