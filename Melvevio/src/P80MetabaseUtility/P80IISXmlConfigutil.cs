/*
 * Loads an IIS XML configuration file into an in-memory XmlDocument, reads a virtual directory
 * attribute from it, adds or removes ISAPI filter and ISAPI/CGI restriction entries, and writes
 * the result back out. OpenConfiguration must run before any other call, because every method
 * walks the document held in xmlDocumentfile. Edits stay in memory until SaveConfiguration writes
 * them. Lookups descend one element level at a time with FindNode, starting from the children of
 * the root element. Public methods do not throw; they return false or null and leave the exception
 * message in sError.
 */
using System;
using System.Linq;
using System.Xml;

namespace Melvevio.P80MetabaseUtility
{
    public class P80IISXmlConfigutil
    {

        /// <summary>
        /// Null until OpenConfiguration runs; a method called earlier fails inside its own try
        /// block and reports the failure through sError.
        /// </summary>
        private XmlDocument xmlDocumentfile = null;
        /// <summary>
        /// Holds the message of the most recent caught exception; successful calls do not clear it,
        /// so read it only right after a call that returned false or null.
        /// </summary>
        public string sError = null;
        private bool bNeedToRemove = false;


        /// <summary>
        /// Returns the attribute node whose name equals sName exactly, or null when there is none;
        /// its Value or InnerText is the attribute text.
        /// </summary>
        private XmlNode GetAttribute(XmlNode xNode, string sName)
        {
            if (xNode.Attributes.Count == 0) return null;
            foreach (XmlNode xnChild in xNode.Attributes)
            {
                if (xnChild.Name == sName)
                    return xnChild;
            }

            return null;
        }

