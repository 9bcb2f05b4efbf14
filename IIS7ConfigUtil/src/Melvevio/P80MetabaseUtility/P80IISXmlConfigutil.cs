/*
 * Edits an IIS 7 XML configuration file in memory. OpenConfiguration loads the file into the
 * shared xmlDocumentfile. The add and remove methods walk fixed element paths below the root to
 * insert or delete ISAPI filter and CGI restriction entries, and SaveConfiguration writes the
 * document back. OpenConfiguration has to run first, because until then xmlDocumentfile is null
 * and the other public methods fail. Each public method catches exceptions, stores the message in
 * sError and returns false, and all lookups go through FindNode, which searches only direct
 * children.
 */
using System;
using System.Xml;


namespace Melvevio.P80MetabaseUtility
{
    public class P80IISXmlConfigutil
    {
        


        /// <summary>
        /// Replaced on every OpenConfiguration call and read by all other public methods; edits
        /// pile up here until SaveConfiguration writes them.
        /// </summary>
        private XmlDocument xmlDocumentfile;
        /// <summary>
        /// Holds the message of the last caught exception; a successful call does not clear it, and
        /// some false returns, such as a missing path, leave it untouched.
        /// </summary>
        public string sError;
        /// <summary>
        /// Set to true by DeleteFilterRemove whenever it deletes a matching remove element.
        /// </summary>
        private bool bNeedToRemove;

