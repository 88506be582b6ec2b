/*
 * Keeps an XMP metadata packet in an XmlDocument and exposes its fields as string and list
 * properties across the dc, xmp, photoshop, Iptc4xmpCore, Iptc4xmpExt, plus, xmpRights, adid and
 * xmpDM schemas. The constructors load either a bare xmpmeta/rdf:RDF skeleton or caller-supplied
 * XMP text into the one document every member works on. They also register the schema prefixes
 * used by the XPath lookups. Getters locate values through SelectMetadataElement, which searches
 * the top-level rdf:Description elements. Setters reuse the node found or add one under the
 * Description that GetDescription returns or creates, and a null value removes it. The packet
 * comes back out through Xmp or Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

namespace RenvaBex
{
    /// <summary>
    /// Holds one XML document for its whole lifetime. Every property reads and rewrites that
    /// document in place, so an instance is a mutable view over a single packet. The nested classes
    /// further down are plain field holders used only as list items by the list properties.
    /// </summary>
    public class XMP
    {
        /// <summary>
        /// The packet being edited. It starts as the skeleton and is replaced wholesale when text
        /// is loaded. Nodes added by the setters are created through this document's factory
        /// methods, which is what allows them to be inserted into it.
        /// </summary>
        private XmlDocument _XmlDoc = null;
        /// <summary>
        /// Maps the fixed prefixes from the static fields to their namespace URIs for XPath.
        /// Queries match by URI, not by the prefix text in the packet, so a loaded packet that
        /// writes a schema under another prefix is still found.
        /// </summary>
        private XmlNamespaceManager _Ns = null;

        /// <summary>
        /// Builds a packet holding only xmpmeta and an empty rdf:RDF. Static field initialisers
        /// have already run when an instance constructor starts, so the prefix and URI strings used
        /// below are set.
        /// </summary>
        public XMP() //constructor that creates a new XMP object
        {
            _XmlDoc = new XmlDocument();
            // Whitespace text nodes are kept, so they count as child nodes in the HasChildNodes
            // checks below; HasContent passes over them.
            _XmlDoc.PreserveWhitespace = true;
            _XmlDoc.XmlResolver = null; //prevents resolving URIs, preventing reading file metadata from network

            _XmlDoc.LoadXml(XMPSkelton); // initialize _XmlDoc with blank the XMP skelton

            // The manager shares the document's name table, and LoadXml on the same document keeps
            // that table, so the manager built here stays usable after the string constructor
            // replaces the content.
            _Ns = new XmlNamespaceManager(_XmlDoc.NameTable);

            // The xml prefix is not added here because XmlNamespaceManager predefines it, which is
            // what lets the rdf:li[@xml:lang='x-default'] queries compile.
            _Ns.AddNamespace(xPre, xNS);
            _Ns.AddNamespace(rdfPre, rdfNS);
            _Ns.AddNamespace(dcPre, dcNS);
            _Ns.AddNamespace(xmpPre, xmpNS);
            _Ns.AddNamespace(psPre, psNS);
            _Ns.AddNamespace(iptc4xmpCorePre, iptc4xmpCoreNS);
            _Ns.AddNamespace(Iptc4xmpExtPre, Iptc4xmpExtNS);
            _Ns.AddNamespace(plusPre, plusNS);
            _Ns.AddNamespace(xmpRightsPre, xmpRightsNS);
            _Ns.AddNamespace(adidPre, adidNS);
            _Ns.AddNamespace(xmpDMPre, xmpDMNS);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the whitespace setting, the null resolver
        /// and the namespace manager are all in place before the caller's text is parsed.
        /// </summary>
        public XMP(string xmp) //constructor that creates an XMP object from a string containing XMP text
            : this()
        {
            try
            {
                // Replaces the skeleton entirely with the caller's text. Setters that have to add
                // a new Description rely on this text containing x:xmpmeta with an rdf:RDF child.
                _XmlDoc.LoadXml(xmp);
            }
            catch (Exception)
            {
                // Puts the skeleton back so the document is in the same state as after the
                // parameterless constructor, then passes the parse exception on unchanged.
                _XmlDoc.LoadXml(XMPSkelton);
                throw;
            }
        }

        /// <summary>
        ///  returns true if the object's XMP has data in it (empty XMP does not)
        ///  false otherwise
        /// </summary>
        public bool HasContent
        {
            get
            {
                // The leading // finds xmpmeta at any depth, not only as the document root. With
                // the skeleton, xmpmeta's one element child is an empty rdf:RDF, so a fresh object
                // reports false until some setter adds a Description.
                XmlNode n = _XmlDoc.SelectSingleNode("//x:xmpmeta", _Ns);
                // More than one child that is not whitespace means something sits beside rdf:RDF,
                // such as another element. The indentation of a loaded packet does not count.
                if (n != null && n.SelectNodes("node()[not(self::text()) or normalize-space()]", _Ns).Count > 1)
                {
                    return true;
                }
                else
                {
                    // Reached when xmpmeta has at most its rdf:RDF child; then any node inside
                    // rdf:RDF but whitespace counts as content.
                    n = _XmlDoc.SelectSingleNode("//x:xmpmeta/rdf:RDF", _Ns);
                    if (n != null && n.SelectSingleNode("node()[not(self::text()) or normalize-space()]", _Ns) != null)
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        ///    saves the XMP document to the specified file
        /// </summary>
        /// <param name="fileName">file path and file name to save to</param>
        public void Save(string fileName)
        {
            // Writes the whole document, including the xpacket processing instructions. Since
            // PreserveWhitespace is true, XmlDocument writes the nodes as they are and adds no
            // indentation of its own.
            _XmlDoc.Save(fileName);
        }

        #region General Properties 
        /// <summary>
        ///  Gets the object's XMP value as a string.
        /// </summary>
        public string Xmp
        {
            get 
            {
                // Serialises the whole document, so the result includes the xpacket processing
                // instructions and any whitespace kept from loaded text. A fresh object returns
                // the skeleton markup.
                return _XmlDoc.OuterXml;
            }
        }
        #endregion

        #region support methods

        #region private void CreateDescription()
        /// <summary>
        /// Tells whether n itself carries an xmlns:prefix declaration whose value equals ns.
        /// Declarations inherited from ancestors are not seen. A default declaration written as
        /// xmlns="..." has an empty prefix, so it does not match either. The declared prefix name
        /// is ignored; only the URI is compared.
        /// </summary>
        private bool IsNamespaceDefined(XmlNode n, string ns)
        {
            foreach (XmlAttribute a in n.Attributes)
            {
                // Prefix "xmlns" marks a prefixed namespace declaration in the DOM; ordinary
                // attributes whose value happens to equal the URI do not pass this test.
                if (a.Prefix == "xmlns" && a.Value == ns)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a new rdf:Description at the end of rdf:RDF and declares ns on it under the
        /// prefix pre, which is what lets IsNamespaceDefined find it on later calls. It requires an
        /// x:xmpmeta/rdf:RDF in the document. Example: on a fresh object, CreateDescription(xmpNS,
        /// xmpPre) leaves rdf:RDF with one child, an rdf:Description declaring the xmp prefix.
        /// </summary>
        private XmlNode CreateDescription(string ns, string pre)
        {
            XmlNode targetNode = _XmlDoc.SelectSingleNode("//x:xmpmeta/rdf:RDF", _Ns);

            // The element takes whatever prefix rdf:RDF has bound to the RDF namespace, so a
            // packet that uses another prefix for RDF gets a consistent new Description.
            targetNode = targetNode.AppendChild(_XmlDoc.CreateElement(targetNode.GetPrefixOfNamespace(rdfNS) + ":Description", rdfNS));

            // Putting the attribute in the reserved xmlns namespace is how XmlDocument represents
            // a namespace declaration rather than an ordinary attribute.
            XmlAttribute attr = _XmlDoc.CreateAttribute("xmlns", pre, "http://www.w3.org/2000/xmlns/");
            attr.Value = ns;
            targetNode.Attributes.Append(attr);

            return targetNode;
        }
        #endregion

        #region private XmlNode GetDescription()
        /// <summary>
        /// Returns the first rdf:Description that itself declares ns, creating one if none does
        /// (or returning null when create is false). A Description that only inherits the
        /// declaration from an ancestor is not found, and a second one is added.
        /// </summary>
        private XmlNode GetDescription(string ns, string pre, bool create = true)
        {
            XmlNode n = null;
            // Only Descriptions that are direct children of rdf:RDF under xmpmeta are considered,
            // and they are tested in document order, so the first declaring one wins.
            XmlNodeList nl = _XmlDoc.SelectNodes("//x:xmpmeta/rdf:RDF/rdf:Description", _Ns);

            foreach (XmlNode n1 in nl)
            {
                if (IsNamespaceDefined(n1, ns))
                {
                    n = n1;
                    break;
                }
            }

            // Because of this fallback, calling GetDescription changes the document when the
            // namespace is not yet declared on a Description, unless create is false.
            if (n == null && create)
            {
                // The new Description goes to the end of rdf:RDF, after any Descriptions already
                // loaded.
                n = CreateDescription(ns, pre);
            }
            return n;
        }
        #endregion

        #region private XmlNode SelectMetadataElement()
        /// <summary>
        /// Finds a property by prefix and local name across every top-level rdf:Description. It
        /// returns the first child element in document order; only if no Description has one does
        /// it look for the first matching attribute. So an element form wins even when an attribute
        /// form sits in an earlier Description. pre must be registered in _Ns, otherwise the XPath
        /// cannot be compiled.
        /// </summary>
        private XmlNode SelectMetadataElement(string pre, string name)
        {
            XmlNode n = _XmlDoc.SelectSingleNode("//x:xmpmeta/rdf:RDF/rdf:Description/" + pre + ":" + name, _Ns);
            if (n == null)
            {
                // Attribute form, as in <rdf:Description xmp:Label="..."/>. Callers treat both
                // forms alike because InnerText works on both node types.
                return _XmlDoc.SelectSingleNode("//x:xmpmeta/rdf:RDF/rdf:Description/@" + pre + ":" + name, _Ns);
            }
            else
                return n;
        }
        #endregion

        #region private void RemoveMetadataElement()
        /// <summary>
        /// Detaches a node returned by the selectors. Attributes are not children of their element
        /// in the DOM, so they are taken out of the owner's attribute collection. Elements are
        /// removed from their parent together with all their descendants.
        /// </summary>
        private void RemoveMetadataElement(XmlNode node)
        {
            if (node.NodeType == XmlNodeType.Attribute)
            {
                XmlAttribute attr = (XmlAttribute)node;
                attr.OwnerElement.Attributes.Remove(attr);
            }
            else
            {
                // Removing the element drops any container it holds, such as a Bag, Seq or Alt, in
                // one step.
                node.ParentNode.RemoveChild(node); ;
            }
        }
        #endregion

        #endregion

        #region Simple Metadata Properties

        /// <summary>
        /// xmp:CreatorTool as plain text. The getter returns the InnerText of the first element
        /// form, else of the attribute form, else null. The setter reuses that node, or else
        /// appends a new element to the Description that declares the xmp URI, creating that
        /// Description if needed. An empty string leaves an empty element; only null removes the
        /// property.
        /// </summary>
        public string CreatorTool
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "CreatorTool");

                // For an element, InnerText concatenates all descendant text, so a loaded value
                // with nested markup comes back flattened.
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "CreatorTool");

                // Null and non-null take separate paths, so clearing a value needs null rather
                // than an empty string.
                if (value != null)
                {
                    if (n == null)
                    {
                        // Example on a fresh object: GetDescription finds no Description declaring
                        // the xmp URI, so one is appended to rdf:RDF and the new xmp:CreatorTool
                        // element goes into it. A later CreateDate setter finds and reuses that
                        // same Description.
                        n = GetDescription(xmpNS, xmpPre);
                        // The prefix comes from the Description's declaration rather than from
                        // xmpPre. A loaded packet that bound the xmp URI to another prefix
                        // therefore gets a matching element, and the lookup above still finds it
                        // because _Ns matches by URI.
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":CreatorTool", xmpNS));
                    }
                    // On an element this replaces all existing children with one text node. On an
                    // attribute found by the selector it sets the attribute value, so the storage
                    // form the packet already used is kept.
                    n.InnerText = value;
                }
                else
                {
                    // Removes the element or attribute found above. When nothing exists the
                    // document is left unchanged and no Description is created.
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmp:CreateDate, with the same element-or-attribute handling as CreatorTool. The text is
        /// stored as given: no date format is checked or normalised, so any string round-trips
        /// unchanged.
        /// </summary>
        public string CreateDate
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "CreateDate");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "CreateDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        // Shares the xmp Description with the other xmp properties, so several of
                        // them end up as siblings in one Description.
                        n = GetDescription(xmpNS, xmpPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":CreateDate", xmpNS));
                    }
                    // Overwrites the previous value; nothing keeps the earlier text.
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmp:ModifyDate, stored verbatim like CreateDate. Nothing in this class updates it when
        /// other properties change; it holds whatever the caller last set or the loaded packet
        /// contained.
        /// </summary>
        public string ModifyDate
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "ModifyDate");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "ModifyDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        // A new element is added only when neither an element nor an attribute
                        // form exists anywhere in the top-level Descriptions.
                        n = GetDescription(xmpNS, xmpPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":ModifyDate", xmpNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmp:MetadataDate, stored verbatim. When several Descriptions carry it, the getter and
        /// setter both act on the first element in document order.
        /// </summary>
        public string MetadataDate
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "MetadataDate");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "MetadataDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        // Example: with xmp:MetadataDate absent and CreatorTool already set, the
                        // new element is appended after CreatorTool in the same Description.
                        n = GetDescription(xmpNS, xmpPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":MetadataDate", xmpNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmp:Label as free text. If the loaded packet stores it as an attribute on a Description,
        /// the setter updates that attribute instead of adding an element, and null removes the
        /// attribute.
        /// </summary>
        public string Label
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "Label");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "Label");

                // Any non-null string, including an empty one, is written.
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpNS, xmpPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":Label", xmpNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmp:Rating handled as a string. No numeric parsing or range check happens here, so the
        /// caller decides which values are written and how the text read back is interpreted.
        /// </summary>
        public string Rating
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "Rating");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "Rating");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpNS, xmpPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":Rating", xmpNS));
                    }
                    // Example: setting "3" stores the text 3; setting "three" is accepted just the
                    // same.
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmp:Nickname with the same pattern. Setting null on an object where the property never
        /// existed leaves the document unchanged.
        /// </summary>
        public string Nickname
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "Nickname");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpPre, "Nickname");

                // Setting a value creates the xmp Description on demand; clearing never does.
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpNS, xmpPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpNS) + ":Nickname", xmpNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:coverage as a plain text node. The dc properties use the Description that declares
        /// the dc URI. On a fresh object that is separate from the xmp one, so the first dc setter
        /// adds a second Description.
        /// </summary>
        public string Coverage
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "coverage");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "coverage");

                if (value != null)
                {
                    if (n == null)
                    {
                        // GetDescription looks for a Description carrying its own dc declaration;
                        // one that inherits it from rdf:RDF is not matched, and a new one is
                        // added.
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":coverage", dcNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:source as plain text. It is not SourcePS, which targets photoshop:Source in another
        /// namespace.
        /// </summary>
        public string Source
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "source");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "source");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":source", dcNS));
                    }
                    // Replaces the text of the element, or the value of the attribute, found
                    // earlier.
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:identifier as a single text value. Because the getter returns InnerText, an
        /// identifier loaded as a nested structure reads back as the concatenated text of its
        /// descendants, and setting it replaces that structure with plain text.
        /// </summary>
        public string Identifier
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "identifier");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "identifier");

                if (value != null)
                {
                    if (n == null)
                    {
                        // The new element takes the prefix declared for the dc URI on the chosen
                        // Description.
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":identifier", dcNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:format as plain text. A packet that holds it as an attribute on a Description is read
        /// and updated in that form.
        /// </summary>
        public string Format
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "format");

                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "format");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":format", dcNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    // Only the found node is removed; the dc Description stays even if it becomes
                    // empty.
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:title as a language alternative. The getter follows dc:title/rdf:Alt/rdf:li with
        /// xml:lang='x-default' and returns its text. Other languages are not read, and a title
        /// without an x-default entry reads as null. The setter rewrites only that default entry,
        /// building the whole dc:title/rdf:Alt/rdf:li chain when it is missing. Null removes
        /// dc:title with every language.
        /// </summary>
        public string Title
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "title");

                if (n != null)
                {
                    // The relative path starts at dc:title, so rdf:Alt must be its direct child
                    // and the li a direct child of the Alt.
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    if (n != null)
                        return n.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "title");

                if (value != null)
                {
                    // A dc:title that exists but has no x-default li is dropped and rebuilt, for
                    // example one holding plain text or only other languages. Any entries it held
                    // are lost.
                    if (n != null && n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns) == null)
                    {
                        n.ParentNode.RemoveChild(n);
                        n = null;
                    }
                    if (n == null)
                    {
                        // Trace on a fresh object with the value Sunset: a dc Description is
                        // created, then dc:title containing rdf:Alt containing rdf:li with
                        // xml:lang x-default, and the lookup below fills that li with Sunset.
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":title", dcNS));
                        // rdf:Alt and rdf:li take the prefix in scope for the RDF URI at the new
                        // node, which resolves through the ancestors to the one rdf:RDF uses.
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Alt", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        // xml:lang is in the reserved XML namespace, which needs no declaration in
                        // the packet.
                        XmlAttribute attr = _XmlDoc.CreateAttribute(xmlPre, "lang", xmlNS);
                        attr.Value = "x-default";
                        n.Attributes.Append(attr);
                    }
                    // Both branches meet here. The property is looked up again so the same code
                    // reaches the default li whether it was just built or already existed.
                    n = SelectMetadataElement(dcPre, "title");
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    // Only the x-default text changes; other rdf:li siblings in the Alt are left
                    // as they are.
                    n.InnerText = value;
                }
                else
                {
                    // Null removes dc:title together with its Alt and every language entry.
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:description, handled like Title. The x-default entry of an rdf:Alt is read and
        /// written, other languages are kept when that entry exists, and null removes
        /// dc:description entirely.
        /// </summary>
        public string Description
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "description");

                if (n != null)
                {
                    // A description lacking an x-default li reads as null even if it holds other
                    // languages.
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    if (n != null)
                        return n.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "description");

                if (value != null)
                {
                    // A missing default entry means a rebuild, discarding whatever dc:description
                    // held before.
                    if (n != null && n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns) == null)
                    {
                        n.ParentNode.RemoveChild(n);
                        n = null;
                    }
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        // Builds the same three-level chain as Title: property element, rdf:Alt,
                        // then the x-default rdf:li.
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":description", dcNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Alt", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        XmlAttribute attr = _XmlDoc.CreateAttribute(xmlPre, "lang", xmlNS);
                        attr.Value = "x-default";
                        n.Attributes.Append(attr);
                    }
                    // Re-selecting lets both paths share the final assignment below.
                    n = SelectMetadataElement(dcPre, "description");
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        public string Rights
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "rights");

                if (n != null)
                {
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    if (n != null)
                        return n.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "rights");

                if (value != null)
                {
                    // Rebuild case as in Title: a dc:rights without an x-default li is replaced by
                    // a fresh Alt.
                    if (n != null && n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns) == null)
                    {
                        n.ParentNode.RemoveChild(n);
                        n = null;
                    }
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":rights", dcNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Alt", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        XmlAttribute attr = _XmlDoc.CreateAttribute(xmlPre, "lang", xmlNS);
                        attr.Value = "x-default";
                        n.Attributes.Append(attr);
                    }
                    n = SelectMetadataElement(dcPre, "rights");
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    // Writes the default-language text; other languages in the same Alt keep their
                    // own text.
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }
        #endregion

        #region Array Metadata Properties
        /// <summary>
        /// dc:subject exposed as one comma-separated string over an rdf:Bag. The getter joins the
        /// text of the Bag li items with ", ", or returns null when the property or its items are
        /// missing. The setter splits on commas, trims each piece and writes one li per piece into
        /// a fresh Bag, so a keyword containing a comma is stored as two keywords.
        /// </summary>
        public string Subject
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "subject");
                if (n != null)
                {
                    XmlNodeList nl;
                    // Only a Bag is followed. A dc:subject stored in an rdf:Seq or as plain text
                    // yields no items and therefore null.
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    // An existing but empty Bag reads as null, the same as a missing property.
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    // Example: li items sky and sea give "sky, sea".
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "subject");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":subject", dcNS));
                    }
                    // Every existing child goes, including a previous Bag, whitespace text and any
                    // other container, so the new Bag ends up as the only child.
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    // Example: "sky, sea,,  " splits into "sky", " sea" and "  ".
                    // RemoveEmptyEntries drops the zero-length piece between the two commas but
                    // keeps the spaces-only piece, which trims to an empty li. An empty string
                    // leaves an empty Bag, which the getter reports as null.
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    // Null removes dc:subject together with its Bag.
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:contributor as a comma-separated string over an rdf:Bag, with the same split, trim
        /// and join rules as Subject. A round trip normalises separators: "a,b" is written as two
        /// items and read back as "a, b".
        /// </summary>
        public string Contributor
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "contributor");
                if (n != null)
                {
                    XmlNodeList nl;
                    // Items must sit in an rdf:Bag; other container types read as null.
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "contributor");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":contributor", dcNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    // The Bag is rebuilt from scratch on every set, so the li order is the order
                    // of the pieces in the value.
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:publisher as a Bag of names joined by ", ". A name that itself contains a comma
        /// cannot be written as a single item.
        /// </summary>
        public string Publisher
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "publisher");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "publisher");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":publisher", dcNS));
                    }
                    // Clearing the children before appending keeps the property from holding two
                    // Bags after repeated sets.
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:relation as a list over an rdf:Bag, with the Subject string convention.
        /// </summary>
        public string Relation
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "relation");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "relation");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":relation", dcNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    // Example: "x , y" gives the li items x and y after trimming.
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:type as a list over an rdf:Bag with the Subject conventions. Setting an empty string
        /// leaves dc:type holding an empty Bag rather than removing it, and that reads back as
        /// null.
        /// </summary>
        public string Type
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "type");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "type");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":type", dcNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:creator as a comma-separated string over an ordered rdf:Seq instead of a Bag. The
        /// order of the pieces is the order of the li items, and a name written as "Last, First"
        /// becomes two entries.
        /// </summary>
        public string Creator
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "creator");
                if (n != null)
                {
                    XmlNodeList nl;
                    // Only an rdf:Seq is followed, so a dc:creator held in a Bag reads as null.
                    nl = n.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "creator");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":creator", dcNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    // A Seq keeps the given order, and the getter reproduces that order when
                    // joining.
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// dc:date as a comma-separated string over an rdf:Seq. Each piece is stored as text
        /// without date parsing; example: "A, B" becomes two li items, read back as "A, B".
        /// </summary>
        public string Date
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(dcPre, "date");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(dcPre, "date");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(dcNS, dcPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(dcNS) + ":date", dcNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    // Any previous container was cleared just above, so this Seq is the only child
                    // of dc:date.
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }
        #endregion

        #region Structured Metadata Properties

        #region Photoshop Properties
        /// <summary>
        /// photoshop:Source as plain text in the Description that declares the photoshop URI. The
        /// PS suffix keeps it apart from Source, which reads dc:source.
        /// </summary>
        public string SourcePS
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Source");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Source");

                if (value != null)
                {
                    if (n == null)
                    {
                        // On a fresh object where dc and xmp properties were set earlier, this
                        // adds a third Description, since none of the existing ones declares the
                        // photoshop URI.
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Source", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:AuthorsPosition as a single text value; an element or attribute form in a
        /// loaded packet is read and kept in that form.
        /// </summary>
        public string AuthorsPosition
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "AuthorsPosition");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "AuthorsPosition");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":AuthorsPosition", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:CaptionWriter as plain text. Null removes it but leaves the photoshop
        /// Description in place even when that Description becomes empty.
        /// </summary>
        public string CaptionWriter
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "CaptionWriter");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "CaptionWriter");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":CaptionWriter", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:Category as text. No length or format rule is enforced here.
        /// </summary>
        public string CategoryPS
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Category");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Category");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Category", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:Headline as plain text. Setting it replaces the whole content of an existing
        /// element with one text node.
        /// </summary>
        public string Headline
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Headline");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Headline");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Headline", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:City. It is distinct from CiAdrCity, a field of the creator contact struct,
        /// and from LocationCreatedCity in the Iptc4xmpExt schema, which store their values
        /// elsewhere.
        /// </summary>
        public string CityPS
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "City");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "City");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":City", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:State as plain text.
        /// </summary>
        public string StatePS
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "State");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "State");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":State", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:Country as plain text; CountryCode and LocationCreatedCountryCode are separate
        /// properties in other schemas.
        /// </summary>
        public string CountryPS
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Country");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Country");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Country", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:TransmissionReference as a single text value.
        /// </summary>
        public string TransmissionReference
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "TransmissionReference");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "TransmissionReference");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":TransmissionReference", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:Instructions as plain text. Line breaks in the value are stored as text, and
        /// XmlDocument escapes markup characters when it serialises.
        /// </summary>
        public string Instructions
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Instructions");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Instructions");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Instructions", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:Credit as plain text.
        /// </summary>
        public string Credit
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Credit");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Credit");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Credit", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:Urgency kept as a string. No numeric check happens, so any text is accepted
        /// and returned unchanged.
        /// </summary>
        public string Urgency
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Urgency");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "Urgency");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":Urgency", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:SupplementalCategories as a comma-separated string over an rdf:Bag, with the
        /// Subject rules for splitting, trimming and joining.
        /// </summary>
        public string SupplementalCategories
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(psPre, "SupplementalCategories");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "SupplementalCategories");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":SupplementalCategories", psNS));
                    }
                    // Clears every previous child so one fresh Bag replaces the old list.
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// photoshop:DateCreated stored verbatim as text. Unlike dc:date it is a single value, not
        /// a Seq.
        /// </summary>
        public string DateCreated
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "DateCreated");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(psPre, "DateCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(psNS, psPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(psNS) + ":DateCreated", psNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }
        #endregion
        #region IPTC Properties

        /// <summary>
        /// Field of the Iptc4xmpCore:CreatorContactInfo struct; the pattern is shared by the other
        /// Ci* properties. The struct may hold its fields as child elements, as attributes, or
        /// inside a nested rdf:Description. The getter and the setter handle all three.
        /// </summary>
        public string CiAdrExtadr
        {
            get
            {
                XmlNode n; //struct node
                // Locates the whole Iptc4xmpCore:CreatorContactInfo struct. A missing struct reads
                // as null for every Ci field.
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    // A struct written with an inner rdf:Description keeps its fields inside it,
                    // so the search moves down one level.
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    // The element form is tried first, so a field written both ways reads from the
                    // element.
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiAdrExtadr", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiAdrExtadr", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        // The new struct starts with no children, so the branch below writes this
                        // first field as an attribute.
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    // Writes go into the nested Description when one exists, matching where the
                    // getter reads.
                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    // SelectGeneralMetadataElement also steps into a nested Description; n has
                    // already moved there, so the search covers the node the write will use.
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrExtadr");
                    if (n1 == null) //field node does not exist
                    {
                        // While the struct has no child elements, fields are kept as attributes on
                        // it; once element children exist, new fields are added as elements. The *
                        // test selects elements only, so whitespace text does not count.
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            // In RDF/XML an element carrying rdf:parseType cannot also carry
                            // property attributes, so that attribute is removed before the field
                            // is added as one.
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiAdrExtadr", iptc4xmpCoreNS);
                            // Example on a fresh object: CiAdrExtadr = "Suite 5" gives an
                            // Iptc4xmpCore:CreatorContactInfo element with the attribute
                            // Iptc4xmpCore:CiAdrExtadr="Suite 5". Further Ci fields then become
                            // further attributes on that element.
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiAdrExtadr", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    // Sets the attribute value, or replaces the element's children with one text
                    // node.
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        // Removal also looks inside a nested Description first, so it finds the
                        // field where the setter wrote it.
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrExtadr");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // The node tested is the one the field was removed from: the struct
                        // itself, or its nested Description when there is one. In that case the
                        // inner Description is removed and the struct element stays.
                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Iptc4xmpCore:CiAdrCity, a field of CreatorContactInfo, with the CiAdrExtadr rules. It is
        /// read from the struct or its nested Description, element before attribute, and written as
        /// an attribute while the struct has no child elements.
        /// </summary>
        public string CiAdrCity
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiAdrCity", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiAdrCity", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrCity");
                    if (n1 == null) //field node does not exist
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            // Same parseType removal as for CiAdrExtadr before an attribute is
                            // added.
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiAdrCity", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiAdrCity", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrCity");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // Clearing the last field removes the emptied struct, or its nested
                        // Description, once it has neither child nodes nor attributes left.
                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Region field of the creator contact struct, with the same lookup and write rules.
        /// Example: after CiAdrCity = "A" and CiAdrRegion = "B" on a fresh object, the struct
        /// carries both as attributes.
        /// </summary>
        public string CiAdrRegion
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiAdrRegion", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiAdrRegion", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrRegion");
                    if (n1 == null) //field node does not exist
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiAdrRegion", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            // The struct already holds element children, so this field joins them
                            // as an element.
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiAdrRegion", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrRegion");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // A struct that still holds other fields keeps them, since only leftover
                        // attributes and children decide whether it is removed.
                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Postal code field of CreatorContactInfo, kept as text so leading zeros and letters
        /// survive unchanged.
        /// </summary>
        public string CiAdrPcode
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiAdrPcode", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiAdrPcode", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrPcode");
                    if (n1 == null) //field node does not exist
                    {
                        // The attribute form is chosen only when the struct has no element
                        // children.
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiAdrPcode", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiAdrPcode", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    // The value is written verbatim; no postal format is checked.
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrPcode");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Country field of CreatorContactInfo. The struct is shared with the other Ci properties,
        /// so creating it here also gives them a place to write.
        /// </summary>
        public string CiAdrCtry
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiAdrCtry", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiAdrCtry", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        // The struct goes into the Description declaring the Iptc4xmpCore URI,
                        // created if no Description declares it itself.
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrCtry");
                    if (n1 == null) //field node does not exist
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiAdrCtry", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiAdrCtry", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiAdrCtry");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Work phone field of CreatorContactInfo. Several numbers in one string are stored as
        /// given; nothing splits them.
        /// </summary>
        public string CiTelWork
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiTelWork", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiTelWork", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiTelWork");
                    if (n1 == null) //field node does not exist
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            // Any rdf:parseType is dropped first so the struct can take the field
                            // as an attribute.
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiTelWork", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiTelWork", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiTelWork");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Work email field of CreatorContactInfo, stored as one text value with no format check.
        /// </summary>
        public string CiEmailWork
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiEmailWork", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiEmailWork", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiEmailWork");
                    if (n1 == null) //field node does not exist
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiEmailWork", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiEmailWork", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    // Writes into the attribute or element chosen above; an existing field keeps
                    // its form.
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiEmailWork");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Web address field of CreatorContactInfo, stored as text; it is neither resolved nor
        /// validated.
        /// </summary>
        public string CiUrlWork
        {
            get
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");
                if (n != null)
                {
                    XmlNode n1; //description node
                    n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n1 != null)
                        n = n1;

                    XmlNode n2; //field node
                    n2 = n.SelectSingleNode(iptc4xmpCorePre + ":CiUrlWork", _Ns);
                    if (n2 == null) //check to see if stored as an attribute
                        n2 = n.SelectSingleNode("@" + iptc4xmpCorePre + ":CiUrlWork", _Ns);
                    if (n2 == null)
                        return null;
                    return n2.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n; //struct node
                n = SelectMetadataElement(iptc4xmpCorePre, "CreatorContactInfo");

                if (value != null)
                {
                    if (n == null) //create description, add CreatorContactInfo Node
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CreatorContactInfo", iptc4xmpCoreNS));
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n1; //field node
                    n1 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiUrlWork");
                    if (n1 == null) //field node does not exist
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n2 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n2 != null)
                                RemoveMetadataElement(n2);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(iptc4xmpCoreNS), "CiUrlWork", iptc4xmpCoreNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CiUrlWork", iptc4xmpCoreNS));
                        }
                    }
                    else
                    {
                        n = n1;
                    }
                    n.InnerText = value;
                }
                else //removing the field
                {
                    if (n != null)
                    {
                        XmlNode n1; //description node
                        n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        XmlNode n2; //field node
                        n2 = SelectGeneralMetadataElement(n, iptc4xmpCorePre, "CiUrlWork");

                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // Once this field was the last content, the struct or its inner
                        // Description goes as well.
                        if (n.HasChildNodes == false && n.Attributes.Count == 0)
                            RemoveMetadataElement(n);
                    }
                }
            }
        }
        /// <summary>
        /// Iptc4xmpCore:SubjectCode as a comma-separated string over an rdf:Bag, following the
        /// Subject rules.
        /// </summary>
        public string SubjectCode
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(iptc4xmpCorePre, "SubjectCode");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "SubjectCode");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":SubjectCode", iptc4xmpCoreNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    // The Bag takes the prefix in scope for the RDF URI at the property element.
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Iptc4xmpCore:Scene as a list over an rdf:Bag. Codes are trimmed but otherwise stored as
        /// given, and the getter joins them with ", ".
        /// </summary>
        public string Scene
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(iptc4xmpCorePre, "Scene");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "Scene");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":Scene", iptc4xmpCoreNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Iptc4xmpCore:IntellectualGenre as single text.
        /// </summary>
        public string IntellectualGenre
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "IntellectualGenre");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "IntellectualGenre");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":IntellectualGenre", iptc4xmpCoreNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Iptc4xmpCore:Location as single text; it is unrelated to the LocationCreated and
        /// LocationShown structures of Iptc4xmpExt.
        /// </summary>
        public string Location
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "Location");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "Location");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":Location", iptc4xmpCoreNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Iptc4xmpCore:CountryCode as single text; case and length are not checked.
        /// </summary>
        public string CountryCode
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "CountryCode");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(iptc4xmpCorePre, "CountryCode");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(iptc4xmpCoreNS, iptc4xmpCorePre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(iptc4xmpCoreNS) + ":CountryCode", iptc4xmpCoreNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        #endregion

        #region 2008 IPTC Extension Schema (Iptc4xmpExt) Properties

        /// <summary>
        /// Iptc4xmpExt:AddlModelInfo as plain text, placed in the Description that declares the
        /// Iptc4xmpExt URI.
        /// </summary>
        public string AddlModelInfo
        {
            get
            {
            XmlNode n;
            n = SelectMetadataElement(Iptc4xmpExtPre, "AddlModelInfo");
            if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "AddlModelInfo");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":AddlModelInfo", Iptc4xmpExtNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Iptc4xmpExt:DigImageGUID stored as given; no identifier is generated or checked here.
        /// </summary>
        public string DigImageGUID
        {
            get
            {
            XmlNode n;
            n = SelectMetadataElement(Iptc4xmpExtPre, "DigImageGUID");
            if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "DigImageGUID");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":DigImageGUID", Iptc4xmpExtNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Iptc4xmpExt:OrganisationInImageCode as a comma-separated string over an rdf:Bag, using
        /// the Subject conventions.
        /// </summary>
        public string OrganisationInImageCode
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(Iptc4xmpExtPre, "OrganisationInImageCode");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "OrganisationInImageCode");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":OrganisationInImageCode", Iptc4xmpExtNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        #endregion

        #region Iptc4xmpExt
        /// <summary>
        /// Looks for a field on the given node, or inside its nested rdf:Description when there is
        /// one: first as a child element, then as an attribute.
        /// </summary>
        private XmlNode SelectGeneralMetadataElement(XmlNode n, string pre, string name)
        {
            // Only the first nested rdf:Description is used, and once it exists, fields sitting
            // directly on n beside it are not searched.
            XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
            if (n1 != null)
                n = n1;
            // pre must be registered in _Ns for the path to compile; the rdf prefix is passed when
            // the setters look for rdf:parseType.
            XmlNode n2 = n.SelectSingleNode(pre + ":" + name, _Ns);
            if (n2 == null)
                return n.SelectSingleNode("@" + pre + ":" + name, _Ns);
            else
                return n2;
        }

        /// <summary>
        /// Plain holder for one plus:Licensor entry. A null field means the value is absent: the
        /// getter leaves it null when not found, and the setter writes no attribute for it.
        /// </summary>
        public class Licensor
        {
            public string LicensorID;
            public string LicensorName;
            public string LicensorStreetAddress;
            public string LicensorExtendedAdd;
            public string LicensorCity;
            public string LicensorRegion;
            public string LicensorPostalCode;
            public string LicensorCountry;
            public string LicensorTelephone1;
            public string LicensorTelephone2;
            public string LicensorTelephoneType1;
            public string LicensorTelephoneType2;
            public string LicensorEmail;
            public string LicensorURL;
        }

        /// <summary>
        /// List view of the plus:Licensor Seq. Each li is one Licensor whose fields are elements or
        /// attributes on the li or on its nested rdf:Description.
        /// </summary>
        public List<Licensor> Licensors
        {
            get
            {
                List<Licensor> ls = new List<Licensor>();

                XmlNode n1; //struct node
                // Uses the first plus:Licensor found across the top-level Descriptions.
                n1 = SelectMetadataElement(plusPre, "Licensor");
                if (n1 != null)
                {
                    XmlNodeList nl;
                    // Only entries inside an rdf:Seq are read; a Licensor stored in a Bag yields
                    // an empty list.
                    nl = n1.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);

                    if (nl != null)
                    {
                        // Reading stops after three items even when the Seq holds more. A missing
                        // property gives an empty list, not null.
                        for (int x = 0; x < 3 && x < nl.Count; x++)
                        {
                            Licensor l = new Licensor();

                            XmlNode n2;
                            // Each lookup covers the element form, the attribute form and a nested
                            // Description, so entries written in any of those shapes are read.
                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorID");
                            if (n2 != null)
                                l.LicensorID = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorName");
                            if (n2 != null)
                                l.LicensorName = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorStreetAddress");
                            if (n2 != null)
                                l.LicensorStreetAddress = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorExtendedAdd");
                            if (n2 != null)
                                l.LicensorExtendedAdd = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorCity");
                            if (n2 != null)
                                l.LicensorCity = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorRegion");
                            if (n2 != null)
                                l.LicensorRegion = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorPostalCode");
                            if (n2 != null)
                                l.LicensorPostalCode = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorCountry");
                            if (n2 != null)
                                l.LicensorCountry = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorTelephone1");
                            if (n2 != null)
                                l.LicensorTelephone1 = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorTelephone2");
                            if (n2 != null)
                                l.LicensorTelephone2 = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorTelephoneType1");
                            if (n2 != null)
                                l.LicensorTelephoneType1 = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorTelephoneType2");
                            if (n2 != null)
                                l.LicensorTelephoneType2 = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorEmail");
                            if (n2 != null)
                                l.LicensorEmail = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "LicensorURL");
                            if (n2 != null)
                                l.LicensorURL = n2.InnerText;

                            ls.Add(l);
                        }
                    }
                }
                return ls;
            }
            set
            {
                // Setting replaces the whole property. The first existing plus:Licensor is removed
                // before anything is written, and a null or empty list leaves it removed.
                XmlNode n = SelectMetadataElement(plusPre, "Licensor");
                if (n != null)
                {
                    RemoveMetadataElement(n);
                }
                if ((value != null) && value.Count > 0)
                {
                    // The new property goes into the Description declaring the plus URI, created
                    // if needed, as plus:Licensor/rdf:Seq with one li per list entry in list
                    // order.
                    n = GetDescription(plusNS, plusPre);
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":Licensor", plusNS));
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));

                    for (int x = 0; x < value.Count; x++)
                    {
                        XmlNode n1;
                        n1 = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
						// Each non-null field becomes a plus attribute on the li. The attribute
						// prefix is resolved from the Seq, which inherits the Description's
						// declaration.
						if (value[x].LicensorID != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorID", plusNS)).InnerText =
								value[x].LicensorID;
						}

						if (value[x].LicensorName != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorName", plusNS)).InnerText =
								value[x].LicensorName;
						}

						if (value[x].LicensorCity != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorCity", plusNS)).InnerText =
								value[x].LicensorCity;
						}

						if (value[x].LicensorCountry != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorCountry", plusNS)).InnerText =
								value[x].LicensorCountry;
						}

						if (value[x].LicensorEmail != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorEmail", plusNS)).InnerText =
								value[x].LicensorEmail;
						}

						if (value[x].LicensorExtendedAdd != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorExtendedAdd", plusNS)).InnerText =
								value[x].LicensorExtendedAdd;
						}

						if (value[x].LicensorPostalCode != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorPostalCode", plusNS)).InnerText =
								value[x].LicensorPostalCode;
						}

						if (value[x].LicensorRegion != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorRegion", plusNS)).InnerText =
								value[x].LicensorRegion;
						}

						if (value[x].LicensorStreetAddress != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorStreetAddress", plusNS)).InnerText =
								value[x].LicensorStreetAddress;
						}

						if (value[x].LicensorTelephone1 != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorTelephone1", plusNS)).InnerText =
								value[x].LicensorTelephone1;
						}

						if (value[x].LicensorTelephone2 != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorTelephone2", plusNS)).InnerText =
								value[x].LicensorTelephone2;
						}

						if (value[x].LicensorTelephoneType1 != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorTelephoneType1", plusNS)).InnerText =
								value[x].LicensorTelephoneType1;
						}

						if (value[x].LicensorTelephoneType2 != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorTelephoneType2", plusNS)).InnerText =
								value[x].LicensorTelephoneType2;
						}

						if (value[x].LicensorURL != null) {
							n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "LicensorURL", plusNS)).InnerText =
								value[x].LicensorURL;
						}

						// An entry whose fields are all null would leave an empty li, so that li
						// is dropped. Example: a list of two entries where the second is empty
						// leaves a Seq with one li.
						if (n1.Attributes.Count == 0 && !n1.HasChildNodes)
						{
							n1.ParentNode.RemoveChild(n1);
						}

                    }

                    // When no li survived, the empty Licensor and its Seq are removed so nothing
                    // empty stays in the packet.
                    n = SelectMetadataElement(plusPre, "Licensor");
                    XmlNodeList nl = n.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        RemoveMetadataElement(n);

                }
            }
        }

        public class CopyrightOwner
        {
            public string CopyrightOwnerID;
            public string CopyrightOwnerName;
        }

        public List<CopyrightOwner> CopyrightOwners
        {
            get
            {
                List<CopyrightOwner> cps = new List<CopyrightOwner>();
                XmlNode n1; //struct node
                n1 = SelectMetadataElement(plusPre, "CopyrightOwner");
                if (n1 != null)
                {
                    XmlNodeList nl;
                    nl = n1.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);

                    if (nl != null)
                    {
                        // Stops at three li items or at the end of the Seq, whichever comes first.
                        for (int x = 0; x < 3 && x < nl.Count; x++)
                        {
                            CopyrightOwner cp = new CopyrightOwner();

                            XmlNode n2;
                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "CopyrightOwnerID");
                            if (n2 != null)
                                cp.CopyrightOwnerID = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "CopyrightOwnerName");
                            if (n2 != null)
                                cp.CopyrightOwnerName = n2.InnerText;

                            cps.Add(cp);
                        }
                    }
                }
                return cps;
            }
            set
            {
                // The old property goes first, so setting an empty list clears it.
                XmlNode n = SelectMetadataElement(plusPre, "CopyrightOwner");
                if (n != null)
                {
                    RemoveMetadataElement(n);
                }
                if ((value != null) && value.Count > 0)
                {
                    n = GetDescription(plusNS, plusPre);
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":CopyrightOwner", plusNS));
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));

                    for (int x = 0; x < value.Count; x++)
                    {
                        XmlNode n1;
                        n1 = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        if (value[x].CopyrightOwnerID != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "CopyrightOwnerID", plusNS)).InnerText = value[x].CopyrightOwnerID;
                        }
                        if (value[x].CopyrightOwnerName != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "CopyrightOwnerName", plusNS)).InnerText = value[x].CopyrightOwnerName;
                        }

                        // An entry with both fields null is not kept in the Seq.
                        if (n1.Attributes.Count == 0 && !n1.HasChildNodes)
                        {
                            n1.ParentNode.RemoveChild(n1);
                        }
                    }

                    n = SelectMetadataElement(plusPre, "CopyrightOwner");
                    XmlNodeList nl = n.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    // No li left means the property is removed again.
                    if (nl.Count == 0)
                        RemoveMetadataElement(n);

                }
            }
        }

        /// <summary>
        /// Holder for one plus:ImageCreator entry, with an identifier and a name; null fields are
        /// absent.
        /// </summary>
        public class ImageCreator
        {
            public string ImageCreatorID;
            public string ImageCreatorName;
        }

        public List<ImageCreator> ImageCreators
        {
            get
            {
                List<ImageCreator> ics = new List<ImageCreator>();
                XmlNode n1; //struct node
                n1 = SelectMetadataElement(plusPre, "ImageCreator");
                if (n1 != null)
                {
                    XmlNodeList nl;
                    nl = n1.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);

                    if (nl != null)
                    {
                        for (int x = 0; x < 3 && x < nl.Count; x++)
                        {
                            ImageCreator ic = new ImageCreator();

                            XmlNode n2;
                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "ImageCreatorID");
                            if (n2 != null)
                                ic.ImageCreatorID = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], plusPre, "ImageCreatorName");
                            if (n2 != null)
                                ic.ImageCreatorName = n2.InnerText;

                            ics.Add(ic);
                        }
                    }
                }
                return ics;
            }
            set
            {
                // Replaces the whole property; a null list removes it.
                XmlNode n = SelectMetadataElement(plusPre, "ImageCreator");
                if (n != null)
                {
                    RemoveMetadataElement(n);
                }
                if ((value != null) && value.Count > 0)
                {
                    n = GetDescription(plusNS, plusPre);
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ImageCreator", plusNS));
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));

                    for (int x = 0; x < value.Count; x++)
                    {
                        XmlNode n1;
                        n1 = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        if (value[x].ImageCreatorID != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "ImageCreatorID", plusNS)).InnerText = value[x].ImageCreatorID;
                        }
                        if (value[x].ImageCreatorName != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "ImageCreatorName", plusNS)).InnerText = value[x].ImageCreatorName;
                        }

                        // An li with neither field set is removed at once rather than left empty.
                        if (n1.Attributes.Count == 0 && !n1.HasChildNodes)
                        {
                            n1.ParentNode.RemoveChild(n1);
                        }
                    }

                    n = SelectMetadataElement(plusPre, "ImageCreator");
                    XmlNodeList nl = n.SelectNodes(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        RemoveMetadataElement(n);

                }
            }
        }

        /// <summary>
        /// ID field of the first entry of plus:ImageSupplier/rdf:Seq. Only that first li is read
        /// and written; further suppliers in a loaded Seq are left untouched. The field may be an
        /// element or an attribute on the li or on its nested Description.
        /// </summary>
        public string ImageSupplierID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ImageSupplier");
                if (n != null)
                {
                    // The path requires an rdf:Seq; a supplier held in another container reads as
                    // null.
                    n = n.SelectSingleNode(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);

                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = SelectGeneralMetadataElement(n, plusPre, "ImageSupplierID");
                        if (n1 == null)
                            return null;
                         return n1.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ImageSupplier");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(plusNS, plusPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ImageSupplier", plusNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    // A missing first li is built fresh. An rdf:Seq that exists but is empty is
                    // removed first so the property does not hold two Seq elements.
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Seq", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    // Writes go into a nested Description of the li when there is one.
                    XmlNode n5 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n5 != null)
                        n = n5;

                    XmlNode n3 = SelectGeneralMetadataElement(n, plusPre, "ImageSupplierID");
                    if (n3 == null)
                    {
                        // As with CreatorContactInfo, an li without child elements gets the field
                        // as an attribute, after any rdf:parseType is dropped.
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n4 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n4 != null)
                                RemoveMetadataElement(n4);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "ImageSupplierID", plusNS);
                            // Example on a fresh object with the value S1: plus:ImageSupplier,
                            // then rdf:Seq, then an rdf:li carrying plus:ImageSupplierID="S1".
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ImageSupplierID", plusNS));
                        }
                    }
                    else
                    {
                        n = n3;
                    }

                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        // Without a first li there is no field to clear, so the whole property
                        // goes.
                        n1 = n.SelectSingleNode(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, plusPre, "ImageSupplierID");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // When the li holds nothing else, the whole plus:ImageSupplier is removed.
                        // Example: with only ImageSupplierID set, clearing it removes the
                        // property; with ImageSupplierName also set, the li keeps that attribute
                        // and stays.
                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Name field of the first plus:ImageSupplier entry. It shares that li with
        /// ImageSupplierID, so setting both on a fresh object gives one li with two attributes.
        /// </summary>
        public string ImageSupplierName
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ImageSupplier");
                if (n != null)
                {
                    n = n.SelectSingleNode(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);

                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = SelectGeneralMetadataElement(n, plusPre, "ImageSupplierName");
                        if (n1 == null)
                            return null;
                        return n1.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ImageSupplier");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(plusNS, plusPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ImageSupplier", plusNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Seq", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // The new Seq and li are built under the ImageSupplier element, replacing
                        // an empty Seq removed just above.
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Seq", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n5 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n5 != null)
                        n = n5;

                    XmlNode n3 = SelectGeneralMetadataElement(n, plusPre, "ImageSupplierName");
                    if (n3 == null)
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n4 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n4 != null)
                                RemoveMetadataElement(n4);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "ImageSupplierName", plusNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            // The li already has element children, so the name joins them as an
                            // element.
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ImageSupplierName", plusNS));
                        }
                    }
                    else
                    {
                        n = n3;
                    }

                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = n.SelectSingleNode(rdfPre + ":Seq/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, plusPre, "ImageSupplierName");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // The whole property is removed only when this li has no attributes and no
                        // child nodes left.
                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// plus:ModelReleaseID as a comma-separated string over an rdf:Bag, with the Subject split,
        /// trim and join rules.
        /// </summary>
        public string ModelReleaseID
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(plusPre, "ModelReleaseID");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ", sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ModelReleaseID");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(plusNS, plusPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ModelReleaseID", plusNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    // Example: "R1, R2" gives two li items, read back as "R1, R2".
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// plus:PropertyReleaseID as a comma-separated string over an rdf:Bag, with the same rules
        /// as ModelReleaseID.
        /// </summary>
        public string PropertyReleaseID
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(plusPre, "PropertyReleaseID");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ", sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "PropertyReleaseID");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(plusNS, plusPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":PropertyReleaseID", plusNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// plus:ModelReleaseStatus as single text; the value is stored as given without checking it
        /// against any vocabulary.
        /// </summary>
        public string ModelReleaseStatus
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ModelReleaseStatus");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "ModelReleaseStatus");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(plusNS, plusPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":ModelReleaseStatus", plusNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// plus:PropertyReleaseStatus as single text, stored as given.
        /// </summary>
        public string PropertyReleaseStatus
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "PropertyReleaseStatus");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(plusPre, "PropertyReleaseStatus");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(plusNS, plusPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(plusNS) + ":PropertyReleaseStatus", plusNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// plus:MinorModelAgeDisclosure, held only as an attribute on the Description that itself
        /// declares the plus URI; element forms and other Descriptions are not looked at.
        /// </summary>
        public string MinorModelAgeDisclosure
        {
            get
            {
                XmlNode n;
                // Reading does not create a plus Description when none exists.
                n = GetDescription(plusNS, plusPre, false);
                if (n == null)
                    return null;
                // The lookup is by local name and namespace URI, so the prefix the packet uses
                // does not matter.
                XmlNode attr = n.Attributes.GetNamedItem("MinorModelAgeDisclosure",plusNS);
                if (attr != null)
                    return attr.Value;
                return null;
            }
            set
            {
                XmlNode n;
                // Setting a value may create the plus Description; clearing passes false, so no
                // Description is created just to remove nothing.
                n = GetDescription(plusNS, plusPre, value != null);
                // Clearing when no plus Description exists changes nothing.
                if (n == null)
                    return;
                XmlNode attr = n.Attributes.GetNamedItem("MinorModelAgeDisclosure",plusNS);

                if (value == null)
                {
                    if (attr != null)
                        n.Attributes.RemoveNamedItem("MinorModelAgeDisclosure",plusNS);
                    return;
                }
                if (attr == null)
                {
                    // A new attribute takes the prefix declared for the plus URI on this
                    // Description.
                    attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(plusNS), "MinorModelAgeDisclosure",plusNS);
                    attr.Value = value;
                    n.Attributes.Append((XmlAttribute)attr);
                }
                else
                {
                    // An existing attribute is updated in place, keeping its prefix and position.
                    attr.Value = value;
                }

            }
        }

        #region LocationCreatedStruct
        /// <summary>
        /// Sublocation field of the first entry of Iptc4xmpExt:LocationCreated/rdf:Bag. The other
        /// LocationCreated properties share that same li, each reading or adding one field there;
        /// later entries in the Bag are not touched.
        /// </summary>
        public string LocationCreatedSublocation
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");
                if (n != null)
                {
                    // Only an rdf:Bag is followed; a LocationCreated held in another container
                    // reads as null.
                    n = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n != null)
                    {
                        XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        n = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "Sublocation");
                        if (n == null)
                            return null;
                        return n.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationCreated", Iptc4xmpExtNS));
                    }
                    // An existing Bag without any li is discarded and rebuilt, so the property
                    // holds a single Bag.
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Bag", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n4 = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "Sublocation");
                    if (n4 == null)
                    {
                        // An li with no element children takes the field as an attribute after any
                        // rdf:parseType is removed; otherwise a child element is appended.
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n5 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n5 != null)
                                RemoveMetadataElement(n5);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "Sublocation", Iptc4xmpExtNS);
                            // Example on a fresh object with the value Harbour:
                            // Iptc4xmpExt:LocationCreated, then rdf:Bag, then an rdf:li with
                            // Iptc4xmpExt:Sublocation="Harbour".
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":Sublocation", Iptc4xmpExtNS));
                        }
                    }
                    else
                    {
                        n = n4;
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            // No first li means no field is left to keep, so the whole property is
                            // removed.
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        // Removal looks on the li or inside its nested Description.
                        n2 = SelectGeneralMetadataElement(n1, Iptc4xmpExtPre, "Sublocation");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // The emptiness test looks at the li. If the field sat in a nested
                        // Description, that Description is still a child node, so the li and the
                        // property stay.
                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// City field of the first LocationCreated li, with the Sublocation rules. Setting it and
        /// Sublocation on a fresh object gives one li carrying both attributes.
        /// </summary>
        public string LocationCreatedCity
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");
                if (n != null)
                {
                    n = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n != null)
                    {
                        XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        n = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "City");
                        if (n == null)
                            return null;
                        return n.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationCreated", Iptc4xmpExtNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Bag", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n4 = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "City");
                    if (n4 == null)
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n5 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n5 != null)
                                RemoveMetadataElement(n5);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "City", Iptc4xmpExtNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":City", Iptc4xmpExtNS));
                        }
                    }
                    else
                    {
                        n = n4;
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, Iptc4xmpExtPre, "City");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // Clearing the last field on the li removes the whole LocationCreated
                        // property.
                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Province or state field of the first LocationCreated li.
        /// </summary>
        public string LocationCreatedProvinceState
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");
                if (n != null)
                {
                    n = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n != null)
                    {
                        XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        n = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "ProvinceState");
                        if (n == null)
                            return null;
                        return n.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationCreated", Iptc4xmpExtNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Bag", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n4 = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "ProvinceState");
                    if (n4 == null)
                    {
                        // The attribute form is used while the li has no element children.
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n5 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n5 != null)
                                RemoveMetadataElement(n5);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "ProvinceState", Iptc4xmpExtNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":ProvinceState", Iptc4xmpExtNS));
                        }
                    }
                    else
                    {
                        n = n4;
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, Iptc4xmpExtPre, "ProvinceState");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Country name field of the first LocationCreated li, stored as given.
        /// </summary>
        public string LocationCreatedCountryName
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");
                if (n != null)
                {
                    n = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n != null)
                    {
                        XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        n = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "CountryName");
                        if (n == null)
                            return null;
                        return n.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationCreated", Iptc4xmpExtNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Bag", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n4 = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "CountryName");
                    if (n4 == null)
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n5 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n5 != null)
                                RemoveMetadataElement(n5);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "CountryName", Iptc4xmpExtNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":CountryName", Iptc4xmpExtNS));
                        }
                    }
                    else
                    {
                        n = n4;
                    }
                    // Writes the attribute value or the element text chosen above.
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, Iptc4xmpExtPre, "CountryName");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// Country code field of the first LocationCreated li; separate from the Iptc4xmpCore
        /// CountryCode property.
        /// </summary>
        public string LocationCreatedCountryCode
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");
                if (n != null)
                {
                    n = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n != null)
                    {
                        XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        n = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "CountryCode");
                        if (n == null)
                            return null;
                        return n.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationCreated", Iptc4xmpExtNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Bag", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n4 = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "CountryCode");
                    if (n4 == null)
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n5 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n5 != null)
                                RemoveMetadataElement(n5);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "CountryCode", Iptc4xmpExtNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":CountryCode", Iptc4xmpExtNS));
                        }
                    }
                    else
                    {
                        n = n4;
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        // The first Bag li is the only entry this property touches.
                        n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, Iptc4xmpExtPre, "CountryCode");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }

        /// <summary>
        /// World region field of the first LocationCreated li.
        /// </summary>
        public string LocationCreatedWorldRegion
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");
                if (n != null)
                {
                    n = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n != null)
                    {
                        XmlNode n1 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                        if (n1 != null)
                            n = n1;

                        n = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "WorldRegion");
                        if (n == null)
                            return null;
                        return n.InnerText;
                    }
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(Iptc4xmpExtPre, "LocationCreated");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationCreated", Iptc4xmpExtNS));
                    }
                    XmlNode n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (n1 == null)
                    {
                        XmlNode n2 = n.SelectSingleNode(rdfPre + ":Bag", _Ns);
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                    }
                    else
                    {
                        n = n1;
                    }

                    XmlNode n3 = n.SelectSingleNode(rdfPre + ":Description", _Ns);
                    if (n3 != null)
                        n = n3;

                    XmlNode n4 = SelectGeneralMetadataElement(n, Iptc4xmpExtPre, "WorldRegion");
                    if (n4 == null)
                    {
                        if (n.SelectSingleNode("*") == null) //no elements in struct
                        {
                            XmlNode n5 = SelectGeneralMetadataElement(n, rdfPre, "parseType");
                            if (n5 != null)
                                RemoveMetadataElement(n5);

                            XmlAttribute attr = _XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "WorldRegion", Iptc4xmpExtNS);
                            n = n.Attributes.Append(attr);
                        }
                        else
                        {
                            n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":WorldRegion", Iptc4xmpExtNS));
                        }
                    }
                    else
                    {
                        n = n4;
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                    {
                        XmlNode n1;
                        n1 = n.SelectSingleNode(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                        if (n1 == null)
                        {
                            RemoveMetadataElement(n);
                            return;
                        }

                        XmlNode n2;
                        n2 = SelectGeneralMetadataElement(n1, Iptc4xmpExtPre, "WorldRegion");
                        if (n2 != null)
                            RemoveMetadataElement(n2);

                        // The whole property is removed once this li is left with no attributes
                        // and no children.
                        if ((n1.HasChildNodes == false) && (n1.Attributes.Count == 0))
                            RemoveMetadataElement(n);
                    }
                }
            }
        }
        #endregion LocationCreatedStruct

        #region LocationShownStruct
        /// <summary>
        /// Holder for one location entry in LocationsShown. Null fields are absent: not found when
        /// reading, not written when setting.
        /// </summary>
        public class LocationStruct
        {
            public string Sublocation;
            public string City;
            public string ProvinceState;
            public string CountryName;
            public string CountryCode;
            public string WorldRegion;
        }

        /// <summary>
        /// List view of the Iptc4xmpExt:LocationShown Bag. Unlike the PLUS lists, reading has no
        /// entry limit. Fields are read from the li or from its nested rdf:Description.
        /// </summary>
        public List<LocationStruct> LocationsShown
        {
            get
            {
                List<LocationStruct> ls = new List<LocationStruct>();

                XmlNode n1; //struct node
                // Only the first Iptc4xmpExt:LocationShown in document order is read.
                n1 = SelectMetadataElement(Iptc4xmpExtPre, "LocationShown");
                if (n1 != null)
                {
                    XmlNodeList nl;
                    nl = n1.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);

                    if (nl != null)
                    {
                        // Every li in the Bag becomes one entry; an li with none of the six fields
                        // still yields an entry whose fields are all null.
                        for (int x = 0; x < nl.Count; x++)
                        {
                            LocationStruct l = new LocationStruct();

                            XmlNode n2;
                            n2 = SelectGeneralMetadataElement(nl[x], Iptc4xmpExtPre, "Sublocation");
                            if (n2 != null)
                                l.Sublocation = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], Iptc4xmpExtPre, "City");
                            if (n2 != null)
                                l.City = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], Iptc4xmpExtPre, "ProvinceState");
                            if (n2 != null)
                                l.ProvinceState = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], Iptc4xmpExtPre, "CountryName");
                            if (n2 != null)
                                l.CountryName = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], Iptc4xmpExtPre, "CountryCode");
                            if (n2 != null)
                                l.CountryCode = n2.InnerText;

                            n2 = SelectGeneralMetadataElement(nl[x], Iptc4xmpExtPre, "WorldRegion");
                            if (n2 != null)
                                l.WorldRegion = n2.InnerText;

                            ls.Add(l);
                        }
                    }
                }
                return ls;
            }
            set
            {
                // Setting replaces the property. The existing LocationShown is removed first, and
                // a null or empty list leaves it removed.
                XmlNode n = SelectMetadataElement(Iptc4xmpExtPre, "LocationShown");
                if (n != null)
                {
                    RemoveMetadataElement(n);
                }
                if ((value != null) && value.Count > 0) 
                {
                    // New entries go into the Description declaring the Iptc4xmpExt URI as
                    // LocationShown/rdf:Bag, one li per list entry in list order.
                    n = GetDescription(Iptc4xmpExtNS, Iptc4xmpExtPre);
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(Iptc4xmpExtNS) + ":LocationShown", Iptc4xmpExtNS));
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));

                    for (int x = 0; x < value.Count; x++)
                    {
                        XmlNode n1;
                        n1 = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        if (value[x].Sublocation != null)
                        {
                            // This setter writes fields as attributes on the li, never as elements
                            // or inside a nested Description.
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "Sublocation", Iptc4xmpExtNS)).InnerText = value[x].Sublocation;
                        }
                        if (value[x].City != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "City", Iptc4xmpExtNS)).InnerText = value[x].City;
                        }
                        if (value[x].ProvinceState != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "ProvinceState", Iptc4xmpExtNS)).InnerText = value[x].ProvinceState;
                        }
                        if (value[x].CountryName != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "CountryName", Iptc4xmpExtNS)).InnerText = value[x].CountryName;
                        }
                        if (value[x].CountryCode != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "CountryCode", Iptc4xmpExtNS)).InnerText = value[x].CountryCode;
                        }
                        if (value[x].WorldRegion != null)
                        {
                            n1.Attributes.Append(_XmlDoc.CreateAttribute(n.GetPrefixOfNamespace(Iptc4xmpExtNS), "WorldRegion", Iptc4xmpExtNS)).InnerText = value[x].WorldRegion;
                        }

                        // An entry with all six fields null would leave an empty li, so it is
                        // removed. Example: a list holding only such an entry ends with the whole
                        // property removed below.
                        if (n1.Attributes.Count == 0 && !n1.HasChildNodes)
                        {
                            n1.ParentNode.RemoveChild(n1);
                        }
                    }

                    n = SelectMetadataElement(Iptc4xmpExtPre, "LocationShown");
                    XmlNodeList nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    // When no li survived, the empty LocationShown is removed.
                    if (nl.Count == 0)
                        RemoveMetadataElement(n);

                }
            }
        }
        #endregion LocationShownStruct
        #endregion iptc4xmpExt

        #region xmpRights
        public string CopyrightStatus
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpRightsPre, "Marked");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpRightsPre, "Marked");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpRightsNS, xmpRightsPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpRightsNS) + ":Marked", xmpRightsNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpRights:UsageTerms as a language alternative with the Title rules. The x-default li is
        /// read and written, a UsageTerms lacking one is rebuilt, and null removes the property.
        /// </summary>
        public string UsageTerms
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpRightsPre, "UsageTerms");

                if (n != null)
                {
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    if (n != null)
                        return n.InnerText;
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpRightsPre, "UsageTerms");

                if (value != null)
                {
                    // Rebuild case: other language entries in a UsageTerms without x-default are
                    // discarded.
                    if (n != null && n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns) == null)
                    {
                        n.ParentNode.RemoveChild(n);
                        n = null;
                    }
                    if (n == null)
                    {
                        n = GetDescription(xmpRightsNS, xmpRightsPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpRightsNS) + ":UsageTerms", xmpRightsNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Alt", rdfNS));
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS));
                        XmlAttribute attr = _XmlDoc.CreateAttribute(xmlPre, "lang", xmlNS);
                        attr.Value = "x-default";
                        n.Attributes.Append(attr);
                    }
                    // Re-selects so that both branches reach the default li the same way.
                    n = SelectMetadataElement(xmpRightsPre, "UsageTerms");
                    n = n.SelectSingleNode("rdf:Alt/rdf:li[@xml:lang='x-default']", _Ns);
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }
        #endregion

        #region adId

        /// <summary>
        /// adid:code as single text in the Description that declares the adid URI. Most adid
        /// properties below follow this pattern under a local name that can differ from the
        /// property name; MediumAdID is the list among them.
        /// </summary>
        public string CodeAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "code");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "code");

                if (value != null)
                {
                    if (n == null)
                    {
                        // On a fresh object the first adid setter creates the adid Description;
                        // later ones reuse it.
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":code", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:recordType as text.
        /// </summary>
        public string RecordTypeAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "recordType");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "recordType");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":recordType", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:mediaType as text.
        /// </summary>
        public string MediaTypeAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "mediaType");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "mediaType");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":mediaType", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:parent as text; it holds whatever identifier string the caller sets.
        /// </summary>
        public string ParentAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "parent");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "parent");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":parent", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:advertiser as text.
        /// </summary>
        public string AdvertiserAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "advertiser");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "advertiser");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":advertiser", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:brand as text.
        /// </summary>
        public string BrandAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "brand");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "brand");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":brand", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:product as text.
        /// </summary>
        public string ProductAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "product");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "product");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":product", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:adTitle as text.
        /// </summary>
        public string AdTitleAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "adTitle");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "adTitle");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":adTitle", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:jobNumber kept as text, so formatting such as leading zeros is preserved.
        /// </summary>
        public string JobNumberAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "jobNumber");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "jobNumber");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":jobNumber", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:campaign as text.
        /// </summary>
        public string CampaignAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "campaign");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "campaign");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":campaign", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:version as text; the name refers to this metadata field only.
        /// </summary>
        public string VersionAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "version");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "version");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":version", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:adStatus as text.
        /// </summary>
        public string AdStatusAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "adStatus");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "adStatus");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":adStatus", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:urlLink; the value is text and is not resolved.
        /// </summary>
        public string URLAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "urlLink");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "urlLink");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":urlLink", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:agencyRole as text.
        /// </summary>
        public string AgencyRoleAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "agencyRole");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "agencyRole");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":agencyRole", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:prefix as text; it is unrelated to the XML prefixes this class uses.
        /// </summary>
        public string PrefixAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "prefix");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "prefix");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":prefix", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:language as an element's text, not as an xml:lang attribute.
        /// </summary>
        public string LanguageAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "language");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "language");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":language", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:length as text, with no numeric parsing.
        /// </summary>
        public string LengthAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "length");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "length");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":length", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:colorType as text.
        /// </summary>
        public string ColorTypeAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "colorType");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "colorType");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":colorType", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:AFD as text.
        /// </summary>
        public string AFDCodeAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "AFD");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "AFD");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":AFD", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:audio as text.
        /// </summary>
        public string AudioTypeAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "audio");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "audio");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":audio", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:medium is the list among the adid properties: a comma-separated string over an
        /// rdf:Bag with the Subject split, trim and join rules.
        /// </summary>
        public string MediumAdID
        {
            get
            {
                XmlNode n;
                List<String> sa = new List<string>();
                n = SelectMetadataElement(adidPre, "medium");
                if (n != null)
                {
                    XmlNodeList nl;
                    nl = n.SelectNodes(rdfPre + ":Bag/" + rdfPre + ":li", _Ns);
                    if (nl.Count == 0)
                        return null;

                    foreach (XmlNode t in nl)
                    {
                        sa.Add(t.InnerText);
                    }
                    return String.Join(", ",sa.ToArray());
                }
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "medium");
                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":medium", adidNS));
                    }
                    while (n.HasChildNodes)
                    {
                        n.RemoveChild(n.FirstChild);
                    }
                    n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":Bag", rdfNS));
                    // Example: "print,web" gives li items print and web, read back as "print,
                    // web".
                    string[] sa = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in sa)
                    {
                        n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(rdfNS) + ":li", rdfNS)).InnerText = s.Trim();
                    }
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:cid as text.
        /// </summary>
        public string CIDAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "cid");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "cid");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":cid", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:pid as text.
        /// </summary>
        public string PIDAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "pid");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "pid");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":pid", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:expandable as text. The flag value is not interpreted, so any string is stored.
        /// </summary>
        public string Expandable
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "expandable");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "expandable");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":expandable", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:sdFlag; text in, text out.
        /// </summary>
        public string StandardDefinition
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "sdFlag");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "sdFlag");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":sdFlag", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:hdFlag as text.
        /// </summary>
        public string HighDefinition
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "hdFlag");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "hdFlag");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":hdFlag", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:threedFlag as text.
        /// </summary>
        public string ThreeD
        {
            get 
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "threedFlag");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "threedFlag");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":threedFlag", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:closedCaptioned as text.
        /// </summary>
        public string ClosedCaptioned
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "closedCaptioned");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "closedCaptioned");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":closedCaptioned", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:bleed as text.
        /// </summary>
        public string Bleed
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "bleed");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "bleed");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":bleed", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to adid:created. It is separate from photoshop:DateCreated and xmp:CreateDate,
        /// which other properties handle.
        /// </summary>
        public string DateCreatedAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "created");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "created");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":created", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:startDate stored verbatim as text.
        /// </summary>
        public string StartDateAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "startDate");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "startDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":startDate", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// adid:endDate stored verbatim as text.
        /// </summary>
        public string EndDateAdID
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "endDate");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(adidPre, "endDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(adidNS, adidPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(adidNS) + ":endDate", adidNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }
        #endregion adId

        #region xmpDM
        /// <summary>
        /// xmpDM:artist as text in the Description declaring the xmpDM URI. The xmpDM properties
        /// below share that Description and this single-value pattern.
        /// </summary>
        public string DMArtist
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "artist");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "artist");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":artist", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:album as text.
        /// </summary>
        public string DMAlbum
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "album");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "album");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":album", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:trackNumber kept as text, with no numeric check.
        /// </summary>
        public string DMTrackNumber
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "trackNumber");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "trackNumber");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":trackNumber", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:genre as text.
        /// </summary>
        public string DMGenre
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "genre");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "genre");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":genre", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:composer as text.
        /// </summary>
        public string DMComposer
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "composer");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "composer");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":composer", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:engineer as text.
        /// </summary>
        public string DMEngineer
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "engineer");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "engineer");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":engineer", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:releaseDate stored verbatim.
        /// </summary>
        public string DMReleaseDate
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "releaseDate");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "releaseDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":releaseDate", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:instrument as text.
        /// </summary>
        public string DMInstrument
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "instrument");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "instrument");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":instrument", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to xmpDM:videoPixelAspectRatio. The ratio is a string, so a value such as 10/11 is
        /// stored as written.
        /// </summary>
        public string DMPixelAspectRatio
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "videoPixelAspectRatio");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "videoPixelAspectRatio");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":videoPixelAspectRatio", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:tapeName as text.
        /// </summary>
        public string DMTapeName
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "tapeName");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "tapeName");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":tapeName", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to xmpDM:altTapeName.
        /// </summary>
        public string DMAlternateTapeName
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "altTapeName");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "altTapeName");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":altTapeName", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:scene as text; unrelated to the Iptc4xmpCore Scene list.
        /// </summary>
        public string DMScene
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "scene");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "scene");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":scene", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to xmpDM:shotName.
        /// </summary>
        public string DMShotTake
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "shotName");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "shotName");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":shotName", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// Maps to xmpDM:shotDate, stored verbatim.
        /// </summary>
        public string DMDateShot
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "shotDate");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "shotDate");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":shotDate", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        /// <summary>
        /// xmpDM:logComment as text.
        /// </summary>
        public string DMLogComment
        {
            get
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "logComment");
                if (n != null)
                    return n.InnerText;
                return null;
            }
            set
            {
                XmlNode n;
                n = SelectMetadataElement(xmpDMPre, "logComment");

                if (value != null)
                {
                    if (n == null)
                    {
                        n = GetDescription(xmpDMNS, xmpDMPre);
                        n = n.AppendChild(_XmlDoc.CreateElement(n.GetPrefixOfNamespace(xmpDMNS) + ":logComment", xmpDMNS));
                    }
                    n.InnerText = value;
                }
                else
                {
                    if (n != null)
                        RemoveMetadataElement(n);
                }
            }
        }

        #endregion xmpDM

        #endregion

        #region XMPSkelton
        /// <summary>
        /// URI of the xmpmeta wrapper. With the pairs below it feeds the namespace manager, and
        /// each Pre value is also the prefix a newly created Description declares for its schema.
        /// </summary>
        private static string xNS = "adobe:ns:meta/";
        private static string xPre = "x";

        /// <summary>
        /// Each schema has a URI and a default prefix. Queries match the URI, so a packet that uses
        /// other prefixes is still readable.
        /// </summary>
        private static string dcNS = "http://purl.org/dc/elements/1.1/";
        private static string dcPre = "dc";

        private static string psNS = "http://ns.adobe.com/photoshop/1.0/";
        private static string psPre = "photoshop";

        private static string iptc4xmpCoreNS = "http://iptc.org/std/Iptc4xmpCore/1.0/xmlns/";
        private static string iptc4xmpCorePre = "Iptc4xmpCore";

        /// <summary>
        /// The Iptc4xmpExt URI is matched exactly; content written under a different URI for that
        /// schema is not seen by the Ext properties.
        /// </summary>
        private static string Iptc4xmpExtNS = "http://iptc.org/std/Iptc4xmpExt/2008-02-29/";
        private static string Iptc4xmpExtPre = "Iptc4xmpExt";

        /// <summary>
        /// RDF namespace used by every container the class builds: Description, Bag, Seq, Alt and
        /// li.
        /// </summary>
        private static string rdfNS = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
        private static string rdfPre = "rdf";

        private static string xmpNS = "http://ns.adobe.com/xap/1.0/";
        private static string xmpPre = "xmp";

        /// <summary>
        /// Reserved XML namespace, used to create xml:lang attributes. It is not registered in _Ns
        /// because the manager predefines it.
        /// </summary>
        private static string xmlNS = "http://www.w3.org/XML/1998/namespace";
        private static string xmlPre = "xml";

		//PLUS
		private static string plusNS = "http://ns.useplus.org/ldf/xmp/1.0/";
		private static string plusPre = "plus";

		private static string xmpRightsNS = "http://ns.adobe.com/xap/1.0/rights/";
		private static string xmpRightsPre = "xmpRights";

		private static string adidNS = "http://ns.ad-id.org/adid/1.0/";
		/// <summary>
		/// adid prefix, used by the AdID properties and the flag properties in that region.
		/// </summary>
		private static string adidPre = "adid";

        private static string xmpDMNS = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
		/// <summary>
		/// xmpDM prefix, used by the DM properties.
		/// </summary>
		private static string xmpDMPre = "xmpDM";

		/// <summary>
		/// The packet a fresh object starts from: xpacket processing instructions around x:xmpmeta,
		/// which declares x and holds an empty rdf:RDF declaring rdf. The string constructor also
		/// reloads it when it cannot parse its input.
		/// </summary>
		private static string XMPSkelton = @"<?xpacket begin="""" id=""W5M0MpCehiHzreSzNTczkc9d""?><x:xmpmeta xmlns:x=""adobe:ns:meta/""><rdf:RDF xmlns:rdf=""http://www.w3.org/1999/02/22-rdf-syntax-ns#""></rdf:RDF></x:xmpmeta><?xpacket end=""w""?>";
        #endregion XMPSkelton
    }
}