        /// <summary>
        /// Searches only the direct children of xmlPnode and returns the first one whose element
        /// name equals sNvalue, compared case-sensitively. When both sAname and sAvalue are given,
        /// that child must also carry an attribute matching both, compared ignoring case, so site
        /// id "1" matches id="1" and filter name "MyFilter" matches name="myfilter". An empty
        /// sAvalue is not null, so it matches only an attribute whose value is empty. Returns null
        /// when nothing matches.
        /// </summary>
        private XmlNode FindNode(XmlNode xmlPnode, string sNvalue, string sAname, string sAvalue)
        {
            foreach (XmlNode xmlTmpNode in xmlPnode.ChildNodes)
            {
                if (xmlTmpNode.Name == sNvalue)
                {
                    if (sAname == null || sAvalue == null)
                    {
                        return xmlTmpNode;

                    }
                    XmlNamedNodeMap xAtrrs;
                    xAtrrs = xmlTmpNode.Attributes;

                    foreach (XmlAttribute xAtt in xAtrrs)
                    {

                        if ((String.Compare(xAtt.Name, sAname, StringComparison.OrdinalIgnoreCase) == 0) && (String.Compare(xAtt.Value, sAvalue, StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            return xmlTmpNode;

                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The document is created before Load, so after a failed load the field holds an empty
        /// document whose DocumentElement is null, and the lookup methods then find no root
        /// element.
        /// </summary>
        public bool OpenConfiguration(string cfile)
        {
            try
            {
                xmlDocumentfile = new XmlDocument();
                xmlDocumentfile.Load(cfile);
            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Follows system.applicationHost, sites and the site whose id equals sSite, then reads the
        /// first application and its first virtualDirectory. It returns the named attribute with
        /// environment variables expanded, so %SystemDrive%\inetpub\wwwroot becomes
        /// C:\inetpub\wwwroot where the system drive is C:. Returns null when any level is missing
        /// or an exception is caught.
        /// </summary>
        public string GetVirtualDirVal(string sName, string sSite)
        {
            try
            {
                XmlNode xDocN, xTNode;
                xDocN = xmlDocumentfile.DocumentElement; if (xDocN == null)
                    return null;
                if ((xTNode = FindNode(xDocN, "system.applicationHost", null, null)) != null)
                {
                    xDocN = xTNode;
                    if ((xTNode = FindNode(xDocN, "sites", null, null)) != null)
                    {
                        xDocN = xTNode;
                        if ((xTNode = FindNode(xDocN, "site", "id", sSite)) != null)
                        {
                            xDocN = xTNode; if ((xTNode = FindNode(xDocN, "application", null, null)) != null)
                            {
                                xDocN = xTNode;
                                if ((xTNode = FindNode(xDocN, "virtualDirectory", null, null)) != null)
                                {
                                    
                                    xTNode = GetAttribute(xTNode,sName);
                                    return Environment.ExpandEnvironmentVariables(xTNode.InnerText);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return null;
            }
            return null;
        }
        /// <summary>
        /// Writes the in-memory document, including every edit made since OpenConfiguration, to
        /// cfile, which need not be the path that was loaded.
        /// </summary>
        public bool SaveConfiguration(string cfile)
        {
            try
            {
                xmlDocumentfile.Save(cfile);
            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends an add element with path sFilter, allowed "true" and description sDescription
        /// under system.webServer, security, isapiCgiRestriction. An existing add entry whose
        /// description matches, ignoring case, is left as it is and the call still returns true,
        /// even when its path differs. Missing parent elements are not created; the call returns
        /// false instead.
        /// </summary>
        public bool AddIsapiRestriction(string sFilter, string sDescription)
        {
            try
            {
                XmlNode xDocN, xTNode;
                xDocN = xmlDocumentfile.DocumentElement; if (xDocN == null)
                    return false;
                if ((xTNode = FindNode(xDocN, "system.webServer", null, null)) == null)
                    return false;
                xDocN = xTNode;
                if ((xTNode = FindNode(xDocN, "security", null, null)) == null)
                    return false;
                xDocN = xTNode;
                if ((xTNode = FindNode(xDocN, "isapiCgiRestriction", null, null)) == null)
                    return false;
                xDocN = xTNode;
                if ((xTNode = FindNode(xDocN, "add", "description", sDescription)) == null)
                {
                    XmlElement xNewElm;
                    XmlAttribute xAttr;

                    xNewElm = xmlDocumentfile.CreateElement("add");
                    xAttr = xmlDocumentfile.CreateAttribute("path");
                    xAttr.InnerText = sFilter;
                    xNewElm.Attributes.Append(xAttr);
                    xAttr = xmlDocumentfile.CreateAttribute("allowed");
                    xAttr.InnerText = "true";
                    xNewElm.Attributes.Append(xAttr);
                    xAttr = xmlDocumentfile.CreateAttribute("description");
                    xAttr.InnerText = sDescription;

                    xNewElm.Attributes.Append(xAttr);
                    xDocN.AppendChild(xNewElm);
                }
            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Ensures a filter named sFiltername exists under the location with an empty path, in
        /// system.webServer and then isapiFilters. iCreateNode records the first missing level (1
        /// location, 2 system.webServer, 3 isapiFilters, 4 filter), while xDocN stays at the
        /// deepest level found. Each later block tested with &lt;= builds its own level and lets
        /// the next one build beneath it. For example, a location with system.webServer but no
        /// isapiFilters gives 3, so isapiFilters and the filter are created under the existing
        /// system.webServer. An existing filter of that name, matched ignoring case, returns true
        /// unchanged.
        /// </summary>
        public bool Addfilter(string sFiltername, string sFilter)
        {
            XmlNode xDocN, xTNode;
            int iCreateNode = 0;
            try
            {
                xDocN = xmlDocumentfile.DocumentElement;
                if (xDocN == null)
                    return false;
                if ((xTNode = FindNode(xDocN, "location", "path", "")) == null)
                {
                    iCreateNode = 1;
                }
                else
                {
                    xDocN = xTNode; if ((xTNode = FindNode(xDocN, "system.webServer", null, null)) == null)
                    {
                        iCreateNode = 2;
                    }
                    else
                    {
                        xDocN = xTNode; if ((xTNode = FindNode(xDocN, "isapiFilters", null, null)) == null)
                        {
                            iCreateNode = 3;
                        }
                        else
                        {
                            xDocN = xTNode; if ((xTNode = FindNode(xDocN, "filter", "name", sFiltername)) == null)
                            {
                                iCreateNode = 4;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }

                if (iCreateNode > 0)
                {
                    XmlElement xNewElm;
                    XmlAttribute xAttr;
                    XmlNode xTmpNode;
                    xTmpNode = xDocN;
                    if (iCreateNode == 1)
                    {
                        // A created location gets an empty path, so the FindNode lookups that
                        // search for path "" find it on later calls.
                        xNewElm = xmlDocumentfile.CreateElement("location");
                        xAttr = xmlDocumentfile.CreateAttribute("path");
                        xAttr.InnerText = "";
                        xNewElm.Attributes.Append(xAttr);
                        xAttr = xmlDocumentfile.CreateAttribute("overrideMode");
                        xAttr.InnerText = "Allow";
                        xNewElm.Attributes.Append(xAttr);

                        xTmpNode.AppendChild(xNewElm);
                        xTmpNode = xNewElm;

                    }
                    if (iCreateNode <= 2)
                    {
                        xNewElm = xmlDocumentfile.CreateElement("system.webServer");
                        xTmpNode.AppendChild(xNewElm);
                        xTmpNode.AppendChild(xNewElm);
                        xTmpNode = xNewElm;

                    }
                    if (iCreateNode <= 3)
                    {
                        xNewElm = xmlDocumentfile.CreateElement("isapiFilters");
                        xTmpNode.AppendChild(xNewElm);
                        xTmpNode.AppendChild(xNewElm);
                        xTmpNode = xNewElm;
                    }
                    if (iCreateNode <= 4)
                    {
                        xNewElm = xmlDocumentfile.CreateElement("filter");
                        xAttr = xmlDocumentfile.CreateAttribute("name");
                        xAttr.InnerText = sFiltername;
                        xNewElm.Attributes.Append(xAttr);
                        xAttr = xmlDocumentfile.CreateAttribute("path");
                        xAttr.InnerText = sFilter;
                        xNewElm.Attributes.Append(xAttr);
                        xAttr = xmlDocumentfile.CreateAttribute("preCondition");
                        // Every filter this method creates carries the bitness64 precondition,
                        // whatever sFilter points to.
                        xAttr.InnerText = "bitness64";
                        xNewElm.Attributes.Append(xAttr);
                        xTmpNode.AppendChild(xNewElm);
                    }
                }
            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes the first filter named sFiltername, matched ignoring case, from the first
        /// location with an empty path. A missing level means there is nothing to remove and
        /// returns true; only a document without a root element returns false.
        /// </summary>
        public bool RemoveFilter(string sFiltername)
        {
            XmlNode xDocN, xTNode;

            try
            {
                xDocN = xmlDocumentfile.DocumentElement;
                if (xDocN == null)
                    return false;
                if ((xTNode = FindNode(xDocN, "location", "path", "")) == null)
                    return true;
                xDocN = xTNode; if ((xTNode = FindNode(xDocN, "system.webServer", null, null)) == null)
                    return true;
                xDocN = xTNode; if ((xTNode = FindNode(xDocN, "isapiFilters", null, null)) == null)
                    return true;
                xDocN = xTNode; if ((xTNode = FindNode(xDocN, "filter", "name", sFiltername)) == null)
                    return true;
                xDocN.RemoveChild(xTNode);

            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes the first add entry whose description matches, ignoring case. Every missing
        /// level returns true, the missing root element included.
        /// </summary>
        public bool removeIsapiRestriction(string sDescription)
        {
            XmlNode xDocN, xTNode;

            try
            {
                xDocN = xmlDocumentfile.DocumentElement;
                if (xDocN == null)
                    return true;
                if ((xTNode = FindNode(xDocN, "system.webServer", null, null)) == null)
                    return true;
                xDocN = xTNode; if ((xTNode = FindNode(xDocN, "security", null, null)) == null)
                    return true;
                xDocN = xTNode; if ((xTNode = FindNode(xDocN, "isapiCgiRestriction", null, null)) == null)
                    return true;
                xDocN = xTNode; if ((xTNode = FindNode(xDocN, "add", "description", sDescription)) == null)
                    return true; 
                xDocN.RemoveChild(xTNode);

            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans every location element and drops, in each, the first remove entry under
        /// isapiFilters whose name equals sNameofFilter, compared case-sensitively.
        /// </summary>
        public bool DeleteFilterRemove(string sNameofFilter)
        {
            XmlNode xDocN, xTNode, xTemp, xNameAttr;
            XmlNode xDocRootNode;
            try
            {
                xDocRootNode = xmlDocumentfile.DocumentElement;

                if (xDocRootNode == null)
                    return true;
                // Deleting an entry two levels down leaves the root's child list unchanged, so the
                // enumeration stays valid while entries are removed.
                foreach (XmlNode xmlLoc in xDocRootNode)
                {
                    if (xmlLoc.Name != "location")
                        continue;
                    // A location missing any level, or without a remove entry of that name, is
                    // passed over, and the scan goes on with the next location.
                    if ((xTNode = FindNode(xmlLoc, "system.webServer", null, null)) == null)
                        continue;
                    xDocN = xTNode; if ((xTNode = FindNode(xDocN, "isapiFilters", null, null)) == null)
                        continue;
                    xDocN = xTNode; if ((xTemp = FindNode(xDocN, "remove", "name", sNameofFilter)) == null)
                        continue;

                    // FindNode matched the attribute name and value ignoring case, so these checks
                    // narrow the match to an attribute named exactly "name" whose value is exactly
                    // sNameofFilter; an entry named MyFilter is found for myfilter but left in
                    // place.
                    xNameAttr = GetAttribute(xTemp, "name");
                    if (xNameAttr == null)
                        continue;

                    if (xNameAttr.Value == sNameofFilter)
                    {

                        xDocN.RemoveChild(xTemp);
                        bNeedToRemove = true;
                    }
                }
            }
            catch (Exception xException)
            {
                sError = xException.Message;
                return false;
            }
            return true;
        }
    }
}