        //Helper function to find the nodes that we want to find via checking the attributes
        private XmlNode FindNode(XmlNode xmlPnode, string sNvalue, string sAname, string sAvalue)
        {
            // Returns the first direct child whose name equals sNvalue exactly, or null;
            // grandchildren are never searched, so callers walk the tree one level per call.
            foreach (XmlNode node in xmlPnode.ChildNodes)
            {
                if (node.Name == sNvalue)
                {
                    // With either attribute argument null, the first child with the right name
                    // wins regardless of its attributes.
                    if (sAname == null || sAvalue == null)
                        return node;

                    XmlNamedNodeMap nodemap = node.Attributes;
                    foreach (XmlNode nodeatt in nodemap)
                    {
                        // Name and value are compared ignoring case, so sAname "Name" with sAvalue
                        // "foo" matches name="FOO"; a child lacking the attribute is skipped and
                        // the scan goes on.
                        if (String.Compare(nodeatt.Name, sAname, StringComparison.OrdinalIgnoreCase) == 0 &&
                            String.Compare(nodeatt.Value, sAvalue, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return node;
                        }
                    }
                }
            }
            return null;
        }

       
        //Opens the IIS 7 configuration file
        public bool OpenConfiguration(string cfile)
        {
            // The new document is assigned before Load, so a failed load leaves an empty document
            // in place of any earlier one, and later calls see no root element.
            try
            {
                xmlDocumentfile = new XmlDocument();
                xmlDocumentfile.Load(cfile);
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return true;
        }

        //Saves the configuration file
        public bool SaveConfiguration(string cfile)
        {
            try
            {
                // Writes the whole in-memory document, with every edit since the last
                // OpenConfiguration, to cfile, which need not be the file that was loaded.
                xmlDocumentfile.Save(cfile);
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return true;
        }
        //Adds a Cgi restriction for the filter
        public bool AddIsapiRestriction(string sFilter, string sDescription)
        {
            try
            {//Check if it exists

                // The path root, system.webServer, security, isapiCgiRestriction must already
                // exist; nothing along it is created, and a missing level returns false without
                // setting sError.
                XmlElement root = xmlDocumentfile.DocumentElement;
                XmlNode pNode = root;
                if (root == null)
                    return false;

                //Find the correct path to create at
                if ((pNode = FindNode(pNode, "system.webServer", null, null)) == null)
                {
                    return false;
                }

                if ((pNode = FindNode(pNode, "security", null, null)) == null)
                {
                    return false;
                }

                if ((pNode = FindNode(pNode, "isapiCgiRestriction", null, null)) == null)
                {
                    return false;
                }

                //Create it
                if (FindNode(pNode, "add", "description", sDescription) == null)
                {
                    // Created only when no add element already has this description (ignoring
                    // case); an existing one is kept even if its path differs, and the method
                    // still returns true.
                    XmlElement newelement;

                    newelement = xmlDocumentfile.CreateElement("add");

                    XmlAttribute attribute = xmlDocumentfile.CreateAttribute("path");
                    attribute.InnerText = sFilter;
                    newelement.Attributes.Append(attribute);

                    attribute = xmlDocumentfile.CreateAttribute("allowed");
                    attribute.InnerText = "true";
                    newelement.Attributes.Append(attribute);

                    attribute = xmlDocumentfile.CreateAttribute("description");
                    attribute.InnerText = sDescription;
                    newelement.Attributes.Append(attribute);

                    pNode.AppendChild(newelement);
                }
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return true;    
        }
        //adds the isapi filter to the list of filters
        public bool Addfilter(string sFiltername, string sFilter)
        {
            // istate records the first missing level on the path root, location with empty path,
            // system.webServer, isapiFilters, named filter: 1 for location through 4 for the
            // filter itself.
            int istate = 0;
            XmlNode pNode;
            XmlNode ppNode;
            //Create it if it doesn't exist        
            try
            {// check to see if the filter exists
                XmlElement root = xmlDocumentfile.DocumentElement;
                pNode = root;
                if (root == null)
                    return false;

                // Only a location whose path attribute exists and is empty matches; a location
                // without a path attribute counts as missing, so a new one is added.
                if ((ppNode = FindNode(pNode, "location", "path", "")) == null)
                {
                    istate = 1;
                }
                else
                {
                    pNode = ppNode;
                    if ((ppNode = FindNode(pNode, "system.webServer", null, null)) == null)
                    {
                        istate = 2;
                    }
                    else
                    {
                        pNode = ppNode;
                        if ((ppNode = FindNode(pNode, "isapiFilters", null, null)) == null)
                        {
                            istate = 3;
                        }
                        else
                        {
                            pNode = ppNode;
                            // A filter whose name matches ignoring case counts as present, and its
                            // path and preCondition are left unchanged.
                            if ((ppNode = FindNode(pNode, "filter", "name", sFiltername)) == null)
                            {
                                istate = 4;
                            }
                            else
                            {
                                //Filter already exists so we don't have to add it
                                return true;
                            }
                        }
                    }
                }
                // Each block runs for its own level and every deeper one, nesting each new element
                // in the previous; e.g. istate 2 keeps the found location and appends
                // system.webServer, then isapiFilters, then the filter.
                if (istate > 0)
                {

                    if (istate == 1)
                    {
                        // A new location gets an empty path and overrideMode Allow and becomes the
                        // last child of the root.
                        XmlElement newelement = xmlDocumentfile.CreateElement("location");
                        XmlAttribute attribute = xmlDocumentfile.CreateAttribute("path");
                        attribute.InnerText = "";
                        newelement.Attributes.Append(attribute);

                        attribute = xmlDocumentfile.CreateAttribute("overrideMode");
                        attribute.InnerText = "Allow";
                        newelement.Attributes.Append(attribute);

                        pNode.AppendChild(newelement);
                        // pNode now points at the new element so the following blocks build inside
                        // it.
                        pNode = newelement;
                    }
                    if (istate <= 2)
                    {
                        XmlElement newelement = xmlDocumentfile.CreateElement("system.webServer");                        
                        pNode.AppendChild(newelement);
                        pNode = newelement;

                    }
                    if (istate <= 3)
                    {
                        XmlElement newelement = xmlDocumentfile.CreateElement("isapiFilters");
                        pNode.AppendChild(newelement);
                        pNode = newelement;

                    }
                    if (istate <= 4)
                    {
                        // The new filter always carries preCondition bitness64, with sFiltername
                        // as name and sFilter as path.
                        XmlElement newelement = xmlDocumentfile.CreateElement("filter");
                        XmlAttribute attribute = xmlDocumentfile.CreateAttribute("name");
                        attribute.InnerText = sFiltername;
                        newelement.Attributes.Append(attribute);

                        attribute = xmlDocumentfile.CreateAttribute("path");
                        attribute.InnerText = sFilter;
                        newelement.Attributes.Append(attribute);

                        attribute = xmlDocumentfile.CreateAttribute("preCondition");
                        attribute.InnerText = "bitness64";
                        newelement.Attributes.Append(attribute);

                        pNode.AppendChild(newelement);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return true;
        }
        //removes the filter from the list of filters
        public bool RemoveFilter(string sFiltername)
        {
            try
            {
                XmlElement root = xmlDocumentfile.DocumentElement;
                XmlNode pNode = root;

                
                // Unlike removeIsapiRestriction and DeleteFilterRemove, a missing root makes this
                // return false.
                if (root == null)
                    return false;

                XmlNode ppNode;
                // Walks the same path as Addfilter; a missing level means there is nothing to
                // remove and counts as success.
                if ((ppNode = FindNode(pNode, "location", "path", "")) == null)
                {
                    return true;
                }
                pNode = ppNode;
                if ((ppNode = FindNode(pNode, "system.webServer", null, null)) == null)
                {
                    return true;
                }
                pNode = ppNode;
                if ((ppNode = FindNode(pNode, "isapiFilters", null, null)) == null)                {

                    return true;
                }
                pNode = ppNode;
                if ((ppNode = FindNode(pNode, "filter", "name", sFiltername)) == null)                {

                    return true;
                }

                // Only the first filter with a matching name (ignoring case) is removed; any later
                // duplicate stays.
                pNode.RemoveChild(ppNode); 

            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return true;
        }
        //Removes the Cgi restrictions
        public bool removeIsapiRestriction(string sDescription)
        {

            try
            {//Check if it exists

                XmlElement root = xmlDocumentfile.DocumentElement;
                XmlNode pNode = root;
                if (root == null)
                    return true; //bail, nothing has been created

                // Walks the same path as AddIsapiRestriction, but here a missing level counts as
                // already removed and returns true.
                if ((pNode = FindNode(pNode, "system.webServer", null, null)) == null)
                {
                    return true;
                }

                if ((pNode = FindNode(pNode, "security", null, null)) == null)
                {
                    return true;
                }

                if ((pNode = FindNode(pNode, "isapiCgiRestriction", null, null)) == null)
                {
                    return true;
                }

                XmlNode tempn;
                if ((tempn = FindNode(pNode, "add", "description", sDescription)) == null)
                {
                    return true;
                }
                // Removes only the first add whose description matches ignoring case; its path
                // attribute is not checked.
                pNode.RemoveChild(tempn);
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return true;

        }
        //Deletes the filter from the list of filters
        public bool DeleteFilterRemove(string sNameofFilter)
        {
            XmlNode pNode;
            XmlNode pPNode;
            XmlNode pMNode;

            try
            {//Check if it exists

                XmlElement root = xmlDocumentfile.DocumentElement;
                pPNode = root;
                if (root == null)
                    return true; //bail, nothing has been created


                // Goes through every location, not just the empty-path one; a location missing a
                // level is passed over and the scan goes on with the next one.
                foreach (XmlNode sMnode in pPNode.ChildNodes)
                {
                    if (sMnode.Name == "location")
                    {
                        if ((pNode = FindNode(sMnode, "system.webServer", null, null)) == null)
                        {
                            continue;
                        }
                        if ((pNode = FindNode(pNode, "isapiFilters", null, null)) == null)
                        {
                            continue;
                        }
                        // Takes the first remove element under isapiFilters with that name, so
                        // remove elements of other filters before it do not hide it.
                        if ((pMNode = FindNode(pNode, "remove", "name", sNameofFilter)) == null)
                        {
                            continue;
                        }

                        //check the names and delete
                        if (pMNode.Attributes.Count > 0)
                        {
                            foreach (XmlNode sNameMnode in pMNode.Attributes)
                            {
                                if (sNameMnode.Name == "name")
                                {
                                    if (sNameMnode.Value == sNameofFilter)
                                    {//to be readded and readded correctly
                                        pNode.RemoveChild(pMNode);
                                        // The scan still continues through the remaining
                                        // locations, so one matching remove element can go from
                                        // each of them.
                                        bNeedToRemove = true;
                                    }
                                }
                            }
                        }
                    }
                }
    
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            // Returns true whether or not any remove element was deleted.
            return true;
        }
    }
}
