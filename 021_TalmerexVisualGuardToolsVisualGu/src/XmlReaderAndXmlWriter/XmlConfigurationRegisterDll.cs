using System.Collections.Generic;
using System.Xml;

namespace XmlReaderAndXmlWriter
{
    #region MemberShipProvider

    /// <summary>
    /// Registers the membership provider. The add element goes under membership/providers, and
    /// membership's defaultProvider is set to the same name.
    /// </summary>
    public class ConfigElement_VGMembershipProvider : VGConfigurationElementBase
    {

        #region VGConfigurationElementBase Implementation

        public override string NodeToFind => "membership";

        /// <summary>
        /// Must equal the "name" entry below. The existing-entry check compares only this value, so
        /// a mismatch would append another add element on every run.
        /// </summary>
        public override string AttributeValueToMatch => "VGMemberShipProvider";

        /// <summary>
        /// A new dictionary is built on each read. Attributes are written in insertion order, name
        /// then type.
        /// </summary>
        public override Dictionary<string, string> lstAttributesToCreateIfNotFound => new Dictionary<string, string>
        {
            { "name", "VGMemberShipProvider" },
            {
                "type",
                "Talmerex.VisualGuard.Security.WebForm.VGMemberShipProvider, Talmerex.VisualGuard.Security.WebForm"
            }
        };

        public override bool IsProviderExist => true;

        public override string DefaultProviderValueToMatch => "VGMemberShipProvider";

        #endregion
    }

    #endregion

    #region RoleProvider

    /// <summary>
    /// Same layout as the membership provider, but under roleManager.
    /// </summary>
    public class ConfigElement_VGRoleProvider : VGConfigurationElementBase
    {

        #region VGConfigurationElementBase Implementation

        public override string NodeToFind => "roleManager";

        public override string AttributeValueToMatch => "VGRoleProvider";

        public override Dictionary<string, string> lstAttributesToCreateIfNotFound => new Dictionary<string, string>
        {
            { "name", "VGRoleProvider" },
            {
                "type",
                "Talmerex.VisualGuard.Security.WebForm.VGRoleProvider, Talmerex.VisualGuard.Security.WebForm"
            }
        };

        public override bool IsProviderExist => true;

        public override string DefaultProviderValueToMatch => "VGRoleProvider";

        #endregion
    }
    #endregion

    #region HttpModule

    /// <summary>
    /// IsProviderExist is false, so the add element goes directly under httpModules and no
    /// defaultProvider is written.
    /// </summary>
    public class ConfigElement_VGHttpModule : VGConfigurationElementBase
    {
        #region VGConfigurationElementBase Implementation
        public override string AttributeValueToMatch => "VGModule";
        public override Dictionary<string, string> lstAttributesToCreateIfNotFound => new Dictionary<string, string>
        {
            { "name", "VGModule" },
            {
                "type",
                "Talmerex.VisualGuard.Security.WebForm.VGHttpModule, Talmerex.VisualGuard.Security.WebForm"
            }
        };

        public override string NodeToFind => "httpModules";
        public override bool IsProviderExist => false;
        public override string DefaultProviderValueToMatch => string.Empty;
        #endregion
    }

    #endregion

    #region System.Web.Module

    /// <summary>
    /// Same module entry as ConfigElement_VGHttpModule, written under a modules element instead of
    /// httpModules.
    /// </summary>
    internal class ConfigElement_ModuleSystemWebServer : VGConfigurationElementBase
    {
        #region VGConfigurationElementBase Implementation
        public override string NodeToFind => "modules";
        public override string AttributeValueToMatch => "VGModule";

        public override Dictionary<string, string> lstAttributesToCreateIfNotFound => new Dictionary<string, string>
        {
            { "name", "VGModule" },
            {
                "type",
                "Talmerex.VisualGuard.Security.WebForm.VGHttpModule, Talmerex.VisualGuard.Security.WebForm"
            }
        };

        public override bool IsProviderExist => false;
        public override string DefaultProviderValueToMatch => string.Empty;
        #endregion
    }

    #endregion

    #region VGConfigurationElementBase

    /// <summary>
    /// Subclasses supply only names and attributes. Running the method again on an already
    /// registered file adds no second entry.
    /// </summary>
    public abstract class VGConfigurationElementBase
    {
        #region Abstract Method
        /// <summary>
        /// Root Node in Config file where VG element is to be added
        /// </summary>
        public abstract string NodeToFind { get; }

        /// <summary>
        /// Attribute Name of VG Provider Element
        /// </summary>
        public abstract string AttributeValueToMatch { get; }

        /// <summary>
        /// VG Provider element attribute if not found in configuration file.
        /// </summary>
        public abstract Dictionary<string, string> lstAttributesToCreateIfNotFound { get; }

        /// <summary>
        /// If false, the element is added directly under NodeToFind, without a providers node
        /// and without a defaultProvider attribute.
        /// </summary>
        public abstract bool IsProviderExist { get; }

        /// <summary>
        /// Value to match for defaultProvider Attribute
        /// </summary>
        public abstract string DefaultProviderValueToMatch { get; }
        #endregion

        #region Medthods

        /// <summary>
        /// Method to modify the web.config file to add register VG dll element, if not found in the config file
        /// </summary>
        /// <param name="strFilePath">Configuration file path</param>
        /// <param name="ParentElement">Root element to be add VG element</param>
        public virtual void ModifyConfigFileToWriteElement(string strFilePath, string ParentElement)
        {
            // ParentElement goes straight into the XPath "//name", so it must be a plain element
            // name. The first match anywhere in the document is used.
            string strParentElementName = ParentElement;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(strFilePath);

                //Select root node where security element should be added
                XmlNode xmlMainElement = xmlDoc.SelectSingleNode($"//{strParentElementName}");

                //If root node is null, then the config file is having security related info is incorrect.
                //so create a dummy/correct format to add security element.
                if (xmlMainElement is null)
                {
                    XmlNode xmlCreateConfigElement = xmlDoc.CreateNode(XmlNodeType.Element, strParentElementName, string.Empty);
                    _ = (xmlDoc.DocumentElement ?? (XmlNode)xmlDoc).AppendChild(xmlCreateConfigElement);
                    // Each structural change is saved at once. If a later step throws, the file
                    // keeps what was already written, such as an empty providers element.
                    xmlDoc.Save(strFilePath);

                    //Re-select the node
                    xmlMainElement = xmlDoc.SelectSingleNode($"//{strParentElementName}");
                }

                //find root element(eg : membership,roleManager) to write provider
                XmlNode mainElemNode = xmlMainElement.SelectSingleNode($".//{NodeToFind}");
                // ".//" searches all descendants, so a matching element nested deeper also counts;
                // only the first one is used.
                if (mainElemNode is null)
                {
                    XmlNode xmlMainElem = xmlDoc.CreateNode(XmlNodeType.Element, NodeToFind, string.Empty);
                    _ = xmlMainElement.AppendChild(xmlMainElem);
                    xmlDoc.Save(strFilePath);

                    //Re-select the node
                    mainElemNode = xmlMainElement.SelectSingleNode($".//{NodeToFind}");
                }

                var addNode = default(XmlNode);
                if (IsProviderExist)
                {
                    //Check provider node is present
                    var providerNode = mainElemNode.SelectSingleNode(".//providers");
                    // Created only when absent, so an existing providers list keeps its other
                    // entries.
                    if (providerNode is null)
                    {
                        XmlNode xmlMainElem = xmlDoc.CreateNode(XmlNodeType.Element, "providers", string.Empty);
                        _ = mainElemNode.AppendChild(xmlMainElem);
                        xmlDoc.Save(strFilePath);

                        //Re-select the node
                        providerNode = mainElemNode.SelectSingleNode($".//{"providers"}");
                    }
                    addNode = providerNode;
                }
                else
                {
                    addNode = mainElemNode;
                }
                var NodeFound = false;
                //Now check VG related info is present
                foreach (XmlNode node in addNode.ChildNodes)
                {
                    // Comments and text nodes have null Attributes. An element without a name
                    // attribute yields null here and never matches.
                    if (node.Attributes != null && node.Attributes.Count > 0)
                    {
                        if (node.Attributes["name"]?.Value == AttributeValueToMatch)
                        {
                            NodeFound = true;
                            break;
                        }
                    }
                }


                // Matching is by name only; an existing entry with this name but another type is
                // left unchanged.
                if (!NodeFound)
                {
                    //If value is not found, new element has  to be create and add values
                    XmlElement xmlElement = xmlDoc.CreateElement("add");
                    foreach (string key in lstAttributesToCreateIfNotFound.Keys)
                    {
                        xmlElement.SetAttribute(key, lstAttributesToCreateIfNotFound[key]);
                    }
                    _ = addNode.AppendChild(xmlElement);
                    xmlDoc.Save(strFilePath);
                }

                //Check for defaultprovider attribute

                if (IsProviderExist)
                {
                    // Any other default provider is replaced. The file is only saved when the
                    // value actually changes.
                    if (mainElemNode.Attributes.GetNamedItem("defaultProvider") != null)
                    {
                        if (mainElemNode.Attributes["defaultProvider"].Value != DefaultProviderValueToMatch)
                        {
                            mainElemNode.Attributes["defaultProvider"].Value = DefaultProviderValueToMatch;
                            xmlDoc.Save(strFilePath);
                        }
                    }
                    else
                    {
                        //Add defaultProvider Node
                        XmlAttribute xmlAttrib = xmlDoc.CreateAttribute("defaultProvider");
                        xmlAttrib.Value = DefaultProviderValueToMatch;
                        _ = mainElemNode.Attributes.Append(xmlAttrib);
                        xmlDoc.Save(strFilePath);
                    }
                }

                xmlDoc = null;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
    #endregion
}
